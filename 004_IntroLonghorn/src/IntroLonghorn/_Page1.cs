/*
 * Page built in code as a centered, top-aligned flow panel holding three 72-pixel buttons labelled
 * Tom, Dick and Harry. Both constructors run the same _InitializeThis, which adds the buttons in
 * that order and wires each Click to ButtonClick. Clicking a button moves it to the second
 * position in its parent panel, so repeated clicks reshuffle the buttons.
 */
namespace IntroLonghorn
{
    using System;
    // turn off Obsolete warnings
    #pragma warning disable 0618
    public class _Page1 : MSAvalon.Windows.Controls.FlowPanel
    {
        private void ButtonClick(System.Object sender, MSAvalon.Windows.Controls.ClickEventArgs args)
        {
            MSAvalon.Windows.Controls.Button button = (MSAvalon.Windows.Controls.Button)sender;
            // The panel is reached through the button's logical parent, not through this, so the
            // handler acts on whichever FlowPanel holds the clicked button.
            MSAvalon.Windows.Controls.FlowPanel panel = (MSAvalon.Windows.Controls.FlowPanel)((MSAvalon.Windows.ILogicalTreeNode)button).Parent;
            // Removing first means index 1 counts positions in the list without the clicked
            // button.
            panel.Children.Remove(button);
            // From Tom, Dick, Harry: clicking Harry gives Tom, Harry, Dick; clicking Tom gives
            // Dick, Tom, Harry; clicking the button already second leaves the order unchanged.
            panel.Children.Insert(1, button);
        }

        /// <summary>
        /// Passes the UI context to the base panel; otherwise the same as the parameterless
        /// constructor.
        /// </summary>
        public _Page1(MSAvalon.Threading.UIContext context) : 
                base(context)
        {
            _InitializeThis();
        }

        public _Page1() 
        {
            _InitializeThis();
        }

        private _Application Application
        {
            get {
                return ((_Application)(MSAvalon.Windows.Application.Current));
            }
        }

        /// <summary>
        /// Each button is configured between its own DeferLoad and EndDeferLoad, and the panel's
        /// pair encloses all three buttons, so the panel's EndDeferLoad comes last.
        /// </summary>
        private void _InitializeThis()
        {
            MSAvalon.Windows.Controls.FlowPanel docRoot = this;
            ((MSAvalon.Windows.Serialization.ILoaded)(docRoot)).DeferLoad();
            docRoot.HorizontalAlignment = MSAvalon.Windows.HorizontalAlignment.Center;
            docRoot.VerticalAlignment = MSAvalon.Windows.Media.VerticalAlignment.Top;
            // The order of the AddChild calls below sets the starting child order Tom, Dick, Harry
            // that ButtonClick later rearranges.
            MSAvalon.Windows.Controls.Button tomButton = new MSAvalon.Windows.Controls.Button();
            ((MSAvalon.Windows.Serialization.ILoaded)(tomButton)).DeferLoad();
            tomButton.Click += new MSAvalon.Windows.Controls.ClickEventHandler(this.ButtonClick);
            tomButton.FontSize = new MSAvalon.Windows.FontSize(72, MSAvalon.Windows.FontSizeType.Pixel);
            ((MSAvalon.Windows.Serialization.IAddChild)(docRoot)).AddChild(tomButton);
            ((MSAvalon.Windows.Serialization.IAddChild)(tomButton)).AddText("Tom");
            ((MSAvalon.Windows.Serialization.ILoaded)(tomButton)).EndDeferLoad();
            MSAvalon.Windows.Controls.Button dickButton = new MSAvalon.Windows.Controls.Button();
            ((MSAvalon.Windows.Serialization.ILoaded)(dickButton)).DeferLoad();
            dickButton.Click += new MSAvalon.Windows.Controls.ClickEventHandler(this.ButtonClick);
            dickButton.FontSize = new MSAvalon.Windows.FontSize(72, MSAvalon.Windows.FontSizeType.Pixel);
            ((MSAvalon.Windows.Serialization.IAddChild)(docRoot)).AddChild(dickButton);
            ((MSAvalon.Windows.Serialization.IAddChild)(dickButton)).AddText("Dick");
            ((MSAvalon.Windows.Serialization.ILoaded)(dickButton)).EndDeferLoad();
            MSAvalon.Windows.Controls.Button harryButton = new MSAvalon.Windows.Controls.Button();
            ((MSAvalon.Windows.Serialization.ILoaded)(harryButton)).DeferLoad();
            harryButton.Click += new MSAvalon.Windows.Controls.ClickEventHandler(this.ButtonClick);
            harryButton.FontSize = new MSAvalon.Windows.FontSize(72, MSAvalon.Windows.FontSizeType.Pixel);
            ((MSAvalon.Windows.Serialization.IAddChild)(docRoot)).AddChild(harryButton);
            ((MSAvalon.Windows.Serialization.IAddChild)(harryButton)).AddText("Harry");
            ((MSAvalon.Windows.Serialization.ILoaded)(harryButton)).EndDeferLoad();
            ((MSAvalon.Windows.Serialization.ILoaded)(docRoot)).EndDeferLoad();
        }
    }
}
