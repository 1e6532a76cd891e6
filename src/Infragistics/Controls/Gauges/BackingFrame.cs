/*
 * Describes a radial gauge's backing shape as numeric and brush properties, blends two such
 * descriptions, and turns one into a closed PathGeometry. Interpolate fills this instance from a
 * previous and a next frame, and GetPathGeometry then reads its angles, extents, oversweep and
 * corner radius. When the start and end angles are equal, or the oversweep widens the span past a
 * full turn, the result is a filled outer circle. Otherwise DoFitted builds a ring sector with
 * rounded outer corners and straight sides. When the inner edge cannot be placed, DoFitted instead
 * draws an outer arc closed by a chord.
 */
using System;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Gauges
{
    internal class BackingFrame
    {
        public BackingFrame()
        { }

        public Brush Brush { get; set; }
        public Brush Outline { get; set; }
        public double StrokeThickness { get; set; }
        /// <summary>
        /// StartAngle and EndAngle are in radians: the geometry code passes them to Math.Sin and
        /// Math.Cos and compares their span with 2π.
        /// </summary>
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        /// <summary>
        /// Oversweep, in radians, is subtracted from StartAngle and added to EndAngle before the
        /// geometry is built.
        /// </summary>
        public double Oversweep { get; set; }
        /// <summary>
        /// OuterExtent and InnerExtent are multiplied by the radius passed to GetPathGeometry; for
        /// example, radius 100 with extents 0.9 and 0.5 gives arcs of radius 90 and 50.
        /// </summary>
        public double OuterExtent { get; set; }
        public double InnerExtent { get; set; }
        /// <summary>
        /// CornerRadius is in the same units as that radius, not a fraction. DoFitted caps it at
        /// half the band width, which is 20 in the example above.
        /// </summary>
        public double CornerRadius { get; set; }
        /// <summary>
        /// Each numeric property is blended linearly and each brush through BrushUtil in RGB mode,
        /// so p = 0 reproduces previous and p = 1 reproduces next; for example, StartAngle 0 to 2
        /// at p = 0.25 gives 0.5.
        /// </summary>
        public void Interpolate(double p, BackingFrame previous, BackingFrame next)
        {
            this.StrokeThickness = previous.StrokeThickness + (next.StrokeThickness - previous.StrokeThickness) * p;
            this.Brush = BrushUtil.GetInterpolation(previous.Brush, p, next.Brush, InterpolationMode.RGB);
            this.Outline = BrushUtil.GetInterpolation(previous.Outline, p, next.Outline, InterpolationMode.RGB);
            this.StartAngle = previous.StartAngle + (next.StartAngle - previous.StartAngle) * p;
            this.EndAngle = previous.EndAngle + (next.EndAngle - previous.EndAngle) * p;
            this.OuterExtent = previous.OuterExtent + (next.OuterExtent - previous.OuterExtent) * p;
            this.InnerExtent = previous.InnerExtent + (next.InnerExtent - previous.InnerExtent) * p;
            this.CornerRadius = previous.CornerRadius + (next.CornerRadius - previous.CornerRadius) * p;
            this.Oversweep = previous.Oversweep + (next.Oversweep - previous.Oversweep) * p;
        }

        /// <summary>
        /// Traces only the outer circle, so the figure is a full disk and InnerExtent plays no
        /// part. Two half-circle arcs are used because a single arc whose end point equals its
        /// start point draws nothing.
        /// </summary>
        private void DoCircle(PathFigure pf, double radius, double centerX, double centerY)
        {
            pf.StartPoint = new Portable.Point(radius * this.OuterExtent + centerX, 0 + centerY);
            ArcSegment firstHalf = new ArcSegment()
            {
                Point = new Portable.Point(-1 * radius * this.OuterExtent + centerX, 0 + centerY),
                IsLargeArc = false,
                SweepDirection = SweepDirection.Clockwise,
                Size = new Portable.Size(radius * this.OuterExtent, radius * this.OuterExtent)
            };
            ArcSegment secondHalf = new ArcSegment()
            {
                Point = new Portable.Point(radius * this.OuterExtent + centerX, 0 + centerY),
                IsLargeArc = false,
                SweepDirection = SweepDirection.Clockwise,
                Size = new Portable.Size(radius * this.OuterExtent, radius * this.OuterExtent)
            };

            pf.Segments.Add(firstHalf);
            pf.Segments.Add(secondHalf);
            pf.IsClosed = true;
        }

        /// <summary>
        /// access backing geometry
        /// </summary>
        public PathGeometry GetPathGeometry(double radius, double centerX, double centerY)
        {
            PathGeometry pg = new PathGeometry();
            PathFigure pf = new PathFigure();

            // Equal angles are read as a full circle, and Oversweep is not applied in this case.
            if (this.StartAngle == this.EndAngle)
            {
                this.DoCircle(pf, radius, centerX, centerY);
            }
            else
            {
                double startAngle = this.StartAngle;
                double endAngle = this.EndAngle;

                double oversweep = this.Oversweep;

                startAngle -= oversweep;
                endAngle += oversweep;

                // Example: StartAngle 0, EndAngle 6 and Oversweep 0.2 give a span of 6.4, which
                // exceeds 2π (about 6.283), so a disk is drawn instead of a sector.
                if (endAngle - startAngle > 2 * Math.PI)
                {
                    DoCircle(pf, radius, centerX, centerY);
                }
                else
                {
                    this.DoFitted(pf, radius, centerX, centerY);
                }
            }

            // Set here for every branch so that the last segment joins back to the start point.
            pf.IsClosed = true;

            pg.Figures.Add(pf);

            return pg;
        }

        /// <summary>
        /// Uses an absolute tolerance of 0.00001 in coordinate units to detect that the two points
        /// defining a side edge coincide.
        /// </summary>
        private bool CloseEnough(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < .00001;
        }

        /// <summary>
        /// used in GetPathGeometry
        /// </summary>
        private void DoFitted(PathFigure pf, double radius, double centerX, double centerY)
        {

            double outerFrac = this.OuterExtent;
            double innerFrac = this.InnerExtent;

            double startAngle = this.StartAngle;
            double endAngle = this.EndAngle;

            double oversweep = this.Oversweep;
            var angBegin = startAngle;
            var angEnd = endAngle;
            startAngle -= oversweep;
            endAngle += oversweep;

            double startsin = Math.Sin(startAngle);
            double startcos = Math.Cos(startAngle);
            double endsin = Math.Sin(endAngle);
            double endcos = Math.Cos(endAngle);
            double cornerRadius = this.CornerRadius;

            double outerArcRadius = radius * outerFrac;
            double innerArcRadius = radius * innerFrac;
            // Capping the corner radius at half the band keeps outerArcRadius - cornerRadius no
            // smaller than the inner radius, so the corner arcs stay inside the band.
            if (cornerRadius * 2 > outerArcRadius - innerArcRadius)
            {
                cornerRadius = (outerArcRadius - innerArcRadius) / 2;
            }

            // cornerAngle is the angle at the centre covered by the corner radius at distance
            // outerArcRadius - cornerRadius. For example, corner 10 and outer radius 90 give
            // atan(10/80) ≈ 0.124 rad, and the outer arc is shortened by this angle at each end.
            double cornerFrac = cornerRadius / (outerArcRadius - cornerRadius);
            double cornerAngle = Math.Atan(cornerFrac);

            double cornerStartRadius = outerArcRadius - cornerRadius;

            //start corner points
            double startCornerEnd2X = Math.Cos(startAngle + cornerAngle) * outerArcRadius + centerX;
            double startCornerEnd2Y = Math.Sin(startAngle + cornerAngle) * outerArcRadius + centerY;
            //end corner points
            double endCornerEnd1X = Math.Cos(endAngle - cornerAngle) * outerArcRadius + centerX;
            double endCornerEnd1Y = Math.Sin(endAngle - cornerAngle) * outerArcRadius + centerY;

            //start and end sin/cos
            double startsine = Math.Sin(angBegin);
            double startcosine = Math.Cos(angBegin);
            double endsine = Math.Sin(angEnd);
            double endcosine = Math.Cos(angEnd);

            // The figure starts on the widened start angle at radius outerArcRadius -
            // cornerRadius, which is where the start corner arc begins.
            pf.StartPoint = new Portable.Point(startcos * cornerStartRadius + centerX, startsin * cornerStartRadius + centerY);

            Portable.Point outerSE, outerEE, innerSE, innerEE;
            // Points ending in SE lie at the widened angle and those ending in EE at the
            // un-widened angle. The EE pair fixes the direction of the end radius.
            outerSE = new Portable.Point(outerArcRadius * endcos + centerX, outerArcRadius * endsin + centerY);
            outerEE = new Portable.Point(outerArcRadius * endcosine + centerX, outerArcRadius * endsine + centerY);
            innerSE = new Portable.Point(innerArcRadius * endcos + centerX, innerArcRadius * endsin + centerY);
            innerEE = new Portable.Point(innerArcRadius * endcosine + centerX, innerArcRadius * endsine + centerY);
            // A second point on the end side edge is found on the line through outerSE parallel to
            // the un-widened end radius, evaluated at x = centerX. When that radius is vertical
            // the slope is undefined, so outerSE itself is kept and the check below replaces it.
            double aendy = outerSE.Y;
            if (outerEE.X - innerEE.X != 0)
            {
                var slope = (outerEE.Y - innerEE.Y) / (outerEE.X - innerEE.X);
                aendy = slope * (centerX - outerSE.X) + outerSE.Y;
            }
            innerSE = new Portable.Point(outerEE.X - innerEE.X != 0 ? centerX : outerSE.X, aendy);
            // If the second point coincides with outerSE, the two points would not define a line,
            // so innerEE on the un-widened end radius is used instead.
            if (this.CloseEnough(innerSE.X, outerSE.X) && this.CloseEnough(innerSE.Y, outerSE.Y))
            {
                innerSE = innerEE;
            }

            // These are the crossings of the end side edge with the inner circle. A NaN coordinate
            // in either result is treated below as no usable crossing.
            var endIntersections = GeometryUtil.GetCircleIntersection(innerSE, outerSE, new Portable.Point(centerX, centerY), innerArcRadius);

            Portable.Point startOuterSE, startOuterEE, startInnerSE, startInnerEE;
            startOuterSE = new Portable.Point(outerArcRadius * startcos + centerX, outerArcRadius * startsin + centerY);
            startOuterEE = new Portable.Point(outerArcRadius * startcosine + centerX, outerArcRadius * startsine + centerY);
            startInnerSE = new Portable.Point(innerArcRadius * startcos + centerX, innerArcRadius * startsin + centerY);
            startInnerEE = new Portable.Point(innerArcRadius * startcosine + centerX, innerArcRadius * startsine + centerY);

            // Same construction for the start side, using the widened start angle and the
            // direction of the un-widened start radius.
            double astx = startOuterSE.X;
            double asty = startOuterSE.Y;
            if (startOuterEE.X - startInnerEE.X != 0)
            {
                astx = centerX;
                var slope = (startOuterEE.Y - startInnerEE.Y) / (startOuterEE.X - startInnerEE.X);
                asty = slope * (centerX - startOuterSE.X) + startOuterSE.Y;
            }
            startInnerSE = new Portable.Point(astx, asty);
            if (this.CloseEnough(startInnerSE.X, startOuterSE.X) && this.CloseEnough(startInnerSE.Y, startOuterSE.Y))
            {
                startInnerSE = startInnerEE;
            }

            var startIntersections = GeometryUtil.GetCircleIntersection(startInnerSE, startOuterSE, new Portable.Point(centerX, centerY), innerArcRadius);

            // Outer arc between the two corner ends. For example, widened angles 0 and 4 with
            // cornerAngle 0.12 leave 3.76 rad, more than π, so IsLargeArc is set.
            ArcSegment outerRingStartEnd = new ArcSegment()
            {
                Point = new Portable.Point(endCornerEnd1X, endCornerEnd1Y),
                IsLargeArc = (((endAngle - cornerAngle) - (startAngle + cornerAngle)) > Math.PI),
                SweepDirection = SweepDirection.Clockwise,
                Size = new Portable.Size(outerArcRadius, outerArcRadius)
            };
            // Rounded end corner: runs from the outer circle inward to the widened end angle at
            // radius outerArcRadius - cornerRadius.
            ArcSegment outerRingBackingEnd = new ArcSegment()
            {
                Point = new Portable.Point(endcos * cornerStartRadius + centerX, endsin * cornerStartRadius + centerY),
                IsLargeArc = (cornerAngle * 2 > Math.PI),
                SweepDirection = SweepDirection.Clockwise,
                Size = new Portable.Size(cornerRadius, cornerRadius)
            };
            // Rounded start corner: runs from the figure's start point out to the outer circle at
            // startAngle + cornerAngle.
            ArcSegment outerRingBackingStart = new ArcSegment()
            {
                Point = new Portable.Point(startCornerEnd2X, startCornerEnd2Y),
                IsLargeArc = cornerAngle * 2 > Math.PI,
                SweepDirection = SweepDirection.Clockwise,
                Size = new Portable.Size(cornerRadius, cornerRadius)
            };
            // Without all four crossing coordinates the inner edge cannot be built. The shape then
            // becomes the outer arc from the widened start angle to the end corner, closed by a
            // line back to its start point.
            if (
                double.IsNaN(endIntersections.Item1.X) ||
                double.IsNaN(endIntersections.Item1.Y) ||
                double.IsNaN(endIntersections.Item2.X) ||
                double.IsNaN(endIntersections.Item2.Y) ||
                double.IsNaN(startIntersections.Item1.X) ||
                double.IsNaN(startIntersections.Item1.Y) ||
                double.IsNaN(startIntersections.Item2.X) ||
                double.IsNaN(startIntersections.Item2.Y)
                )
            {
                pf.StartPoint = new Portable.Point(startcos * outerArcRadius + centerX, startsin * outerArcRadius + centerY);
                    pf.Segments.Add(outerRingStartEnd);
                LineSegment ls = new LineSegment()
                {
                    Point = new Portable.Point(startcos * outerArcRadius + centerX, startsin * outerArcRadius + centerY)
                };
                pf.Segments.Add(ls);
                return;
            }
            Portable.Point inter1;
            Portable.Point inter2;
            // On each side, the crossing nearer that side's outer point is kept. Squared distances
            // are enough for the comparison, so no square root is taken.
            var v1 = Math.Pow(endIntersections.Item1.X - outerSE.X, 2) + Math.Pow(endIntersections.Item1.Y - outerSE.Y, 2);
            var v2 = Math.Pow(endIntersections.Item2.X - outerSE.X, 2) + Math.Pow(endIntersections.Item2.Y - outerSE.Y, 2);
            if (v1 < v2)
            {
                inter1 = endIntersections.Item1;
            }
            else
            {
                inter1 = endIntersections.Item2;
            }
            v1 = Math.Pow(startIntersections.Item1.X - startOuterSE.X, 2) + Math.Pow(startIntersections.Item1.Y - startOuterSE.Y, 2);
            v2 = Math.Pow(startIntersections.Item2.X - startOuterSE.X, 2) + Math.Pow(startIntersections.Item2.Y - startOuterSE.Y, 2);
            if (v1 < v2)
            {
                inter2 = startIntersections.Item1;
            }
            else
            {
                inter2 = startIntersections.Item2;
            }

            // If the chosen start-side point is no farther from outerSE than the end-side point,
            // the two inner points are out of order as seen from the end corner. In that case the
            // arc-and-chord shape used above is drawn instead.
            if (((Math.Pow(inter2.X - outerSE.X, 2) + Math.Pow(inter2.Y - outerSE.Y, 2)) <= (Math.Pow(inter1.X - outerSE.X, 2) + Math.Pow(inter1.Y - outerSE.Y, 2))))
            {
                pf.StartPoint = new Portable.Point(startcos * outerArcRadius + centerX, startsin * outerArcRadius + centerY);
                    pf.Segments.Add(outerRingStartEnd);
                    LineSegment ls = new LineSegment()
                    {
                        Point = new Portable.Point(startcos * outerArcRadius + centerX, startsin * outerArcRadius + centerY)
                    };
                pf.Segments.Add(ls);
                return;
            }
            //adjacent1
            pf.Segments.Add(outerRingBackingStart);
            pf.Segments.Add(outerRingStartEnd);
            pf.Segments.Add(outerRingBackingEnd);
            //line1
            LineSegment ringLine1 = new LineSegment()
            {
                Point = inter1
            };
                pf.Segments.Add(ringLine1);
            //inner arc
            double mainEndAngle = GeometryUtil.GetAngleTo(new Portable.Point(centerX, centerY), inter1);
            double mainStartAngle = GeometryUtil.GetAngleTo(new Portable.Point(centerX, centerY), inter2);
            while (mainStartAngle < mainEndAngle)
            {
                mainStartAngle += (2 * Math.PI);
            }
            ArcSegment innerArc = new ArcSegment()
            {
                Point = inter2,
                IsLargeArc = (mainStartAngle - mainEndAngle > Math.PI),
                SweepDirection = SweepDirection.Clockwise,
                Size = (new Portable.Size(innerArcRadius, innerArcRadius))
            };
                pf.Segments.Add(innerArc);

            // This line closes the start side edge at the figure's start point, at radius
            // outerArcRadius - cornerRadius on the widened start angle.
            LineSegment ls2 = new LineSegment()
            {
                Point = new Portable.Point(startcos * cornerStartRadius + centerX, startsin * cornerStartRadius + centerY)
            };
                pf.Segments.Add(ls2);
        }

    }
}
