/*
 * Builds the greeting page in code as a text panel: it sets background colour, font and centred
 * alignment, then adds the greeting text. Both constructors run the same setup, and one of them
 * also passes a UI context to the base.
 */
using System.ComponentModel;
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
using MSAvalon.Threading;

namespace IntroLonghorn
{
    public class _Page1 : TextPanel
    {
        public _Page1(UIContext context) : base(context)
        { _InitializeThis(); }
        public _Page1() { _InitializeThis(); }
        /// <summary>
        /// This cast throws InvalidCastException if the current application is not an _Application.
        /// </summary>
        private _Application Application
        { get { return ((_Application)(MSAvalon.Windows.Application.Current)); } }
        private void _InitializeThis()
        {
            // Every property set and the added text fall between DeferLoad and EndDeferLoad, so
            // new settings belong inside that pair.
            TextPanel _Element = this;
            ((ILoaded)_Element).DeferLoad();
            // The colour name is parsed by Brush's type converter using the invariant culture.
            _Element.Background = ((Brush)(TypeDescriptor.GetConverter(typeof(Brush)).ConvertFromInvariantString("BlanchedAlmond")));
            _Element.FontFamily = "Comic sans MS";
            // The size is 36 in point units, not device pixels.
            _Element.FontSize = new FontSize(36, FontSizeType.Point);
            _Element.HorizontalAlignment = HorizontalAlignment.Center;
            ((IAddChild)_Element).AddText("Hello, world!");
            ((ILoaded)_Element).EndDeferLoad();
        }
    }
}
