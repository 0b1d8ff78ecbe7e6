/*
 * Sets up the navigation application when it is constructed. It registers a resource loader with
 * the application's resource loader service, then sets the relative startup page address. The
 * loader maps one resource id to a newly built page and returns null for every other id.
 */
using System;
using MSAvalon.Windows;
using MSAvalon.Windows.Navigation;
using MSAvalon.Windows.Resources;

namespace IntroLonghorn
{
    public class _Application : NavigationApplication
    {
        public _Application ()
        {
            _InitializeThis();
        }

        private void _InitializeThis()
        {
            // Register Resource Loader
            {
                ResourceLoaderService resourceLoaderService = (ResourceLoaderService) GetService(typeof(ResourceLoaderService));
                resourceLoaderService.RegisterResourceLoader(new ResourceLoader());
            }
            // Set startupUri
            {
                StartupUri = new Uri("ButtonClick.xaml", UriKind.Relative);
            }
        }
    }

    class ResourceLoader : IResourceLoader
    {
        object IResourceLoader.LoadResource(string resId)
        {
            // The match is exact and case-sensitive, and each matching call returns a new page.
            switch (resId) {
            case "buttonclick.xaml":
                return new _Page1();
            default:
                return null;
            }
        }
    }
}
