/*
 * Starts the program on an STA thread by building the application and returning its Run result as
 * the exit code.
 */
using System;
using System.Threading;
using MSAvalon.Windows;
using IntroLonghorn;

namespace BootStrapper
{
    public class EntryPoint
    {
        [STAThread]
        public static int Main(string[] args) {
            _Application app = new _Application();
            return app.Run(args);
        }
    }
}
