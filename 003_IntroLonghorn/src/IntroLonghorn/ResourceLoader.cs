/*
 * Maps resource id strings to newly constructed page objects, for use by the application's
 * resource loader service.
 */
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
    class ResourceLoader : IResourceLoader
    {
        object IResourceLoader.LoadResource(string resId)
        {
            switch(resId)
            {
                case "helloworld.xaml":
                {
                    return new _Page1();
                }
            }
            // Any id other than the single case, null included, yields null, and the string match
            // is exact and case-sensitive.
            return null;
        }
    }
}
