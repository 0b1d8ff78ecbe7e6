namespace IntroLonghorn
{
    using System;
    // turn off Obsolete warnings
    #pragma warning disable 0618
    public class _Page1 : MSAvalon.Windows.Controls.FlowPanel
    {
        /// <summary>
        /// Handles Click for every button on the page; the sender is always one of the three
        /// buttons added in _InitializeThis, so the cast holds.
        /// </summary>
        private void ButtonClick(System.Object el, MSAvalon.Windows.Controls.ClickEventArgs cea)
        {
            MSAvalon.Windows.Controls.Button b = (MSAvalon.Windows.Controls.Button)el;
            // The parent is read from the logical tree, so this works for any FlowPanel the button
            // sits in, not only this page.
            MSAvalon.Windows.Controls.FlowPanel fp = (MSAvalon.Windows.Controls.FlowPanel)((MSAvalon.Windows.ILogicalTreeNode)b).Parent;
            // Removing first and then inserting at index 1 puts the clicked button second in the
            // row; with three children the index is always valid. Clicking the button already
            // second leaves the order unchanged.
            fp.Children.Remove(b);
            fp.Children.Insert(1, b);
        }

        public _Page1(MSAvalon.Threading.UIContext context) : 
                base(context)
        {
            _InitializeThis();
        }

        public _Page1() 
        {
            _InitializeThis();
        }

        /// <summary>
        /// Gives typed access to the running application object, which Main always creates as
        /// _Application.
        /// </summary>
        private _Application Application
        {
            get {
                return ((_Application)(MSAvalon.Windows.Application.Current));
            }
        }

        private void _InitializeThis()
        {
            // Construction is wrapped in DeferLoad and EndDeferLoad so the page and each button
            // finish loading only after all their properties and children are set.
            MSAvalon.Windows.Controls.FlowPanel docRoot = this;
            ((MSAvalon.Windows.Serialization.ILoaded)(docRoot)).DeferLoad();
            docRoot.HorizontalAlignment = MSAvalon.Windows.HorizontalAlignment.Center;
            docRoot.VerticalAlignment = MSAvalon.Windows.Media.VerticalAlignment.Top;
            // Each button gets the same handler and a 72 pixel font; the text is added after the
            // button joins the page.
            MSAvalon.Windows.Controls.Button b1 = new MSAvalon.Windows.Controls.Button();
            ((MSAvalon.Windows.Serialization.ILoaded)(b1)).DeferLoad();
            b1.Click += new MSAvalon.Windows.Controls.ClickEventHandler(this.ButtonClick);
            b1.FontSize = new MSAvalon.Windows.FontSize(72, MSAvalon.Windows.FontSizeType.Pixel);
            ((MSAvalon.Windows.Serialization.IAddChild)(docRoot)).AddChild(b1);
            ((MSAvalon.Windows.Serialization.IAddChild)(b1)).AddText("Tom");
            ((MSAvalon.Windows.Serialization.ILoaded)(b1)).EndDeferLoad();
            MSAvalon.Windows.Controls.Button b2 = new MSAvalon.Windows.Controls.Button();
            ((MSAvalon.Windows.Serialization.ILoaded)(b2)).DeferLoad();
            b2.Click += new MSAvalon.Windows.Controls.ClickEventHandler(this.ButtonClick);
            b2.FontSize = new MSAvalon.Windows.FontSize(72, MSAvalon.Windows.FontSizeType.Pixel);
            ((MSAvalon.Windows.Serialization.IAddChild)(docRoot)).AddChild(b2);
            ((MSAvalon.Windows.Serialization.IAddChild)(b2)).AddText("Dick");
            ((MSAvalon.Windows.Serialization.ILoaded)(b2)).EndDeferLoad();
            MSAvalon.Windows.Controls.Button b3 = new MSAvalon.Windows.Controls.Button();
            ((MSAvalon.Windows.Serialization.ILoaded)(b3)).DeferLoad();
            b3.Click += new MSAvalon.Windows.Controls.ClickEventHandler(this.ButtonClick);
            b3.FontSize = new MSAvalon.Windows.FontSize(72, MSAvalon.Windows.FontSizeType.Pixel);
            ((MSAvalon.Windows.Serialization.IAddChild)(docRoot)).AddChild(b3);
            ((MSAvalon.Windows.Serialization.IAddChild)(b3)).AddText("Harry");
            ((MSAvalon.Windows.Serialization.ILoaded)(b3)).EndDeferLoad();
            ((MSAvalon.Windows.Serialization.ILoaded)(docRoot)).EndDeferLoad();
        }
    }
}
