/*
 * Builds a centered, light-cyan text panel that holds one large button labelled "Push Me!", and
 * clicking the button shows a message box. Both constructors run the same setup. That setup
 * brackets each element's configuration between DeferLoad and EndDeferLoad, with the button's pair
 * nested inside the panel's.
 */
using MSAvalon.Windows;
using MSAvalon.Windows.Controls;

using System.ComponentModel;
using MSAvalon.Windows.Resources;

namespace IntroLonghorn
{
    public class _Page1 : TextPanel
    {
        void ButtonClick(object sender, ClickEventArgs args)
        {
            MessageBox.Show("The button has been clicked.");
        }

        public _Page1(MSAvalon.Threading.UIContext context) : base(context)
        {
            _InitializeThis();
        }

        public _Page1() : base()
        {
            _InitializeThis();
        }

        /// <summary>
        /// Casts the current application to _Application, so it throws if a different application
        /// type is running.
        /// </summary>
        _Application Application
        {
            get
            {
                return (_Application) MSAvalon.Windows.Application.Current;
            }
        }

        private void _InitializeThis()
        {
            TextPanel panel = this;
            ((MSAvalon.Windows.Serialization.ILoaded)panel).DeferLoad();
            // Uses the Brush type converter to turn a color name into a brush, parsing it with the
            // invariant culture.
            System.ComponentModel.TypeConverter BackgroundConv = System.ComponentModel.TypeDescriptor.GetConverter(typeof(MSAvalon.Windows.Media.Brush));
            
            panel.HorizontalAlignment =
                MSAvalon.Windows.HorizontalAlignment.Center;
            panel.Background =
                (MSAvalon.Windows.Media.Brush)BackgroundConv.ConvertFromInvariantString("LightCyan");
            {
                // The button's load pair is closed before the panel's, which keeps the nesting
                // balanced.
                MSAvalon.Windows.Controls.Button button = new MSAvalon.Windows.Controls.Button();
                ((MSAvalon.Windows.Serialization.ILoaded)button).DeferLoad();
                button.Click += new ClickEventHandler(this.ButtonClick);
                button.FontSize =
                    new FontSize(72,FontSizeType.Point);
                ((MSAvalon.Windows.Serialization.IAddChild)panel).AddChild(button);
                ((MSAvalon.Windows.Serialization.IAddChild)button).AddText("Push Me!");
                ((MSAvalon.Windows.Serialization.ILoaded)button).EndDeferLoad();
            }
            ((MSAvalon.Windows.Serialization.ILoaded)panel).EndDeferLoad();
        }
    }
}
