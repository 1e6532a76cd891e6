/*
 * Builds the fill geometry for a radial gauge range, a band between an inner and an outer radius
 * across an angle span, and blends two such frames for animation. Interpolate mixes every field of
 * two frames using the weights p and q. GetPathGeometry turns a frame into one closed figure: the
 * outer edge runs forward from StartAngle to EndAngle, a line crosses to the inner edge, and the
 * inner edge runs back. Each edge is a true ArcSegment from GetArc when its start and end extents
 * match, otherwise a polyline from GetRasterArc whose radius changes along the sweep; a whole ring
 * of constant width becomes two circles. Extents are fractions of the radius passed in.
 */
using System;
using System.Linq;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;
using System.ComponentModel;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// An internal class used to morph a <see cref="RadialGaugeRange"/> from one position to another.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class RadialGaugeRangeFrame
	{
		/// <summary>
		/// The inner extent of the range at its starting angle.
		/// </summary>
		public double StartInnerExtent;
		/// <summary>
		/// The outer extent of the range at its starting angle.
		/// </summary>
		public double StartOuterExtent;
		/// <summary>
		/// The starting angle of the range (in radians).
		/// </summary>
		public double StartAngle;
		/// <summary>
		/// The ending angle of the range (in radians).
		/// </summary>
		public double EndAngle;
		/// <summary>
		/// The inner extent of the range at its ending angle.
		/// </summary>
		public double EndInnerExtent;
		/// <summary>
		/// The outer extent of the range at its ending angle.
		/// </summary>
		public double EndOuterExtent;

		/// <summary>
		/// The brush used to fill the range.
		/// </summary>
		public Brush Brush;

		/// <summary>
		/// The brush used to outline the range.
		/// </summary>
		public Brush Outline;

		/// <summary>
		/// The thickness of the range outline.
		/// </summary>
		public double StrokeThickness;

		/// <summary>
		/// Creates a frame between two frames of a <see cref="RadialGaugeRange"/>.
		/// </summary>
		public static RadialGaugeRangeFrame Interpolate(double p, double q, RadialGaugeRangeFrame min, RadialGaugeRangeFrame max)
		{
			// p and q are separate weights; with q = 1 - p each numeric field is a linear blend,
			// e.g. p 0.25 takes StartAngle from 0 to 2 as 0.75·0 + 0.25·2 = 0.5. Brushes use p
			// only and ignore q.
			var result = new RadialGaugeRangeFrame();
			result.Brush = BrushUtil.GetInterpolation(min.Brush, p, max.Brush);
			result.Outline = BrushUtil.GetInterpolation(min.Outline, p, max.Outline);
			result.StrokeThickness = q * min.StrokeThickness + p * max.StrokeThickness;
			result.StartInnerExtent = q * min.StartInnerExtent + p * max.StartInnerExtent;
			result.StartOuterExtent = q * min.StartOuterExtent + p * max.StartOuterExtent;
			result.StartAngle = q * min.StartAngle + p * max.StartAngle;
			result.EndAngle = q * min.EndAngle + p * max.EndAngle;
			result.EndInnerExtent = q * min.EndInnerExtent + p * max.EndInnerExtent;
			result.EndOuterExtent = q * min.EndOuterExtent + p * max.EndOuterExtent;
			return result;
		}

		/// <summary>
		/// Returns the geometry used to draw the <see cref="RadialGaugeRange"/>.
		/// </summary>
		public PathGeometry GetPathGeometry(double radius, double centerX, double centerY)
		{
			PathGeometry path = new PathGeometry();

			PathFigure rangePath = new PathFigure();

			// Spacing between polyline vertices, in drawn units, for edges whose extent changes
			// along the sweep; GetRasterArc turns it into an angle step.
			int resolution = 4;
			// Extents are fractions of radius, so extents closer than 1/radius give edge radii
			// less than one unit apart; e.g. radius 200 gives 0.005, and extents 0.600 and 0.603,
			// which are 0.6 units apart, count as equal and get a true arc.
			double threshold = 1.0 / radius;

			bool outerExtentsEqual = false;
			if (System.Math.Abs(this.StartOuterExtent - this.EndOuterExtent) < threshold)
			{
				outerExtentsEqual = true;
			}

			bool innerExtentsEqual = false;
			if (System.Math.Abs(this.StartInnerExtent - this.EndInnerExtent) < threshold)
			{
				innerExtentsEqual = true;
			}

			bool fullCircle = false;
			// A span of 2π or more cannot be drawn as one ArcSegment, because its start and end
			// points would coincide.
			if (this.EndAngle - this.StartAngle >= System.Math.PI * 2)
			{
				fullCircle = true;
			}

			// A full ring of constant width is drawn as two figures, each made of two half-circle
			// arcs from angle 0 to π and back; the inner circle winds the opposite way, so it cuts
			// a hole in the outer one.
			if (innerExtentsEqual && outerExtentsEqual && fullCircle)
			{
				System.Tuple<Point, PathSegment> result0
					= this.GetArc(0, System.Math.PI, this.StartOuterExtent, radius, centerX, centerY, true);

				rangePath.StartPoint = result0.Item1;

				System.Tuple<Point, PathSegment> result1
					= this.GetArc(System.Math.PI, 0, this.StartOuterExtent, radius, centerX, centerY, true);

				var interiorPath = new PathFigure();

				System.Tuple<Point, PathSegment> resultI0
					= this.GetArc(0, System.Math.PI, this.StartInnerExtent, radius, centerX, centerY, false);

				interiorPath.StartPoint = resultI0.Item1;

				System.Tuple<Point, PathSegment> resultI1
					= this.GetArc(System.Math.PI, 0, this.StartInnerExtent, radius, centerX, centerY, false);

				rangePath.Segments.Add(result0.Item2);
				rangePath.Segments.Add(result1.Item2);

				interiorPath.Segments.Add(resultI0.Item2);
				interiorPath.Segments.Add(resultI1.Item2);

				path.Figures.Add(rangePath);
				path.Figures.Add(interiorPath);

				return path;
			}

			PathSegment rangeStartingArc = null;
			// The outer edge runs clockwise from StartAngle to EndAngle, so its start point begins
			// the figure.
			if (outerExtentsEqual && !fullCircle)
			{
				System.Tuple<Point, PathSegment> result
					= this.GetArc(this.StartAngle, this.EndAngle, this.StartOuterExtent, radius, centerX, centerY, true);
				rangePath.StartPoint = result.Item1;
				rangeStartingArc = result.Item2;
			}
			else
			{
				// Extents that differ, or a sweep of 2π or more, need the polyline, whose radius
				// can change along the sweep.
				System.Tuple<Point, PathSegment> rasterResult
					= this.GetRasterArc(this.StartAngle, this.EndAngle, this.StartOuterExtent, this.EndOuterExtent, radius, centerX, centerY, true, resolution);

				rangePath.StartPoint = rasterResult.Item1;
				rangeStartingArc = rasterResult.Item2;
			}

			PathSegment rangeEndingArc = null;
			LineSegment rangeLine = new LineSegment();
			// The inner edge is built counterclockwise, so its start point lies at EndAngle; the
			// line joins the outer edge's end there, and the inner edge then runs back to
			// StartAngle.
			if (innerExtentsEqual && !fullCircle)
			{
				System.Tuple<Point, PathSegment> result
					= this.GetArc(this.StartAngle, this.EndAngle, this.StartInnerExtent, radius, centerX, centerY, false);
				rangeEndingArc = result.Item2;
				rangeLine.Point = result.Item1;
			}
			else
			{
				System.Tuple<Point, PathSegment> rasterResult
					= this.GetRasterArc(this.StartAngle, this.EndAngle, this.StartInnerExtent, this.EndInnerExtent, radius, centerX, centerY, false, resolution);
				rangeEndingArc = rasterResult.Item2;
				rangeLine.Point = rasterResult.Item1;
			}

			rangePath.Segments.Add(rangeStartingArc);
			rangePath.Segments.Add(rangeLine);
			rangePath.Segments.Add(rangeEndingArc);

			rangePath.IsFilled = true;
			// Closing adds the last side, from the inner edge at StartAngle back to the figure's
			// start point on the outer edge.
			rangePath.IsClosed = true;

			path.Figures.Add(rangePath);

			return path;
		}

		private System.Tuple<Point, PathSegment> GetRasterArc(double startingAngle, double endingAngle, double startExtent, double endExtent, double radius, double centerX, double centerY, bool isClockwise, double resolution)
		{
			PolyLineSegment result
				= new PolyLineSegment();

			// minimalRadius is the edge's radius at startingAngle and maximalRadius its radius at
			// endingAngle, whichever of the two is larger.
			double minimalRadius = radius * startExtent;
			double maximalRadius = radius * endExtent;
			double optimalRadius = Math.Max(minimalRadius, maximalRadius);
			double optimalRadius2 = optimalRadius + optimalRadius;
			// A chord of length resolution on a circle of radius R spans 2·asin(resolution / 2R),
			// so vertices sit about resolution apart on the larger radius; e.g. R 100 and
			// resolution 4 give about 0.04 rad. If 2R is below resolution, Asin yields NaN, the
			// loop stops after its first point, and only the two end points remain.
			double resolutionAngle = Math.Asin(resolution / optimalRadius2) * 2;
			Infragistics.Portable.Point segmentEnd;

			double arcScale;
			double arcRadius;
			double radiusDifference = maximalRadius - minimalRadius;

			double angleRange = Math.Abs(endingAngle - startingAngle);

			var pointCollection = result.Points;
			if (isClockwise)
			{
				for (double workingAngle = startingAngle; workingAngle < endingAngle; workingAngle = workingAngle + resolutionAngle)
				{
					// arcScale runs from 0 at startingAngle to 1 at endingAngle, so the radius
					// moves linearly between the two extents.
					arcScale = (workingAngle - startingAngle) / angleRange;
					arcRadius = minimalRadius + arcScale * radiusDifference;
					segmentEnd = new Point(centerX + Math.Cos(workingAngle) * arcRadius, centerY + Math.Sin(workingAngle) * arcRadius);
					pointCollection.Add(segmentEnd);
				}
				// The angle step rarely lands exactly on endingAngle, so the exact end point is
				// added after the loop.
				double workingAngle1 = endingAngle;
				arcScale = (workingAngle1 - startingAngle) / angleRange;
				arcRadius = minimalRadius + arcScale * radiusDifference;
				segmentEnd = new Point(centerX + Math.Cos(workingAngle1) * arcRadius, centerY + Math.Sin(workingAngle1) * arcRadius);
				result.Points.Add(segmentEnd);
			}
			else
			{

				// The counterclockwise walk goes from endingAngle down to startingAngle, giving
				// the inner edge's return path; arcScale is still measured from startingAngle, so
				// each angle gets the same radius as in the clockwise walk.
				for (double workingAngle = endingAngle; workingAngle > startingAngle; workingAngle = workingAngle - resolutionAngle)
				{
					arcScale = (workingAngle - startingAngle) / angleRange;
					arcRadius = minimalRadius + arcScale * radiusDifference;
					segmentEnd = new Point(centerX + Math.Cos(workingAngle) * arcRadius, centerY + Math.Sin(workingAngle) * arcRadius);
					result.Points.Add(segmentEnd);
				}
				double workingAngle1 = startingAngle;
				arcScale = (workingAngle1 - startingAngle) / angleRange;
				arcRadius = minimalRadius + arcScale * radiusDifference;
				segmentEnd = new Point(centerX + Math.Cos(workingAngle1) * arcRadius, centerY + Math.Sin(workingAngle1) * arcRadius);
				result.Points.Add(segmentEnd);
			}

			// Points[0] is the first vertex: at startingAngle when clockwise, at endingAngle
			// otherwise, matching the start point GetArc returns.
			return new System.Tuple<Point, PathSegment>(result.Points[0], result);
		}

		private System.Tuple<Point, PathSegment> GetArc(double startingAngle, double endingAngle, double extent, double radius, double centerX, double centerY, bool isClockwise)
		{
			double actualRadius = extent * radius;

			var arcSegment = new ArcSegment();
			arcSegment.SweepDirection = isClockwise ? SweepDirection.Clockwise : SweepDirection.Counterclockwise;
			// Spans over π need the large-arc flag; the arc is circular because both Size axes
			// equal extent × radius.
			arcSegment.IsLargeArc = endingAngle - startingAngle > Math.PI;
			arcSegment.Size = new Size(actualRadius, actualRadius);

			// Clockwise arcs start at startingAngle and end at endingAngle, while counterclockwise
			// arcs run the other way. The segment's Point is its end, and the returned point is
			// its start, which the caller uses as the figure's StartPoint or as a line target.
			var actualStartingAngle = isClockwise ? endingAngle : startingAngle;
			var actualEndingAngle = isClockwise ? startingAngle : endingAngle;
			arcSegment.Point = new Point(centerX + Math.Cos(actualStartingAngle) * actualRadius, centerY + Math.Sin(actualStartingAngle) * actualRadius);

			var startingPoint = new Point(centerX + Math.Cos(actualEndingAngle) * actualRadius, centerY + Math.Sin(actualEndingAngle) * actualRadius);


			return new System.Tuple<Point, PathSegment>(startingPoint, arcSegment);
		}
	}
}
