// Stand-in for the MSAvalon host UI framework, which no registry serves and which does not run
// here: it keeps the programs' element tree and shows it through Windows Forms.
using System;
using System.Collections.Generic;
using MSAvalon.Windows.Media.Animation;
using MSAvalon.Windows.Resources;
using Forms = System.Windows.Forms;

namespace MSAvalon.Windows
{
    /// <summary>The running program: it owns the main window and the loop that Run starts.</summary>
    public class Application
    {
        readonly ResourceLoaderService resourceLoaderService = new ResourceLoaderService();

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(ResourceLoaderService) ? resourceLoaderService : null;
        }

        /// <summary>Opens the main window and runs the loop until it closes.</summary>
        public int Run(string[] args)
        {
            using (var window = new Forms.Form { ClientSize = new System.Drawing.Size(800, 600) })
            {
                Show(window);
                Forms.Application.Run(window);
            }
            return 0;
        }

        internal virtual void Show(Forms.Form window)
        {
        }
    }

    public abstract class FrameworkElement : ILogicalTreeNode, Serialization.ILoaded
    {
        internal FrameworkElement parent;
        internal Forms.Control view;
        internal readonly Dictionary<DependencyProperty, LengthAnimationCollection> animations =
            new Dictionary<DependencyProperty, LengthAnimationCollection>();

        public Length Width { get; set; }
        public Length Height { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }

        ILogicalTreeNode ILogicalTreeNode.Parent => parent;

        // Nothing is shown before the window opens, so a construction needs no bracketing here.
        void Serialization.ILoaded.DeferLoad()
        {
        }

        void Serialization.ILoaded.EndDeferLoad()
        {
        }

        /// <summary>The Windows Forms control that shows this element, made when first asked for.</summary>
        internal Forms.Control View => view ?? (view = CreateView());

        internal virtual Forms.Control CreateView()
        {
            throw new NotSupportedException(GetType().Name + " is shown only inside a Canvas.");
        }

        /// <summary>The value that the property's animation gives now, else the value set.</summary>
        internal double Animated(DependencyProperty property, double value)
        {
            return animations.TryGetValue(property, out var animation) ? animation.CurrentValue(value) : value;
        }
    }

    public enum HorizontalAlignment
    {
        Center = 2,
    }

    public enum UnitType
    {
        Pixel,
    }

    public struct Length
    {
        internal readonly double Value;

        public Length(double value, UnitType type)
        {
            Value = value;
        }
    }

    public enum FontSizeType
    {
        Point,
        Pica,
        Pixel,
    }

    public struct FontSize
    {
        readonly double size;
        readonly FontSizeType type;

        public FontSize(double size, FontSizeType type)
        {
            this.size = size;
            this.type = type;
        }

        /// <summary>A font of this size, or null where no size was set.</summary>
        internal System.Drawing.Font ToFont(string family)
        {
            if (size <= 0)
                return null;
            family = family ?? Forms.Control.DefaultFont.FontFamily.Name;
            if (type == FontSizeType.Pixel)
                return new System.Drawing.Font(family, (float)size, System.Drawing.GraphicsUnit.Pixel);
            // A pica is 12 points.
            return new System.Drawing.Font(family, (float)(type == FontSizeType.Pica ? size * 12 : size), System.Drawing.GraphicsUnit.Point);
        }
    }

    public struct Point
    {
        internal readonly double X, Y;

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public interface ILogicalTreeNode
    {
        ILogicalTreeNode Parent { get; }
    }

    public interface IApplyValue
    {
        void Apply(FrameworkElement element, DependencyProperty property);
    }

    public sealed class DependencyProperty
    {
        internal DependencyProperty()
        {
        }
    }

    public static class MessageBox
    {
        public static void Show(string text)
        {
            Forms.MessageBox.Show(text);
        }
    }
}
