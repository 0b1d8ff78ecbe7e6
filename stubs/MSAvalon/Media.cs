// Stand-in for the MSAvalon host UI framework, which no registry serves and which does not run
// here: brushes, points and the length animations that the canvas draws.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using MSAvalon.Windows.Serialization;

namespace MSAvalon.Windows.Media
{
    /// <summary>A solid colour, made from a colour name by its converter.</summary>
    [TypeConverter(typeof(BrushConverter))]
    public class Brush
    {
        internal readonly System.Drawing.Color Color;

        internal Brush(System.Drawing.Color color)
        {
            Color = color;
        }
    }

    sealed class BrushConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string name))
                return base.ConvertFrom(context, culture, value);
            var color = System.Drawing.Color.FromName(name.Trim());
            if (!color.IsKnownColor)
                throw new FormatException("'" + name + "' is not a known colour name.");
            return new Brush(color);
        }
    }

    public enum VerticalAlignment
    {
        Top,
    }

    public class PointCollection
    {
        internal readonly List<Point> Points = new List<Point>();

        public PointCollection(object[] points)
        {
            foreach (var point in points)
                Points.Add((Point)point);
        }
    }
}

namespace MSAvalon.Windows.Media.Animation
{
    /// <summary>A span of time in seconds, without end when Indefinite.</summary>
    [TypeConverter(typeof(TimeConverter))]
    public class Time
    {
        internal readonly double Seconds;

        internal Time(double seconds)
        {
            Seconds = seconds;
        }
    }

    sealed class TimeConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string text))
                return base.ConvertFrom(context, culture, value);
            text = text.Trim();
            return new Time(text == "Indefinite" ? double.PositiveInfinity : double.Parse(text, CultureInfo.InvariantCulture));
        }
    }

    public class LengthTimedModifier
    {
        public Time Duration { get; set; }
        public bool AutoReverse { get; set; }
        /// <summary>How long the runs repeat; where it is not set, one run (and its way back).</summary>
        public Time RepeatDuration { get; set; }
    }

    public class LengthAnimation : LengthTimedModifier
    {
        public Length From { get; set; }
        public Length To { get; set; }

        /// <summary>The value this animation gives the given number of seconds after it began.</summary>
        internal double ValueAt(double seconds)
        {
            double run = Duration.Seconds, cycle = AutoReverse ? 2 * run : run;
            double end = RepeatDuration?.Seconds ?? cycle;
            // Past its end the animation holds the value it ended on.
            double inCycle = seconds < end ? seconds % cycle : end - cycle * Math.Ceiling(end / cycle - 1);
            double progress = inCycle <= run ? inCycle / run : 2 - inCycle / run;
            return From.Value + (To.Value - From.Value) * progress;
        }
    }

    /// <summary>Animations put on one property of an element; their time starts when it is first drawn.</summary>
    public class LengthAnimationCollection : IAddChild, IApplyValue
    {
        readonly List<LengthAnimation> animations = new List<LengthAnimation>();
        Stopwatch clock;

        void IAddChild.AddChild(object child) => animations.Add((LengthAnimation)child);

        void IAddChild.AddText(string text) => throw new NotSupportedException("An animation collection holds animations, not text.");

        void IApplyValue.Apply(FrameworkElement element, DependencyProperty property) => element.animations[property] = this;

        internal double CurrentValue(double value)
        {
            clock = clock ?? Stopwatch.StartNew();
            foreach (var animation in animations)
                value = animation.ValueAt(clock.Elapsed.TotalSeconds);
            return value;
        }
    }
}
