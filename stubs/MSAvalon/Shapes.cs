// Stand-in for the MSAvalon host UI framework, which no registry serves and which does not run
// here: the shapes that a Canvas draws through System.Drawing.
using System.Drawing;
using System.Linq;

namespace MSAvalon.Windows.Shapes
{
    public abstract class Shape : FrameworkElement
    {
        public Media.Brush Fill { get; set; }
        public Media.Brush Stroke { get; set; }
        public Length StrokeThickness { get; set; }

        internal abstract void Draw(Graphics graphics);

        internal Pen StrokePen() => new Pen(Stroke.Color, StrokeThickness.Value > 0 ? (float)StrokeThickness.Value : 1);
    }

    public class Ellipse : Shape
    {
        public static readonly DependencyProperty RadiusYProperty = new DependencyProperty();

        public Length CenterX { get; set; }
        public Length CenterY { get; set; }
        public Length RadiusX { get; set; }
        public Length RadiusY { get; set; }

        internal override void Draw(Graphics graphics)
        {
            double radiusY = Animated(RadiusYProperty, RadiusY.Value);
            var bounds = new RectangleF((float)(CenterX.Value - RadiusX.Value), (float)(CenterY.Value - radiusY),
                (float)(2 * RadiusX.Value), (float)(2 * radiusY));
            if (Fill != null)
                using (var brush = new SolidBrush(Fill.Color))
                    graphics.FillEllipse(brush, bounds);
            if (Stroke != null)
                using (var pen = StrokePen())
                    graphics.DrawEllipse(pen, bounds);
        }
    }

    public class Polyline : Shape
    {
        public Media.PointCollection Points { get; set; }

        internal override void Draw(Graphics graphics)
        {
            if (Stroke == null || Points == null || Points.Points.Count < 2)
                return;
            using (var pen = StrokePen())
                graphics.DrawLines(pen, Points.Points.Select(point => new PointF((float)point.X, (float)point.Y)).ToArray());
        }
    }
}
