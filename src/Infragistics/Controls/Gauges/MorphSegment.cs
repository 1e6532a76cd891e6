/*
 * Holds one piece of a morphing gauge path, either an arc given by two endpoints, a radius and
 * large-arc and sweep flags, or a run of line points, all in unit space. InterpolateSegment blends
 * two such segments at a fraction p. When the two cannot be blended point by point, GenerateTween
 * first samples each of them into a list of points, and the result is marked IsTween with a copy
 * of its points kept for later blends. RenderSegment scales the unit points by a radius around a
 * center and appends the matching path segment to a PathFigure. Reset clears the points and main
 * flags so the instance can be reused.
 */
using System.Collections.Generic;
using System;


using System.ComponentModel;

using Point = Infragistics.Portable.Point;


namespace Infragistics.Controls.Gauges
{
    /// <summary>
    /// Helper class that represents a dynamic segment in a morphing path.
    /// </summary>
    /// <iigroup>WPFUtil</iigroup>
    /// <ignore>true</ignore>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MorphSegment
    {
        /// <summary>
        /// List that contains all the defining points that describe the shape of this segment
        /// </summary>
        public List<Point> SegmentPoints;
        /// <summary>
        /// Sampled points that stand in for SegmentPoints when this segment is morphed into a
        /// segment of another kind; GenerateTween fills it with 20 points.
        /// </summary>
        public List<Point> TweenPoints;

        /// <summary>
        /// When set, SegmentPoints[0] and [1] are the arc's start and end, and ArcRadius is in the
        /// same unit space as the points, since RenderSegment multiplies it by the render radius.
        /// </summary>
        public bool IsArcPhase;
        public double ArcRadius;

        /// <summary>
        /// IsTween marks a segment built from incompatible inputs, whose points are a sampled
        /// shape; HasTweenPoints says TweenPoints is filled, so GenerateTween is not run again for
        /// it.
        /// </summary>
        public bool IsTween;
        public bool HasTweenPoints;
        public bool IsLargeArc;
        public bool IsClockwise;


        public MorphSegment()
        {
            this.SegmentPoints = new List<Point>();
            this.TweenPoints = new List<Point>();
        }

        /// <summary>
        /// Samples the segment into 20 points from start toward end; f runs 0 to 19/20, so the end
        /// point itself is not added. For example, the line (0,0) to (1,0) gives x = 0, 0.05, …,
        /// 0.95 with y = 0.
        /// </summary>
        internal void GenerateTween(double otherArc)
        {
            this.TweenPoints.Clear();
            int resolution = 20;

            if (this.IsArcPhase)
            {
                Point start;
                Point end;
                // An empty segment yields 20 copies of the origin, so it can still be blended with
                // a segment that has points.
                if (this.SegmentPoints.Count == 0)
                {
                    start = new Point(0, 0);
                    end = new Point(0, 0);
                }
                else
                {
                    start = this.SegmentPoints[0];
                    end = this.SegmentPoints[1];
                }

                //get the center of one of the arcs
                Point arcCenter = Infragistics.GeometryUtil.GetCenterFromArcSegment(start, end, this.ArcRadius, !this.IsClockwise, this.IsLargeArc);
                // Both angles are measured around the same center, so sampling between them walks
                // along the arc.
                double startAngle = Infragistics.GeometryUtil.GetAngleTo(arcCenter, start);
                double endAngle = Infragistics.GeometryUtil.GetAngleTo(arcCenter, end);
                
                //make sure the end angle is going in the right direction
                if (this.IsClockwise)
                {
                    // Adds full turns until the end angle is no smaller than the start angle, so a
                    // clockwise sweep always runs toward increasing angles.
                    while (endAngle < startAngle)
                    {
                        endAngle += Math.PI * 2;
                    }
                }
                else
                {
                    // For counterclockwise arcs, subtracts full turns until the end angle is no
                    // larger than the start angle, so the sweep runs toward decreasing angles.
                    while (endAngle > startAngle)
                    {
                        endAngle -= Math.PI * 2;
                    }
                }

                double curAngle = 0;
                for (int i = 0; i < resolution; i++)
                {
                    double f = (double)i / resolution;

                    // Both branches give start + (end − start)·f. For example, start 0 and end π/2
                    // at f = 0.5 give π/4.
                    if (this.IsClockwise)
                    {
                        curAngle = startAngle + (endAngle - startAngle) * f;
                    }
                    else
                    {
                        curAngle = startAngle - (startAngle - endAngle) * f;
                    }

                    // Places the sample on the circle of ArcRadius around the center at the
                    // current angle.
                    this.TweenPoints.Add(new Point(arcCenter.X + Math.Cos(curAngle) * this.ArcRadius, arcCenter.Y + Math.Sin(curAngle) * this.ArcRadius));
                }

            }
            else
            {
                double f;
                Point start;
                Point end;
                if (this.SegmentPoints.Count == 0)
                {
                    start = new Point(0, 0);
                    end = new Point(0, 0);
                }
                else
                {
                    start = this.SegmentPoints[0];
                    end = this.SegmentPoints[1];
                }

                double startX = start.X;
                double startY = start.Y;
                double endX = end.X;
                double endY = end.Y;

                // Straight segments are sampled by linear interpolation, which gives the same
                // point count as the arc branch.
                for (int i = 0; i < resolution; i++)
                {
                    f = (double)i / resolution;
                    this.TweenPoints.Add(new Point(startX + (endX - startX) * f, startY + (endY - startY) * f));
                }
            }
            // Marks the samples as current; InterpolateSegment checks this before it calls
            // GenerateTween.
            this.HasTweenPoints = true;
        }

        /// <summary>
        /// Maps each unit point (x, y) to (centerX + radius·x, centerY + radius·y) and returns the
        /// last point drawn, or lastPoint unchanged if nothing is drawn. Example: radius 100,
        /// center (150,150) and point (0.5,−1) give (200,50).
        /// </summary>
        public Point RenderSegment(Point lastPoint, Infragistics.Portable.Graphics.Media.PathFigure pf, double radius, double centerX, double centerY)
        {
            Infragistics.Portable.Graphics.Media.PathSegment ps = null;
            var segSegmentPoints = this.SegmentPoints;
            int sp = segSegmentPoints.Count;
            // An empty segment adds nothing to the figure.
            if (sp == 0)
            {
                return lastPoint;
            }
            // Only the first segment of a figure sets its start point. Later segments continue
            // from the previous segment's end, so their point 0 is not drawn.
            if ( pf.Segments.Count == 0 )
            {
                Point firstPoint = segSegmentPoints[0];
                pf.StartPoint = new Point(centerX + radius * firstPoint.X, centerY + radius * firstPoint.Y);
            }
            if (this.IsArcPhase)
            {
                if (sp > 1)
                {
                    Infragistics.Portable.Graphics.Media.ArcSegment arc = new Infragistics.Portable.Graphics.Media.ArcSegment();
                    ps = arc;
                    Point b = segSegmentPoints[1];
                    arc.Point = ( new Point( centerX + radius * b.X, centerY + radius * b.Y ) );
                    arc.IsLargeArc = this.IsLargeArc;
                    arc.SweepDirection = this.IsClockwise ? Infragistics.Portable.Graphics.Media.SweepDirection.Clockwise : Infragistics.Portable.Graphics.Media.SweepDirection.Counterclockwise;
                    // Both arc radii are the same, so the arc is circular and scaled like the
                    // points.
                    arc.Size = ( new Infragistics.Portable.Size( this.ArcRadius * radius, this.ArcRadius * radius ) );
                    lastPoint = arc.Point;
                }
            }
            else
            {
                Infragistics.Portable.Graphics.Media.PolyLineSegment pl = new Infragistics.Portable.Graphics.Media.PolyLineSegment();
                ps = pl;
                if (sp > 1)
                {
                    Point p;
                    var pts = pl.Points;
                    // Index 0 is skipped because the pen is already there, either at the figure's
                    // start point or at the previous segment's end.
                    for (int i = 1; i < sp; i++)
                    {
                        p = segSegmentPoints[i];
                        pts.Add(new Point(centerX + radius * p.X, centerY + radius * p.Y));
                    }
                    lastPoint = pl.Points[pl.Points.Count - 1];
                }
            }

            pf.Segments.Add(ps);

            return lastPoint;
        }

        /// <summary>
        /// Interpolates this MorphSegment between to point MorphSegments
        /// </summary>
        public void InterpolateSegment(double p, MorphSegment previous, MorphSegment next)
        {
            var prevSegmentPoints = previous.SegmentPoints;
            bool previousTween = false;
            var nextSegmentPoints = next.SegmentPoints;
            bool nextTween = false;

            // With both inputs empty, this segment's points and flags are left as they were.
            if (prevSegmentPoints.Count == 0 && nextSegmentPoints.Count == 0)
            {
                return;
            }


            //clear flags
            this.IsArcPhase = false;
            // These flags are recomputed from previous and next below, so stale values from an
            // earlier frame must not carry over.
            this.IsTween = false;
            this.HasTweenPoints = false;
            this.IsLargeArc = false;
            this.IsClockwise = false;


            //see if we need to tween
            if (previous.IsTween)
            {
                previousTween = true;
            }
            if (next.IsTween)
            {
                nextTween = true;
            }

            // Arcs of different kinds or directions, or a line against an arc, cannot be blended
            // point by point. In those cases, and whenever either input is already a tween, both
            // sides switch to sampled points.
            if (previous.IsArcPhase != next.IsArcPhase || previous.IsTween || next.IsTween || previous.IsLargeArc != next.IsLargeArc || previous.IsClockwise != next.IsClockwise)
            {
                previousTween = true;
                nextTween = true;
                this.IsTween = true;
            }

            // Samples are made lazily and reused via HasTweenPoints. Inputs that are already
            // tweens are handled just below.
            if (previousTween && previous.IsTween == false)
            {
                if (previous.HasTweenPoints == false)
                {
                    previous.GenerateTween(next.ArcRadius);
                }

                prevSegmentPoints = previous.TweenPoints;
            }
            if (nextTween && next.IsTween == false)
            {
                if (next.HasTweenPoints == false)
                {
                    next.GenerateTween(previous.ArcRadius);
                }
                nextSegmentPoints = next.TweenPoints;
            }


            // A tween input always contributes its TweenPoints, which hold a copy of its blended
            // points.
            if (previous.IsTween == true)
            {
                prevSegmentPoints = previous.TweenPoints;
            }
            if (next.IsTween == true)
            {
                nextSegmentPoints = next.TweenPoints;
            }


            this.TweenPoints.Clear();

            // The result is an arc only if both inputs are arcs.
            if (previous.IsArcPhase && next.IsArcPhase)
            {
                this.IsArcPhase = true;
            }

            // Passes the point lists chosen above, original or sampled, with p and this segment's
            // SegmentPoints as the target.
            InterpolationUtil.InterpolatePoints(
                this.SegmentPoints,
                p,
                prevSegmentPoints,
                nextSegmentPoints);


            // The blended points are copied into TweenPoints so that, when this segment is later
            // an input, the IsTween branch finds its points there.
            if (this.IsTween)
            {
                int tpCount = this.SegmentPoints.Count;
                for (int i = 0; i < tpCount; i++)
                {
                    Point point = this.SegmentPoints[i];
                    this.TweenPoints.Add(new Point(point.X, point.Y));
                }

                this.HasTweenPoints = true;
            }
            // Where the inputs' flags differ, the flag stays false from the reset above.
            if (previous.IsLargeArc == next.IsLargeArc)
            {
                this.IsLargeArc = next.IsLargeArc;
            }
            if (previous.IsClockwise == next.IsClockwise)
            {
                this.IsClockwise = next.IsClockwise;
            }

            // The arc radius is blended linearly; for example, 0.8 and 1.0 at p = 0.25 give 0.85.
            if (this.IsArcPhase)
            {
                this.ArcRadius = previous.ArcRadius + (next.ArcRadius - previous.ArcRadius) * p;
            }
        }

        /// <summary>
        /// IsLargeArc, IsClockwise and ArcRadius are not cleared here; InterpolateSegment resets
        /// those flags itself.
        /// </summary>
        internal void Reset()
        {
            this.SegmentPoints.Clear();
            this.TweenPoints.Clear();

            this.IsTween = false;
            this.HasTweenPoints = false;
            this.IsArcPhase = false;
        }
    }
}
