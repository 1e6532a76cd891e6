// Stand-in for the maker's portable platform: brushes, path geometry, transforms and shapes
// (Infragistics.Portable.Graphics.Media, .Shapes).
using System;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Portable.Components.UI;

namespace Infragistics.Portable.Graphics.Media
{
    /// <summary>A solid colour, written as text: "#RRGGBB", "#AARRGGBB", "rgba(r,g,b,a)" or a colour name.</summary>
    public class Brush
    {
        public string Fill { get; set; }

        /// <summary>The colour the Fill text names (transparent when there is none).</summary>
        internal System.Drawing.Color Color
        {
            get { return ParseColor(this.Fill); }
        }

        internal static Brush FromColor(System.Drawing.Color color)
        {
            return new Brush
            {
                Fill = color.A == 255
                    ? string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B)
                    : string.Format(CultureInfo.InvariantCulture, "rgba({0},{1},{2},{3})", color.R, color.G, color.B, Math.Round(color.A / 255.0, 3))
            };
        }

        private static System.Drawing.Color ParseColor(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return System.Drawing.Color.Transparent;

            text = text.Trim();
            if (text.StartsWith("rgb", StringComparison.OrdinalIgnoreCase))
            {
                string[] parts = text.Substring(text.IndexOf('(') + 1).TrimEnd(')').Split(',');
                double alpha = parts.Length > 3 ? double.Parse(parts[3], CultureInfo.InvariantCulture) : 1;
                return System.Drawing.Color.FromArgb(
                    (int)Math.Round(Math.Max(0, Math.Min(1, alpha)) * 255),
                    int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture),
                    int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture),
                    int.Parse(parts[2].Trim(), CultureInfo.InvariantCulture));
            }

            if (text.StartsWith("#") && text.Length == 9)
                return System.Drawing.Color.FromArgb(int.Parse(text.Substring(1), NumberStyles.HexNumber));

            return System.Drawing.ColorTranslator.FromHtml(text);
        }
    }

    /// <summary>A list of brushes.</summary>
    public class BrushCollection : List<Brush>
    {
    }

    public enum InterpolationMode
    {
        RGB
    }

    /// <summary>Brushes between two brushes, for animated transitions.</summary>
    public static class BrushUtil
    {
        public static Brush GetInterpolation(Brush minimum, double p, Brush maximum)
        {
            return GetInterpolation(minimum, p, maximum, InterpolationMode.RGB);
        }

        public static Brush GetInterpolation(Brush minimum, double p, Brush maximum, InterpolationMode mode)
        {
            if (minimum == null)
                return maximum;
            if (maximum == null)
                return minimum;

            System.Drawing.Color a = minimum.Color, b = maximum.Color;
            Func<int, int, int> mix = (x, y) => (int)Math.Round(x + (y - x) * p);
            return Brush.FromColor(System.Drawing.Color.FromArgb(mix(a.A, b.A), mix(a.R, b.R), mix(a.G, b.G), mix(a.B, b.B)));
        }
    }

    public enum SweepDirection
    {
        Clockwise,
        Counterclockwise
    }

    /// <summary>A shape made of figures.</summary>
    public class PathGeometry
    {
        public List<PathFigure> Figures { get; } = new List<PathFigure>();
    }

    /// <summary>A run of segments from a start point.</summary>
    public class PathFigure
    {
        public Point StartPoint { get; set; }

        public List<PathSegment> Segments { get; } = new List<PathSegment>();

        public bool IsClosed { get; set; }

        public bool IsFilled { get; set; } = true;
    }

    public abstract class PathSegment
    {
    }

    public class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }

    public class PolyLineSegment : PathSegment
    {
        public List<Point> Points { get; } = new List<Point>();
    }

    /// <summary>An endpoint arc (as in SVG) to Point with radii Size.</summary>
    public class ArcSegment : PathSegment
    {
        public Point Point { get; set; }

        public Size Size { get; set; }

        public bool IsLargeArc { get; set; }

        public SweepDirection SweepDirection { get; set; }
    }

    public abstract class Transform
    {
    }

    /// <summary>A rotation by Angle degrees about (CenterX, CenterY).</summary>
    public class RotateTransform : Transform
    {
        public double CenterX { get; set; }

        public double CenterY { get; set; }

        public double Angle { get; set; }
    }

    public class TransformGroup : Transform
    {
        public List<Transform> Children { get; } = new List<Transform>();
    }
}

namespace Infragistics.Portable.Graphics.Shapes
{
    using Infragistics.Portable.Graphics.Media;

    /// <summary>A filled and stroked geometry.</summary>
    public class Path
    {
        public PathGeometry Data { get; set; }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }

        public Transform RenderTransform { get; set; }

        public Visibility Visibility { get; set; }
    }
}
