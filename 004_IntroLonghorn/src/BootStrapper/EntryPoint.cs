/*
 * Process entry point that creates the IntroLonghorn application object and returns the exit code
 * from its Run call.
 */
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
            MSAvalon.Windows.Application application = new IntroLonghorn._Application();
            return application.Run(args);
        }
    }
}
