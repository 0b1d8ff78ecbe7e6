/*
 * Builds the IntroLonghorn application on an STA thread and returns its Run exit code.
 */
using System;
using MSAvalon.Windows;

namespace BootStrapper
{
    public class EntryPoint
    {
        [STAThread]
        public static int Main (string[] args)
        {
            Application app = new IntroLonghorn._Application ();
            return app.Run (args);
        }
    }
}
