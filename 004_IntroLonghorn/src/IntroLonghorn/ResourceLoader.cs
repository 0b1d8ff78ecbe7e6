/*
 * Resource loader that builds pages in code: the id movebuttons.xaml yields a new _Page1, and any
 * other id yields null.
 */
namespace IntroLonghorn
{
    using System;
    // turn off Obsolete warnings
    #pragma warning disable 0618

    internal class ResourceLoader : MSAvalon.Windows.Resources.IResourceLoader
    {
        System.Object MSAvalon.Windows.Resources.IResourceLoader.LoadResource(System.String resId)
        {
            switch (resId) {
                case "movebuttons.xaml":
                    return new _Page1();
            }
            return null;
        }
    }
}
