// Stand-in for the maker's portable platform: the geometry, interpolation and device helpers
// (Infragistics, Infragistics.Portable.Graphics) the gauge core uses.
using System;
using System.Collections.Generic;
using Infragistics.Portable;

namespace Infragistics
{
    /// <summary>What the host's rendering context is handed over as.</summary>
    public interface IRenderer
    {
    }

    /// <summary>Angles (radians, screen coordinates with y down), circle intersections and arc centres.</summary>
    public static class GeometryUtil
    {
        public static double GetAngleTo(Point from, Point to)
        {
            double angle = Math.Atan2(to.Y - from.Y, to.X - from.X);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public static Tuple<Point, Point> GetCircleIntersection(Point a, Point b, Point center, double radius)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double fx = a.X - center.X, fy = a.Y - center.Y;
            double qa = dx * dx + dy * dy;
            double qb = 2 * (fx * dx + fy * dy);
            double qc = fx * fx + fy * fy - radius * radius;
            double discriminant = qb * qb - 4 * qa * qc;
            if (qa == 0 || discriminant < 0 || double.IsNaN(discriminant))
            {
                var none = new Point(double.NaN, double.NaN);
                return Tuple.Create(none, none);
            }

            double root = Math.Sqrt(discriminant);
            double t1 = (-qb - root) / (2 * qa), t2 = (-qb + root) / (2 * qa);
            return Tuple.Create(new Point(a.X + t1 * dx, a.Y + t1 * dy), new Point(a.X + t2 * dx, a.Y + t2 * dy));
        }

        public static Point GetCenterFromArcSegment(Point start, Point end, double radius, bool counterclockwise, bool isLargeArc)
        {
            double rx = radius, ry = radius;
            return GetArcCenter(start, end, ref rx, ref ry, !counterclockwise, isLargeArc);
        }

        /// <summary>
        /// The centre of an endpoint arc (as in SVG) from start to end with radii rx, ry, drawn clockwise
        /// (in screen coordinates) or not; radii too small to reach are scaled up in place.
        /// </summary>
        internal static Point GetArcCenter(Point start, Point end, ref double rx, ref double ry, bool clockwise, bool isLargeArc)
        {
            rx = Math.Abs(rx);
            ry = Math.Abs(ry);
            double x1 = (start.X - end.X) / 2, y1 = (start.Y - end.Y) / 2;
            double lambda = (x1 * x1) / (rx * rx) + (y1 * y1) / (ry * ry);
            if (lambda > 1)
            {
                rx *= Math.Sqrt(lambda);
                ry *= Math.Sqrt(lambda);
            }

            double numerator = rx * rx * ry * ry - rx * rx * y1 * y1 - ry * ry * x1 * x1;
            double denominator = rx * rx * y1 * y1 + ry * ry * x1 * x1;
            double coefficient = denominator == 0 ? 0 : Math.Sqrt(Math.Max(0, numerator / denominator));
            if (isLargeArc == clockwise)
                coefficient = -coefficient;

            double cx = coefficient * rx * y1 / ry, cy = -coefficient * ry * x1 / rx;
            return new Point(cx + (start.X + end.X) / 2, cy + (start.Y + end.Y) / 2);
        }
    }

    /// <summary>Interpolation of point lists and of frame lists during animated transitions.</summary>
    public static class InterpolationUtil
    {
        public static void InterpolatePoints(List<Point> result, double p, List<Point> previous, List<Point> next)
        {
            int count = Math.Max(previous.Count, next.Count);
            result.Clear();
            for (int i = 0; i < count; i++)
            {
                Point a = PointAt(previous, i, next), b = PointAt(next, i, previous);
                result.Add(new Point(a.X + (b.X - a.X) * p, a.Y + (b.Y - a.Y) * p));
            }
        }

        public static void InterpolateValues<T>(List<T> result, double p, List<T> previous, List<T> next, Func<T> create, Func<double, double, T, T, T> interpolate)
        {
            int count = Math.Max(previous.Count, next.Count);
            result.Clear();
            for (int i = 0; i < count; i++)
            {
                T a = i < previous.Count ? previous[i] : create();
                T b = i < next.Count ? next[i] : create();
                result.Add(interpolate(p, 1 - p, a, b));
            }
        }

        private static Point PointAt(List<Point> points, int index, List<Point> other)
        {
            if (index < points.Count)
                return points[index];
            return points.Count > 0 ? points[points.Count - 1] : other[index];
        }
    }
}

namespace Infragistics.Portable.Graphics
{
    /// <summary>Polygon hit testing.</summary>
    public static class PolygonUtil
    {
        public static bool PolygonContainsPoint(List<Point> polygon, Point point)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                Point a = polygon[i], b = polygon[j];
                if ((a.Y > point.Y) != (b.Y > point.Y)
                    && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }
    }

    /// <summary>Device-independent units to pixels: 1 : 1 at the 96 dpi Windows Forms uses.</summary>
    public static class DeviceUtils
    {
        public static double ToPixelUnits(double value)
        {
            return value;
        }
    }
}
