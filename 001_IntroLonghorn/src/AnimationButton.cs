/*
 * Builds a cyan page centring a 150 by 140 pixel button whose content is a 120 by 120 canvas with
 * a face drawn on it: a gray head, two blue eyes and a red smile, where the right eye blinks
 * without end. Main creates _Application, which registers a ResourceLoader with the resource
 * loader service and sets the startup URI. The loader returns a new _Page1 when asked for
 * "animationbutton.xaml". Every element is built the same way: DeferLoad, set its properties,
 * AddChild it to its parent, then EndDeferLoad. The inner elements finish before the outer ones,
 * and the root finishes last.
 */
namespace IntroLonghorn
{
    using System;
    using MSAvalon.Windows;
    using MSAvalon.Windows.Documents;
    using MSAvalon.Windows.Controls;
    using MSAvalon.Windows.Navigation;
    using MSAvalon.Windows.Media;
    using MSAvalon.Windows.Media.Animation;
    using MSAvalon.Windows.Resources;
    using MSAvalon.Windows.Shapes;

    /// <summary>
    /// The page is itself the root TextPanel, and the whole tree is built in its constructors.
    /// </summary>
    public class _Page1 : TextPanel
    {
        /// <summary>
        /// The two constructors differ only in which base constructor they call, and both build the
        /// same content.
        /// </summary>
        public _Page1() : base()
        {
            _InitializeThis();
        }

        /// <param name="context">
        /// </param>
        public _Page1(MSAvalon.Threading.UIContext context) : base(context)
        {
            // This overload passes a UIContext on to the base TextPanel before the tree is built.
            _InitializeThis();
        }

        /// <summary>
        /// Casts the running application to _Application. The cast throws if the current
        /// application is some other type.
        /// </summary>
        private _Application Application
        {
            get
            {
                return ((_Application)(MSAvalon.Windows.Application.Current));
            }
        }

        /// <summary>
        /// Builds the page tree top-down. Each element is added to its parent before its own
        /// EndDeferLoad call. The parents close only after all their children have closed, so
        /// button closes after canvas, and canvas closes after smile.
        /// </summary>
        private void _InitializeThis()
        {
            // __Root is the page itself, so settings on __Root apply to this panel. Its DeferLoad
            // is ended only on the method's last line.
            TextPanel __Root = this;
            ((MSAvalon.Windows.Serialization.ILoaded)(__Root)).DeferLoad();
            // The brush comes from its string name through the type converter, which is how every
            // colour in this method is made.
            __Root.Background = ((MSAvalon.Windows.Media.Brush)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Brush)).ConvertFromInvariantString(@"Cyan")));
            __Root.HorizontalAlignment = MSAvalon.Windows.HorizontalAlignment.Center;
            // The button is 150 wide by 140 high. That leaves room around the 120 pixel canvas it
            // will hold.
            MSAvalon.Windows.Controls.Button button = new MSAvalon.Windows.Controls.Button();
            ((MSAvalon.Windows.Serialization.ILoaded)(button)).DeferLoad();
            // Begin initializing properties for button
            button.Width = new MSAvalon.Windows.Length(150, MSAvalon.Windows.UnitType.Pixel);
            button.Height = new MSAvalon.Windows.Length(140, MSAvalon.Windows.UnitType.Pixel);
            // End initializing properties for button
            ((MSAvalon.Windows.Serialization.IAddChild)(__Root)).AddChild(button);
            // The canvas is the button's single child. All the shapes are placed on it by pixel
            // coordinates.
            MSAvalon.Windows.Controls.Canvas canvas = new MSAvalon.Windows.Controls.Canvas();
            ((MSAvalon.Windows.Serialization.ILoaded)(canvas)).DeferLoad();
            // Begin initializing properties for canvas
            canvas.Width = new MSAvalon.Windows.Length(120, MSAvalon.Windows.UnitType.Pixel);
            canvas.Height = new MSAvalon.Windows.Length(120, MSAvalon.Windows.UnitType.Pixel);
            // End initializing properties for canvas
            ((MSAvalon.Windows.Serialization.IAddChild)(button)).AddChild(canvas);
            // The head is centred at 60,60 with radius 50, so it spans 10 to 110 on both axes and
            // stays inside the 120 pixel canvas.
            MSAvalon.Windows.Shapes.Ellipse head = new MSAvalon.Windows.Shapes.Ellipse();
            ((MSAvalon.Windows.Serialization.ILoaded)(head)).DeferLoad();
            // Begin initializing properties for head
            head.CenterX = new MSAvalon.Windows.Length(60, MSAvalon.Windows.UnitType.Pixel);
            head.CenterY = new MSAvalon.Windows.Length(60, MSAvalon.Windows.UnitType.Pixel);
            head.RadiusX = new MSAvalon.Windows.Length(50, MSAvalon.Windows.UnitType.Pixel);
            head.RadiusY = new MSAvalon.Windows.Length(50, MSAvalon.Windows.UnitType.Pixel);
            head.Fill = ((MSAvalon.Windows.Media.Brush)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Brush)).ConvertFromInvariantString(@"Gray")));
            head.Stroke = ((MSAvalon.Windows.Media.Brush)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Brush)).ConvertFromInvariantString(@"Black")));
            // End initializing properties for head
            ((MSAvalon.Windows.Serialization.IAddChild)(canvas)).AddChild(head);
            ((MSAvalon.Windows.Serialization.ILoaded)(head)).EndDeferLoad();
            // The left eye sits at 40,40 and has a radius of 10. It has no animation, so it stays
            // round.
            MSAvalon.Windows.Shapes.Ellipse leftEye = new MSAvalon.Windows.Shapes.Ellipse();
            ((MSAvalon.Windows.Serialization.ILoaded)(leftEye)).DeferLoad();
            // Begin initializing properties for leftEye
            leftEye.CenterX = new MSAvalon.Windows.Length(40, MSAvalon.Windows.UnitType.Pixel);
            leftEye.CenterY = new MSAvalon.Windows.Length(40, MSAvalon.Windows.UnitType.Pixel);
            leftEye.RadiusX = new MSAvalon.Windows.Length(10, MSAvalon.Windows.UnitType.Pixel);
            leftEye.RadiusY = new MSAvalon.Windows.Length(10, MSAvalon.Windows.UnitType.Pixel);
            leftEye.Fill = ((MSAvalon.Windows.Media.Brush)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Brush)).ConvertFromInvariantString(@"Blue")));
            // End initializing properties for leftEye
            ((MSAvalon.Windows.Serialization.IAddChild)(canvas)).AddChild(leftEye);
            ((MSAvalon.Windows.Serialization.ILoaded)(leftEye)).EndDeferLoad();
            // The right eye mirrors the left one at x 80. At x 80 and x 40, both eyes are 20
            // pixels from the head's centre line at 60.
            MSAvalon.Windows.Shapes.Ellipse rightEye = new MSAvalon.Windows.Shapes.Ellipse();
            ((MSAvalon.Windows.Serialization.ILoaded)(rightEye)).DeferLoad();
            // Begin initializing properties for rightEye
            rightEye.CenterX = new MSAvalon.Windows.Length(80, MSAvalon.Windows.UnitType.Pixel);
            rightEye.CenterY = new MSAvalon.Windows.Length(40, MSAvalon.Windows.UnitType.Pixel);
            rightEye.RadiusX = new MSAvalon.Windows.Length(10, MSAvalon.Windows.UnitType.Pixel);
            rightEye.RadiusY = new MSAvalon.Windows.Length(10, MSAvalon.Windows.UnitType.Pixel);
            rightEye.Fill = ((MSAvalon.Windows.Media.Brush)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Brush)).ConvertFromInvariantString(@"Blue")));
            // End initializing properties for rightEye
            ((MSAvalon.Windows.Serialization.IAddChild)(canvas)).AddChild(rightEye);
            // The animation collection is applied to the right eye's RadiusY before its
            // EndDeferLoad, so the blink is in place when the eye finishes loading.
            MSAvalon.Windows.Media.Animation.LengthAnimationCollection blinkAnimations = new MSAvalon.Windows.Media.Animation.LengthAnimationCollection();
            // The blink squashes RadiusY from 10 down to 1, which flattens the eye into a thin
            // slit. RadiusX stays at 10.
            MSAvalon.Windows.Media.Animation.LengthAnimation blink = new MSAvalon.Windows.Media.Animation.LengthAnimation();
            // Begin initializing properties for blink
            blink.From = new MSAvalon.Windows.Length(10, MSAvalon.Windows.UnitType.Pixel);
            blink.To = new MSAvalon.Windows.Length(1, MSAvalon.Windows.UnitType.Pixel);
            // The duration string "0.5" is turned into a Time by its converter.
            blink.Duration = ((MSAvalon.Windows.Media.Animation.Time)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Animation.Time)).ConvertFromInvariantString(@"0.5")));
            // With AutoReverse, each cycle runs 10 to 1 and then back to 10. One full blink
            // therefore takes twice the Duration.
            blink.AutoReverse = true;
            // An indefinite RepeatDuration keeps the blink cycle going for as long as the eye is
            // shown.
            blink.RepeatDuration = ((MSAvalon.Windows.Media.Animation.Time)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Animation.Time)).ConvertFromInvariantString(@"Indefinite")));
            // End initializing properties for blink
            ((MSAvalon.Windows.Serialization.IAddChild)(blinkAnimations)).AddChild(blink);
            ((MSAvalon.Windows.IApplyValue)(blinkAnimations)).Apply(rightEye, MSAvalon.Windows.Shapes.Ellipse.RadiusYProperty);
            ((MSAvalon.Windows.Serialization.ILoaded)(rightEye)).EndDeferLoad();
            // The smile is an open polyline of three points, not a closed shape, so only its
            // stroke is drawn.
            MSAvalon.Windows.Shapes.Polyline smile = new MSAvalon.Windows.Shapes.Polyline();
            ((MSAvalon.Windows.Serialization.ILoaded)(smile)).DeferLoad();
            // Begin initializing properties for smile
            // The smile dips from y 70 at both ends to y 80 in the middle, which with y growing
            // downward curves it into a smile.
            smile.Points = new MSAvalon.Windows.Media.PointCollection(new object[] {
                new MSAvalon.Windows.Point(30, 70),
                new MSAvalon.Windows.Point(60, 80),
                new MSAvalon.Windows.Point(90, 70)
            });
            // A 10 pixel stroke on a line that dips only 10 pixels makes a thick, shallow smile.
            smile.StrokeThickness = new MSAvalon.Windows.Length(10, MSAvalon.Windows.UnitType.Pixel);
            smile.Stroke = ((MSAvalon.Windows.Media.Brush)(global::System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Brush)).ConvertFromInvariantString(@"Red")));
            // End initializing properties for smile
            ((MSAvalon.Windows.Serialization.IAddChild)(canvas)).AddChild(smile);
            ((MSAvalon.Windows.Serialization.ILoaded)(smile)).EndDeferLoad();
            ((MSAvalon.Windows.Serialization.ILoaded)(canvas)).EndDeferLoad();
            ((MSAvalon.Windows.Serialization.ILoaded)(button)).EndDeferLoad();
            ((MSAvalon.Windows.Serialization.ILoaded)(__Root)).EndDeferLoad();
        }
    }

    /// <summary>
    /// The application is a NavigationApplication. It opens the page named by StartupUri.
    /// </summary>
    public class _Application : NavigationApplication
    {
        public _Application() : base()
        {
            _InitializeThis();
        }

        /// <summary>
        /// The loader must be registered before anything loads the startup URI, because that lookup
        /// goes through the loader.
        /// </summary>
        private void _InitializeThis()
        {

            // The cast assumes that GetService returns a ResourceLoaderService. If the service is
            // missing, the next line fails.
            ResourceLoaderService __resourceLoaderService = ((ResourceLoaderService)(GetService(typeof(ResourceLoaderService))));
            __resourceLoaderService.RegisterResourceLoader(new ResourceLoader());
            // The URI is relative and names the page that ResourceLoader maps to _Page1.
            StartupUri = new System.Uri(@"AnimationButton.xaml", System.UriKind.Relative);
        }
    } // _Application

}

namespace BootStrapper
{
    using IntroLonghorn;
    using System;
    using System.Threading;
    using MSAvalon.Windows;

    /// <summary>
    /// This is the process entry point. STAThread puts the UI on a single-threaded apartment
    /// thread.
    /// </summary>
    public class EntryPoint
    {
        /// <param name="args">
        /// </param>
        [STAThread]
        public static int Main(string[] args)
        {
            // Building the application runs its _InitializeThis, which registers the loader and
            // sets StartupUri before Run is called.
            _Application app = new _Application();
            // The value returned by Run becomes the process exit code.
            return app.Run(args);
        }
    }
}

namespace IntroLonghorn
{
    /// <summary>
    /// Maps a resource id to a freshly built object. Each call creates a new page instead of
    /// reusing one.
    /// </summary>
    internal class ResourceLoader : MSAvalon.Windows.Resources.IResourceLoader
    {
        /// <param name="resId">Id of the resource to load.</param>
        /// <returns> Returns the loaded resource. </returns>
        object MSAvalon.Windows.Resources.IResourceLoader.LoadResource(string resId)
        {
            // The switch compares the string exactly, so only the all-lowercase id matches.
            switch(resId)
            {
            case "animationbutton.xaml":
                return new global::IntroLonghorn._Page1();
            // Any other id, including one that differs only in letter case, returns null instead
            // of throwing.
            default:
                return null;
            }
        }
    }
}
