/*
 * Navigation application that, on construction, registers the code-based ResourceLoader with the
 * framework's resource loader service and sets the starting page to MoveButtons.xaml.
 */
namespace IntroLonghorn
{
    using System;
    // turn off Obsolete warnings
    #pragma warning disable 0618
    public class _Application : MSAvalon.Windows.Navigation.NavigationApplication
    {
        public _Application() 
        {
            _InitializeThis();
        }

        private void _InitializeThis()
        {
            MSAvalon.Windows.Resources.ResourceLoaderService resourceLoaderService = ((MSAvalon.Windows.Resources.ResourceLoaderService)(GetService(typeof(MSAvalon.Windows.Resources.ResourceLoaderService))));
            resourceLoaderService.RegisterResourceLoader(new ResourceLoader());
            // Relative URI; the registered loader matches the lowercase string movebuttons.xaml,
            // not this mixed-case spelling.
            StartupUri = new System.Uri("MoveButtons.xaml", System.UriKind.Relative);
        }
    }
}
