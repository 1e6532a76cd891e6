// Stand-in for the maker's portable platform: the exported visual data of shapes and labels
// (Infragistics.Portable.VisualData).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Portable.VisualData
{
    public class RectData
    {
        public RectData(double left, double top, double width, double height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }

        public double Left { get; }

        public double Top { get; }

        public double Width { get; }

        public double Height { get; }
    }

    public class SizeData
    {
        public SizeData(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public double Width { get; }

        public double Height { get; }

        public static SizeData FromSize(Size size)
        {
            return new SizeData(size.Width, size.Height);
        }
    }

    public class PointData
    {
        public PointData(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }

    /// <summary>An exported shape.</summary>
    public abstract class PrimitiveVisualData
    {
        public abstract void ScaleByViewport(RectData viewport);

        public abstract string Serialize();
    }

    /// <summary>A path as it is at export: its name, figure points, fill, stroke and thickness.</summary>
    public class PathVisualData : PrimitiveVisualData
    {
        public PathVisualData(string name, Path path)
        {
            this.Name = name;
            this.Fill = path.Fill != null ? path.Fill.Fill : null;
            this.Stroke = path.Stroke != null ? path.Stroke.Fill : null;
            this.StrokeThickness = path.StrokeThickness;
            this.Points = new List<PointData>();
            if (path.Data == null)
                return;

            foreach (PathFigure figure in path.Data.Figures)
            {
                this.Points.Add(new PointData(figure.StartPoint.X, figure.StartPoint.Y));
                foreach (PathSegment segment in figure.Segments)
                {
                    if (segment is LineSegment)
                        this.Add(((LineSegment)segment).Point);
                    else if (segment is ArcSegment)
                        this.Add(((ArcSegment)segment).Point);
                    else if (segment is PolyLineSegment)
                        ((PolyLineSegment)segment).Points.ForEach(this.Add);
                }
            }
        }

        public string Name { get; }

        public string Fill { get; }

        public string Stroke { get; }

        public double StrokeThickness { get; }

        public List<PointData> Points { get; private set; }

        public override void ScaleByViewport(RectData viewport)
        {
            this.Points = this.Points.Select(p => new PointData((p.X - viewport.Left) / viewport.Width, (p.Y - viewport.Top) / viewport.Height)).ToList();
        }

        public override string Serialize()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{ name: '{0}', fill: '{1}', stroke: '{2}', strokeThickness: {3}, points: [{4}]}}",
                this.Name, this.Fill, this.Stroke, this.StrokeThickness,
                string.Join(", ", this.Points.Select(p => string.Format(CultureInfo.InvariantCulture, "{{ x: {0}, y: {1}}}", p.X, p.Y))));
        }

        private void Add(Point point)
        {
            this.Points.Add(new PointData(point.X, point.Y));
        }
    }

    /// <summary>A label's colour and font.</summary>
    public class LabelAppearanceData
    {
        internal LabelAppearanceData(string color, FontInfo font)
        {
            this.Color = color;
            this.Font = font;
        }

        public string Color { get; }

        internal FontInfo Font { get; }

        public string Serialize()
        {
            return string.Format(CultureInfo.InvariantCulture, "{{ color: '{0}', fontFamily: '{1}', fontSize: {2}, fontStyle: '{3}'}}",
                this.Color, this.Font != null ? this.Font.FontFamily : null, this.Font != null ? this.Font.FontSize : 0, this.Font != null ? this.Font.FontStyle.ToString() : null);
        }
    }

    public static class AppearanceHelper
    {
        public static LabelAppearanceData FromTextElement(TextBlock tb, FontInfo font)
        {
            return new LabelAppearanceData(tb.Fill != null ? tb.Fill.Fill : null, font);
        }
    }
}
