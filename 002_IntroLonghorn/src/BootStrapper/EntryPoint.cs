using System;
using MSAvalon.Windows;

namespace BootStrapper
{
    public class EntryPoint
    {
        [STAThread]
        public static int Main (string[] args)
        {
            // Avalon needs a single-threaded apartment; this repeats what the STAThread attribute
            // already requests.
            System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;
            Application app = new IntroLonghorn._Application ();
            return app.Run (args);
        }
    }
}
