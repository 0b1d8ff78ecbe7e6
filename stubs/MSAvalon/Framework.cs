// Stand-in for the MSAvalon host UI framework, which no registry serves and which does not run
// here: loading, navigation to the start page and the resource loaders.
using System.Collections.Generic;
using Forms = System.Windows.Forms;

namespace MSAvalon.Windows.Serialization
{
    public interface ILoaded
    {
        void DeferLoad();
        void EndDeferLoad();
    }

    public interface IAddChild
    {
        void AddChild(object child);
        void AddText(string text);
    }
}

namespace MSAvalon.Windows.Navigation
{
    public class NavigationApplication : Application
    {
        public System.Uri StartupUri { get; set; }

        /// <summary>Navigates to StartupUri: the first page that a loader gives fills the window.</summary>
        internal override void Show(Forms.Form window)
        {
            if (StartupUri == null)
                return;
            window.Text = StartupUri.OriginalString;
            var loaders = (Resources.ResourceLoaderService)GetService(typeof(Resources.ResourceLoaderService));
            if (loaders.LoadResource(StartupUri.OriginalString.ToLowerInvariant()) is FrameworkElement page)
            {
                page.View.Dock = Forms.DockStyle.Fill;
                window.Controls.Add(page.View);
            }
        }
    }
}

namespace MSAvalon.Windows.Resources
{
    public interface IResourceLoader
    {
        object LoadResource(string resId);
    }

    public class ResourceLoaderService
    {
        readonly List<IResourceLoader> loaders = new List<IResourceLoader>();

        internal ResourceLoaderService()
        {
        }

        public void RegisterResourceLoader(IResourceLoader loader) => loaders.Add(loader);

        /// <summary>What the first loader that knows the id gives, else null.</summary>
        internal object LoadResource(string resId)
        {
            foreach (var loader in loaders)
            {
                var resource = loader.LoadResource(resId);
                if (resource != null)
                    return resource;
            }
            return null;
        }
    }
}

namespace MSAvalon.Threading
{
    public class UIContext
    {
    }
}

// Namespaces that the programs import and do not use: each needs one type to exist.
namespace MSAvalon.Windows.Documents { internal class NamespaceMarker { } }
namespace MSAvalon.Windows.Markup { internal class NamespaceMarker { } }
namespace MSAvalon.Windows.Media.Imaging { internal class NamespaceMarker { } }
namespace MSAvalon.Windows.Input { internal class NamespaceMarker { } }
