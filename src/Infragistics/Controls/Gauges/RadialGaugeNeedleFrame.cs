using System;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// An internal class that holds all information needed to draw a needle at any given moment
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class RadialGaugeNeedleFrame
	{

		/// <summary>
		/// The initial extent of the needle geometry
		/// </summary>
		public double NeedleStartExtent { get; set; }

		/// <summary>
		/// The ending extent of the needle geometry
		/// </summary>
		public double NeedleEndExtent { get; set; }

		/// <summary>
		/// The width of the needle geometry
		/// </summary>
		public double NeedleWidth { get; set; }

		/// <summary>
		/// The angle of the needle in the gauge (in radians)
		/// </summary>
		public double NeedleAngle { get; set; }

		/// <summary>
		/// The brush used by the needle
		/// </summary>
		public Brush NeedleBrush { get; set; }

		/// <summary>
		/// The outline used by the needle
		/// </summary>
		public Brush NeedleOutline { get; set; }

		/// <summary>
		/// The thickness of the cap outline 
		/// </summary>
		public double CapStrokeThickness { get; set; }

		/// <summary>
		/// The thickness of the needle outline 
		/// </summary>
		public double NeedleStrokeThickness { get; set; }


		/// <summary>
		/// The outline brush used by cap
		/// </summary>
		public Brush CapOutline { get; set; }

		/// <summary>
		/// The brush used by cap
		/// </summary>
		public Brush CapBrush { get; set; }

		/// <summary>
		/// The path used to construct the needle
		/// </summary>
		public MorphSegment BaseToFeature { get; set; }

		/// <summary>
		/// The path used to construct the needle
		/// </summary>
		public MorphSegment BaseFeature { get; set; }

		/// <summary>
		/// The path used to construct the needle
		/// </summary>
		public MorphSegment FeatureToCap { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment Cap { get; set; }

		/// <summary>
		/// The path used to construct the needle
		/// </summary>
		public MorphSegment CapToFeature { get; set; }

		/// <summary>
		/// The path used to construct the needle
		/// </summary>
		public MorphSegment PointFeature { get; set; }

		/// <summary>
		/// The path used to construct the needle
		/// </summary>
		public MorphSegment FeatureToPoint { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment Point { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment PointToFeatureUnderside { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment PointFeatureUnderside { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment FeatureToCapUnderside { get; set; }

		/// <summary>
		///  The path used to construct the needle cap
		/// </summary>
		public MorphSegment CapUnderside { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment CapToFeatureUnderside { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment BaseFeatureUnderside { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment FeatureToBaseUnderside { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment Base { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment Cutout { get; set; }

		/// <summary>
		///  The path used to construct the needle
		/// </summary>
		public MorphSegment CutoutUnderside { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleOverlay { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleOverlayUnderside { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleUnderlay { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleUnderlayUnderside { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleOverlayCutout { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleOverlayCutoutUnderside { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleUnderlayCutout { get; set; }

		/// <summary>
		/// The path used to construct the needle cap
		/// </summary>
		public MorphSegment CircleUnderlayCutoutUnderside { get; set; }

		/// <summary>
		/// Create a new RadialGaugeNeedleFrame object which can store all information about a needle
		/// and create the geometry used to render it at any given moment.
		/// </summary>
		public RadialGaugeNeedleFrame()
		{

			// Every segment is allocated up front so Interpolate and rendering never meet a null.
			// A segment with no points is skipped when rendered.
			this.BaseToFeature = new MorphSegment();
			this.BaseFeature = new MorphSegment();
			this.FeatureToCap = new MorphSegment();
			this.Cap = new MorphSegment();
			this.CapToFeature = new MorphSegment();
			this.PointFeature = new MorphSegment();
			this.FeatureToPoint = new MorphSegment();
			this.Point = new MorphSegment();
			this.PointToFeatureUnderside = new MorphSegment();
			this.PointFeatureUnderside = new MorphSegment();
			this.FeatureToCapUnderside = new MorphSegment();
			this.CapUnderside = new MorphSegment();
			this.CapToFeatureUnderside = new MorphSegment();
			this.BaseFeatureUnderside = new MorphSegment();
			this.FeatureToBaseUnderside = new MorphSegment();
			this.Base = new MorphSegment();
			this.Cutout = new MorphSegment();
			this.CutoutUnderside = new MorphSegment();
			this.CircleOverlay = new MorphSegment();
			this.CircleOverlayUnderside = new MorphSegment();
			this.CircleUnderlay = new MorphSegment();
			this.CircleUnderlayUnderside = new MorphSegment();
			this.CircleOverlayCutout = new MorphSegment();
			this.CircleOverlayCutoutUnderside = new MorphSegment();
			this.CircleUnderlayCutout = new MorphSegment();
			this.CircleUnderlayCutoutUnderside = new MorphSegment();
		}

		/// <summary>
		/// Interpolate between two RadialGaugeNeedleFrame objects.
		/// </summary>
		/// <param name="p">The amount to morph towards the "next" frame</param>
		/// <param name="previous">The previous frame</param>
		/// <param name="next">The next frame</param>
		public void Interpolate(double p, RadialGaugeNeedleFrame previous, RadialGaugeNeedleFrame next)
		{
			// Linear in p with no clamping: p = 0 gives previous and p = 1 gives next.
			this.NeedleStartExtent = previous.NeedleStartExtent + (next.NeedleStartExtent - previous.NeedleStartExtent) * p;
			this.NeedleEndExtent = previous.NeedleEndExtent + (next.NeedleEndExtent - previous.NeedleEndExtent) * p;
			this.NeedleWidth = previous.NeedleWidth + (next.NeedleWidth - previous.NeedleWidth) * p;
			// The angle is blended as a plain number with no wrap-around. From 6.1 to 0.1 rad at p
			// = 0.5 this gives 3.1, swinging back across the dial rather than the short way
			// forward.
			this.NeedleAngle = previous.NeedleAngle + (next.NeedleAngle - previous.NeedleAngle) * p;
			// Brushes use the overload without an interpolation mode.
			this.NeedleBrush = BrushUtil.GetInterpolation(previous.NeedleBrush, p, next.NeedleBrush);
			this.NeedleOutline = BrushUtil.GetInterpolation(previous.NeedleOutline, p, next.NeedleOutline);
			this.NeedleStrokeThickness = previous.NeedleStrokeThickness + (next.NeedleStrokeThickness - previous.NeedleStrokeThickness) * p;
			this.CapStrokeThickness = previous.CapStrokeThickness + (next.CapStrokeThickness - previous.CapStrokeThickness) * p;
			this.CapBrush = BrushUtil.GetInterpolation(previous.CapBrush, p, next.CapBrush);
			this.CapOutline = BrushUtil.GetInterpolation(previous.CapOutline, p, next.CapOutline);

			// Each segment blends only with the segment of the same name in the two frames.
			this.BaseToFeature.InterpolateSegment(p, previous.BaseToFeature, next.BaseToFeature);
			this.BaseFeature.InterpolateSegment(p, previous.BaseFeature, next.BaseFeature);
			this.FeatureToCap.InterpolateSegment(p, previous.FeatureToCap, next.FeatureToCap);
			this.Cap.InterpolateSegment(p, previous.Cap, next.Cap);
			this.CapToFeature.InterpolateSegment(p, previous.CapToFeature, next.CapToFeature);
			this.PointFeature.InterpolateSegment(p, previous.PointFeature, next.PointFeature);
			this.FeatureToPoint.InterpolateSegment(p, previous.FeatureToPoint, next.FeatureToPoint);
			this.Point.InterpolateSegment(p, previous.Point, next.Point);
			this.PointToFeatureUnderside.InterpolateSegment(p, previous.PointToFeatureUnderside, next.PointToFeatureUnderside);
			this.PointFeatureUnderside.InterpolateSegment(p, previous.PointFeatureUnderside, next.PointFeatureUnderside);
			this.FeatureToCapUnderside.InterpolateSegment(p, previous.FeatureToCapUnderside, next.FeatureToCapUnderside);
			this.CapUnderside.InterpolateSegment(p, previous.CapUnderside, next.CapUnderside);
			this.CapToFeatureUnderside.InterpolateSegment(p, previous.CapToFeatureUnderside, next.CapToFeatureUnderside);
			this.BaseFeatureUnderside.InterpolateSegment(p, previous.BaseFeatureUnderside, next.BaseFeatureUnderside);
			this.FeatureToBaseUnderside.InterpolateSegment(p, previous.FeatureToBaseUnderside, next.FeatureToBaseUnderside);
			this.Base.InterpolateSegment(p, previous.Base, next.Base);
			this.Cutout.InterpolateSegment(p, previous.Cutout, next.Cutout);
			this.CutoutUnderside.InterpolateSegment(p, previous.CutoutUnderside, next.CutoutUnderside);
			this.CircleOverlay.InterpolateSegment(p, previous.CircleOverlay, next.CircleOverlay);
			this.CircleOverlayUnderside.InterpolateSegment(p, previous.CircleOverlayUnderside, next.CircleOverlayUnderside);
			this.CircleUnderlay.InterpolateSegment(p, previous.CircleUnderlay, next.CircleUnderlay);
			this.CircleUnderlayUnderside.InterpolateSegment(p, previous.CircleUnderlayUnderside, next.CircleUnderlayUnderside);
			this.CircleOverlayCutout.InterpolateSegment(p, previous.CircleOverlayCutout, next.CircleOverlayCutout);
			this.CircleOverlayCutoutUnderside.InterpolateSegment(p, previous.CircleOverlayCutoutUnderside, next.CircleOverlayCutoutUnderside);
			this.CircleUnderlayCutout.InterpolateSegment(p, previous.CircleUnderlayCutout, next.CircleUnderlayCutout);
			this.CircleUnderlayCutoutUnderside.InterpolateSegment(p, previous.CircleUnderlayCutoutUnderside, next.CircleUnderlayCutoutUnderside);

		}

		/// <summary>
		/// Returns the actual geometry used to draw the needle.
		/// </summary>
		/// <param name="radius">The radius to use for calculation of points</param>
		/// <param name="centerX">The center X of the gauge area</param>
		/// <param name="centerY">The center Y of the gauge area</param>
		/// <returns>The geometry used to draw a needle at the current moment.</returns>
		internal PathGeometry GetPathGeometry(double radius, double centerX, double centerY)
		{
			// Builds the needle outline as one closed figure. A second figure is added for the
			// cutout when it has points.
			PathGeometry geometry = new PathGeometry();
			PathFigure figure = new PathFigure();

			// NaN marks that no point has been drawn yet. RenderSegment never draws from
			// lastPoint; it only hands it back when a segment is empty.
			Point point = new Portable.Point(Double.NaN, Double.NaN);

			// Order matters here. The first non-empty segment sets the figure's start point, and
			// each following segment continues from where the last ended. Together they trace one
			// side out to the point and the underside back to the base.
			point = this.BaseToFeature.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.BaseFeature.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.FeatureToCap.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.Cap.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.CapToFeature.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.PointFeature.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.FeatureToPoint.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.Point.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.PointToFeatureUnderside.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.PointFeatureUnderside.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.FeatureToCapUnderside.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.CapUnderside.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.CapToFeatureUnderside.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.BaseFeatureUnderside.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.FeatureToBaseUnderside.RenderSegment(point, figure, radius, centerX, centerY);
			point = this.Base.RenderSegment(point, figure, radius, centerX, centerY);

			// Closing joins the end of Base back to the figure's start.
			figure.IsClosed = true;
			geometry.Figures.Add(figure);
			// The cutout goes in a new figure, so its first segment sets its own start point
			// rather than continuing from the outline.
			PathFigure cutoutFigure = new PathFigure();
			// Skipped when both cutout segments are empty, which leaves the outline as the only
			// figure.
			if (this.Cutout.SegmentPoints.Count > 0 || this.CutoutUnderside.SegmentPoints.Count > 0)
			{
				point = this.Cutout.RenderSegment(point, cutoutFigure, radius, centerX, centerY);
				point = this.CutoutUnderside.RenderSegment(point, cutoutFigure, radius, centerX, centerY);

				cutoutFigure.IsClosed = true;
				geometry.Figures.Add(cutoutFigure);
			}
			return geometry;
		}

		/// <summary>
		/// Cap underlay geometry. The circle figure and its cutout are each added only when they
		/// have points, so the result may hold no figures at all.
		/// </summary>
		internal PathGeometry GetUnderlayPathGeometry(double radius, double centerX, double centerY)
		{
			var geometry = new PathGeometry();
			Point point = new Portable.Point(Double.NaN, Double.NaN);
			PathFigure figure = new PathFigure();

			if (this.CircleUnderlay.SegmentPoints.Count > 0 || this.CircleUnderlayUnderside.SegmentPoints.Count > 0)
			{
				point = this.CircleUnderlay.RenderSegment(point, figure, radius, centerX, centerY);
				point = this.CircleUnderlayUnderside.RenderSegment(point, figure, radius, centerX, centerY);

				figure.IsClosed = true;
				geometry.Figures.Add(figure);
			}

			var cutoutFigure = new PathFigure();
			if (this.CircleUnderlayCutout.SegmentPoints.Count > 0 || this.CircleUnderlayCutoutUnderside.SegmentPoints.Count > 0)
			{
				point = this.CircleUnderlayCutout.RenderSegment(point, cutoutFigure, radius, centerX, centerY);
				point = this.CircleUnderlayCutoutUnderside.RenderSegment(point, cutoutFigure, radius, centerX, centerY);

				cutoutFigure.IsClosed = true;
				geometry.Figures.Add(cutoutFigure);
			}
			return geometry;
		}

		/// <summary>
		/// Cap overlay geometry, built the same way as the underlay but from the overlay segments.
		/// </summary>
		internal PathGeometry GetOverlayPathGeometry(double radius, double centerX, double centerY)
		{
			var geometry = new PathGeometry();
			Infragistics.Portable.Point point = new Portable.Point(Double.NaN, Double.NaN);
			PathFigure figure = new PathFigure();

			if (this.CircleOverlay.SegmentPoints.Count > 0 || this.CircleOverlayUnderside.SegmentPoints.Count > 0)
			{
				point = this.CircleOverlay.RenderSegment(point, figure, radius, centerX, centerY);
				point = this.CircleOverlayUnderside.RenderSegment(point, figure, radius, centerX, centerY);

				figure.IsClosed = true;
				geometry.Figures.Add(figure);
			}

			var cutoutFigure = new PathFigure();
			if (this.CircleOverlayCutout.SegmentPoints.Count > 0 || this.CircleOverlayCutoutUnderside.SegmentPoints.Count > 0)
			{
				point = this.CircleOverlayCutout.RenderSegment(point, cutoutFigure, radius, centerX, centerY);
				point = this.CircleOverlayCutoutUnderside.RenderSegment(point, cutoutFigure, radius, centerX, centerY);

				cutoutFigure.IsClosed = true;
				geometry.Figures.Add(cutoutFigure);
			}
			return geometry;
		}

	}

}
