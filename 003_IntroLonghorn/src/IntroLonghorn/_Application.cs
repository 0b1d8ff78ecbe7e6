/*
 * Defines the navigation application, which on construction registers the resource loader with its
 * loader service and sets the first page to show by relative URI.
 */
using System;
using MSAvalon.Windows;
using MSAvalon.Windows.Controls;
using MSAvalon.Windows.Markup;
using MSAvalon.Windows.Media;
using MSAvalon.Windows.Media.Imaging;
using MSAvalon.Windows.Navigation;
using MSAvalon.Windows.Resources;
using MSAvalon.Windows.Shapes;
using MSAvalon.Windows.Serialization;
using MSAvalon.Windows.Input;

namespace IntroLonghorn
{
    public class _Application : NavigationApplication
    {
        public _Application()
        { _InitializeThis(); }
        private void _InitializeThis()
        {
            ResourceLoaderService resourceLoaderService = ((ResourceLoaderService)(GetService(typeof(ResourceLoaderService))));
            // This runs in the constructor, so the loader and start URI are already set when Main
            // later calls Run.
            resourceLoaderService.RegisterResourceLoader(new ResourceLoader());
            StartupUri = new Uri("Helloworld.xaml", UriKind.Relative);
        }
    }
}
