// Stand-in for the MSAvalon host UI framework, which no registry serves and which does not run
// here: the controls keep their children for real and show them through Windows Forms.
using System;
using System.Collections.Generic;
using MSAvalon.Threading;
using MSAvalon.Windows.Serialization;
using MSAvalon.Windows.Shapes;
using Drawing = System.Drawing;
using Forms = System.Windows.Forms;

namespace MSAvalon.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public Media.Brush Background { get; set; }
        public FontSize FontSize { get; set; }

        /// <summary>Gives the view this control's background and font, where they are set.</summary>
        internal void Style(Forms.Control view, string fontFamily)
        {
            if (Background != null)
                view.BackColor = Background.Color;
            var font = FontSize.ToFont(fontFamily);
            if (font != null)
                view.Font = font;
        }
    }

    public class TextPanel : Control, IAddChild
    {
        readonly ElementCollection content;

        public TextPanel()
        {
            content = new ElementCollection(this);
        }

        public TextPanel(UIContext context) : this()
        {
        }

        public string FontFamily { get; set; }

        void IAddChild.AddChild(object child) => content.Add((FrameworkElement)child);

        void IAddChild.AddText(string text) => content.Add(new TextRun(text));

        internal override Forms.Control CreateView()
        {
            var view = new PanelView(content);
            Style(view, FontFamily);
            return view;
        }
    }

    public class FlowPanel : FrameworkElement, IAddChild
    {
        public FlowPanel()
        {
            Children = new ElementCollection(this);
        }

        public FlowPanel(UIContext context) : this()
        {
        }

        /// <summary>The children stand at the top of the panel, the one value this can take.</summary>
        public Media.VerticalAlignment VerticalAlignment { get; set; }

        public ElementCollection Children { get; }

        void IAddChild.AddChild(object child) => Children.Add((FrameworkElement)child);

        void IAddChild.AddText(string text) => Children.Add(new TextRun(text));

        internal override Forms.Control CreateView() => new PanelView(Children);
    }

    /// <summary>A panel's children in order; a change is shown at once in the open window.</summary>
    public class ElementCollection
    {
        internal readonly FrameworkElement owner;
        internal readonly List<FrameworkElement> Items = new List<FrameworkElement>();
        internal PanelView view;

        internal ElementCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        public void Insert(int index, FrameworkElement element)
        {
            Items.Insert(index, element);
            element.parent = owner;
            view?.Rebuild();
        }

        internal void Add(FrameworkElement element) => Insert(Items.Count, element);

        public void Remove(FrameworkElement element)
        {
            if (!Items.Remove(element))
                return;
            element.parent = null;
            view?.Rebuild();
        }
    }

    public class Button : Control, IAddChild
    {
        string caption = "";
        FrameworkElement content;

        public event ClickEventHandler Click;

        void IAddChild.AddChild(object child)
        {
            content = (FrameworkElement)child;
            content.parent = this;
        }

        void IAddChild.AddText(string text) => caption += text;

        internal override Forms.Control CreateView()
        {
            var button = new Forms.Button { Text = caption };
            Style(button, null);
            if (Width.Value > 0)
                button.Size = new Drawing.Size((int)Width.Value, (int)Height.Value);
            else
                button.AutoSize = true;
            if (content != null)
            {
                var inside = content.View;
                inside.Location = new Drawing.Point((button.Width - inside.Width) / 2, (button.Height - inside.Height) / 2);
                button.Controls.Add(inside);
            }
            button.Click += (sender, e) => Click?.Invoke(this, new ClickEventArgs());
            return button;
        }
    }

    public class Canvas : FrameworkElement, IAddChild
    {
        internal readonly List<Shape> Shapes = new List<Shape>();

        void IAddChild.AddChild(object child)
        {
            var shape = (Shape)child;
            shape.parent = this;
            Shapes.Add(shape);
        }

        void IAddChild.AddText(string text) => throw new NotSupportedException("A Canvas holds shapes, not text.");

        internal override Forms.Control CreateView() => new CanvasView(this);
    }

    public delegate void ClickEventHandler(object sender, ClickEventArgs args);

    public class ClickEventArgs : EventArgs
    {
    }

    /// <summary>Text added to a panel, shown as a label in the panel's font.</summary>
    sealed class TextRun : FrameworkElement
    {
        readonly string text;

        internal TextRun(string text)
        {
            this.text = text;
        }

        internal override Forms.Control CreateView() => new Forms.Label { Text = text, AutoSize = true };
    }

    /// <summary>Lays a panel's items out left to right at its top, centred when the panel asks.</summary>
    sealed class PanelView : Forms.Panel
    {
        internal readonly ElementCollection items;

        internal PanelView(ElementCollection items)
        {
            this.items = items;
            items.view = this;
            Rebuild();
        }

        internal void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            foreach (var item in items.Items)
                Controls.Add(item.View);
            ResumeLayout();
        }

        protected override void OnLayout(Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);
            int width = 0;
            foreach (Forms.Control item in Controls)
                width += item.Width;
            int x = items.owner.HorizontalAlignment == HorizontalAlignment.Center ? Math.Max(0, (ClientSize.Width - width) / 2) : 0;
            foreach (Forms.Control item in Controls)
            {
                item.Location = new Drawing.Point(x, 0);
                x += item.Width;
            }
        }
    }

    /// <summary>Draws a canvas's shapes, and redraws them while any of them is animated.</summary>
    sealed class CanvasView : Forms.Control
    {
        readonly Canvas canvas;
        readonly Forms.Timer timer;

        internal CanvasView(Canvas canvas)
        {
            this.canvas = canvas;
            SetStyle(Forms.ControlStyles.UserPaint | Forms.ControlStyles.AllPaintingInWmPaint | Forms.ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Drawing.Size((int)canvas.Width.Value, (int)canvas.Height.Value);
            if (canvas.Shapes.Exists(shape => shape.animations.Count > 0))
            {
                timer = new Forms.Timer { Interval = 40 };
                timer.Tick += (sender, e) => Invalidate();
                timer.Start();
            }
        }

        protected override void OnPaint(Forms.PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = Drawing.Drawing2D.SmoothingMode.AntiAlias;
            foreach (var shape in canvas.Shapes)
                shape.Draw(e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer?.Dispose();
            base.Dispose(disposing);
        }
    }
}
