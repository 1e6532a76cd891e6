/*
 * Turns a RadialGaugeNeedleParameters into drawable geometry. It copies brushes and stroke
 * thicknesses onto a RadialGaugeNeedleFrame, then fills the frame's MorphSegment point lists for
 * the needle outline and the pivot circle. PrepareNeedle picks a builder from NeedleShape, and
 * every shape except None goes through PrepareNeedleHelper with flags. PrepareNeedleHelper gets a
 * defaulted, half-width copy of the settings from GetNeedleParameters. Coordinates put x along the
 * needle, y across it and the pivot at the origin. The outline runs along the upper edge from base
 * to tip, closes across the tip, and returns along its mirror image below the axis.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
namespace Infragistics.Controls.Gauges
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	
    internal class RadialGaugeNeedlePreparer
    {
        
        
        
        /// <summary>
        /// Raw caller settings, where NaN fields mean "use a default". It must be set before
        /// PrepareNeedle, because both the brush copy and GetNeedleParameters read it. The builders
        /// never write to it; they mutate a clone.
        /// </summary>
        public RadialGaugeNeedleParameters Parameters { get; set; }
        
        /// <summary>
        /// Copies appearance onto the frame, then builds the needle outline, then the pivot circle.
        /// The order matters: the needle builders call ResetFrame, which also resets the circle
        /// segments. A NeedleShape with no matching case leaves the needle segments as they were,
        /// with no reset. A CapShape with no matching case adds no separate circle; this includes
        /// Circle and CircleWithHole, which PrepareNeedleHelper merges into the outline instead.
        /// </summary>
        public void PrepareNeedle(RadialGaugeNeedleFrame frame)
        {
            RadialGaugeNeedleParameters p = this.Parameters;

            frame.NeedleBrush = p.NeedleBrush;
            frame.NeedleOutline = p.NeedleOutline;
            frame.CapBrush = p.CapFill;
            frame.CapOutline = p.CapOutline;

            frame.NeedleStrokeThickness = p.NeedleStrokeThickness;
            frame.CapStrokeThickness = p.CapStrokeThickness;


            switch (p.NeedleShape)
            {
                case RadialGaugeNeedleShape.None:
                    PrepareNoneNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Rectangle:
                    this.PrepareRectangleNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Triangle:
                    PrepareTriangleNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Trapezoid:
                    PrepareTrapezoidNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.RectangleWithBulb:
                    PrepareRectangleWithBulbNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.Needle:
                    PrepareNeedleNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.NeedleWithBulb:
                    PrepareNeedleWithBulbNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.TrapezoidWithBulb:
                    PrepareTrapezoidWithBulbNeedle(frame);
                    break;
                case RadialGaugeNeedleShape.TriangleWithBulb:
                    this.PrepareTriangleWithBulbNeedle(frame);
                    break;

            }
		

            // Only the overlay and underlay pivot shapes are drawn as separate circles. The first
            // flag picks the overlay segments and the second adds the hole.
            switch (p.CapShape)
            {
                case RadialGaugePivotShape.CircleOverlay:
                    PrepareCircle(frame, true, false);
                    break;
                case RadialGaugePivotShape.CircleUnderlay:
                    PrepareCircle(frame, false, false);
                    break;
                case RadialGaugePivotShape.CircleOverlayWithHole:
                    PrepareCircle(frame, true, true);
                    break;
                case RadialGaugePivotShape.CircleUnderlayWithHole:
                    PrepareCircle(frame, false, true);
                    break;
            }
        }

        /// <summary>
        /// Builds a full circle around the pivot from two arcs of radius r. The upper arc goes from
        /// (+r, 0) to (-r, 0) and the underside arc returns to (+r, 0). With hasCutout, a second
        /// pair of arcs using the inner radius describes the hole. Points are appended to the
        /// segment lists, so they rely on the reset done earlier by the needle builder.
        /// </summary>
        private void PrepareCircle(RadialGaugeNeedleFrame frame, bool isOverlay, bool hasCutout)
        {
            // Fetches the defaulted settings again. CapWidth and CapInnerWidth are already halved
            // there, so they serve directly as radii. Example: a default cap width of 0.2 gives r
            // = 0.1, so the upper arc runs from (0.1, 0) to (-0.1, 0).
            RadialGaugeNeedleParameters p = this.GetNeedleParameters();
            double halfCapWidth = p.CapWidth;
            double cutoutRadius = p.CapInnerWidth;


            List<Point> points;

            MorphSegment ms = frame.CircleUnderlay;
            if ( isOverlay )
            {
                ms = frame.CircleOverlay;
            }
            points = ms.SegmentPoints;
            ms.IsArcPhase = true;
            ms.IsClockwise = true;
            ms.IsLargeArc = false;
            ms.ArcRadius = halfCapWidth;
            points.Add(new Point(0 + halfCapWidth, 0));
            points.Add(new Point(0 - halfCapWidth, 0));


            ms = frame.CircleUnderlayUnderside;
            if ( isOverlay )
            {
                ms = frame.CircleOverlayUnderside;
            }
            points = ms.SegmentPoints;
            ms.IsArcPhase = true;
            ms.IsClockwise = true;
            ms.IsLargeArc = true;
            ms.ArcRadius = halfCapWidth;
            points.Add(new Point(0 - halfCapWidth, 0));
            points.Add(new Point(0 + halfCapWidth, 0));



            if ( hasCutout ) {
                ms = frame.CircleUnderlayCutout;
                if ( isOverlay )
                {
                    ms = frame.CircleOverlayCutout;
                }
                points = ms.SegmentPoints;
                ms.IsArcPhase = true;
                // The hole arcs run counter-clockwise, opposite to the outer arcs, so the hole is
                // traced in the reverse direction.
                ms.IsClockwise = false;
                ms.IsLargeArc = false;
                ms.ArcRadius = cutoutRadius;
                points.Add(new Point(0 + cutoutRadius, 0));
                points.Add(new Point(0 - cutoutRadius, 0));


                ms = frame.CircleUnderlayCutoutUnderside;
                if ( isOverlay )
                {
                    ms = frame.CircleOverlayCutoutUnderside;
                }
                points = ms.SegmentPoints;
                ms.IsArcPhase = true;
                ms.IsClockwise = false;
                ms.IsLargeArc = true;
                ms.ArcRadius = cutoutRadius;
                points.Add(new Point(0 - cutoutRadius, 0));
                points.Add(new Point(0 + cutoutRadius, 0));
            }
        }

        /// <summary>
        /// PrepareNeedleHelper takes four flags in this order: rectangle, triangle, trapezoid,
        /// bulb. At most one shape flag is set per call.
        /// </summary>
        private void PrepareTriangleWithBulbNeedle(RadialGaugeNeedleFrame frame)
        {
            this.PrepareNeedleHelper(frame, false, true, false, true);
        }

        private void PrepareTrapezoidWithBulbNeedle(RadialGaugeNeedleFrame frame)
        {
            PrepareNeedleHelper(frame, false, false, true, true);
        }

        private void PrepareTrapezoidNeedle(RadialGaugeNeedleFrame frame)
        {
            PrepareNeedleHelper(frame, false, false, true, false);
        }

        private void PrepareTriangleNeedle(RadialGaugeNeedleFrame frame)
        {
            PrepareNeedleHelper(frame, false, true, false, false);
        }

        /// <summary>
        /// No shape flag: the edge follows the defaulted point feature, and the tip closes to a
        /// point. The bulb flag adds the base circle.
        /// </summary>
        private void PrepareNeedleWithBulbNeedle(RadialGaugeNeedleFrame frame)
        {
            PrepareNeedleHelper(frame, false, false, false, true);
        }

        /// <summary>
        /// Linear interpolation: returns the y of the line through (startX, startY) and (endX,
        /// endY) at currX, including points beyond the ends. When startX equals endX it returns
        /// startY instead of dividing by zero. Example: from (0, 0.05) to (0.4, 0.03) at x = 0.2, t
        /// = 0.5 and y = 0.04.
        /// </summary>
        private double GetYValue(double startX, double startY, double endX, double endY, double currX)
        {
            double result = 0;
            if ( endX == startX )
            {
                result = 0;
            }
            else
            {
                result = (currX - startX) / (endX - startX);
            }
            double endResult = startY + (endY - startY) * result;
            return endResult;
        }

        /// <summary>
        /// Builds the needle into the frame's sixteen outline segments plus the two hole segments,
        /// each segment starting where the previous one ended. The upper edge is the straight line
        /// from (minExtent, minWidth) to (pointFeatureExtent, featurePointWidth). Where the pivot
        /// circle or the bulb circle crosses that line, the span between the crossings becomes an
        /// arc. An end lying inside such a circle is closed by that circle's arc instead of a
        /// straight line.
        /// </summary>
        private void PrepareNeedleHelper(RadialGaugeNeedleFrame frame, bool isRectangle, bool isTriangle, bool isTrapezoid, bool withBulb)
        {
            // The whole frame is reset first because every step below appends points.
            ResetFrame(frame);

            // A fresh clone, so the shape overrides below change only this call's copy and never
            // Parameters.
            RadialGaugeNeedleParameters p = GetNeedleParameters();




            frame.NeedleStartExtent = p.MinExtent;
            frame.NeedleEndExtent = p.MaxExtent;

            // NeedleWidth is the largest half-width, cap radius included, taken before the shape
            // overrides below. With the Needle defaults this is max(0.05, 0.1, 0.03, 0.07) = 0.1,
            // the cap radius.
            frame.NeedleWidth = 0;
            if ( !double.IsNaN(p.MaxWidth) ){
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, p.MaxWidth);
            }
            if ( !double.IsNaN(p.CapWidth) ){
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, p.CapWidth);
            }
            if ( !double.IsNaN(p.PointFeatureWidth) ){
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, p.PointFeatureWidth);
            }
            if ( !double.IsNaN(p.BaseFeatureWidth) ){
                frame.NeedleWidth = Math.Max(frame.NeedleWidth, p.BaseFeatureWidth);
            }

            // The shape flags rewrite the point feature so one edge formula covers every shape. A
            // triangle narrows to zero width at the tip and a trapezoid reaches MaxWidth there. A
            // rectangle uses the larger of the two widths at both ends, which gives parallel
            // edges.
            if ( isTriangle )
            {
                p.PointFeatureExtent = p.MaxExtent;
                p.PointFeatureWidth = 0;
            }
            if ( isTrapezoid )
            {
                p.PointFeatureExtent = p.MaxExtent;
                p.PointFeatureWidth = p.MaxWidth;
            }

            if ( isRectangle )
            {
                double maxValue = Math.Max(p.MinWidth, p.MaxWidth);
                p.MinWidth = maxValue;
                p.MaxWidth = maxValue;
                p.PointFeatureExtent = p.MaxExtent;
                p.PointFeatureWidth = p.MaxWidth;
            }

            // A point feature that GetNeedleParameters rejected (NaN) moves to the tip.
            if ( double.IsNaN(p.PointFeatureExtent) )
            {
                p.PointFeatureExtent = p.MaxExtent;
            }

            // Only Circle and CircleWithHole are merged into the outline here. The overlay and
            // underlay variants are drawn separately by PrepareCircle.
            bool isCircle = p.CapShape == RadialGaugePivotShape.Circle || p.CapShape == RadialGaugePivotShape.CircleWithHole;

            double minWidth = p.MinWidth;
            double maxWidth = p.MaxWidth;

            // Outside trapezoid and rectangle shapes the tip closes to a point on the axis.
            if ( !isTrapezoid && !isRectangle )
            {
                maxWidth = 0;
            }

            double featurePointWidth = p.PointFeatureWidth;

            double capWidth = p.CapWidth;
            double minExtent = p.MinExtent;
            double maxExtent = p.MaxExtent;

            double baseFeatureExtent = p.BaseFeatureExtent;
            double pointFeatureExtent = p.PointFeatureExtent;

            double baseFeatureWidth = p.BaseFeatureWidth;



            if (double.IsNaN(pointFeatureExtent))
            {
                pointFeatureExtent = maxExtent;
            }
            // baseFeatureExtent is NaN for shapes with no bulb default, so it falls back to the
            // base end, giving a bulb span of zero length.
            if (double.IsNaN(baseFeatureExtent))
            {
                baseFeatureExtent = minExtent;
            }

            double cutoutRadius = p.CapInnerWidth;

            //these two points represent the lower half of the triangle, 
            //and we assume the shape is symmetrical for the top half.
            double triangleIntersectX1 = minExtent;
            double triangleIntersectY1 = minWidth;
            double triangleIntersectX2 = pointFeatureExtent;
            double triangleIntersectY2 = featurePointWidth;
            // capPos is 0 unless the needle lies wholly on one side of the pivot; in that case it
            // is the extent nearest the pivot.
            double capPos = p.CapPos;


            // Without a merged circle the cap collapses to one point on the edge at capPos. X1
            // equals X2, so the Cap segment has zero length.
            double capIntersectX1 = capPos;
            double capIntersectY1 = GetYValue(
                triangleIntersectX1,
                triangleIntersectY1,
                triangleIntersectX2,
                triangleIntersectY2,
                capPos);
            double capIntersectX2 = capPos;
            double capIntersectY2 = capIntersectY1;


            bool hasCutout = p.CapShape == RadialGaugePivotShape.CircleWithHole;
            if ( isCircle )
            {
                // Finds where the edge line crosses the pivot circle of radius capWidth around the
                // origin. A NaN coordinate means no usable crossing, and the cap then stays
                // collapsed. The crossings are sorted so X1 is nearer the base.
                Tuple<Point, Point> circleIntersection = GeometryUtil.GetCircleIntersection(
                    new Point(minExtent, minWidth),
                    new Point(pointFeatureExtent, featurePointWidth),
                    new Point(0, 0),
                    capWidth);

                if ( 
                    double.IsNaN(circleIntersection.Item1.X) || 
                    double.IsNaN(circleIntersection.Item1.Y) || 
                    double.IsNaN(circleIntersection.Item2.X) ||
                    double.IsNaN(circleIntersection.Item2.Y)
                    )
                {
                    isCircle = false;
                } else {

                    Point p1 = circleIntersection.Item1;
                    Point p2 = circleIntersection.Item2;

                    capIntersectX1 = p1.X;
                    capIntersectX2 = p2.X;
                    capIntersectY1 = p1.Y;
                    capIntersectY2 = p2.Y;
                    if ( capIntersectX1 > capIntersectX2 )
                    {
                        double tempx = capIntersectX1;
                        capIntersectX1 = capIntersectX2;
                        capIntersectX2 = tempx;

                        double tempy = capIntersectY1;
                        capIntersectY1 = capIntersectY2;
                        capIntersectY2 = tempy;
                    }
                }
            }
            // The hole is kept when the pivot circle is merged in or when the edge line does not
            // cross the hole's circle. It is dropped only when the edge crosses the hole while no
            // pivot circle is merged.
            if ( hasCutout )
            {
                Tuple<Point, Point> cutoutIntersection = GeometryUtil.GetCircleIntersection(
                    new Point(minExtent, minWidth),
                    new Point(pointFeatureExtent, featurePointWidth),
                    new Point(0, 0),
                    cutoutRadius);

                if ( double.IsNaN(cutoutIntersection.Item1.X) || double.IsNaN(cutoutIntersection.Item1.Y) || double.IsNaN(cutoutIntersection.Item2.X) || double.IsNaN(cutoutIntersection.Item2.Y) || isCircle )
                {
                    hasCutout = true;
                }
                else
                {
                    hasCutout = false;
                }
            }

            // A cap span lying wholly before minExtent or after maxExtent does not touch the
            // needle. The circle is then dropped and the cap collapses to the base end.
            if ( minExtent > capIntersectX2 || maxExtent < capIntersectX1 )
            {
                isCircle = false;

                capIntersectX1 = minExtent;
                capIntersectX2 = minExtent;
            }

            // intersectA means the base end lies inside the cap span, so the cap arc closes the
            // base instead of a straight line. intersectB means the same for the tip.
            bool intersectA = false;
            bool intersectB = false;

            if ( isCircle && minExtent >= capIntersectX1 )
            {
                intersectA = true;
            }

            if ( isCircle && maxExtent <= capIntersectX2 )
            {
                intersectB = true;
            }



            // The bulb may not start beyond the cap, and the point feature may not end before it.
            // This keeps base feature, cap and point feature in that order along the axis.
            if ( double.IsNaN(baseFeatureExtent) || baseFeatureExtent > capIntersectX1 )
            {
                baseFeatureExtent = capIntersectX1;
            }
            if ( pointFeatureExtent < capIntersectX2 )
            {
                pointFeatureExtent = capIntersectX2;
            }

            bool withBase = withBulb;

            double arcRadiusA = capWidth;
            double arcRadiusB = capWidth;

            // BaseFeatureWidth is a radius after halving, so this tests whether the bulb circle
            // around baseFeatureExtent reaches past the cap's first crossing. If it does, the bulb
            // is dropped.
            if ( baseFeatureExtent + baseFeatureWidth > capIntersectX1 )
            {
                withBase = false;
            }
            double baseFeatureIntersectX1 = baseFeatureExtent;
            double baseFeatureIntersectY1 = minWidth;
            double baseFeatureIntersectX2 = baseFeatureExtent;
            double baseFeatureIntersectY2 = minWidth;

            // Saved before the bulb branch can overwrite capIntersectX1 and capIntersectX2. The
            // Cap segments use these originals, while the base and tip ends use the overwritten
            // values.
            double capIntersectX1OriginalNoBase = capIntersectX1;
            double capIntersectY1OriginalNoBase = capIntersectY1;
            double capIntersectX2OriginalNoBase = capIntersectX2;

            Tuple<Point, Point> baseFeatureIntersection;

            // The bulb is a circle of radius baseFeatureWidth centred on the axis at
            // baseFeatureExtent. Its crossings with the edge line, sorted by x, bound the
            // BaseFeature arc. If there is no crossing, the bulb is removed.
            if ( withBase )
            {
                baseFeatureIntersection = GeometryUtil.GetCircleIntersection(
                    new Point(minExtent, minWidth),
                    new Point(pointFeatureExtent, featurePointWidth),
                    new Point(baseFeatureExtent, 0),
                    baseFeatureWidth);

                if ( !double.IsNaN(baseFeatureIntersection.Item1.X) && !double.IsNaN(baseFeatureIntersection.Item1.Y) && !double.IsNaN(baseFeatureIntersection.Item2.X) && !double.IsNaN(baseFeatureIntersection.Item2.Y) )
                {
                    withBase = true;


                    baseFeatureIntersectX1 = baseFeatureIntersection.Item1.X;
                    baseFeatureIntersectY1 = baseFeatureIntersection.Item1.Y;

                    baseFeatureIntersectX2 = baseFeatureIntersection.Item2.X;
                    baseFeatureIntersectY2 = baseFeatureIntersection.Item2.Y;

                    if ( baseFeatureIntersectX1 > baseFeatureIntersectX2 )
                    {
                        double tempPointX = baseFeatureIntersectX1;
                        baseFeatureIntersectX1 = baseFeatureIntersectX2;
                        baseFeatureIntersectX2 = tempPointX;

                        double tempPointY = baseFeatureIntersectY1;
                        baseFeatureIntersectY1 = baseFeatureIntersectY2;
                        baseFeatureIntersectY2 = tempPointY;
                    }
                }
                else
                {
                    withBase = false;
                }
            }

            // When the cap already covers the base end, the bulb is dropped. Otherwise, a base end
            // inside the bulb is closed by the bulb arc, using the bulb radius and crossing; a tip
            // inside the bulb is handled the same way.
            if ( intersectA )
            {
                withBase = false;
            }
            if ( withBase && minExtent >= baseFeatureIntersectX1 )
            {
                intersectA = true;
                arcRadiusA = baseFeatureWidth;
                capIntersectX1 = baseFeatureIntersectX1;
                capIntersectY1 = baseFeatureIntersectY1;
            }
            if ( withBase && maxExtent <= baseFeatureIntersectX2 )
            {
                intersectB = true;
                arcRadiusB = baseFeatureWidth;
                capIntersectX2 = baseFeatureIntersectX2;
            }


            //Draw the beginning of the shape
            //Draw from minextent
            double currx = minExtent;
            MorphSegment currSeg = frame.Base;
            List<Point> points = currSeg.SegmentPoints;
            double curry = minWidth;
            // The base end moves onto the crossing point, and minExtent and minWidth follow it, so
            // later GetYValue calls interpolate from the new start. isCircle is cleared so it no
            // longer counts toward intersectAorB on its own.
            if ( intersectA )
            {
                currx = capIntersectX1;
                currSeg.IsArcPhase = true;
                currSeg.IsLargeArc = false;
                currSeg.IsClockwise = false;
                currSeg.ArcRadius = arcRadiusA;

                baseFeatureExtent = capIntersectX1;
                minExtent = capIntersectX1;
                curry = capIntersectY1;
                minWidth = capIntersectY1;
                isCircle = false;
            }
            // The tip is pulled back to the far crossing, so FeatureToPoint and Point end on the
            // circle.
            if ( intersectB )
            {
                pointFeatureExtent = capIntersectX2;
                maxExtent = capIntersectX2;
                isCircle = false;
            }

            // Decides whether the Cap segments and the hole are drawn as arcs. It is evaluated
            // after the end branches may have cleared isCircle.
            bool intersectAorB = intersectA || intersectB || isCircle;
            // The Base segment closes the base end from below the axis to above it, either
            // straight or as an arc.
            points.Add(new Point(currx, -1 * curry));
            points.Add(new Point(currx, curry));

            currSeg = frame.BaseToFeature;
            points = currSeg.SegmentPoints;

            points.Add(new Point(currx, curry));
            // Each following point is placed on the edge line by GetYValue, so only x is chosen at
            // each step.
            currx = baseFeatureIntersectX1;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, curry));



            currSeg = frame.BaseFeature;
            points = currSeg.SegmentPoints;


            // Without a bulb this segment is straight, and it has zero length when both bulb
            // crossings default to baseFeatureExtent.
            if ( withBase )
            {
                currSeg.IsArcPhase = true;
                currSeg.IsLargeArc = false;
                currSeg.IsClockwise = false;
                currSeg.ArcRadius = baseFeatureWidth;
            }

            points.Add(new Point(currx, curry));

            currx = baseFeatureIntersectX2;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, curry));

            currSeg = frame.FeatureToCap;
            points = currSeg.SegmentPoints;

            points.Add(new Point(currx, curry));

            // Uses the cap crossing saved before any bulb adjustment.
            currx = capIntersectX1OriginalNoBase;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, curry));

            currSeg = frame.Cap;
            points = currSeg.SegmentPoints;

            // The cap arc always uses the pivot radius, even when an end arc uses the bulb radius.
            if ( intersectAorB )
            {
                currSeg.IsArcPhase = true;
                currSeg.IsLargeArc = false;
                currSeg.IsClockwise = false;
                currSeg.ArcRadius = capWidth;
            }

            points.Add(new Point(currx, curry));


            currx = capIntersectX2OriginalNoBase;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, curry));

            currSeg = frame.CapToFeature;
            points = currSeg.SegmentPoints;
            points.Add(new Point(currx, curry));

            currx = pointFeatureExtent;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, curry));


            // PointFeature gets two equal points, a segment of zero length; PointFeatureUnderside
            // below does the same.
            currSeg = frame.PointFeature;
            points = currSeg.SegmentPoints;
            points.Add(new Point(currx, curry));
            points.Add(new Point(currx, curry));


            currSeg = frame.FeatureToPoint;
            points = currSeg.SegmentPoints;

            points.Add(new Point(currx, curry));

            // The last stretch interpolates from the point feature to (maxExtent, maxWidth). When
            // pointFeatureExtent equals maxExtent, GetYValue returns featurePointWidth instead.
            // Triangle and trapezoid set that width to 0 and MaxWidth, so their result is
            // unchanged.
            currx = maxExtent;
            curry = GetYValue(pointFeatureExtent, featurePointWidth, maxExtent, maxWidth, currx);
            points.Add(new Point(currx, curry));

            // Closes the tip from the upper edge to its mirror point. With intersectB it is an arc
            // of arcRadiusB at the cap or bulb crossing.
            currSeg = frame.Point;
            points = currSeg.SegmentPoints;
            if ( intersectB )
            {
                currx = capIntersectX2;
                currSeg.IsArcPhase = true;
                currSeg.IsLargeArc = false;
                currSeg.IsClockwise = false;
                currSeg.ArcRadius = arcRadiusB;
            }
            points.Add(new Point(currx, curry));
            points.Add(new Point(currx, -1 * curry));



            // The underside repeats the upper path in reverse with y negated, so the outline is
            // symmetric about the needle axis.
            currSeg = frame.PointToFeatureUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(currx, -1 * curry));
            currx = pointFeatureExtent;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, -1 * curry));


            currSeg = frame.PointFeatureUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(currx, -1 * curry));
            points.Add(new Point(currx, -1 * curry));


            currSeg = frame.FeatureToCapUnderside;
            points = currSeg.SegmentPoints;

            points.Add(new Point(currx, -1 * curry));
            currx = capIntersectX2OriginalNoBase;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, -1 * curry));

            // The underside cap arc mirrors the upper one and uses the same intersectAorB test and
            // pivot radius.
            currSeg = frame.CapUnderside;
            points = currSeg.SegmentPoints;
            if ( intersectAorB )
            {
                currSeg.IsArcPhase = true;
                currSeg.IsLargeArc = false;
                currSeg.IsClockwise = false;
                currSeg.ArcRadius = capWidth;
            }
            points.Add(new Point(currx, -1 * curry));

            currx = capIntersectX1OriginalNoBase;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, -1 * curry));


            currSeg = frame.CapToFeatureUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(currx, -1 * curry));

            currx = baseFeatureIntersectX2;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, -1 * curry));

            // The underside bulb arc is flagged exactly as the upper one, under withBase.
            currSeg = frame.BaseFeatureUnderside;
            points = currSeg.SegmentPoints;
            if ( withBase )
            {
                currSeg.IsArcPhase = true;
                currSeg.IsLargeArc = false;
                currSeg.IsClockwise = false;
                currSeg.ArcRadius = baseFeatureWidth;
            }
            points.Add(new Point(currx, -1 * curry));


            currx = baseFeatureIntersectX1;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, -1 * curry));

            currSeg = frame.FeatureToBaseUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(currx, -1 * curry));


            // Ends at (minExtent, -minWidth), the start point of the Base segment, closing the
            // outline.
            currx = minExtent;
            curry = GetYValue(minExtent, minWidth, pointFeatureExtent, featurePointWidth, currx);
            points.Add(new Point(currx, -1 * curry));

            // The hole is a full circle of cutoutRadius around the pivot, made of two clockwise
            // arcs. It is added only when the hole survived the checks above and a circle is part
            // of the outline.
            currSeg = frame.Cutout;
            points = currSeg.SegmentPoints;
            if ( hasCutout )
            {
                if ( intersectAorB )
                {
                    currSeg.IsArcPhase = true;
                    currSeg.IsClockwise = true;
                    currSeg.IsLargeArc = false;
                    currSeg.ArcRadius = cutoutRadius;
                    points.Add(new Point(0 + cutoutRadius, 0));
                    points.Add(new Point(0 - cutoutRadius, 0));
                }
            }



            currSeg = frame.CutoutUnderside;
            points = currSeg.SegmentPoints;
            if ( hasCutout )
            {
                if ( intersectAorB )
                {
                    currSeg.IsArcPhase = true;
                    currSeg.IsClockwise = true;
                    currSeg.IsLargeArc = true;
                    currSeg.ArcRadius = cutoutRadius;
                    points.Add(new Point(0 - cutoutRadius, 0));
                    points.Add(new Point(0 + cutoutRadius, 0));
                }
            }
        }

        /// <summary>
        /// Plain needle: no shape flag and no bulb.
        /// </summary>
        private void PrepareNeedleNeedle(RadialGaugeNeedleFrame frame)
        {
            PrepareNeedleHelper(frame, false, false, false, false);
        }

        /// <summary>
        /// The rectangle flag equalises the widths, and the bulb flag adds the base circle behind
        /// the pivot.
        /// </summary>
        private void PrepareRectangleWithBulbNeedle(RadialGaugeNeedleFrame frame)
        {
            PrepareNeedleHelper(frame, true, false, false, true);
        }

        /// <summary>
        /// Returns a clone of Parameters in which each NaN extent, width and cap size is replaced
        /// by a default that depends on NeedleShape; the feature extent defaults may themselves be
        /// NaN. It also orders the extents and cap sizes, checks the feature extents, computes
        /// CapPos and halves all widths. Example, every field NaN with shape Needle: extents 0 to
        /// 0.48 and point feature at 0.4. The halved values are minWidth 0.05, maxWidth 0.05, cap
        /// radius 0.1, hole radius 0.05, base feature 0.07 and point feature 0.03.
        /// </summary>
        private RadialGaugeNeedleParameters GetNeedleParameters()
        {
            //Merge parameters with defaults
            RadialGaugeNeedleParameters currParams = this.Parameters;

            RadialGaugeNeedleParameters needleParams = this.Parameters.Clone();


            double minExtentDefault = 0;
            double maxExtentDefault = 0.48;
            double baseExtentDefault = double.NaN;
            double pointExtentDefault = double.NaN;
            double capWidthDefault = 0.2;
            double minWidthDefault = 0.1;
            double maxWidthDefault = 0.1;
            double capInnerWidthDefault = 0.1;
            double baseFeatureWidthDefault = 0.14;
            double pointFeatureWidthDefault = 0.06;

            // Bulb shapes start the needle behind the pivot at -0.3 and place the bulb at -0.2.
            // Trapezoid shapes use a narrower tip width.
            switch (currParams.NeedleShape)
            {
                case RadialGaugeNeedleShape.Needle:
                    pointExtentDefault = 0.4;
                    break;
                case RadialGaugeNeedleShape.Trapezoid:
                    maxWidthDefault = 0.06;
                    break;
                case RadialGaugeNeedleShape.NeedleWithBulb:
                    pointExtentDefault = 0.4;
                    minExtentDefault = -0.3;
                    baseExtentDefault = -0.2;
                    baseFeatureWidthDefault = 0.14;
                    break;
                case RadialGaugeNeedleShape.RectangleWithBulb:
                    minExtentDefault = -0.3;
                    baseExtentDefault = -0.2;
                    baseFeatureWidthDefault = 0.14;
                    break;
                case RadialGaugeNeedleShape.TrapezoidWithBulb:
                    maxWidthDefault = 0.06;
                    minExtentDefault = -0.3;
                    baseExtentDefault = -0.2;
                    baseFeatureWidthDefault = 0.14;
                    break;
                case RadialGaugeNeedleShape.TriangleWithBulb:
                    minExtentDefault = -0.3;
                    baseExtentDefault = -0.2;
                    baseFeatureWidthDefault = 0.14;
                    break;
            }
            double minExtent = currParams.MinExtent;
            double maxExtent = currParams.MaxExtent;

            if (double.IsNaN(minExtent))
            {
                minExtent = minExtentDefault;
            }
            if (double.IsNaN(maxExtent))
            {
                maxExtent = maxExtentDefault;
            }

            // Extents given in reverse are swapped, so minExtent <= maxExtent holds for all later
            // checks.
            double sortMin = Math.Min(minExtent, maxExtent);
            double sortMax = Math.Max(minExtent, maxExtent);
            minExtent = sortMin;
            maxExtent = sortMax;

            double minWidth = currParams.MinWidth;
            if (double.IsNaN(minWidth))
            {
                minWidth = minWidthDefault;
            }
            double maxWidth = currParams.MaxWidth;
            if (double.IsNaN(maxWidth))
            {
                maxWidth = maxWidthDefault;
            }


            double capWidth = currParams.CapWidth;
            double capInnerWidth = currParams.CapInnerWidth;
            if (double.IsNaN(capWidth))
            {
                capWidth = capWidthDefault;
            }
            if (double.IsNaN(capInnerWidth))
            {
                capInnerWidth = capInnerWidthDefault;
            }
            // The larger cap size always becomes the outer circle and the smaller the hole,
            // whichever field held it.
            double maxCap = Math.Max(capWidth, capInnerWidth);
            double minCap = Math.Min(capWidth, capInnerWidth);
            capWidth = maxCap;
            capInnerWidth = minCap;


            double baseFeatureExtent = currParams.BaseFeatureExtent;
            if (double.IsNaN(baseFeatureExtent))
            {
                baseFeatureExtent = baseExtentDefault;
            }
            // A base feature before the base end is dropped. One on the tip side of the pivot is
            // dropped when the needle starts at or behind the pivot. One past the tip is pulled
            // back to it. Example: the bulb default -0.2 with minExtent -0.3 passes all three
            // checks.
            if (!double.IsNaN(baseFeatureExtent))
            {
                //Sanity checks on featureExtent values and combinations.
                if (baseFeatureExtent < minExtent)
                {
                    baseFeatureExtent = double.NaN;
                }
                if (baseFeatureExtent > 0 && minExtent <= 0)
                {
                    baseFeatureExtent = double.NaN;
                }
                if (baseFeatureExtent > maxExtent)
                {
                    baseFeatureExtent = maxExtent;
                }
            }

            double pointFeatureExtent = currParams.PointFeatureExtent;
            if (double.IsNaN(pointFeatureExtent))
            {
                pointFeatureExtent = pointExtentDefault;
            }
            // Mirror rules for the point feature: past the tip, or behind the pivot while the
            // needle reaches it, it becomes NaN; before the base it is clamped to the base.
            // Example: a Needle with maxExtent 0.3 rejects the 0.4 default, and
            // PrepareNeedleHelper then moves the feature to the tip.
            if (!double.IsNaN(pointFeatureExtent))
            {
                if (pointFeatureExtent > maxExtent)
                {
                    pointFeatureExtent = double.NaN;
                }
                if (pointFeatureExtent < 0 && maxExtent >= 0)
                {
                    pointFeatureExtent = double.NaN;
                }
                if (pointFeatureExtent < minExtent)
                {
                    pointFeatureExtent = minExtent;
                }
            }



            // Example: extents 0.1 to 0.48 give capPos 0.1, and extents -0.3 to 0.48 give 0.
            double capPos = 0;

            if (minExtent > 0)
            {
                capPos = minExtent;
            }
            if (maxExtent < 0)
            {
                capPos = maxExtent;
            }

            // This clamp runs after the swap with the inner size, so only a negative outer size is
            // affected.
            if (capWidth <= 0)
            {
                capWidth = 0;
            }

            double baseFeatureWidth = currParams.BaseFeatureWidth;
            double pointFeatureWidth = currParams.PointFeatureWidth;

            if (double.IsNaN(baseFeatureWidth))
            {
                baseFeatureWidth = baseFeatureWidthDefault;
            }
            if (double.IsNaN(pointFeatureWidth))
            {
                pointFeatureWidth = pointFeatureWidthDefault;
            }

            // Halving turns full widths into distances from the axis and cap sizes into radii,
            // which is what PrepareNeedleHelper and PrepareCircle expect.
            needleParams.CapWidth = capWidth / 2;
            needleParams.CapInnerWidth = capInnerWidth / 2;
            needleParams.BaseFeatureExtent = baseFeatureExtent;
            needleParams.PointFeatureExtent = pointFeatureExtent;
            needleParams.MinExtent = minExtent;
            needleParams.MaxExtent = maxExtent;
            needleParams.CapPos = capPos;
            needleParams.MinWidth = minWidth / 2;
            needleParams.MaxWidth = maxWidth / 2;
            needleParams.PointFeatureWidth = pointFeatureWidth / 2;
            needleParams.BaseFeatureWidth = baseFeatureWidth / 2;
            return needleParams;
        }

        private void PrepareRectangleNeedle(RadialGaugeNeedleFrame frame)
        {
            PrepareNeedleHelper(frame, true, false, false, false);
        }

        /// <summary>
        /// Resets each outline and hole segment, plus all eight circle segments that only
        /// PrepareCircle fills. This is why PrepareNeedle builds the circle after the needle.
        /// </summary>
        private void ResetFrame(RadialGaugeNeedleFrame frame)
        {
            frame.Base.Reset();
            frame.BaseToFeature.Reset();
            frame.BaseFeature.Reset();
            frame.FeatureToCap.Reset();
            frame.Cap.Reset();
            frame.CapToFeature.Reset();
            frame.PointFeature.Reset();
            frame.FeatureToPoint.Reset();
            frame.Point.Reset();
            frame.PointToFeatureUnderside.Reset();
            frame.PointFeatureUnderside.Reset();
            frame.FeatureToCapUnderside.Reset();
            frame.CapUnderside.Reset();
            frame.CapToFeatureUnderside.Reset();
            frame.BaseFeatureUnderside.Reset();
            frame.FeatureToBaseUnderside.Reset();
            frame.Cutout.Reset();
            frame.CutoutUnderside.Reset();

            frame.CircleOverlay.Reset();
            frame.CircleOverlayUnderside.Reset();
            frame.CircleUnderlay.Reset();
            frame.CircleUnderlayUnderside.Reset();

            frame.CircleOverlayCutout.Reset();
            frame.CircleOverlayCutoutUnderside.Reset();
            frame.CircleUnderlayCutout.Reset();
            frame.CircleUnderlayCutoutUnderside.Reset();            
        }



        /// <summary>
        /// Gives every one of the sixteen outline segments two points, all at the origin because
        /// every local here is 0. The needle collapses to a single point but keeps the same segment
        /// layout as the other shapes. No arc flags are set, and the hole segments stay empty.
        /// </summary>
        void PrepareNoneNeedle(RadialGaugeNeedleFrame frame)
        {
            ResetFrame(frame);
            int minExtent = 0;
            int minWidth = 0;
            int baseFeatureExtent = 0;
            int pointFeatureExtent = 0;
            int maxWidth = 0;
            double capPos = 0;
            int underside = 0;

            MorphSegment currSeg = frame.Base;
            List<Point> points = currSeg.SegmentPoints;
            points.Add(new Point(minExtent, underside));
            points.Add(new Point(minExtent, capPos));

            currSeg = frame.BaseToFeature;
            points = currSeg.SegmentPoints;
            points.Add(new Point(minExtent, capPos));
            points.Add(new Point(baseFeatureExtent, capPos));

            currSeg = frame.BaseFeature;
            points = currSeg.SegmentPoints;
            points.Add(new Point(baseFeatureExtent, capPos));
            points.Add(new Point(baseFeatureExtent, capPos));

            double capOne = maxWidth;
            double capTwo = maxWidth;
            currSeg = frame.FeatureToCap;
            points = currSeg.SegmentPoints;
            points.Add(new Point(baseFeatureExtent, capPos));
            points.Add(new Point(capOne, capPos));

            currSeg = frame.Cap;
            points = currSeg.SegmentPoints;
            points.Add(new Point(capOne, capPos));
            points.Add(new Point(capTwo, capPos));

            currSeg = frame.CapToFeature;
            points = currSeg.SegmentPoints;
            points.Add(new Point(capTwo, capPos));
            points.Add(new Point(pointFeatureExtent, capPos));

            currSeg = frame.PointFeature;
            points = currSeg.SegmentPoints;
            points.Add(new Point(pointFeatureExtent, capPos));
            points.Add(new Point(pointFeatureExtent, capPos));

            currSeg = frame.FeatureToPoint;
            points = currSeg.SegmentPoints;
            points.Add(new Point(pointFeatureExtent, capPos));
            points.Add(new Point(minWidth, capPos));

            currSeg = frame.Point;
            points = currSeg.SegmentPoints;
            points.Add(new Point(minWidth, capPos));
            points.Add(new Point(minWidth, underside));

            currSeg = frame.PointToFeatureUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(minWidth, underside));
            points.Add(new Point(pointFeatureExtent, underside));

            currSeg = frame.PointFeatureUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(pointFeatureExtent, underside));
            points.Add(new Point(pointFeatureExtent, underside));

            currSeg = frame.FeatureToCapUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(pointFeatureExtent, underside));
            points.Add(new Point(capTwo, underside));

            currSeg = frame.CapUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(capTwo, underside));
            points.Add(new Point(capOne, underside));

            currSeg = frame.CapToFeatureUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(capOne, underside));
            points.Add(new Point(baseFeatureExtent, underside));

            currSeg = frame.BaseFeatureUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(baseFeatureExtent, underside));
            points.Add(new Point(baseFeatureExtent, underside));

            currSeg = frame.FeatureToBaseUnderside;
            points = currSeg.SegmentPoints;
            points.Add(new Point(baseFeatureExtent, underside));
            points.Add(new Point(minExtent, underside));
        }
    }
}
