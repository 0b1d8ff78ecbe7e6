namespace BootStrapper
{
    using System;
    // turn off Obsolete warnings
    #pragma warning disable 0618
    public class EntryPoint 
    {
	[STAThread]
        public static int Main(System.String[] args)
        {
            // Avalon requires a single-threaded apartment; this repeats what STAThread already
            // sets.
            System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;
            MSAvalon.Windows.Application application = new IntroLonghorn._Application();
            // The return value of Run becomes the process exit code.
            return application.Run(args);
        }
    }
}
