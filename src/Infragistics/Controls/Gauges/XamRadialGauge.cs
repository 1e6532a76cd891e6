/*
 * Implements a radial gauge control whose settings live in dependency properties. Every property
 * change runs through OnPropertyChanged. That method rebuilds the value-to-angle scaler when
 * needed, marks the gauge dirty and asks the view to schedule an arrange. ArrangeGauge then fills
 * NextFrame through PrepareNeedle, PrepareScale and PrepareBacking. It either renders NextFrame at
 * once or renders an interpolated CurrentFrame while the DoubleAnimator drives TransitionProgress
 * from 0 to 1. Three frame objects rotate between previous, next and current roles, and labels,
 * ticks and range shapes are recycled through pools. Pointer input turns a point into a value so
 * the needle can be dragged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Controls.Gauges;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Gauges.VisualData;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// Holds the gauge's settings and state, and drives a separate view object that owns the actual
	/// visual elements, paths and text blocks.
	/// </summary>
	[WidgetElement, WidgetAttribute("RadialGauge")]
	[MainWidget("RadialGauge")]
	[WidgetModule("RadialGauge")]
	[XamWrapperWidget("XamRadialGauge"), XamWrapper]
	[XamiOSWidget("RadialGaugeView")]
	[XamAndroidWidget("RadialGaugeView")]
	[WidgetDependencyProperty]
	internal class XamRadialGauge : Control
	{
		#region Members

		/// <summary>
		/// Effective minimum of the scale, which OnPropertyChanged derives from MinimumValue and
		/// MaximumValue after non-finite values are replaced by defaults; starts at 0 to match the
		/// default.
		/// </summary>
		private double _actualMinimumValue;
		/// <summary>
		/// Effective maximum; it starts at 100 so that the scaler built in the constructor covers
		/// the default range before any change notification has run.
		/// </summary>
		private double _actualMaximumValue = 100;
		/// <summary>
		/// True between a press that lands on the needle (with dragging enabled) and the next
		/// release; OnMouseMove only moves the needle while it is set.
		/// </summary>
		private bool _isDragging;
		/// <summary>
		/// Backing field for TransitionProgress; StartAnimation writes it directly to 0 so that the
		/// reset raises no change notification and does not enter the completion branch in
		/// OnPropertyChanged.
		/// </summary>
		private double _transitionProgress;
		private Size _lastSize = new Size(double.NaN, double.NaN);
		/// <summary>
		/// Labels shown by the last RenderScale pass; each pass pushes all of them back into the
		/// Labels pool before popping the ones it needs.
		/// </summary>
		private Stack<TextBlock> _displayedLabels = new Stack<TextBlock>();
		/// <summary>
		/// Major tick paths from the last RenderScale pass, returned to the Ticks pool at the start
		/// of the next pass.
		/// </summary>
		private List<Path> _displayedTicks = new List<Path>();
		/// <summary>
		/// Range paths from the last RenderScale pass, returned to the RangeShapes pool and handed
		/// to the view for ordering after they are refilled.
		/// </summary>
		private List<Path> _displayedRanges = new List<Path>();
		/// <summary>
		/// Minor tick paths from the last RenderScale pass, recycled through the MinorTicks pool in
		/// the same way as the major ticks.
		/// </summary>
		private List<Path> _displayedMinorTicks = new List<Path>();
		/// <summary>
		/// Raw ratio as set by the caller; NaN means unset, which OnPropertyChanged maps to an
		/// actual ratio of 1.
		/// </summary>
		private double _pixelScalingRatio = double.NaN;
		/// <summary>
		/// Ratio the view uses; OnPropertyChanged only ever assigns a value above zero, falling
		/// back to 1.
		/// </summary>
		private double _actualPixelScalingRatio = 1;

		#endregion // Members

		#region Construction/Initialization

		/// <summary>
		/// Builds the view first because the pools, the default brushes and every arrange call go
		/// through it; the order of the steps below matters for that reason.
		/// </summary>
		public XamRadialGauge()
		{
			// The view receives this gauge so that it can call back into ArrangeGauge and read the
			// properties; OnInit runs before any pool is wired to its methods.
			this.View = new XamRadialGaugeView(this);
			this.View.OnInit();

			// An empty viewport keeps IsValid false, so nothing is arranged until the view
			// supplies a real size through Viewport.
			this._viewport = Rect.Empty;
			// Three separate frame objects are needed because ArrangeGauge and the completion
			// branch swap references between them rather than copying contents.
			this.PreviousFrame = new RadialGaugeFrame();
			this.NextFrame = new RadialGaugeFrame();
			this.CurrentFrame = new RadialGaugeFrame();
			// Assigning the collection goes through the Ranges change callback, which subscribes
			// Ranges_CollectionChanged to it.
			this.Ranges = new RadialGaugeRangeCollection();
			// Starts dirty so that the first valid arrange prepares all three parts of the gauge.
			this.IsDirty = true;

			// The animator runs its progress from 0 to 1 over TransitionDuration milliseconds,
			// which is 0 by default, so no animation takes place until a duration is set.
			this.Animator = new DoubleAnimator(0, 1, this.TransitionDuration);
			// Each progress tick is copied into TransitionProgress, and that setter drives
			// interpolation or completion in OnPropertyChanged.
			this.Animator.PropertyChanged += this.Animator_PropertyChanged;

			this.DefaultStyleKey = typeof(XamRadialGauge);
			// Pool of text blocks for scale labels; the view supplies the create, activate,
			// deactivate and destroy callbacks, so the pool never touches the visual tree itself.
			this.Labels = new StackPool<TextBlock>
			{
				Activate = this.View.LabelActivate,
				Deactivate = this.View.LabelDeactivate,
				Destroy = this.View.LabelDestroy,
				Create = this.View.LabelCreate,
			};
			// Major tick paths share the view's generic path callbacks with the minor ticks but
			// sit in a separate pool.
			this.Ticks = new StackPool<Path>
			{
				Activate = this.View.PathActivate,
				Deactivate = this.View.PathDeactivate,
				Destroy = this.View.PathDestroy,
				Create = this.View.PathCreate,
			};
			// Minor ticks get their own pool so that the major and minor counts can change
			// independently between passes.
			this.MinorTicks = new StackPool<Path>
			{
				Activate = this.View.PathActivate,
				Deactivate = this.View.PathDeactivate,
				Destroy = this.View.PathDestroy,
				Create = this.View.PathCreate,
			};
			// Range shapes use range-specific view callbacks, unlike the tick pools.
			this.RangeShapes = new StackPool<Path>
			{
				Activate = this.View.RangePathActivate,
				Deactivate = this.View.RangePathDeactivate,
				Destroy = this.View.RangePathDestroy,
				Create = this.View.RangePathCreate,
			};

			// The initial scaler is built from the default range and angles here, because the
			// change callbacks that normally rebuild it do not fire for default values.
			this.Scaler = new RadialGaugeScaler(
				this.ActualMinimumValue,
				this.ActualMaximumValue,
				this.ScaleStartAngle,
				this.ScaleEndAngle,
				this.ScaleSweepDirection);
		}

		#endregion // Construction/Initialization

		#region Public Methods

		/// <summary>
		/// Converts a scale value to the angle used for drawing, by delegating to the current
		/// scaler; the result follows the latest range and angle settings.
		/// </summary>
		public double ScaleValue(double value)
		{
			return this.Scaler.Scale(value);
		}

		/// <summary>
		/// Inverse of ScaleValue: turns an angle back into a scale value through the current
		/// scaler.
		/// </summary>
		public double UnscaleValue(double angle) { return this.Scaler.Unscale(angle); }

		/// <summary>
		/// Finds the scale value under a point by taking the angle from the gauge center to the
		/// point, shifting it by whole turns toward the scaler's start..end span, and unscaling it.
		/// </summary>
		public double GetValueForPoint(Point point)
		{
			Point center = GetGaugeCenter();
			double centerX = center.X, centerY = center.Y;

			// Measured from the same center that rendering uses, so the value found matches what
			// is drawn under the point.
			double angle = GeometryUtil.GetAngleTo(new Point(centerX, centerY), point);

			// clamp the angle between the start and end angles
			if (this.Scaler != null && angle < this.Scaler.StartAngle)
				angle += 2 * Math.PI;
			// If adding the turn overshoots the end, the angle is moved back, so points in the gap
			// beyond the two ends give values outside the actual range; DragNeedle deals with
			// those.
			if (this.Scaler != null && angle > this.Scaler.EndAngle)
				angle -= 2 * Math.PI;

			double value = this.UnscaleValue(angle);

			return value;
		}

		/// <summary>
		/// Gives the point at a value's angle and at a radius of extent times the usable radius.
		/// The usable radius is half the smaller viewport side times RadiusMultiplier. For a
		/// 400×300 viewport, multiplier 1 and extent 0.5, the point lies 75 px from the center.
		/// </summary>
		public Point GetPointForValue(double value, double extent)
		{
			double angle = this.ScaleValue(value);
			Rect viewport = this.Viewport;
			// Taking the smaller half keeps the circle inside both dimensions; the live
			// RadiusMultiplier is used here, not the frame's sanitized copy.
			double maxRadius = Math.Min(viewport.Width / 2, viewport.Height / 2);
			double tickRadius = maxRadius * this.RadiusMultiplier * extent;

			Point gaugeCenter = GetGaugeCenter();
			double centerX = gaugeCenter.X;
			double centerY = gaugeCenter.Y;

			double x = centerX + Math.Cos(angle) * tickRadius;
			double y = centerY + Math.Sin(angle) * tickRadius;

			return new Point(x, y);
		}

		#endregion // Public Methods

		#region Private/Internal methods

		/// <summary>
		/// Picks a brush by cycling through the collection, so index 5 with 3 brushes gives
		/// brushes[2]; a null or empty collection yields null, leaving the range unpainted by
		/// default.
		/// </summary>
		private Brush GetBrushByIndex(int index, BrushCollection brushes)
		{
			if (brushes != null && brushes.Count > 0)
			{
				return brushes[index % brushes.Count];
			}

			return null;
		}

		#endregion // Private/Internal methods

		#region Public Properties

		/// <summary>
		/// The platform view that owns paths, text blocks and layout scheduling; almost every
		/// change in this class ends in a call to it.
		/// </summary>
		[DontObfuscate]
		protected XamRadialGaugeView View { get; set; }

		#endregion // Public Properties

		#region Event Handling

		/// <summary>
		/// Copies the animator's progress into TransitionProgress, whose setter raises the internal
		/// notification that renders the interpolated frame or finishes the transition.
		/// </summary>
		private void Animator_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.TransitionProgress = this.Animator.TransitionProgress;
		}

		#endregion // Event Handling

		#region Internal Properties

		/// <summary>
		/// Drives transitions; its interval tracks TransitionDuration and its easing tracks
		/// TransitionEasingFunction through OnPropertyChanged.
		/// </summary>
		protected internal DoubleAnimator Animator { get; set; }

		#endregion // Internal Properties

		#region Dependency Properties

		#region RangeBrushes

		internal const string RangeBrushesPropertyName = "RangeBrushes";

		/// <summary>
		/// Each dependency property below is registered with a callback that forwards the property
		/// name and both values to OnPropertyChanged, which decides what must be rebuilt; this one
		/// is cycled through by index for ranges without their own brush.
		/// </summary>
		public static readonly DependencyProperty RangeBrushesProperty =
			DependencyProperty.Register("RangeBrushes", typeof(BrushCollection), typeof(XamRadialGauge),
				new PropertyMetadata(null, (DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				{
					((XamRadialGauge)o).OnPropertyChanged(RangeBrushesPropertyName, e.OldValue, e.NewValue);
				}));

		[WFSuppressWidgetMember]
		public BrushCollection RangeBrushes
		{
			get { return (BrushCollection)GetValue(RangeBrushesProperty); }
			set { SetValue(RangeBrushesProperty, value); }
		}

		/// <summary>
		/// Asks the view for its default fill and outline collections and returns only the fills;
		/// the outlines from the same call are dropped.
		/// </summary>
		internal BrushCollection GetDefaultRangeBrushes()
		{
			BrushCollection brushes, outlines;
			this.View.GetDefaultBrushColors(out brushes, out outlines);
			return brushes;
		}

		#endregion // RangeBrushes

		#region RangeOutlines

		internal const string RangeOutlinesPropertyName = "RangeOutlines";

		/// <summary>
		/// Cycled by index, like RangeBrushes, for ranges that have no outline of their own.
		/// </summary>
		public static readonly DependencyProperty RangeOutlinesProperty =
			DependencyProperty.Register("RangeOutlines", typeof(BrushCollection), typeof(XamRadialGauge),
				new PropertyMetadata(null, (DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				{
					((XamRadialGauge)o).OnPropertyChanged(RangeOutlinesPropertyName, e.OldValue, e.NewValue);
				}));

		[WFSuppressWidgetMember]
		public BrushCollection RangeOutlines
		{
			get { return (BrushCollection)GetValue(RangeOutlinesProperty); }
			set { SetValue(RangeOutlinesProperty, value); }
		}

		/// <summary>
		/// Same view call as GetDefaultRangeBrushes, but returns the outline collection.
		/// </summary>
		internal BrushCollection GetDefaultRangeOutlines()
		{
			BrushCollection brushes, outlines;
			this.View.GetDefaultBrushColors(out brushes, out outlines);
			return outlines;
		}

		#endregion // RangeOutlines

		#region MinimumValue

		public const double MinimumValueDefaultValue = 0d;
		internal const string MinimumValuePropertyName = "MinimumValue";

		/// <summary>
		/// The raw minimum; infinity or NaN is replaced by 0 before it reaches ActualMinimumValue.
		/// </summary>
		public static readonly DependencyProperty MinimumValueProperty =
			DependencyProperty.Register("MinimumValue", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(MinimumValueDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(MinimumValuePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the value to represent the minimum value on the scale.
		/// </summary>
		[WidgetDefaultNumberAttribute(MinimumValueDefaultValue)]
		public double MinimumValue
		{
			get { return (double)GetValue(MinimumValueProperty); }
			set { SetValue(MinimumValueProperty, value); }
		}

		/// <summary>
		/// Gets the value to actually represent the minimum value on the scale.
		/// </summary>
		public double ActualMinimumValue
		{
			get { return this._actualMinimumValue; }
			internal set { this._actualMinimumValue = value; }
		}

		#endregion // MinimumValue

		#region MaximumValue

		public const double MaximumValueDefaultValue = 100d;
		internal const string MaximumValuePropertyName = "MaximumValue";

		/// <summary>
		/// The raw maximum; infinity or NaN is replaced by 100 before it reaches
		/// ActualMaximumValue.
		/// </summary>
		public static readonly DependencyProperty MaximumValueProperty =
			DependencyProperty.Register("MaximumValue", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(MaximumValueDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(MaximumValuePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the value to represent the maximum value on the scale.
		/// </summary>
		[WidgetDefaultNumberAttribute(MaximumValueDefaultValue)]
		public double MaximumValue
		{
			get { return (double)GetValue(MaximumValueProperty); }
			set { SetValue(MaximumValueProperty, value); }
		}

		/// <summary>
		/// Gets the value to actually represent the maximum value on the scale.
		/// </summary>
		public double ActualMaximumValue
		{
			get { return this._actualMaximumValue; }
			internal set { this._actualMaximumValue = value; }
		}

		#endregion // MaximumValue

		#region Interval

		internal const string IntervalPropertyName = "Interval";

		/// <summary>
		/// NaN by default, which makes PrepareScale use a tenth of the range, e.g. 10 for 0..100;
		/// infinity is treated the same way.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty =
			DependencyProperty.Register("Interval", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(IntervalPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the value to increment between ticks on the scale.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double Interval
		{
			get { return (double)GetValue(IntervalProperty); }
			set { SetValue(IntervalProperty, value); }
		}

		#endregion // Interval

		#region CenterX

		internal const string CenterXPropertyName = "CenterX";

		/// <summary>
		/// Fraction of the viewport width where the center sits; GetGaugeCenter treats NaN as 0.5.
		/// </summary>
		public static readonly DependencyProperty CenterXProperty =
			DependencyProperty.Register("CenterX", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(0.5,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(CenterXPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the X-position of the center, in relative percentage to the entire gauge width.
		/// </summary>
		[WidgetDefaultNumberAttribute(.5)]
		public double CenterX
		{
			get { return (double)GetValue(CenterXProperty); }
			set { SetValue(CenterXProperty, value); }
		}

		#endregion // CenterX

		#region CenterY

		internal const string CenterYPropertyName = "CenterY";

		/// <summary>
		/// Fraction of the viewport height where the center sits; NaN also becomes 0.5.
		/// </summary>
		public static readonly DependencyProperty CenterYProperty =
			DependencyProperty.Register("CenterY", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(0.5,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(CenterYPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the Y-position of the center, in relative percentage to the entire gauge height.
		/// </summary>
		[WidgetDefaultNumberAttribute(.5)]
		public double CenterY
		{
			get { return (double)GetValue(CenterYProperty); }
			set { SetValue(CenterYProperty, value); }
		}

		#endregion // CenterY

		#region Value

		internal const string ValuePropertyName = "Value";

		/// <summary>
		/// Changing it raises ValueChanged synchronously before the arrange is scheduled; NaN makes
		/// IsValid fail, while infinity is drawn as 0 by PrepareNeedle.
		/// </summary>
		public static readonly DependencyProperty ValueProperty =
			DependencyProperty.Register("Value", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(0d,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ValuePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the value to be displayed on the radial gauge needle.
		/// </summary>
		[WidgetDefaultNumberAttribute(0d)]
		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		#endregion // Value

		#region ScaleStartAngle

		internal const string ScaleStartAnglePropertyName = "ScaleStartAngle";

		/// <summary>
		/// Given in degrees (default 135) and handed to the scaler; the scaler's StartAngle is then
		/// compared with 2π throughout this class, so it is used as radians.
		/// </summary>
		public static readonly DependencyProperty ScaleStartAngleProperty =
			DependencyProperty.Register("ScaleStartAngle", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(135d,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleStartAnglePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the start angle for the scale, using the standard mathematical convention for angular direction.
		/// </summary>
		[WidgetDefaultNumberAttribute(135)]
		public double ScaleStartAngle
		{
			get { return (double)GetValue(ScaleStartAngleProperty); }
			set { SetValue(ScaleStartAngleProperty, value); }
		}

		#endregion // ScaleStartAngle

		#region ScaleEndAngle

		internal const string ScaleEndAnglePropertyName = "ScaleEndAngle";

		/// <summary>
		/// End angle in degrees (default 45); it feeds only the scaler, which every angle
		/// computation below goes through.
		/// </summary>
		public static readonly DependencyProperty ScaleEndAngleProperty =
			DependencyProperty.Register("ScaleEndAngle", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(45d,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleEndAnglePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the end angle for the scale, using the standard mathematical convention for angular direction.
		/// </summary>
		[WidgetDefaultNumberAttribute(45)]
		public double ScaleEndAngle
		{
			get { return (double)GetValue(ScaleEndAngleProperty); }
			set { SetValue(ScaleEndAngleProperty, value); }
		}

		#endregion // ScaleEndAngle

		#region ScaleSweepDirection

		internal const string ScaleSweepDirectionPropertyName = "ScaleSweepDirection";

		/// <summary>
		/// Decides how the scaler runs between the angles, which end DragNeedle clamps, and whether
		/// range extents are swapped in PrepareScale.
		/// </summary>
		public static readonly DependencyProperty ScaleSweepDirectionProperty =
			DependencyProperty.Register("ScaleSweepDirection", typeof(SweepDirection), typeof(XamRadialGauge),
				new PropertyMetadata(SweepDirection.Clockwise,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleSweepDirectionPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the sweep direction of the scale between the start and end angles.
		/// </summary>
		[WidgetDefaultString("clockwise")]
		public SweepDirection ScaleSweepDirection
		{
			get { return (SweepDirection)GetValue(ScaleSweepDirectionProperty); }
			set { SetValue(ScaleSweepDirectionProperty, value); }
		}

		#endregion // ScaleSweepDirection

		#region TransitionDuration

		internal const string TransitionDurationPropertyName = "TransitionDuration";

		/// <summary>
		/// In milliseconds; 0 makes ShouldAnimate false, so ArrangeGauge renders the target frame
		/// directly with no interpolation.
		/// </summary>
		public static readonly DependencyProperty TransitionDurationProperty =
			DependencyProperty.Register("TransitionDuration", typeof(int), typeof(XamRadialGauge),
				new PropertyMetadata(0,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(TransitionDurationPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets how long the animation lasts during transitions, represented in milliseconds.
		/// </summary>
		[XamiOSSuppressWidgetMember]
		[WidgetDefaultNumberAttribute(0)]
		public int TransitionDuration
		{
			get { return (int)GetValue(TransitionDurationProperty); }
			set { SetValue(TransitionDurationProperty, value); }
		}

		#endregion // TransitionDuration

		#region TransitionEasingFunction

		internal const string TransitionEasingFunctionPropertyName = "TransitionEasingFunction";

		/// <summary>
		/// Handed straight to the animator on change; this change does not dirty the gauge.
		/// </summary>
		public static readonly DependencyProperty TransitionEasingFunctionProperty =
			DependencyProperty.Register("TransitionEasingFunction", typeof(EasingFunctionHandler), typeof(XamRadialGauge),
				new PropertyMetadata(null, (sender, e) =>
				{
					(sender as XamRadialGauge).OnPropertyChanged("TransitionEasingFunction", e.OldValue, e.NewValue);
				}));

		/// <summary>
		/// Gets or sets the easing function used to modify the animations.
		/// </summary>
		[JAVASuppressWidgetMember]
		[WFSuppressWidgetMember]
		public EasingFunctionHandler TransitionEasingFunction
		{
			get { return (EasingFunctionHandler)GetValue(TransitionEasingFunctionProperty); }
			set { SetValue(TransitionEasingFunctionProperty, value); }
		}

		#endregion // TransitionEasingFunction

		#region NeedleBrush

		internal const string NeedleBrushPropertyName = "NeedleBrush";

		/// <summary>
		/// Fill for the needle; like the other brushes it is routed both to the view's brush
		/// handler and to a needle rearrange.
		/// </summary>
		public static readonly DependencyProperty NeedleBrushProperty =
			DependencyProperty.Register("NeedleBrush", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleBrushPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to fill the needle.
		/// </summary>
		public Brush NeedleBrush
		{
			get { return (Brush)GetValue(NeedleBrushProperty); }
			set { SetValue(NeedleBrushProperty, value); }
		}

		#endregion // NeedleBrush

		#region NeedleOutline

		internal const string NeedleOutlinePropertyName = "NeedleOutline";

		/// <summary>
		/// Stroke for the needle, copied into the needle parameters on every PrepareNeedle.
		/// </summary>
		public static readonly DependencyProperty NeedleOutlineProperty =
			DependencyProperty.Register("NeedleOutline", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleOutlinePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to stroke the needle.
		/// </summary>
		public Brush NeedleOutline
		{
			get { return (Brush)GetValue(NeedleOutlineProperty); }
			set { SetValue(NeedleOutlineProperty, value); }
		}

		#endregion // NeedleOutline

		#region NeedleStartExtent

		internal const string NeedleStartExtentPropertyName = "NeedleStartExtent";

		/// <summary>
		/// NaN by default; infinity is turned into NaN by SanitizeNeedleSetting, and NaN is passed
		/// on to the needle preparer.
		/// </summary>
		public static readonly DependencyProperty NeedleStartExtentProperty =
			DependencyProperty.Register("NeedleStartExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleStartExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the start of the needle.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedleStartExtent
		{
			get { return (double)GetValue(NeedleStartExtentProperty); }
			set { SetValue(NeedleStartExtentProperty, value); }
		}

		#endregion // NeedleStartExtent

		#region NeedleEndExtent

		internal const string NeedleEndExtentPropertyName = "NeedleEndExtent";

		/// <summary>
		/// Same sanitizing as NeedleStartExtent; the rendered extent is read back from the needle
		/// frame for hit testing.
		/// </summary>
		public static readonly DependencyProperty NeedleEndExtentProperty =
			DependencyProperty.Register("NeedleEndExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleEndExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the end of the needle.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedleEndExtent
		{
			get { return (double)GetValue(NeedleEndExtentProperty); }
			set { SetValue(NeedleEndExtentProperty, value); }
		}

		#endregion // NeedleEndExtent

		#region NeedleShape

		internal const string NeedleShapePropertyName = "NeedleShape";

		/// <summary>
		/// Chooses the needle outline built by the needle preparer.
		/// </summary>
		public static readonly DependencyProperty NeedleShapeProperty =
			DependencyProperty.Register("NeedleShape", typeof(RadialGaugeNeedleShape), typeof(XamRadialGauge),
				new PropertyMetadata(RadialGaugeNeedleShape.Needle,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleShapePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the shape used to create the needle.
		/// </summary>
		[WidgetDefaultString("needle")]
		public RadialGaugeNeedleShape NeedleShape
		{
			get { return (RadialGaugeNeedleShape)GetValue(NeedleShapeProperty); }
			set { SetValue(NeedleShapeProperty, value); }
		}

		#endregion // NeedleShape

		#region NeedleStartWidth

		internal const string NeedleStartWidthRatioPropertyName = "NeedleStartWidth";

		/// <summary>
		/// Registered under the name "NeedleStartWidth", and that is the name the change callback
		/// passes, so OnPropertyChanged matches it through NeedleStartWidthRatioPropertyName.
		/// </summary>
		public static readonly DependencyProperty NeedleStartWidthRatioProperty =
			DependencyProperty.Register("NeedleStartWidth", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleStartWidthRatioPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the needle near the center of the gauge.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedleStartWidthRatio
		{
			get { return (double)GetValue(NeedleStartWidthRatioProperty); }
			set { SetValue(NeedleStartWidthRatioProperty, value); }
		}

		#endregion // NeedleStartWidth

		#region NeedleEndWidth

		internal const string NeedleEndWidthRatioPropertyName = "NeedleEndWidthRatio";

		/// <summary>
		/// Passed to the preparer as MaxWidth after infinity is turned into NaN.
		/// </summary>
		public static readonly DependencyProperty NeedleEndWidthRatioProperty =
			DependencyProperty.Register("NeedleEndWidthRatio", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleEndWidthRatioPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the needle near the point of the needle.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedleEndWidthRatio
		{
			get { return (double)GetValue(NeedleEndWidthRatioProperty); }
			set { SetValue(NeedleEndWidthRatioProperty, value); }
		}

		#endregion // NeedleEndWidth

		#region NeedleBaseFeatureWidth

		internal const string NeedleBaseFeatureWidthRatioPropertyName = "NeedleBaseFeatureWidthRatio";

		/// <summary>
		/// Passed as BaseFeatureWidth after infinity is turned into NaN.
		/// </summary>
		public static readonly DependencyProperty NeedleBaseFeatureWidthRatioProperty =
			DependencyProperty.Register("NeedleBaseFeatureWidthRatio", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleBaseFeatureWidthRatioPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the needles base feature.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedleBaseFeatureWidthRatio
		{
			get { return (double)GetValue(NeedleBaseFeatureWidthRatioProperty); }
			set { SetValue(NeedleBaseFeatureWidthRatioProperty, value); }
		}

		#endregion // NeedleBaseFeatureWidth

		#region NeedleBaseFeatureExtent

		internal const string NeedleBaseFeatureExtentPropertyName = "NeedleBaseFeatureExtent";

		/// <summary>
		/// Passed as BaseFeatureExtent after infinity is turned into NaN.
		/// </summary>
		public static readonly DependencyProperty NeedleBaseFeatureExtentProperty =
			DependencyProperty.Register("NeedleBaseFeatureExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleBaseFeatureExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the needle base feature.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedleBaseFeatureExtent
		{
			get { return (double)GetValue(NeedleBaseFeatureExtentProperty); }
			set { SetValue(NeedleBaseFeatureExtentProperty, value); }
		}

		#endregion // NeedleBaseFeatureExtent

		#region NeedlePointFeatureWidth

		internal const string NeedlePointFeatureWidthRatioPropertyName = "NeedlePointFeatureWidthRatio";

		/// <summary>
		/// Passed as PointFeatureWidth after infinity is turned into NaN.
		/// </summary>
		public static readonly DependencyProperty NeedlePointFeatureWidthRatioProperty =
			DependencyProperty.Register("NeedlePointFeatureWidthRatio", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedlePointFeatureWidthRatioPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets the width of the needles point feature.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedlePointFeatureWidthRatio
		{
			get { return (double)GetValue(NeedlePointFeatureWidthRatioProperty); }
			set { SetValue(NeedlePointFeatureWidthRatioProperty, value); }
		}

		#endregion // NeedlePointFeatureWidth

		#region NeedlePointFeatureExtent

		internal const string NeedlePointFeatureExtentPropertyName = "NeedlePointFeatureExtent";

		/// <summary>
		/// Passed as PointFeatureExtent after infinity is turned into NaN.
		/// </summary>
		public static readonly DependencyProperty NeedlePointFeatureExtentProperty =
			DependencyProperty.Register("NeedlePointFeatureExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedlePointFeatureExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the needle point feature.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedlePointFeatureExtent
		{
			get { return (double)GetValue(NeedlePointFeatureExtentProperty); }
			set { SetValue(NeedlePointFeatureExtentProperty, value); }
		}

		#endregion // NeedlePointFeatureExtent

		#region NeedlePivotWidth

		internal const string NeedlePivotWidthRatioPropertyName = "NeedlePivotWidthRatio";

		/// <summary>
		/// Passed to the preparer as CapWidth.
		/// </summary>
		public static readonly DependencyProperty NeedlePivotWidthRatioProperty =
			DependencyProperty.Register("NeedlePivotWidthRatio", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedlePivotWidthRatioPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the pivot of the needle.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedlePivotWidthRatio
		{
			get { return (double)GetValue(NeedlePivotWidthRatioProperty); }
			set { SetValue(NeedlePivotWidthRatioProperty, value); }
		}

		#endregion // NeedlePivotWidth

		#region NeedlePivotInnerWidth

		internal const string NeedlePivotInnerWidthRatioPropertyName = "NeedlePivotInnerWidthRatio";

		/// <summary>
		/// Passed to the preparer as CapInnerWidth.
		/// </summary>
		public static readonly DependencyProperty NeedlePivotInnerWidthRatioProperty =
			DependencyProperty.Register("NeedlePivotInnerWidthRatio", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedlePivotInnerWidthRatioPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the inner pivot of the needle.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double NeedlePivotInnerWidthRatio
		{
			get { return (double)GetValue(NeedlePivotInnerWidthRatioProperty); }
			set { SetValue(NeedlePivotInnerWidthRatioProperty, value); }
		}

		#endregion // NeedlePivotInnerWidth

		#region NeedlePivotShape

		internal const string NeedlePivotShapePropertyName = "NeedlePivotShape";

		/// <summary>
		/// Passed to the preparer as CapShape; the default overlay shape is drawn through the
		/// view's overlay path.
		/// </summary>
		public static readonly DependencyProperty NeedlePivotShapeProperty =
			DependencyProperty.Register("NeedlePivotShape", typeof(RadialGaugePivotShape), typeof(XamRadialGauge),
				new PropertyMetadata(RadialGaugePivotShape.CircleOverlay,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedlePivotShapePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the shape of the needle pivot.
		/// </summary>
		[WidgetDefaultString("circleOverlay")]
		public RadialGaugePivotShape NeedlePivotShape
		{
			get { return (RadialGaugePivotShape)GetValue(NeedlePivotShapeProperty); }
			set { SetValue(NeedlePivotShapeProperty, value); }
		}

		#endregion // NeedlePivotShape

		#region ScaleStartExtent

		public const double ScaleStartExtentDefaultValue = 0.5;
		internal const string ScaleStartExtentPropertyName = "ScaleStartExtent";

		/// <summary>
		/// Inner edge of the scale band as a fraction of the usable radius; NaN or infinity falls
		/// back to 0.5, and ranges without their own inner extents use this raw value.
		/// </summary>
		public static readonly DependencyProperty ScaleStartExtentProperty =
			DependencyProperty.Register("ScaleStartExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(ScaleStartExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleStartExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the scale and the start of the scale.
		/// </summary>
		[WidgetDefaultNumberAttribute(ScaleStartExtentDefaultValue)]
		public double ScaleStartExtent
		{
			get { return (double)GetValue(ScaleStartExtentProperty); }
			set { SetValue(ScaleStartExtentProperty, value); }
		}

		#endregion // ScaleStartExtent

		#region NeedlePivotBrush

		internal const string NeedlePivotBrushPropertyName = "NeedlePivotBrush";

		/// <summary>
		/// Fill for both the pivot underlay and overlay paths.
		/// </summary>
		public static readonly DependencyProperty NeedlePivotBrushProperty =
			DependencyProperty.Register("NeedlePivotBrush", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedlePivotBrushPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to paint the needle pivot.
		/// </summary>
		public Brush NeedlePivotBrush
		{
			get { return (Brush)GetValue(NeedlePivotBrushProperty); }
			set { SetValue(NeedlePivotBrushProperty, value); }
		}

		#endregion // NeedlePivotBrush

		#region NeedlePivotOutline

		internal const string NeedlePivotOutlinePropertyName = "NeedlePivotOutline";

		/// <summary>
		/// Stroke for both pivot paths.
		/// </summary>
		public static readonly DependencyProperty NeedlePivotOutlineProperty =
			DependencyProperty.Register("NeedlePivotOutline", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedlePivotOutlinePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to stroke the needle pivot.
		/// </summary>
		public Brush NeedlePivotOutline
		{
			get { return (Brush)GetValue(NeedlePivotOutlineProperty); }
			set { SetValue(NeedlePivotOutlineProperty, value); }
		}

		#endregion // NeedlePivotOutline

		#region NeedleStrokeThickness

		internal const string NeedleStrokeThicknessPropertyName = "NeedleStrokeThickness";
		/// <summary>
		/// Default is one unit converted to pixels once when the type is initialized; PrepareNeedle
		/// falls back to it when the setting is NaN or infinite.
		/// </summary>
		internal static readonly double NeedleStrokeThicknessDefaultValue = DeviceUtils.ToPixelUnits(1);
		public static readonly DependencyProperty NeedleStrokeThicknessProperty =
			DependencyProperty.Register("NeedleStrokeThickness", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(NeedleStrokeThicknessDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(NeedleStrokeThicknessPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the stroke used to paint the needle.
		/// </summary>
		[WidgetDefaultNumberAttribute(1)]
		[PixelBasedMember]
		[JAVASuppressWidgetMember]
		public double NeedleStrokeThickness
		{
			get { return (double)GetValue(NeedleStrokeThicknessProperty); }
			set { SetValue(NeedleStrokeThicknessProperty, value); }
		}

		#endregion // NeedleStrokeThickness

		#region NeedlePivotStrokeThickness

		internal const string NeedlePivotStrokeThicknessPropertyName = "NeedlePivotStrokeThickness";
		/// <summary>
		/// Fallback for a NaN or infinite pivot stroke, converted from one unit the same way.
		/// </summary>
		internal static readonly double NeedlePivotStrokeThicknessDefaultValue = DeviceUtils.ToPixelUnits(1);

		public static readonly DependencyProperty NeedlePivotStrokeThicknessProperty =
			DependencyProperty.Register("NeedlePivotStrokeThickness", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(NeedlePivotStrokeThicknessDefaultValue,
				(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				{
					((XamRadialGauge)o).OnPropertyChanged(NeedlePivotStrokeThicknessPropertyName, e.OldValue, e.NewValue);
				}));

		/// <summary>
		/// Gets or sets the width of the stroke used to paint the needle pivot.
		/// </summary>
		[JAVASuppressWidgetMember]
		[PixelBasedMember]
		[WidgetDefaultNumberAttribute(1)]
		public double NeedlePivotStrokeThickness
		{
			get { return (double)GetValue(NeedlePivotStrokeThicknessProperty); }
			set { SetValue(NeedlePivotStrokeThicknessProperty, value); }
		}

		#endregion // NeedlePivotStrokeThickness

		#region ScaleEndExtent

		public const double ScaleEndExtentDefaultValue = 0.57;
		internal const string ScaleEndExtentPropertyName = "ScaleEndExtent";

		/// <summary>
		/// Outer edge of the scale band; with a 150 px usable radius the default 0.57 places it
		/// 85.5 px from the center. Ranges without outer extents use it as well.
		/// </summary>
		public static readonly DependencyProperty ScaleEndExtentProperty =
			DependencyProperty.Register("ScaleEndExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(ScaleEndExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleEndExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the scale and the end of the scale.
		/// </summary>
		[WidgetDefaultNumberAttribute(ScaleEndExtentDefaultValue)]
		public double ScaleEndExtent
		{
			get { return (double)GetValue(ScaleEndExtentProperty); }
			set { SetValue(ScaleEndExtentProperty, value); }
		}

		#endregion // ScaleEndExtent

		#region LabelExtent

		public const double LabelExtentDefaultValue = 0.65;
		internal const string LabelExtentPropertyName = "LabelExtent";
		/// <summary>
		/// Radius of the label anchors; the default 0.65 gives 97.5 px at a 150 px usable radius,
		/// before the per-label offsets are added.
		/// </summary>
		public static readonly DependencyProperty LabelExtentProperty =
			DependencyProperty.Register("LabelExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(LabelExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(LabelExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the labels.
		/// </summary>
		[WidgetDefaultNumberAttribute(LabelExtentDefaultValue)]
		public double LabelExtent
		{
			get { return (double)GetValue(LabelExtentProperty); }
			set { SetValue(LabelExtentProperty, value); }
		}

		#endregion // LabelExtent

		#region LabelInterval

		internal const string LabelIntervalPropertyName = "LabelInterval";

		/// <summary>
		/// NaN falls back to the tick interval, so by default every major tick gets a label.
		/// </summary>
		public static readonly DependencyProperty LabelIntervalProperty =
			DependencyProperty.Register("LabelInterval", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(double.NaN,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(LabelIntervalPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the value to increment between labels on the scale.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		public double LabelInterval
		{
			get { return (double)GetValue(LabelIntervalProperty); }
			set { SetValue(LabelIntervalProperty, value); }
		}

		#endregion // LabelInterval

		#region TickStartExtent

		public const double TickStartExtentDefaultValue = 0.5;
		internal const string TickStartExtentPropertyName = "TickStartExtent";

		/// <summary>
		/// Inner end of each major tick line as a fraction of the usable radius.
		/// </summary>
		public static readonly DependencyProperty TickStartExtentProperty =
			DependencyProperty.Register("TickStartExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(TickStartExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(TickStartExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the start of the tick marks.
		/// </summary>
		[WidgetDefaultNumberAttribute(TickStartExtentDefaultValue)]
		public double TickStartExtent
		{
			get { return (double)GetValue(TickStartExtentProperty); }
			set { SetValue(TickStartExtentProperty, value); }
		}

		#endregion // TickStartExtent

		#region TickEndExtent

		public const double TickEndExtentDefaultValue = 0.57;
		internal const string TickEndExtentPropertyName = "TickEndExtent";
		/// <summary>
		/// Outer end of each major tick line; with defaults and a 150 px radius each tick runs from
		/// 75 px to 85.5 px.
		/// </summary>
		public static readonly DependencyProperty TickEndExtentProperty =
			DependencyProperty.Register("TickEndExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(TickEndExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(TickEndExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the end of the tick marks.
		/// </summary>
		[WidgetDefaultNumberAttribute(TickEndExtentDefaultValue)]
		public double TickEndExtent
		{
			get { return (double)GetValue(TickEndExtentProperty); }
			set { SetValue(TickEndExtentProperty, value); }
		}

		#endregion // TickEndExtent

		#region TickStrokeThickness

		internal const string TickStrokeThicknessPropertyName = "TickStrokeThickness";
		/// <summary>
		/// Default of three units converted to pixels; NaN or infinity falls back to it in
		/// PrepareScale.
		/// </summary>
		internal static readonly double TickStrokeThicknessDefaultValue = DeviceUtils.ToPixelUnits(3);
		public static readonly DependencyProperty TickStrokeThicknessProperty =
			DependencyProperty.Register("TickStrokeThickness", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(TickStrokeThicknessDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(TickStrokeThicknessPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the stroke used to paint the tick marks.
		/// </summary>
		[JAVASuppressWidgetMember]
		[WidgetDefaultNumberAttribute(3)]
		[PixelBasedMember]
		public double TickStrokeThickness
		{
			get { return (double)GetValue(TickStrokeThicknessProperty); }
			set { SetValue(TickStrokeThicknessProperty, value); }
		}

		#endregion // TickStrokeThickness

		#region TickBrush

		internal const string TickBrushPropertyName = "TickBrush";

		/// <summary>
		/// Stroke applied to every major tick path in RenderScale.
		/// </summary>
		public static readonly DependencyProperty TickBrushProperty =
			DependencyProperty.Register("TickBrush", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(TickBrushPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to render the tick marks.
		/// </summary>
		public Brush TickBrush
		{
			get { return (Brush)GetValue(TickBrushProperty); }
			set { SetValue(TickBrushProperty, value); }
		}

		#endregion // TickBrush

		#region FontBrush

		internal const string FontBrushPropertyName = "FontBrush";

		/// <summary>
		/// Applied to every label through the view's SetTextBrush; a change also refreshes the
		/// view's style.
		/// </summary>
		public static readonly DependencyProperty FontBrushProperty =
			DependencyProperty.Register("FontBrush", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(FontBrushPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to paint the font of the labels.
		/// </summary>
		public Brush FontBrush
		{
			get { return (Brush)GetValue(FontBrushProperty); }
			set { SetValue(FontBrushProperty, value); }
		}

		#endregion // FontBrush

		#region MinorTickStartExtent

		public const double MinorTickStartExtentDefaultValue = 0.54;
		internal const string MinorTickStartExtentPropertyName = "MinorTickStartExtent";

		/// <summary>
		/// Inner end of minor ticks; the default 0.54 makes them shorter than major ticks, which
		/// start at 0.5.
		/// </summary>
		public static readonly DependencyProperty MinorTickStartExtentProperty =
			DependencyProperty.Register("MinorTickStartExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(MinorTickStartExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(MinorTickStartExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the start of the minor tick marks.
		/// </summary>
		[WidgetDefaultNumberAttribute(MinorTickStartExtentDefaultValue)]
		public double MinorTickStartExtent
		{
			get { return (double)GetValue(MinorTickStartExtentProperty); }
			set { SetValue(MinorTickStartExtentProperty, value); }
		}

		#endregion // MinorTickStartExtent

		#region MinorTickEndExtent

		public const double MinorTickEndExtentDefaultValue = 0.57;
		internal const string MinorTickEndExtentPropertyName = "MinorTickEndExtent";
		/// <summary>
		/// Outer end of minor ticks; NaN or infinity falls back to 0.57.
		/// </summary>
		public static readonly DependencyProperty MinorTickEndExtentProperty =
			DependencyProperty.Register("MinorTickEndExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(MinorTickEndExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(MinorTickEndExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the end of the minor tick marks.
		/// </summary>
		[WidgetDefaultNumberAttribute(MinorTickEndExtentDefaultValue)]
		public double MinorTickEndExtent
		{
			get { return (double)GetValue(MinorTickEndExtentProperty); }
			set { SetValue(MinorTickEndExtentProperty, value); }
		}

		#endregion // MinorTickEndExtent

		#region MinorTickStrokeThickness

		internal const string MinorTickStrokeThicknessPropertyName = "MinorTickStrokeThickness";
		/// <summary>
		/// Default of two units; NaN or infinity falls back to it.
		/// </summary>
		internal static readonly double MinorTickStrokeThicknessDefaultValue = DeviceUtils.ToPixelUnits(2);
		public static readonly DependencyProperty MinorTickStrokeThicknessProperty =
			DependencyProperty.Register("MinorTickStrokeThickness", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(MinorTickStrokeThicknessDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(MinorTickStrokeThicknessPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the stroke used to paint the minor tick marks.
		/// </summary>
		[JAVASuppressWidgetMember]
		[PixelBasedMember]
		[WidgetDefaultNumberAttribute(2)]
		public double MinorTickStrokeThickness
		{
			get { return (double)GetValue(MinorTickStrokeThicknessProperty); }
			set { SetValue(MinorTickStrokeThicknessProperty, value); }
		}

		#endregion // MinorTickStrokeThickness

		#region MinorTickBrush

		internal const string MinorTickBrushPropertyName = "MinorTickBrush";

		/// <summary>
		/// Stroke applied to each minor tick path.
		/// </summary>
		public static readonly DependencyProperty MinorTickBrushProperty =
			DependencyProperty.Register("MinorTickBrush", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(MinorTickBrushPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to render the minor tick marks.
		/// </summary>
		public Brush MinorTickBrush
		{
			get { return (Brush)GetValue(MinorTickBrushProperty); }
			set { SetValue(MinorTickBrushProperty, value); }
		}

		#endregion // MinorTickBrush

		#region MinorTickCount

		internal const string MinorTickCountPropertyName = "MinorTickCount";

		/// <summary>
		/// A double: PrepareScale draws ticks while the index is below the count, so 2.5 gives 3
		/// ticks spaced at interval/3.5; NaN or infinity means 3.
		/// </summary>
		public static readonly DependencyProperty MinorTickCountProperty =
			DependencyProperty.Register("MinorTickCount", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(3d,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(MinorTickCountPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the number of minor ticks drawn between each pair of major ticks.
		/// </summary>
		[WidgetDefaultNumberAttribute(3)]
		public double MinorTickCount
		{
			get { return (double)GetValue(MinorTickCountProperty); }
			set { SetValue(MinorTickCountProperty, value); }
		}

		#endregion // MinorTickCount

		#region ScaleBrush

		internal const string ScaleBrushPropertyName = "ScaleBrush";

		/// <summary>
		/// Fill of the scale band geometry.
		/// </summary>
		public static readonly DependencyProperty ScaleBrushProperty =
			DependencyProperty.Register("ScaleBrush", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleBrushPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to paint the scale.
		/// </summary>
		public Brush ScaleBrush
		{
			get { return (Brush)GetValue(ScaleBrushProperty); }
			set { SetValue(ScaleBrushProperty, value); }
		}

		#endregion // ScaleBrush

		#region BackingBrush

		internal const string BackingBrushPropertyName = "BackingBrush";

		/// <summary>
		/// Fill of the backing; it sets IsDirty through the backing cases in addition to the view's
		/// brush handler.
		/// </summary>
		public static readonly DependencyProperty BackingBrushProperty =
			DependencyProperty.Register("BackingBrush", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingBrushPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to paint the backing.
		/// </summary>
		public Brush BackingBrush
		{
			get { return (Brush)GetValue(BackingBrushProperty); }
			set { SetValue(BackingBrushProperty, value); }
		}

		#endregion // BackingBrush

		#region BackingOutline

		internal const string BackingOutlinePropertyName = "BackingOutline";

		/// <summary>
		/// Stroke of the backing path.
		/// </summary>
		public static readonly DependencyProperty BackingOutlineProperty =
			DependencyProperty.Register("BackingOutline", typeof(Brush), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingOutlinePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the brush used to paint the backing outline.
		/// </summary>
		public Brush BackingOutline
		{
			get { return (Brush)GetValue(BackingOutlineProperty); }
			set { SetValue(BackingOutlineProperty, value); }
		}

		#endregion // BackingOutline

		#region BackingStrokeThickness

		internal const string BackingStrokeThicknessPropertyName = "BackingStrokeThickness";
		/// <summary>
		/// Default of twelve units in pixels; only infinity is replaced by the default in
		/// PrepareBacking, while NaN is passed through.
		/// </summary>
		internal static readonly double BackingStrokeThicknessDefaultValue = DeviceUtils.ToPixelUnits(12);
		public static readonly DependencyProperty BackingStrokeThicknessProperty =
			DependencyProperty.Register("BackingStrokeThickness", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(BackingStrokeThicknessDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingStrokeThicknessPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the width of the stroke used to paint the backing outline.
		/// </summary>
		[JAVASuppressWidgetMember]
		[WidgetDefaultNumberAttribute(12)]
		[PixelBasedMember]
		public double BackingStrokeThickness
		{
			get { return (double)GetValue(BackingStrokeThicknessProperty); }
			set { SetValue(BackingStrokeThicknessProperty, value); }
		}

		#endregion // BackingStrokeThickness

		#region BackingOuterExtent

		public const double BackingOuterExtentDefaultValue = 0.82;
		internal const string BackingOuterExtentPropertyName = "BackingOuterExtent";
		/// <summary>
		/// Outer radius fraction of the backing; NaN or infinity falls back to 0.82, and it is
		/// swapped with the inner extent if smaller.
		/// </summary>
		public static readonly DependencyProperty BackingOuterExtentProperty =
			DependencyProperty.Register("BackingOuterExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(BackingOuterExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingOuterExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the outer edge of the backing.
		/// </summary>
		[WidgetDefaultNumberAttribute(BackingOuterExtentDefaultValue)]
		public double BackingOuterExtent
		{
			get { return (double)GetValue(BackingOuterExtentProperty); }
			set { SetValue(BackingOuterExtentProperty, value); }
		}

		#endregion // BackingOuterExtent

		#region BackingOversweep

		internal const string BackingOversweepPropertyName = "BackingOversweep";

		/// <summary>
		/// Degrees added beyond each end of a non-circular backing; PrepareBacking converts it to
		/// radians and clamps negatives to 0.
		/// </summary>
		public static readonly DependencyProperty BackingOversweepProperty =
			DependencyProperty.Register("BackingOversweep", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(3d,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingOversweepPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the number of degrees to extend the backing beyond the ends of the scale.
		/// </summary>
		[WidgetDefaultNumberAttribute(3)]
		public double BackingOversweep
		{
			get { return (double)GetValue(BackingOversweepProperty); }
			set { SetValue(BackingOversweepProperty, value); }
		}

		#endregion // BackingOversweep

		#region ScaleOversweep

		internal const double ScaleOversweepDefaultValue = 2.8;
		internal const string ScaleOversweepPropertyName = "ScaleOversweep";
		/// <summary>
		/// Degrees added beyond each end of the scale band; NaN falls back to 2.8, negatives clamp
		/// to 0, and 2.8° becomes about 0.0489 rad.
		/// </summary>
		public static readonly DependencyProperty ScaleOversweepProperty =
			DependencyProperty.Register("ScaleOversweep", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(ScaleOversweepDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleOversweepPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the number of degrees to extend the scale beyond the ends.
		/// </summary>
		[WidgetDefaultNumberAttribute(ScaleOversweepDefaultValue)]
		public double ScaleOversweep
		{
			get { return (double)GetValue(ScaleOversweepProperty); }
			set { SetValue(ScaleOversweepProperty, value); }
		}

		#endregion // ScaleOversweep

		#region ScaleOversweepShape

		internal const string ScaleOversweepShapePropertyName = "ScaleOversweepShape";

		/// <summary>
		/// Auto follows the backing: with a circular backing the scale ends stay radial cuts;
		/// otherwise RenderScale trims them parallel to the original end edges.
		/// </summary>
		public static readonly DependencyProperty ScaleOversweepShapeProperty =
			DependencyProperty.Register("ScaleOversweepShape", typeof(RadialGaugeScaleOversweepShape), typeof(XamRadialGauge),
				new PropertyMetadata(RadialGaugeScaleOversweepShape.Auto,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(ScaleOversweepShapePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the shape used to create the scale oversweep.
		/// </summary>
		[WidgetDefaultString("auto")]
		public RadialGaugeScaleOversweepShape ScaleOversweepShape
		{
			get { return (RadialGaugeScaleOversweepShape)GetValue(ScaleOversweepShapeProperty); }
			set { SetValue(ScaleOversweepShapeProperty, value); }
		}

		#endregion // ScaleOversweepShape

		#region BackingCornerRadius

		public const double BackingCornerRadiusDefaultValue = 4;
		internal const string BackingCornerRadiusPropertyName = "BackingCornerRadius";

		/// <summary>
		/// Used only for non-circular backings; NaN or infinity falls back to 4.
		/// </summary>
		public static readonly DependencyProperty BackingCornerRadiusProperty =
			DependencyProperty.Register("BackingCornerRadius", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(BackingCornerRadiusDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingCornerRadiusPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the corner radius for the backing when rectangular.
		/// </summary>
		[WidgetDefaultNumberAttribute(BackingCornerRadiusDefaultValue)]
		public double BackingCornerRadius
		{
			get { return (double)GetValue(BackingCornerRadiusProperty); }
			set { SetValue(BackingCornerRadiusProperty, value); }
		}

		#endregion // BackingCornerRadius

		#region BackingInnerExtent

		public const double BackingInnerExtentDefaultValue = 0.12;
		internal const string BackingInnerExtentPropertyName = "BackingInnerExtent";
		/// <summary>
		/// Inner radius fraction of a non-circular backing; circular backings always get 0.
		/// </summary>
		public static readonly DependencyProperty BackingInnerExtentProperty =
			DependencyProperty.Register("BackingInnerExtent", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(BackingInnerExtentDefaultValue,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingInnerExtentPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the distance between the center of the gauge and the inner edge of the backing.
		/// </summary>
		[WidgetDefaultNumberAttribute(BackingInnerExtentDefaultValue)]
		public double BackingInnerExtent
		{
			get { return (double)GetValue(BackingInnerExtentProperty); }
			set { SetValue(BackingInnerExtentProperty, value); }
		}

		#endregion // BackingInnerExtent

		#region BackingShape

		internal const string BackingShapePropertyName = "BackingShape";

		/// <summary>
		/// Circular backings ignore angles, oversweep, inner extent and corner radius; only the
		/// outer extent is kept.
		/// </summary>
		public static readonly DependencyProperty BackingShapeProperty =
			DependencyProperty.Register("BackingShape", typeof(RadialGaugeBackingShape), typeof(XamRadialGauge),
				new PropertyMetadata(RadialGaugeBackingShape.Circular,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(BackingShapePropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the shape used to create the backing.
		/// </summary>
		[WidgetDefaultString("circular")]
		public RadialGaugeBackingShape BackingShape
		{
			get { return (RadialGaugeBackingShape)this.GetValue(BackingShapeProperty); }
			set { this.SetValue(BackingShapeProperty, value); }
		}

		#endregion // BackingShape

		#region Ranges

		internal const string RangesPropertyName = "Ranges";

		[SuppressWidgetMember]
		public RadialGaugeRangeCollection Ranges
		{
			get { return (RadialGaugeRangeCollection)GetValue(RangesProperty); }
			set { SetValue(RangesProperty, value); }
		}

		#region RangesProperty

		/// <summary>
		/// Null by default, but the constructor assigns a collection; replacing it moves the
		/// CollectionChanged subscription from the old collection to the new one.
		/// </summary>
		public static readonly DependencyProperty RangesProperty =
			DependencyProperty.Register("Ranges", typeof(RadialGaugeRangeCollection), typeof(XamRadialGauge),
				new PropertyMetadata(null, (DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(RangesPropertyName, e.OldValue, e.NewValue);
					}));

		#endregion RangesProperty

		#endregion // Ranges

		#region RadiusMultiplier

		internal const string RadiusMultiplierPropertyName = "RadiusMultiplier";

		/// <summary>
		/// Multiplies the usable radius of every part; PrepareScale and PrepareBacking turn NaN or
		/// infinity into 1 on the frame.
		/// </summary>
		public static readonly DependencyProperty RadiusMultiplierProperty =
			DependencyProperty.Register("RadiusMultiplier", typeof(double), typeof(XamRadialGauge),
				new PropertyMetadata(1d,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(RadiusMultiplierPropertyName, e.OldValue, e.NewValue);
					}));

		[WidgetDefaultNumberAttribute(1)]
		public double RadiusMultiplier
		{
			get { return (double)this.GetValue(RadiusMultiplierProperty); }
			set { this.SetValue(RadiusMultiplierProperty, value); }
		}

		#endregion // RadiusMultiplier

		#region DuplicateLabelOmissionStrategy

		internal const string DuplicateLabelOmissionStrategyPropertyName = "DuplicateLabelOmissionStrategy";

		/// <summary>
		/// Only matters when the scale's two ends land on the same angle; then OmitLast drops the
		/// maximum label, OmitFirst the minimum, and OmitBoth both.
		/// </summary>
		public static readonly DependencyProperty DuplicateLabelOmissionStrategyProperty =
			DependencyProperty.Register("DuplicateLabelOmissionStrategy", typeof(RadialGaugeDuplicateLabelOmissionStrategy), typeof(XamRadialGauge),
				new PropertyMetadata(RadialGaugeDuplicateLabelOmissionStrategy.OmitLast,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(DuplicateLabelOmissionStrategyPropertyName, e.OldValue, e.NewValue);
					}));

		[WidgetDefaultString("omitLast")]
		public RadialGaugeDuplicateLabelOmissionStrategy DuplicateLabelOmissionStrategy
		{
			get { return (RadialGaugeDuplicateLabelOmissionStrategy)this.GetValue(DuplicateLabelOmissionStrategyProperty); }
			set { this.SetValue(DuplicateLabelOmissionStrategyProperty, value); }
		}

		#endregion // DuplicateLabelOmissionStrategy

		#region IsNeedleDraggingEnabled

		internal const string IsNeedleDraggingEnabledPropertyName = "IsNeedleDraggingEnabled";

		/// <summary>
		/// Checked on press; without it OnMouseDown never starts a drag.
		/// </summary>
		public static readonly DependencyProperty IsNeedleDraggingEnabledProperty =
			DependencyProperty.Register("IsNeedleDraggingEnabled", typeof(bool), typeof(XamRadialGauge),
				new PropertyMetadata(false,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(IsNeedleDraggingEnabledPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets a value indicating whether the user can use the mouse to drag the needle to a new value.
		/// </summary>
		[WidgetDefaultBoolean(false)]
		public bool IsNeedleDraggingEnabled
		{
			get { return (bool)GetValue(IsNeedleDraggingEnabledProperty); }
			set { SetValue(IsNeedleDraggingEnabledProperty, value); }
		}

		#endregion // IsNeedleDraggingEnabled

		#region IsNeedleDraggingConstrained

		internal const string IsNeedleDraggingConstrainedPropertyName = "IsNeedleDraggingConstrained";

		/// <summary>
		/// When true, DragNeedle snaps values from the gap between the scale ends to whichever end
		/// is nearer.
		/// </summary>
		public static readonly DependencyProperty IsNeedleDraggingConstrainedProperty =
			DependencyProperty.Register("IsNeedleDraggingConstrained", typeof(bool), typeof(XamRadialGauge),
				new PropertyMetadata(true,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(IsNeedleDraggingConstrainedPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets a value indicating whether the user can drag the needle beyond the ends of the scale.
		/// </summary>
		[WidgetDefaultBoolean(true)]
		public bool IsNeedleDraggingConstrained
		{
			get { return (bool)GetValue(IsNeedleDraggingConstrainedProperty); }
			set { SetValue(IsNeedleDraggingConstrainedProperty, value); }
		}

		#endregion // IsNeedleDraggingConstrained

		#region FormatLabel

		/// <summary>
		/// Raised once per label during PrepareScale with default text rounded to two decimals; the
		/// handler may replace Label.
		/// </summary>
		public event FormatRadialGaugeLabelHandler FormatLabel;

		#endregion // FormatLabel

		#region AlignLabel

		/// <summary>
		/// Raised after FormatLabel with the measured label size and centering offsets; the handler
		/// may change the size, offsets or text that are stored in the frame.
		/// </summary>
		public event AlignRadialGaugeLabelHandler AlignLabel;

		#endregion // AlignLabel

		#region Font

		internal const string FontPropertyName = "Font";

		/// <summary>
		/// A font string that FontUtil turns into FontInfo; a change also makes the view update its
		/// style.
		/// </summary>
		public static readonly DependencyProperty FontProperty =
			DependencyProperty.Register("Font", typeof(string), typeof(XamRadialGauge),
				new PropertyMetadata(null,
					(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
					{
						((XamRadialGauge)o).OnPropertyChanged(FontPropertyName, e.OldValue, e.NewValue);
					}));

		/// <summary>
		/// Gets or sets the Font style to use for all labels in the gauge.
		/// </summary>
		[SuppressWidgetMember]
		public string Font
		{
			get { return (string)GetValue(FontProperty); }
			set { SetValue(FontProperty, value); }
		}

		#endregion // Font

		#region ValueChanged

		/// <summary>
		/// Raised from OnPropertyChanged with the old and new Value, before the rearrange is
		/// scheduled, including when a drag changes the value.
		/// </summary>
		public event DoubleValueChangedEventHandler ValueChanged;

		#endregion // ValueChanged

		#endregion // Dependency Properties

		#region Internal members

		/// <summary>
		/// Names for plain properties whose setters call OnPropertyChanged by hand, so they share
		/// the same switch as the dependency properties.
		/// </summary>
		internal const string TransitionProgressPropertyName = "TransitionProgress";
		internal const string PixelScalingRatioPropertyName = "PixelScalingRatio";
		internal const string ActualPixelScalingRatioPropertyName = "ActualPixelScalingRatio";

		/// <summary>
		/// Set by every visual change and cleared at the end of each valid ArrangeGauge; while it
		/// is false, an arrange only re-renders the current interpolation.
		/// </summary>
		protected bool IsDirty { get; set; }
		/// <summary>
		/// Captures the actual range, both angles and the sweep at construction, so it is replaced
		/// whenever any of them may have changed.
		/// </summary>
		protected RadialGaugeScaler Scaler { get; set; }

		/// <summary>
		/// Forces a full prepare on the next arrange without changing any property.
		/// </summary>
		[DontObfuscate]
		internal void Refresh()
		{
			this.IsDirty = true;
			this.View.ScheduleArrange();
		}

		#endregion // Internal members

		#region Property Change Notifications

		/// <summary>
		/// Handles every change through two switches run in order: the first routes brush and
		/// scaling updates to the view, the second invalidates layout. A brush name can match in
		/// both, so it reaches the view and also marks the gauge dirty.
		/// </summary>
		private void OnPropertyChanged(string propertyName, object oldValue, object newValue)
		{
			switch (propertyName)
			{
				// Property that cause a brush update

				case NeedleBrushPropertyName:
				case NeedleOutlinePropertyName:
				case NeedlePivotBrushPropertyName:
				case NeedlePivotOutlinePropertyName:
				case BackingBrushPropertyName:
				case BackingOutlinePropertyName:
				case ScaleBrushPropertyName:
				case TickBrushPropertyName:
				case MinorTickBrushPropertyName:
				// Lets the view react to brush swaps directly, independent of the rearrange
				// scheduled by the second switch.
				this.View.OnBrushChanged(propertyName, oldValue, newValue);
				break;

				case RangeBrushesPropertyName:
				this.View.OnRangeBrushesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
				break;

				case RangeOutlinesPropertyName:
				this.View.OnRangeOutlinesChanged((BrushCollection)oldValue, (BrushCollection)newValue);
				break;

				// Scaling
				case PixelScalingRatioPropertyName:
				// NaN or non-positive ratios become 1, so a value of 2 passes through and a value
				// of -1 gives 1; the assignment below then notifies the view.
				if (double.IsNaN(this.PixelScalingRatio) || this.PixelScalingRatio <= 0)
					this.ActualPixelScalingRatio = 1;
				else
					this.ActualPixelScalingRatio = this.PixelScalingRatio;
				break;

				case ActualPixelScalingRatioPropertyName:
				this.View.PixelScalingRatioChanged();
				break;
			}

			switch (propertyName)
			{
				// Re-arrange the gauge
				case ValuePropertyName:
				// The event fires before the arrange is scheduled, so handlers see the new Value
				// while the needle is still drawn at the old one.
				if (this.ValueChanged != null)
				{
					this.ValueChanged(this, new DoubleValueChangedEventArgs((double)oldValue, (double)newValue));
				}
				this.IsDirty = true;
				this.View.ScheduleArrange();
				break;

				// Property changes that affect the backing
				case BackingBrushPropertyName:
				case BackingOutlinePropertyName:
				case BackingStrokeThicknessPropertyName:
				case BackingShapePropertyName:
				case BackingInnerExtentPropertyName:
				case BackingOuterExtentPropertyName:
				case BackingOversweepPropertyName:
				case BackingCornerRadiusPropertyName:
				this.IsDirty = true;
				this.View.ScheduleArrange();
				break;

				#region Scale Changes

				// Property changes that affect the scaler
				case ScaleSweepDirectionPropertyName:
				case ScaleStartAnglePropertyName:
				case ScaleEndAnglePropertyName:
				case ScaleOversweepPropertyName:
				case ScaleOversweepShapePropertyName:
				// The scaler is immutable in this class, so a new one is built from the actual
				// range and current angles, and the gauge is rearranged.
				this.Scaler = new RadialGaugeScaler(
					this.ActualMinimumValue,
					this.ActualMaximumValue,
					this.ScaleStartAngle,
					this.ScaleEndAngle,
					this.ScaleSweepDirection);
				this.IsDirty = true;
				this.View.ScheduleArrange();
				break;

				// Property changes that affect the scaler and the range
				case MinimumValuePropertyName:
				case MaximumValuePropertyName:
				{
					// Works from the raw pair so that both actual bounds are recomputed together
					// whichever one changed.
					double minValue = this.MinimumValue;
					double maxValue = this.MaximumValue;

					// Non-finite bounds fall back to the defaults, e.g. a MinimumValue of
					// -infinity becomes 0.
					if (double.IsInfinity(minValue) || double.IsNaN(minValue))
					{
						minValue = XamRadialGauge.MinimumValueDefaultValue;
					}

					if (double.IsInfinity(maxValue) || double.IsNaN(maxValue))
					{
						maxValue = XamRadialGauge.MaximumValueDefaultValue;
					}

					// Min and max reorder a reversed pair: MinimumValue 80 and MaximumValue 20
					// become the actual range 20..80.
					this.ActualMinimumValue = Math.Min(minValue, maxValue);
					this.ActualMaximumValue = Math.Max(minValue, maxValue);

					this.Scaler = new RadialGaugeScaler(
						this.ActualMinimumValue,
						this.ActualMaximumValue,
						this.ScaleStartAngle,
						this.ScaleEndAngle,
						this.ScaleSweepDirection);

					this.IsDirty = true;
					this.View.ScheduleArrange();
				}
				break;

				// Property changes that affect the scaler and ticks and labels
				case IntervalPropertyName:
				case ScaleStartExtentPropertyName:
				case ScaleEndExtentPropertyName:
				case LabelExtentPropertyName:
				case TickStartExtentPropertyName:
				case TickEndExtentPropertyName:
				case TickBrushPropertyName:
				case ScaleBrushPropertyName:
				case LabelIntervalPropertyName:
				case MinorTickCountPropertyName:
				case TickStrokeThicknessPropertyName:
				case MinorTickStrokeThicknessPropertyName:
				case MinorTickBrushPropertyName:
				case MinorTickStartExtentPropertyName:
				case MinorTickEndExtentPropertyName:
				case CenterXPropertyName:
				case CenterYPropertyName:
				case RadiusMultiplierPropertyName:
				case DuplicateLabelOmissionStrategyPropertyName:
				// These properties affect ticks, labels, center or radius; the scaler is rebuilt
				// from the current settings before the rearrange.
				this.Scaler = new RadialGaugeScaler(
					this.ActualMinimumValue,
					this.ActualMaximumValue,
					this.ScaleStartAngle,
					this.ScaleEndAngle,
					this.ScaleSweepDirection);
				this.IsDirty = true;
				this.View.ScheduleArrange();
				break;
				#endregion // Scale Changes

				#region Needle changes

				// Property changes that affect the needle
				case NeedleStartExtentPropertyName:
				case NeedleEndExtentPropertyName:
				case NeedleBrushPropertyName:
				case NeedleOutlinePropertyName:
				case NeedleStartWidthRatioPropertyName:
				case NeedleEndWidthRatioPropertyName:
				case NeedlePivotBrushPropertyName:
				case NeedlePivotOutlinePropertyName:
				case NeedleStrokeThicknessPropertyName:
				case NeedlePivotStrokeThicknessPropertyName:
				case NeedleBaseFeatureExtentPropertyName:
				case NeedleBaseFeatureWidthRatioPropertyName:
				case NeedlePointFeatureExtentPropertyName:
				case NeedlePointFeatureWidthRatioPropertyName:
				case NeedlePivotWidthRatioPropertyName:
				case NeedlePivotInnerWidthRatioPropertyName:
				case NeedlePivotShapePropertyName:
				case NeedleShapePropertyName:
				// Needle changes only need a new prepare and render; the scaler is unaffected.
				this.IsDirty = true;
				this.View.ScheduleArrange();
				break;

				#endregion // Needle changes

				#region Animation changes

					// Transition changes
				case XamRadialGauge.TransitionDurationPropertyName:
					// Updates the running animator's length and reschedules an arrange, but does
					// not dirty the gauge.
					this.Animator.IntervalMilliseconds = this.TransitionDuration;
					this.View.ScheduleArrange();
					break;
				case XamRadialGauge.TransitionEasingFunctionPropertyName:
					this.Animator.EasingFunction = this.TransitionEasingFunction;
					break;

					// Animation progress
				case XamRadialGauge.TransitionProgressPropertyName:

					// Progress reaching 1 ends the transition: the finished target frame becomes
					// PreviousFrame, and the old previous object is reused as NextFrame.
					if (this.TransitionProgress >= 1)
					{
						// Animation has completed

						this.Animator.Stop();

						// The frame we have been modifying becomes our new previous frame

						RadialGaugeFrame temp = this.NextFrame;
						this.NextFrame = this.PreviousFrame;
						this.PreviousFrame = temp;

						// Initialize the new next frame

						PrepareBacking();
						// The reused NextFrame is filled again from the current properties and
						// drawn, so the screen shows exactly the final state rather than the last
						// interpolated step.
						PrepareNeedle();
						PrepareScale();
						RenderBacking(this.NextFrame);
						RenderNeedle(this.NextFrame);
						RenderScale(this.NextFrame);

						this.View.ArrangeComplete();
					}
					else
					{
						// Animation is still running

						this.CurrentFrame.Interpolate(this.TransitionProgress, this.PreviousFrame, this.NextFrame);
						RenderBacking(this.CurrentFrame);
						RenderNeedle(this.CurrentFrame);
						RenderScale(this.CurrentFrame);

						this.View.ArrangeComplete();
					}

					break;

				#endregion // Animation changes

					// Range collection changed
				case XamRadialGauge.RangesPropertyName:
					// Moves the CollectionChanged handler from the old collection to the new one
					// so that edits to a replaced collection stop triggering arranges.
					RadialGaugeRangeCollection oldRanges = (RadialGaugeRangeCollection)oldValue;
					RadialGaugeRangeCollection newRanges = (RadialGaugeRangeCollection)newValue;

					if (oldRanges != null)
						oldRanges.CollectionChanged -= this.Ranges_CollectionChanged;
					if (newRanges != null)
						newRanges.CollectionChanged += this.Ranges_CollectionChanged;

					this.IsDirty = true;
					this.View.ScheduleArrange();
				break;

					// Range color changed
				case XamRadialGauge.RangeOutlinesPropertyName:
				case XamRadialGauge.RangeBrushesPropertyName:
					// Range colors are resolved in PrepareScale, so a full dirty arrange is needed
					// to apply them.
					this.IsDirty = true;
					this.View.ScheduleArrange();
				break;

					// Property changes that affect the style
				case XamRadialGauge.FontBrushPropertyName:
				case XamRadialGauge.FontPropertyName:
					this.IsDirty = true;
					// Font and font brush affect label measuring, so the view refreshes its style
					// before the arrange measures labels again.
					this.View.UpdateStyle();
					this.View.ScheduleArrange();
				break;
			}
		}

		/// <summary>
		/// Notifies the <see cref="XamRadialGauge"/> that the style has been updated.
		/// </summary>
		[JAVASuppressWidgetMember]
		public void StyleUpdated()
		{
			// Passes the notice to the view, which owns the style handling.
			this.View.StyleUpdated();
		}

		/// <summary>
		/// Keeps per-range PropertyChanged subscriptions in step with the collection, so that
		/// editing a range inside it also triggers a rearrange.
		/// </summary>
		[Weak]
		private void Ranges_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
				foreach (XamRadialGaugeRange range in e.OldItems)
					range.PropertyChanged -= this.Range_PropertyChanged;
			if (e.NewItems != null)
				foreach (XamRadialGaugeRange range in e.NewItems)
					range.PropertyChanged += this.Range_PropertyChanged;

			this.IsDirty = true;
			View.ScheduleArrange();
		}

		[Weak]
		private void Range_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.IsDirty = true;
			View.ScheduleArrange();
		}

		/// <summary>
		/// Area the gauge is drawn into; the center and usable radius are derived from it on every
		/// render.
		/// </summary>
		private Rect _viewport;
		/// <summary>
		/// Gets or sets the viewport.
		/// </summary>
		/// <value>The viewport.</value>
		protected internal Rect Viewport
		{
			get
			{
				return this._viewport;
			}
			set
			{
				var oldViewport = this._viewport;
				this._viewport = value;

				// Only a real change triggers a rearrange, so setting the same rectangle again is
				// free.
				if (!oldViewport.Equals(this._viewport))
				{
					this.OnViewportChanged(oldViewport, this._viewport);
				}
			}
		}

		private void OnViewportChanged(Rect oldViewport, Rect newViewport)
		{
			this.IsDirty = true;
			this.View.ScheduleArrange();
		}

		#endregion // Property Change Notifications

		#region Layout

		/// <summary>
		/// An arrange is skipped while either actual bound or Value is NaN, the viewport is empty,
		/// or the view reports it is not ready.
		/// </summary>
		protected virtual bool IsValid()
		{
			return !double.IsNaN(this.ActualMinimumValue)
				&& !double.IsNaN(this.ActualMaximumValue)
				&& !double.IsNaN(this.Value)
				&& !this.Viewport.IsEmpty
				&& this.View.Ready();
		}

		/// <summary>
		/// Runs one layout pass. When dirty it first rotates frames so a new transition starts from
		/// what is on screen. It then prepares NextFrame and either starts an animation or draws
		/// NextFrame directly. When not dirty but animating, it redraws the current interpolation.
		/// </summary>
		internal void ArrangeGauge()
		{
			if (!this.IsValid())
				return;

			if (this.IsDirty)
			{
				// While animating, the interpolated CurrentFrame is what is on screen, so it
				// becomes the start of the new transition.
				if (this.Animating)
				{
					// Current frame becomes previous frame

					if (this.Animator.NeedsFlush)
					{
						// Flushing before the swap lets the animator settle any pending state
						// before the frames change roles.
						this.Animator.Flush();
					}

					// Swaps rather than copies; the displaced previous frame becomes the next
					// interpolation buffer.
					RadialGaugeFrame temp = this.PreviousFrame;
					this.PreviousFrame = this.CurrentFrame;
					this.CurrentFrame = temp;
				}
				else
				{
					// Next frame becomes previous frame

					RadialGaugeFrame temp = this.PreviousFrame;
					// Not animating: the last target is what is shown, so it becomes the start,
					// and the old start object becomes the frame to refill.
					this.PreviousFrame = this.NextFrame;
					this.NextFrame = temp;
				}
			}
			else if (this.Animating)
			{
				// Not dirty: no properties changed, so the in-progress interpolation is simply
				// drawn again, e.g. after the view requested an arrange.
				this.CurrentFrame.Interpolate(this.TransitionProgress, this.PreviousFrame, this.NextFrame);
				RenderBacking(this.CurrentFrame);
				RenderNeedle(this.CurrentFrame);
				RenderScale(this.CurrentFrame);
			}

			if (this.IsDirty)
			{
				// Each prepare writes into NextFrame, and each sets the frame's RadiusMultiplier;
				// PrepareBacking runs last here, so its sanitized value is the one kept.
				PrepareNeedle();
				PrepareScale();
				PrepareBacking();
			}

			if (this.IsDirty)
			{
				// With a duration, drawing starts at progress 0, which draws the previous frame's
				// state, and the animator's ticks move it toward NextFrame.
				if (this.ShouldAnimate)
				{
					StartAnimation();

					this.CurrentFrame.Interpolate(this.TransitionProgress, this.PreviousFrame, this.NextFrame);
					RenderBacking(this.CurrentFrame);
					RenderNeedle(this.CurrentFrame);
					RenderScale(this.CurrentFrame);
				}
				else
				{
					// With no duration, the target frame is drawn immediately.
					RenderBacking(this.NextFrame);
					RenderNeedle(this.NextFrame);
					RenderScale(this.NextFrame);
				}
			}

			// Cleared only after a valid pass; an invalid one returns early and keeps the flag set
			// for the next attempt.
			this.IsDirty = false;

			this.View.ArrangeComplete();
		}

		/// <summary>
		/// Resets progress through the field so that no notification fires, then stops and starts
		/// the animator so the timing restarts from zero.
		/// </summary>
		private void StartAnimation()
		{
			this._transitionProgress = 0;
			this.Animator.Stop();
			this.Animator.Start();
		}

		/// <summary>
		/// Animation depends only on a positive TransitionDuration.
		/// </summary>
		private bool ShouldAnimate
		{
			get { return this.TransitionDuration > 0; }
		}

		#endregion // Layout

		#region Rendering

		/// <summary>
		/// Draws the backing from a frame: the frame builds its own geometry from the usable radius
		/// and the center, and this method copies brush, outline and thickness onto the view's
		/// backing path.
		/// </summary>
		private void RenderBacking(RadialGaugeFrame frame)
		{
			Rect viewport = this.Viewport;
			var backingPath = this.View.GetBackingPath();
			var backingFrame = frame.BackingFrame;
			// Uses the frame's radius multiplier rather than the live property, so during a
			// transition the radius is interpolated too.
			double maxRadius = Math.Min(viewport.Width / 2, viewport.Height / 2) * frame.RadiusMultiplier;

			Point center = this.GetGaugeCenter();
			double centerX = center.X;
			double centerY = center.Y;

			PathGeometry path = backingFrame.GetPathGeometry(maxRadius, centerX, centerY);
			backingPath.Data = path;

			backingPath.Fill = backingFrame.Brush;
			backingPath.Stroke = backingFrame.Outline;
			backingPath.StrokeThickness = backingFrame.StrokeThickness;
		}

		/// <summary>
		/// Hit test against the needle polygon from the last RenderNeedle; before any render the
		/// polygon is null and nothing is hit.
		/// </summary>
		public bool NeedleContainsPoint(Point point)
		{
			if (this._needleBoundingPoints == null) return false;
			return PolygonUtil.PolygonContainsPoint(this._needleBoundingPoints, point);
		}

		/// <summary>
		/// Returns a value indicating whether the needle containts the specified point.
		/// </summary>
		/// <param name="point">The point.</param>
		/// <param name="isFinger">Whether the point comes from a touch.</param>
		/// <returns>True or False</returns>
		public bool NeedleContainsPoint(Point point, bool isFinger)
		{
			if (this._needleBoundingPoints == null) return false;
			return !isFinger ? PolygonUtil.PolygonContainsPoint(this._needleBoundingPoints, point) : 
								    PolygonUtil.PolygonContainsPoint(this._needleTouchBoundingPoints, point);
		}

		/// <summary>
		/// The needle bounding points
		/// </summary>
		private List<Point> _needleBoundingPoints;

		/// <summary>
		/// The needle touch bounding points. 
		/// </summary>
		private List<Point> _needleTouchBoundingPoints;

		/// <summary>
		/// Draws the needle from a frame: the geometry is built along the zero angle and rotated
		/// about the center. The pivot paths are filled and stroked. Polygons for hit testing are
		/// recomputed from the needle's extents and width.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Complex performance sensitive Logic")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Complex performance sensitive Logic")]
		private void RenderNeedle(RadialGaugeFrame frame)
		{
			Rect viewport = this.Viewport;
			double needleAngle = frame.NeedleFrame.NeedleAngle;
			Brush fillBrush = frame.NeedleFrame.NeedleBrush;
			Brush outlineBrush = frame.NeedleFrame.NeedleOutline;
			double needleThickness = frame.NeedleFrame.NeedleStrokeThickness;
			Brush capFillBrush = frame.NeedleFrame.CapBrush;
			Brush capOutlineBrush = frame.NeedleFrame.CapOutline;
			double capThickness = frame.NeedleFrame.CapStrokeThickness;

			Path needlePath = this.View.GetNeedlePath();
			Path capUnderlayPath = this.View.GetUnderlayPath();
			Path capOverlayPath = this.View.GetOverlayPath();

			RadialGaugeNeedleFrame needleFrame = frame.NeedleFrame;
			// The same usable-radius formula as the scale and backing, scaled by the frame's
			// multiplier.
			double maxRadius = Math.Min(viewport.Width / 2, viewport.Height / 2) * frame.RadiusMultiplier;

			Point center = this.GetGaugeCenter();
			double centerX = center.X;
			double centerY = center.Y;

			// Shape the needle
			PathGeometry path = needleFrame.GetPathGeometry(maxRadius, centerX, centerY);

			var needleRotateTransform = new RotateTransform();
			needleRotateTransform.CenterX = centerX;
			needleRotateTransform.CenterY = centerY;
			// Frame angles are radians while RotateTransform takes degrees, so 0.7854 rad becomes
			// 45°.
			needleRotateTransform.Angle = needleAngle * 180 / Math.PI; // convert back to degrees before setting
			needlePath.Data = path;
			var tg = new TransformGroup();
			tg.Children.Add(needleRotateTransform);
			// Wrapping the rotation in a transform group keeps the geometry itself unrotated.
			needlePath.RenderTransform = tg;
			needlePath.Fill = fillBrush;
			needlePath.Stroke = outlineBrush;
			needlePath.StrokeThickness = needleThickness;

			// Shape the pivot
			capUnderlayPath.Data = needleFrame.GetUnderlayPathGeometry(maxRadius, centerX, centerY);
			capOverlayPath.Data = needleFrame.GetOverlayPathGeometry(maxRadius, centerX, centerY);
			capUnderlayPath.Fill = capFillBrush;
			capUnderlayPath.Stroke = capOutlineBrush;
			capUnderlayPath.StrokeThickness = capThickness;
			capOverlayPath.Fill = capFillBrush;
			capOverlayPath.Stroke = capOutlineBrush;
			capOverlayPath.StrokeThickness = capThickness;

			// set needle boundingbox points
			List<Point> boxPoints = new List<Point>();
			// Builds a rectangle in needle-local coordinates: x runs from the start extent to the
			// end extent along the needle, and y spans plus and minus half the needle width. Both
			// are fractions of the usable radius.
			double angle = needleAngle;
			double actualWidth;
			double cosA = Math.Cos(angle);
			double sinA = Math.Sin(angle);
			actualWidth = needleFrame.NeedleWidth / 2;
			var firstPoint = new Point(needleFrame.NeedleStartExtent * maxRadius, actualWidth * maxRadius);
			var secondPoint = new Point(needleFrame.NeedleEndExtent * maxRadius, actualWidth * maxRadius);
			var thirdPoint = new Point(needleFrame.NeedleEndExtent * maxRadius, -actualWidth * maxRadius);
			var fourthPoint = new Point(needleFrame.NeedleStartExtent * maxRadius, -actualWidth * maxRadius);
			// transform the points with these values
			firstPoint = new Point(firstPoint.X * cosA - firstPoint.Y * sinA + centerX, firstPoint.Y * cosA + firstPoint.X * sinA + centerY);
			secondPoint = new Point(secondPoint.X * cosA - secondPoint.Y * sinA + centerX, secondPoint.Y * cosA + secondPoint.X * sinA + centerY);
			thirdPoint = new Point(thirdPoint.X * cosA - thirdPoint.Y * sinA + centerX, thirdPoint.Y * cosA + thirdPoint.X * sinA + centerY);
			fourthPoint = new Point(fourthPoint.X * cosA - fourthPoint.Y * sinA + centerX, fourthPoint.Y * cosA + fourthPoint.X * sinA + centerY);
			boxPoints.Add(firstPoint);
			boxPoints.Add(secondPoint);
			boxPoints.Add(thirdPoint);
			boxPoints.Add(fourthPoint);
			// Stored for NeedleContainsPoint, so hit tests follow the needle as last drawn,
			// including mid-transition.
			this._needleBoundingPoints = boxPoints;

			// set the needle points for the touch hit testing
			actualWidth = (needleFrame.NeedleWidth / 2) * maxRadius;
			var needleTouchPointA = new Point(needleFrame.NeedleStartExtent * maxRadius, actualWidth);
			var needleTouchPointB = new Point(needleFrame.NeedleEndExtent * maxRadius, actualWidth);
			var needleTouchPointC = new Point(needleFrame.NeedleEndExtent * maxRadius, -actualWidth);
			var needleTouchPointD = new Point(needleFrame.NeedleStartExtent * maxRadius, -actualWidth);
			// transform the points with these values
			needleTouchPointA = new Point(needleTouchPointA.X * cosA - needleTouchPointA.Y * sinA + centerX, needleTouchPointA.Y * cosA + needleTouchPointA.X * sinA + centerY);
			needleTouchPointB = new Point(needleTouchPointB.X * cosA - needleTouchPointB.Y * sinA + centerX, needleTouchPointB.Y * cosA + needleTouchPointB.X * sinA + centerY);
			needleTouchPointC = new Point(needleTouchPointC.X * cosA - needleTouchPointC.Y * sinA + centerX, needleTouchPointC.Y * cosA + needleTouchPointC.X * sinA + centerY);
			needleTouchPointD = new Point(needleTouchPointD.X * cosA - needleTouchPointD.Y * sinA + centerX, needleTouchPointD.Y * cosA + needleTouchPointD.X * sinA + centerY);
			this._needleTouchBoundingPoints = new List<Point>();
			this._needleTouchBoundingPoints.Add(needleTouchPointA);
			this._needleTouchBoundingPoints.Add(needleTouchPointB);
			this._needleTouchBoundingPoints.Add(needleTouchPointC);
			this._needleTouchBoundingPoints.Add(needleTouchPointD);
		}

		/// <summary>
		/// Maps CenterX and CenterY fractions onto the viewport: left 10, top 20, size 400×300,
		/// with 0.5 and 0.25, gives (210, 95).
		/// </summary>
		private Point GetGaugeCenter()
		{
			var viewport = this.Viewport;
			double x = double.IsNaN(this.CenterX) ? 0.5 : this.CenterX;
			double y = double.IsNaN(this.CenterY) ? 0.5 : this.CenterY;

			double centerX = viewport.Left + x * viewport.Width;
			double centerY = viewport.Top + y * viewport.Height;

			return new Point(centerX, centerY);
		}

		/// <summary>
		/// Infinity becomes NaN, so the needle parameters below carry either a finite value or NaN;
		/// NaN stroke thicknesses are then replaced by defaults here.
		/// </summary>
		private double SanitizeNeedleSetting(double value)
		{
			if (double.IsInfinity(value)) return double.NaN;
			return value;
		}

		/// <summary>
		/// Fills NextFrame's needle part: the value is sanitized and scaled to an angle, the needle
		/// and pivot settings are collected into parameters, and the preparer shapes the needle
		/// frame.
		/// </summary>
		private void PrepareNeedle()
		{
			RadialGaugeFrame frame = this.NextFrame;
			frame.RadiusMultiplier = this.RadiusMultiplier;

			RadialGaugeScaler scaler = this.Scaler;

			// NaN or infinite values are drawn at 0, although IsValid already stops an arrange for
			// NaN.
			double value = this.SanitizeScaleSettingToDefault(this.Value, 0.0);
			double angle = scaler.Scale(value);

			RadialGaugeNeedlePreparer preparer = new RadialGaugeNeedlePreparer();
			RadialGaugeNeedleParameters parameters = new RadialGaugeNeedleParameters();

			// Set the default values
			parameters.NeedleShape = this.NeedleShape;
			parameters.NeedleStrokeThickness = this.SanitizeNeedleSetting(this.NeedleStrokeThickness);
			parameters.NeedleBrush = this.NeedleBrush;
			parameters.NeedleOutline = this.NeedleOutline;
			parameters.MinExtent = this.SanitizeNeedleSetting(this.NeedleStartExtent);
			parameters.MaxExtent = this.SanitizeNeedleSetting(this.NeedleEndExtent);
			parameters.BaseFeatureExtent = this.SanitizeNeedleSetting(this.NeedleBaseFeatureExtent);
			parameters.BaseFeatureWidth = this.SanitizeNeedleSetting(this.NeedleBaseFeatureWidthRatio);
			parameters.PointFeatureExtent = this.SanitizeNeedleSetting(this.NeedlePointFeatureExtent);
			parameters.PointFeatureWidth = this.SanitizeNeedleSetting(this.NeedlePointFeatureWidthRatio);
			parameters.CapWidth = this.SanitizeNeedleSetting(this.NeedlePivotWidthRatio);
			parameters.CapInnerWidth = this.SanitizeNeedleSetting(this.NeedlePivotInnerWidthRatio);
			parameters.CapFill = this.NeedlePivotBrush;
			parameters.CapOutline = this.NeedlePivotOutline;
			parameters.CapShape = this.NeedlePivotShape;
			parameters.CapStrokeThickness = this.SanitizeNeedleSetting(this.NeedlePivotStrokeThickness);
			parameters.MinWidth = this.SanitizeNeedleSetting(this.NeedleStartWidthRatio);
			parameters.MaxWidth = this.SanitizeNeedleSetting(this.NeedleEndWidthRatio);

			// Thicknesses are the only needle settings replaced here; the other NaN parameters go
			// to the preparer as they are.
			if (double.IsNaN(parameters.NeedleStrokeThickness))
				parameters.NeedleStrokeThickness = NeedleStrokeThicknessDefaultValue;
			if (double.IsNaN(parameters.CapStrokeThickness))
				parameters.CapStrokeThickness = NeedlePivotStrokeThicknessDefaultValue;

			preparer.Parameters = parameters;
			preparer.PrepareNeedle(frame.NeedleFrame);

			// Prepare the rest
			frame.NeedleFrame.NeedleAngle = angle;
		}

		/// <summary>
		/// Start state of a transition; it is swapped rather than copied, so its object also serves
		/// as the target or buffer at other times.
		/// </summary>
		protected RadialGaugeFrame PreviousFrame { get; set; }
		/// <summary>
		/// Target state that the prepare methods write into; it is drawn directly when not
		/// animating.
		/// </summary>
		protected RadialGaugeFrame NextFrame { get; set; }
		/// <summary>
		/// Interpolation buffer drawn while a transition runs.
		/// </summary>
		protected RadialGaugeFrame CurrentFrame { get; set; }

		/// <summary>
		/// Draws the scale from a frame: builds the band geometry with its oversweep ends, then
		/// recycles pooled text blocks and paths to place labels, major ticks, minor ticks and
		/// ranges at the frame's angles.
		/// </summary>
		private void RenderScale(RadialGaugeFrame frame)
		{
			var viewport = this.Viewport;
			RadialGaugeScaleFrame scaleFrame = frame.ScaleFrame;
			double[] labelAngles = scaleFrame.LabelAngles;
			string[] labels = scaleFrame.Labels;
			double[] labelXOffsets = scaleFrame.LabelXOffsets;
			double[] labelYOffsets = scaleFrame.LabelYOffsets;
			double labelExtent = scaleFrame.LabelExtent;
			double startExtent = scaleFrame.ScaleStartExtent;
			double endExtent = scaleFrame.ScaleEndExtent;
			double[] tickAngles = scaleFrame.TickAngles;
			double[] minorTickAngles = scaleFrame.MinorTickAngles;
			double tickStartExtent = scaleFrame.TickStartExtent;
			double tickEndExtent = scaleFrame.TickEndExtent;
			double startAngle = scaleFrame.ScaleStartAngle;
			double endAngle = scaleFrame.ScaleEndAngle;
			Brush scaleBrush = scaleFrame.ScaleBrush;
			Brush tickBrush = scaleFrame.TickBrush;
			double tickThickness = scaleFrame.TickStrokeThickness;
			Brush minorTickBrush = scaleFrame.MinorTickBrush;
			double minorTickStartExtent = scaleFrame.MinorTickStartExtent;
			double minorTickEndExtent = scaleFrame.MinorTickEndExtent;
			double minorTickThickness = scaleFrame.MinorTickStrokeThickness;

			Path scalePath = this.View.GetScalePath();

			double oversweep = scaleFrame.ScaleOversweep;
			bool draw = true;
			// With a circular oversweep, or Auto over a circular backing, the ends stay radial
			// cuts at the oversweep angles and the trimming below is skipped.
			if (this.ScaleOversweepShape == RadialGaugeScaleOversweepShape.Circular
				|| (this.ScaleOversweepShape == RadialGaugeScaleOversweepShape.Auto
				&& this.BackingShape == RadialGaugeBackingShape.Circular))
				draw = false;

			double maxRadius = Math.Min(viewport.Width / 2, viewport.Height / 2) * frame.RadiusMultiplier;

			Point center = this.GetGaugeCenter();
			double centerX = center.X;
			double centerY = center.Y;

			double originalAngleA = startAngle;
			double originalAngleB = endAngle;

			// Extends both ends by the oversweep in radians: a span of 2.0..5.0 with 0.05 becomes
			// 1.95..5.05.
			startAngle -= oversweep;
			endAngle += oversweep;

			bool isCenterInnerPoint = false;
			// A span of a full turn or more is drawn as a complete ring; angles 0 and π supply two
			// half arcs because one arc cannot join a point to itself.
			if (endAngle - startAngle >= 2 * Math.PI)
			{
				isCenterInnerPoint = true;
				startAngle = 0;
				endAngle = Math.PI;
			}

			PathGeometry scaleGeometry = new PathGeometry();
			PathFigure figureOuter = new PathFigure();

			// Determine the start and end points of the scale
			double cosA = Math.Cos(startAngle);
			double sinA = Math.Sin(startAngle);
			double cosB = Math.Cos(endAngle);
			double sinB = Math.Sin(endAngle);
			// a and b are the inner and outer points at the start angle, c and d the inner and
			// outer points at the end angle.
			double ax = centerX + maxRadius * startExtent * cosA;
			double ay = centerY + maxRadius * startExtent * sinA;
			double bx = centerX + maxRadius * endExtent * cosA;
			double by = centerY + maxRadius * endExtent * sinA;
			double cx = centerX + maxRadius * startExtent * cosB;
			double cy = centerY + maxRadius * startExtent * sinB;
			double dx = centerX + maxRadius * endExtent * cosB;
			double dy = centerY + maxRadius * endExtent * sinB;

			// Remembers whether the ring was chosen before trimming, so the end points are
			// recomputed only if the trimming falls back to a ring.
			bool wasCenterInnerPoint = isCenterInnerPoint;

			// Define the sweep shape
			if (oversweep != 0 && !isCenterInnerPoint)
			{
				if (draw)
				{
					// Get the original end points (i.e. without the oversweep)
					double cosX = Math.Cos(originalAngleA);
					double sinX = Math.Sin(originalAngleA);
					double cosY = Math.Cos(originalAngleB);
					double sinY = Math.Sin(originalAngleB);
					double cx0 = centerX + maxRadius * startExtent * cosX;
					double cy0 = centerY + maxRadius * startExtent * sinX;
					double bx0 = centerX + maxRadius * endExtent * cosX;
					double by0 = centerY + maxRadius * endExtent * sinX;
					double cx1 = centerX + maxRadius * startExtent * cosY;
					double cy1 = centerY + maxRadius * startExtent * sinY;
					double bx1 = centerX + maxRadius * endExtent * cosY;
					double by1 = centerY + maxRadius * endExtent * sinY;

					// Get the line parallel to the original start edge
					double modifiedMY = ay;
					double modifiedMX = bx;
					if (bx0 - cx0 != 0)
					{
						modifiedMX = centerX;
						double m = (by0 - cy0) / (bx0 - cx0);
						modifiedMY = m * (centerX - bx) + by;
					}
					Point modifiedM = new Point(modifiedMX, modifiedMY);

					// Determine the intersection between that line and the inner circle
					var outerIntersection = GeometryUtil.GetCircleIntersection(modifiedM, new Point(bx, by), new Point(centerX, centerY), maxRadius * startExtent);

					// Get the line parallel to the original end edge
					double modifiedBY = cy;
					double modifiedBX = dx;
					if (bx1 - cx1 != 0)
					{
						modifiedBX = centerX;
						double m = (by1 - cy1) / (bx1 - cx1);
						modifiedBY = m * (centerX - dx) + dy;
					}
					Point modifiedB = new Point(modifiedBX, modifiedBY);

					// Determine the intersection between that line and the inner circle
					var innerIntersection = GeometryUtil.GetCircleIntersection(modifiedB, new Point(dx, dy), new Point(centerX, centerY), maxRadius * startExtent);

					// If there is a null intersection
					if ((double.IsNaN(outerIntersection.Item1.X) || double.IsNaN(outerIntersection.Item1.Y)
						|| double.IsNaN(outerIntersection.Item2.X) || double.IsNaN(outerIntersection.Item2.Y)
						|| double.IsNaN(innerIntersection.Item1.X) || double.IsNaN(innerIntersection.Item1.Y)
						|| double.IsNaN(innerIntersection.Item2.X) || double.IsNaN(innerIntersection.Item2.Y)))
					{
						isCenterInnerPoint = true;
						startAngle = 0;
						endAngle = Math.PI;
					}
					else
					{
						// Of the two crossings, the one nearer b is the inner point of the start
						// edge.
						Point nextOuterPoint;
						if (Math.Pow(outerIntersection.Item1.X - bx, 2) + Math.Pow(outerIntersection.Item1.Y - by, 2)
							< Math.Pow(outerIntersection.Item2.X - bx, 2) + Math.Pow(outerIntersection.Item2.Y - by, 2))
							nextOuterPoint = outerIntersection.Item1;
						else
							nextOuterPoint = outerIntersection.Item2;

						// Of the two crossings, the one nearer d is the inner point of the end
						// edge.
						Point lastInnerPoint;
						if (Math.Pow(innerIntersection.Item1.X - dx, 2) + Math.Pow(innerIntersection.Item1.Y - dy, 2)
							< Math.Pow(innerIntersection.Item2.X - dx, 2) + Math.Pow(innerIntersection.Item2.Y - dy, 2))
							lastInnerPoint = innerIntersection.Item1;
						else
							lastInnerPoint = innerIntersection.Item2;

						// Revert to a full ring
						if (Math.Pow(lastInnerPoint.X - bx, 2) + Math.Pow(lastInnerPoint.Y - by, 2)
							<= Math.Pow(nextOuterPoint.X - bx, 2) + Math.Pow(nextOuterPoint.Y - by, 2))
						{
							isCenterInnerPoint = true;
							startAngle = 0;
							endAngle = Math.PI;
						}
						else
						{
							// Make sure we are actually ignoring something

							double angleOuter = GeometryUtil.GetAngleTo(new Point(centerX, centerY), nextOuterPoint);
							double angleInner = GeometryUtil.GetAngleTo(new Point(centerX, centerY), lastInnerPoint);

							// Angles above 2π are reduced by whole turns before being compared
							// with the intersection angles.
							double calcStartAngle = startAngle;
							while (calcStartAngle > 2 * Math.PI)
							{
								calcStartAngle -= 2 * Math.PI;
							}

							double calcEndAngle = endAngle;
							while (calcEndAngle > 2 * Math.PI)
							{
								calcEndAngle -= 2 * Math.PI;
							}

							// Estimates how far each slanted edge reaches past its end angle, in
							// radians, from the intersection angles.
							double outerDelta = Math.Min(Math.Abs(angleOuter - calcStartAngle), Math.Abs(2 * Math.PI - angleOuter - calcStartAngle));
							double innerDelta = Math.Min(Math.Abs(angleInner - calcEndAngle), Math.Abs(2 * Math.PI - angleInner - calcEndAngle));
							// If the span plus both extra reaches makes a full turn, the ends
							// would meet, so the ring is used; otherwise the inner corners move to
							// the intersections.
							if (((endAngle - startAngle) + outerDelta + innerDelta) >= 2 * Math.PI)
							{
								isCenterInnerPoint = true;
								startAngle = 0;
								endAngle = Math.PI;
							}
							else
							{
								ax = nextOuterPoint.X;
								ay = nextOuterPoint.Y;
								cx = lastInnerPoint.X;
								cy = lastInnerPoint.Y;
							}
						}
					}
				}
			}

			// Recompute the end points when falling back to a full ring
			if (isCenterInnerPoint && !wasCenterInnerPoint)
			{
				cosA = Math.Cos(startAngle);
				sinA = Math.Sin(startAngle);
				cosB = Math.Cos(endAngle);
				sinB = Math.Sin(endAngle);
				ax = centerX + maxRadius * startExtent * cosA;
				ay = centerY + maxRadius * startExtent * sinA;
				bx = centerX + maxRadius * endExtent * cosA;
				by = centerY + maxRadius * endExtent * sinA;
				cx = centerX + maxRadius * startExtent * cosB;
				cy = centerY + maxRadius * startExtent * sinB;
				dx = centerX + maxRadius * endExtent * cosB;
				dy = centerY + maxRadius * endExtent * sinB;
			}

			// Build the scale
			if(isCenterInnerPoint)
			{
				// Ring: the outer circle is drawn as two clockwise half arcs from b to d and back.
				figureOuter.StartPoint = new Point(bx, by);
				figureOuter.Segments.Add(new ArcSegment
				{
					Point = new Point(dx, dy),
					IsLargeArc = false,
					SweepDirection = SweepDirection.Clockwise,
					Size = new Size(maxRadius * endExtent, maxRadius * endExtent)
				});
				figureOuter.Segments.Add(new ArcSegment
				{
					Point = new Point(bx, by),
					IsLargeArc = false,
					SweepDirection = SweepDirection.Clockwise,
					Size = new Size(maxRadius * endExtent, maxRadius * endExtent)
				});

				PathFigure figureInner = new PathFigure();

				// The inner circle runs counterclockwise, against the outer circle, and forms the
				// ring's inner edge as a second figure.
				figureInner.StartPoint = new Point(ax, ay);
				figureInner.Segments.Add(new ArcSegment
				{
					Point = new Point(cx, cy),
					IsLargeArc = false,
					SweepDirection = SweepDirection.Counterclockwise,
					Size = new Size(maxRadius * startExtent, maxRadius * startExtent)
				});
				figureInner.Segments.Add(new ArcSegment
				{
					Point = new Point(ax, ay),
					IsLargeArc = false,
					SweepDirection = SweepDirection.Counterclockwise,
					Size = new Size(maxRadius * startExtent, maxRadius * startExtent)
				});

				scaleGeometry.Figures.Add(figureOuter);
				scaleGeometry.Figures.Add(figureInner);
			}
			else
			{
				// Band: out along the start edge, clockwise along the outer arc, in along the end
				// edge, and back counterclockwise along the inner arc.
				figureOuter.StartPoint = new Point(ax, ay);
				figureOuter.Segments.Add(new LineSegment { Point = new Point(bx, by) });
				figureOuter.Segments.Add(new ArcSegment
				{
					Point = new Point(dx, dy),
					IsLargeArc = endAngle - startAngle > Math.PI,
					SweepDirection = SweepDirection.Clockwise,
					Size = new Size(maxRadius * endExtent, maxRadius * endExtent)
				});
				figureOuter.Segments.Add(new LineSegment { Point = new Point(cx, cy) });
				figureOuter.Segments.Add(new ArcSegment
				{
					Point = new Point(ax, ay),
					IsLargeArc = endAngle - startAngle > Math.PI,
					SweepDirection = SweepDirection.Counterclockwise,
					Size = new Size(maxRadius * startExtent, maxRadius * startExtent)
				});
				scaleGeometry.Figures.Add(figureOuter);
			}
			
			scalePath.Data = scaleGeometry;
			scalePath.Fill = scaleBrush;

			// figure out which labels to show
			StackPool<TextBlock> pool = this.Labels;
			// Every displayed label goes back to the pool and is popped again as needed, with
			// DeferDisactivate held true for the cycle and reset afterwards.
			pool.DeferDisactivate = true;
			foreach (TextBlock tb in this._displayedLabels)
			{
				pool.Push(tb);
			}
			this._displayedLabels.Clear();

			Brush fontBrush = scaleFrame.FontBrush;

			// One text block per frame label, anchored on the label circle at the label's angle.
			for (int i = 0; i < labelAngles.Length; i++)
			{
				double cos = Math.Cos(labelAngles[i]);
				double sin = Math.Sin(labelAngles[i]);
				double labelCenterX = centerX + maxRadius * labelExtent * cos;
				double labelCenterY = centerY + maxRadius * labelExtent * sin;

				TextBlock tb = pool.Pop();
				// Text is assigned only when it differs, so a reused block keeps its text when it
				// shows the same label.
				if (tb.Text != labels[i])
					tb.Text = labels[i];

				this.View.SetTextBrush(tb, fontBrush);

				double offsetX = labelXOffsets[i];
				double offsetY = labelYOffsets[i];
				// Offsets move the anchor; the defaults of minus half the size center a 20×10
				// label anchored at (300, 150) at (290, 145).
				this.View.PositionLabel(tb, labelCenterX + offsetX, labelCenterY + offsetY);
				this._displayedLabels.Push(tb);
			}

			pool.DeferDisactivate = false;

			// Major ticks use the same push-all, pop-as-needed cycle as the labels.
			StackPool<Path> tickpool = this.Ticks;
			tickpool.DeferDisactivate = true;
			for (int i = 0; i < this._displayedTicks.Count; i++)
			{
				tickpool.Push(this._displayedTicks[i]);
			}
			this._displayedTicks.Clear();

			// Each tick is a straight line along its angle from the start radius to the end
			// radius.
			for (int i = 0; i < tickAngles.Length; i++)
			{
				double cosx = Math.Cos(tickAngles[i]);
				double sinx = Math.Sin(tickAngles[i]);
				double x0 = centerX + maxRadius * tickStartExtent * cosx;
				double y0 = centerY + maxRadius * tickStartExtent * sinx;
				double x1 = centerX + maxRadius * tickEndExtent * cosx;
				double y1 = centerY + maxRadius * tickEndExtent * sinx;

				Path tickPath = tickpool.Pop();

				PathGeometry tickGeometry = new PathGeometry();
				PathFigure tickFigure = new PathFigure();
				tickFigure.StartPoint = new Point(x0, y0);
				tickFigure.Segments.Add(new LineSegment
				{
					Point = new Point(x1, y1)
				});
				tickGeometry.Figures.Add(tickFigure);
				tickPath.Data = tickGeometry;
				tickPath.Stroke = tickBrush;
				tickPath.StrokeThickness = tickThickness;
				this._displayedTicks.Add(tickPath);
			}
			tickpool.DeferDisactivate = false;

			// Minor ticks are recycled the same way from their own pool.
			StackPool<Path> minorTickPool = this.MinorTicks;
			minorTickPool.DeferDisactivate = true;
			for (int i = 0; i < this._displayedMinorTicks.Count; i++)
			{
				minorTickPool.Push(this._displayedMinorTicks[i]);
			}
			this._displayedMinorTicks.Clear();

			for (int i = 0; i < minorTickAngles.Length; i++)
			{
				double cosx = Math.Cos(minorTickAngles[i]);
				double sinx = Math.Sin(minorTickAngles[i]);
				double x0 = centerX + maxRadius * minorTickStartExtent * cosx;
				double y0 = centerY + maxRadius * minorTickStartExtent * sinx;
				double x1 = centerX + maxRadius * minorTickEndExtent * cosx;
				double y1 = centerY + maxRadius * minorTickEndExtent * sinx;

				Path minorTickPath = minorTickPool.Pop();

				PathGeometry minorTickGeometry = new PathGeometry();

				PathFigure minorTickFigure = new PathFigure();
				minorTickFigure.StartPoint = new Point(x0, y0);
				minorTickFigure.Segments.Add(new LineSegment { Point = new Point(x1, y1) });
				minorTickGeometry.Figures.Add(minorTickFigure);
				minorTickPath.Data = minorTickGeometry;
				minorTickPath.Stroke = minorTickBrush;
				minorTickPath.StrokeThickness = minorTickThickness;
				this._displayedMinorTicks.Add(minorTickPath);
			}
			minorTickPool.DeferDisactivate = false;

			// Range paths are pushed back from last to first before the ranges are refilled.
			StackPool<Path> rangePool = this.RangeShapes;
			rangePool.DeferDisactivate = true;
			for (int i = this._displayedRanges.Count - 1; i >= 0; i--)
			{
				rangePool.Push(this._displayedRanges[i]);
			}
			this._displayedRanges.Clear();

			// Add in all of the ranges
			for (int i = 0; i < scaleFrame.Ranges.Count; i++)
			{
				RadialGaugeRangeFrame range = scaleFrame.Ranges[i];
				Path rangePath = rangePool.Pop();

				rangePath.Data = range.GetPathGeometry(
					maxRadius,
					centerX,
					centerY);
				rangePath.Fill = range.Brush;
				rangePath.Stroke = range.Outline;
				rangePath.StrokeThickness = range.StrokeThickness;

				this._displayedRanges.Add(rangePath);
			}

			// The view decides the stacking of the range paths once all of them are filled.
			this.View.SetRangeRenderOrder(this._displayedRanges);
			rangePool.DeferDisactivate = false;
		}

		/// <summary>
		/// Determines whether the 2 values are close enough such that their difference is 
		/// less than the interval amount divided by 10,000
		/// </summary>
		/// <param name="val1">First value</param>
		/// <param name="val2">Second Value</param>
		/// <param name="interval">Interval of the dataset</param>
		private bool ValueCloseEnough(double val1, double val2, double interval)
		{
			// Tolerance is a ten-thousandth of the interval, e.g. 0.001 for an interval of 10, so
			// 99.9995 counts as equal to 100; a NaN interval uses 0.00001.
			double diff = interval / 10000;
			if (double.IsNaN(diff))
				diff = .00001;
			// Take the difference in the interval, and divide by 10,000, to get
			// a margin for which difference is considered small/negligable
			double actualDiff = Math.Abs(val1 - val2);
			if (actualDiff < diff)
				return true;
			return false;
		}

		/// <summary>
		/// Infinity becomes NaN, so callers need only one NaN fallback.
		/// </summary>
		private double SanitizeScaleSetting(double value)
		{
			if (double.IsInfinity(value)) return double.NaN;
			return value;
		}

		/// <summary>
		/// Only infinity is replaced here; NaN passes through to the caller.
		/// </summary>
		private double SanitizeBackingSettingToDefault(double value, double defaultValue)
		{
			if (double.IsInfinity(value))
				return defaultValue;
			return value;
		}

		/// <summary>
		/// Both NaN and infinity are replaced by the given default.
		/// </summary>
		private double SanitizeScaleSettingToDefault(double value, double defaultValue)
		{
			if (double.IsInfinity(value) || double.IsNaN(value))
				return defaultValue;
			return value;
		}

		/// <summary>
		/// Fills NextFrame's scale part: label and tick values are stepped through the actual range
		/// and converted to angles. FormatLabel and AlignLabel are raised for each label. Extents,
		/// brushes and oversweep are sanitized, and range frames are rebuilt.
		/// </summary>
		private void PrepareScale()
		{
			RadialGaugeFrame frame = this.NextFrame;
			// The radius multiplier gets the same fallback to 1 that PrepareBacking applies.
			frame.RadiusMultiplier = this.SanitizeScaleSetting(this.RadiusMultiplier);
			if (double.IsNaN(frame.RadiusMultiplier))
				frame.RadiusMultiplier = 1;

			RadialGaugeScaler scaler = this.Scaler;

			double sanitizedInterval = this.SanitizeScaleSetting(this.Interval);
			double sanitizedLabelInterval = this.SanitizeScaleSetting(this.LabelInterval);
			double sanitizedMinorCount = this.SanitizeScaleSetting(this.MinorTickCount);
			// With no usable interval, ten steps across the range are used: 0..100 gives 10, and
			// labels follow the tick interval by default.
			if (double.IsNaN(sanitizedInterval)) sanitizedInterval = (this.ActualMaximumValue - this.ActualMinimumValue) / 10;
			if (double.IsNaN(sanitizedLabelInterval)) sanitizedLabelInterval = sanitizedInterval;
			if (double.IsNaN(sanitizedMinorCount)) sanitizedMinorCount = 3;

			List<Tuple<double, double>> labelPositions = new List<Tuple<double, double>>();
			double angle0 = scaler.StartAngle;
			// Both scaler angles are reduced below 2π so that a full-circle gauge, for example 0
			// and 2π, shows as coinciding ends.
			double angle1 = scaler.EndAngle;
			while (angle0 >= 2 * Math.PI) angle0 -= 2 * Math.PI;
			while (angle1 >= 2 * Math.PI) angle1 -= 2 * Math.PI;
			// Ends within 0.0001 rad count as the same spot, where the minimum and maximum labels
			// would overlap.
			bool endpointsCoincide = Math.Abs(angle1 - angle0) < 0.0001;
			bool omitFirst = this.DuplicateLabelOmissionStrategy == RadialGaugeDuplicateLabelOmissionStrategy.OmitFirst
				|| this.DuplicateLabelOmissionStrategy == RadialGaugeDuplicateLabelOmissionStrategy.OmitBoth;
			bool omitLast = this.DuplicateLabelOmissionStrategy == RadialGaugeDuplicateLabelOmissionStrategy.OmitLast
				|| this.DuplicateLabelOmissionStrategy == RadialGaugeDuplicateLabelOmissionStrategy.OmitBoth;

			// Steps from the minimum by the label interval, also accepting a value within
			// tolerance of the maximum so that accumulated rounding still reaches it: 0..100 by 10
			// gives 11 labels.
			for (double value = this.ActualMinimumValue; value <= this.ActualMaximumValue || ValueCloseEnough(value, this.ActualMaximumValue, sanitizedLabelInterval); value += sanitizedLabelInterval)
			{
				// First and last positions are the same, this is a full circle gauge
				if (endpointsCoincide && ValueCloseEnough(value, this.ActualMinimumValue, sanitizedLabelInterval) && omitFirst)
					continue;
				if(endpointsCoincide && ValueCloseEnough(value,this.ActualMaximumValue,sanitizedLabelInterval) &&omitLast)
					continue;
				labelPositions.Add(new Tuple<double, double>(value, scaler.Scale(value)));
				// A zero interval would never advance, so one label is kept and the loop ends.
				if (sanitizedLabelInterval == 0) break;
			}

			List<double> tickAngles = new List<double>();
			List<double> minorTickAngles = new List<double>();
			// Places a major tick at each interval step, then the minor ticks evenly between it
			// and the next step.
			for (double value = this.ActualMinimumValue; value <= this.ActualMaximumValue || ValueCloseEnough(value, this.ActualMaximumValue, sanitizedInterval); value += sanitizedInterval)
			{
				tickAngles.Add(scaler.Scale(value));
				for (int i = 0; i < sanitizedMinorCount; i++)
				{
					// With interval 10 and 3 minor ticks the offsets are 2.5, 5 and 7.5; at the
					// last step 102.5 exceeds 100, so no minor ticks go past the maximum.
					double minorTickOffset = sanitizedInterval / (sanitizedMinorCount + 1) * (i + 1);
					// dont draw ticks beyond max value
					if (minorTickOffset + value > this.ActualMaximumValue) break;
					minorTickAngles.Add(scaler.Scale(minorTickOffset + value));
				}

				if (sanitizedInterval == 0) break;
			}

			// The label arrays are reallocated together only when the count changes; otherwise the
			// frame's existing arrays are overwritten.
			if (frame.ScaleFrame.LabelAngles.Length != labelPositions.Count)
			{
				frame.ScaleFrame.LabelAngles = new double[labelPositions.Count];
				frame.ScaleFrame.Labels = new string[labelPositions.Count];
				frame.ScaleFrame.LabelWidths = new double[labelPositions.Count];
				frame.ScaleFrame.LabelHeights = new double[labelPositions.Count];
				frame.ScaleFrame.LabelXOffsets = new double[labelPositions.Count];
				frame.ScaleFrame.LabelYOffsets = new double[labelPositions.Count];
			}

			// Both tick arrays are reallocated when either count changes.
			if (frame.ScaleFrame.TickAngles.Length != tickAngles.Count || frame.ScaleFrame.MinorTickAngles.Length != minorTickAngles.Count)
			{
				frame.ScaleFrame.TickAngles = new double[tickAngles.Count];
				frame.ScaleFrame.MinorTickAngles = new double[minorTickAngles.Count];
			}

			// The same two argument objects are reused for every label, so handlers receive one
			// instance changed in each iteration and should not keep it.
			FormatRadialGaugeLabelEventArgs formatEventArgs = new FormatRadialGaugeLabelEventArgs();
			formatEventArgs.StartAngle = this.Scaler.StartAngle;
			formatEventArgs.EndAngle = this.Scaler.EndAngle;
			formatEventArgs.ActualMinimumValue = this.ActualMinimumValue;
			formatEventArgs.ActualMaximumValue = this.ActualMaximumValue;

			AlignRadialGaugeLabelEventArgs alignLabelArgs = new AlignRadialGaugeLabelEventArgs();
			alignLabelArgs.StartAngle = formatEventArgs.StartAngle;
			alignLabelArgs.EndAngle = formatEventArgs.EndAngle;
			alignLabelArgs.ActualMinimumValue = formatEventArgs.ActualMinimumValue;
			alignLabelArgs.ActualMaximumValue = formatEventArgs.ActualMaximumValue;

			for (int i = 0; i < labelPositions.Count; i++)
			{
				// Determine Format Event Args

				formatEventArgs.Angle = labelPositions[i].Item2;

				// Determine Align Event Args

				alignLabelArgs.Angle = formatEventArgs.Angle;

				// Set Format Event Args

				frame.ScaleFrame.LabelAngles[i] = labelPositions[i].Item2;
				double labelValue = labelPositions[i].Item1;
				formatEventArgs.Value = labelValue;
				// Round the Value so that it doesn't show up extra decimal points in certain circumstances
				double roundedLabelValue = Math.Round(labelValue * 100) / 100;
				formatEventArgs.Label = roundedLabelValue.ToString();

				if (this.FormatLabel != null)
				{
					this.FormatLabel(this, formatEventArgs);
				}

				// Set Align Event Args

				alignLabelArgs.Value = formatEventArgs.Value;
				alignLabelArgs.Label = formatEventArgs.Label;

				string label = formatEventArgs.Label;
				// A temporary text block holding the final text is measured by the view, so the
				// size reflects any text FormatLabel set.
				var actualSize = this.View.GetLabelSize(new TextBlock { Text = label });

				alignLabelArgs.Width = actualSize.Width;
				alignLabelArgs.Height = actualSize.Height;
				// Default offsets center the label on its anchor point.
				alignLabelArgs.OffsetX = -1 * actualSize.Width / 2;
				alignLabelArgs.OffsetY = -1 * actualSize.Height / 2;

				if (this.AlignLabel != null)
				{
					this.AlignLabel(this, alignLabelArgs);
				}

				// Get Align Event Results

				frame.ScaleFrame.LabelWidths[i] = alignLabelArgs.Width;
				frame.ScaleFrame.LabelHeights[i] = alignLabelArgs.Height;
				frame.ScaleFrame.LabelXOffsets[i] = alignLabelArgs.OffsetX;
				frame.ScaleFrame.LabelYOffsets[i] = alignLabelArgs.OffsetY;
				// Text comes from the align arguments, so an AlignLabel handler has the last word
				// on the label.
				frame.ScaleFrame.Labels[i] = alignLabelArgs.Label;
			}

			for (int i = 0; i < tickAngles.Count; i++)
			{
				frame.ScaleFrame.TickAngles[i] = tickAngles[i];
			}
			for (int i = 0; i < minorTickAngles.Count; i++)
			{
				frame.ScaleFrame.MinorTickAngles[i] = minorTickAngles[i];
			}

			// Each extent falls back to its own default when NaN or infinite, so a bad setting
			// does not collapse the band or ticks.
			frame.ScaleFrame.ScaleStartExtent = this.SanitizeScaleSettingToDefault(this.ScaleStartExtent, ScaleStartExtentDefaultValue);
			frame.ScaleFrame.ScaleEndExtent = this.SanitizeScaleSettingToDefault(this.ScaleEndExtent, ScaleEndExtentDefaultValue);
			frame.ScaleFrame.LabelExtent = this.SanitizeScaleSettingToDefault(this.LabelExtent, LabelExtentDefaultValue);
			frame.ScaleFrame.TickStartExtent = this.SanitizeScaleSettingToDefault(this.TickStartExtent, TickStartExtentDefaultValue);
			frame.ScaleFrame.TickEndExtent = this.SanitizeScaleSettingToDefault(this.TickEndExtent, TickEndExtentDefaultValue);
			frame.ScaleFrame.MinorTickStartExtent = this.SanitizeScaleSettingToDefault(this.MinorTickStartExtent, MinorTickStartExtentDefaultValue);
			frame.ScaleFrame.MinorTickEndExtent = this.SanitizeScaleSettingToDefault(this.MinorTickEndExtent, MinorTickEndExtentDefaultValue);
			// The frame keeps the scaler's angles, not the raw degree settings, so RenderScale
			// works in the same units as the label and tick angles.
			frame.ScaleFrame.ScaleStartAngle = scaler.StartAngle;
			frame.ScaleFrame.ScaleEndAngle = scaler.EndAngle;

			// convert to rads
			double scaleOversweep = this.ScaleOversweep;
			if (double.IsNaN(scaleOversweep))
				scaleOversweep = XamRadialGauge.ScaleOversweepDefaultValue;

			// Degrees to radians: 2.8° becomes about 0.0489 rad, and negative values are then
			// clamped to 0.
			double scaleOversweepRads = scaleOversweep * Math.PI / 180;

			if (scaleOversweepRads < 0)
				scaleOversweepRads = 0;

			frame.ScaleFrame.ScaleOversweep = scaleOversweepRads;

			frame.ScaleFrame.TickBrush = this.TickBrush;
			frame.ScaleFrame.FontBrush = this.FontBrush;
			frame.ScaleFrame.MinorTickBrush = this.MinorTickBrush;
			frame.ScaleFrame.ScaleBrush = this.ScaleBrush;
			frame.ScaleFrame.TickStrokeThickness = this.SanitizeScaleSetting(this.TickStrokeThickness);
			frame.ScaleFrame.MinorTickStrokeThickness = this.SanitizeScaleSetting(this.MinorTickStrokeThickness);

			if (double.IsNaN(frame.ScaleFrame.TickStrokeThickness))
				frame.ScaleFrame.TickStrokeThickness = XamRadialGauge.TickStrokeThicknessDefaultValue;
			if (double.IsNaN(frame.ScaleFrame.MinorTickStrokeThickness))
				frame.ScaleFrame.MinorTickStrokeThickness = XamRadialGauge.MinorTickStrokeThicknessDefaultValue;

			// Ranges
			frame.ScaleFrame.Ranges.Clear();
			for (int i = 0; i < this.Ranges.Count; i++)
			{
				// Get the range and bash the values to finite numbers
				XamRadialGaugeRange range = this.Ranges[i];
				// Endpoints are sorted, so a range from 80 to 20 covers 20..80; an infinite or NaN
				// endpoint makes the pair NaN and the range is skipped.
				double rangeStart = this.SanitizeScaleSetting(System.Math.Min(range.StartValue, range.EndValue));
				double rangeEnd = this.SanitizeScaleSetting(System.Math.Max(range.StartValue, range.EndValue));
				if (double.IsNaN(rangeStart) || double.IsNaN(rangeEnd))
					continue;

				// Get the start and end angles of the range
				double rangeStartAngle = scaler.Scale(rangeStart);
				double rangeEndAngle = scaler.Scale(rangeEnd);

				// The scaled angles are passed with the sweep direction to NormalizeAngles, and
				// the pair it returns is stored as the frame's start and end.
				Tuple<double, double> normalizedAngles = RadialGaugeScaler.NormalizeAngles(rangeStartAngle, rangeEndAngle, this.ScaleSweepDirection);
				rangeStartAngle = normalizedAngles.Item1;
				rangeEndAngle = normalizedAngles.Item2;

				RadialGaugeRangeFrame rangeFrame = new RadialGaugeRangeFrame();
				rangeFrame.StartAngle = rangeStartAngle;
				rangeFrame.EndAngle = rangeEndAngle;
				// A range's own brush wins; otherwise the gauge's collection is cycled by the
				// range's index.
				rangeFrame.Brush = (range.Brush != null) ? range.Brush : this.GetBrushByIndex(i, this.RangeBrushes);
				rangeFrame.Outline = (range.Outline != null) ? range.Outline : this.GetBrushByIndex(i, this.RangeOutlines);
				rangeFrame.StrokeThickness = this.SanitizeScaleSettingToDefault(range.StrokeThickness, XamRadialGaugeRange.StrokeThicknessDefaultValue);
				rangeFrame.StartInnerExtent = this.SanitizeScaleSetting(range.InnerStartExtent);
				// Missing or infinite range extents fall back to the scale band's raw start and
				// end extents.
				if (double.IsNaN(rangeFrame.StartInnerExtent)) rangeFrame.StartInnerExtent = this.ScaleStartExtent;
				rangeFrame.EndInnerExtent = this.SanitizeScaleSetting(range.InnerEndExtent);
				if (double.IsNaN(rangeFrame.EndInnerExtent)) rangeFrame.EndInnerExtent = this.ScaleStartExtent;
				rangeFrame.StartOuterExtent = this.SanitizeScaleSetting(range.OuterStartExtent);
				if (double.IsNaN(rangeFrame.StartOuterExtent)) rangeFrame.StartOuterExtent = this.ScaleEndExtent;
				rangeFrame.EndOuterExtent = this.SanitizeScaleSetting(range.OuterEndExtent);
				if (double.IsNaN(rangeFrame.EndOuterExtent)) rangeFrame.EndOuterExtent = this.ScaleEndExtent;

				// Counterclockwise scales exchange the start and end extents so they pair with the
				// angles in the order stored above.
				if (this.ScaleSweepDirection == SweepDirection.Counterclockwise)
				{
					// Swap the start and end extents for the range
					double temp = rangeFrame.StartInnerExtent;
					rangeFrame.StartInnerExtent = rangeFrame.EndInnerExtent;
					rangeFrame.EndInnerExtent = temp;
					temp = rangeFrame.StartOuterExtent;
					rangeFrame.StartOuterExtent = rangeFrame.EndOuterExtent;
					rangeFrame.EndOuterExtent = temp;
				}

				frame.ScaleFrame.Ranges.Add(rangeFrame);
			}
		}

		/// <summary>
		/// Fills NextFrame's backing part: extents, corner radius and oversweep are sanitized, and
		/// circular shapes or oversweeps that close the gap collapse to a full circle of the outer
		/// extent.
		/// </summary>
		private void PrepareBacking()
		{
			RadialGaugeFrame frame = this.NextFrame;
			// Sets the frame's radius multiplier; this runs after PrepareNeedle and PrepareScale
			// in ArrangeGauge, so its value is the one drawn.
			frame.RadiusMultiplier = this.SanitizeScaleSettingToDefault(this.RadiusMultiplier, 1);
			BackingFrame backingFrame = frame.BackingFrame;

			Brush backingBrush = this.BackingBrush;
			Brush backingOutline = this.BackingOutline;
			double strokeThickness = this.SanitizeBackingSettingToDefault(this.BackingStrokeThickness, BackingStrokeThicknessDefaultValue);
			RadialGaugeBackingShape shape = this.BackingShape;
			double outerExtent = this.BackingOuterExtent;
			double innerExtent = this.BackingInnerExtent;
			if (double.IsInfinity(innerExtent) || double.IsNaN(innerExtent))
				innerExtent = BackingInnerExtentDefaultValue;
			if (double.IsInfinity(outerExtent) || double.IsNaN(outerExtent))
				outerExtent = BackingOuterExtentDefaultValue;

			double cornerRadius = this.BackingCornerRadius;
			if (double.IsInfinity(cornerRadius) || double.IsNaN(cornerRadius))
				cornerRadius = BackingCornerRadiusDefaultValue;

			// Make sure the inner extent is not beyond the outer extent
			if (innerExtent > outerExtent)
			{
				double temp = outerExtent;
				outerExtent = innerExtent;
				innerExtent = temp;
			}

			RadialGaugeScaler scaler = this.Scaler;
			double startAngle = scaler.StartAngle;
			double endAngle = scaler.EndAngle;

			backingFrame.Brush = backingBrush;
			backingFrame.Outline = backingOutline;
			backingFrame.StrokeThickness = strokeThickness;

			// A circular backing needs only the outer extent; angles, inner extent and corner
			// radius are zeroed.
			if (shape == RadialGaugeBackingShape.Circular)
			{
				backingFrame.CornerRadius = 0;
				backingFrame.StartAngle = 0;
				backingFrame.EndAngle = 0;
				backingFrame.InnerExtent = 0;
				backingFrame.OuterExtent = outerExtent;
				return;
			}

			backingFrame.CornerRadius = cornerRadius;

			// convert to rads
			double oversweep = this.BackingOversweep * Math.PI / 180;
			if (oversweep < 0)
				oversweep = 0;

			// Fall back to a full circle when the oversweep closes the gap
			if (2 * Math.PI - (endAngle - startAngle) < oversweep)
			{
				backingFrame.Oversweep = 0;
				backingFrame.CornerRadius = 0;
				backingFrame.StartAngle = 0;
				backingFrame.EndAngle = 0;
				backingFrame.InnerExtent = 0;
				backingFrame.OuterExtent = outerExtent;
				return;
			}

			// Otherwise the backing follows the scaler's angles, extended by the oversweep.
			backingFrame.Oversweep = oversweep;
			backingFrame.StartAngle = startAngle;
			backingFrame.EndAngle = endAngle;
			backingFrame.CornerRadius = cornerRadius;
			backingFrame.InnerExtent = innerExtent;
			backingFrame.OuterExtent = outerExtent;
		}

		#region Default Brushes/Values

		/// <summary>
		/// Gets a value indicating whether the gauge is currently being animated.
		/// </summary>
		public bool Animating { get { return this.Animator.AnimationActive(); } }

		/// <summary>
		/// Gets or sets the TransitionProgress for the gauge animation.
		/// </summary>
		[WidgetDefaultNumberAttribute(0)]
		[WFSuppressWidgetMember]
		[XamiOSSuppressWidgetMember]
		public double TransitionProgress
		{
			get
			{
				return this._transitionProgress;
			}
			set
			{
				var old = this._transitionProgress;
				this._transitionProgress = value;
				this.OnPropertyChanged(XamRadialGauge.TransitionProgressPropertyName, old, this._transitionProgress);
			}
		}

		#endregion // Default Brushes/Values

		/// <summary>
		/// Pools of reusable visuals whose callbacks come from the view; RenderScale pushes and
		/// pops through them each pass.
		/// </summary>
		internal StackPool<Path> Ticks
		{
			get;
			set;
		}

		internal StackPool<Path> MinorTicks
		{
			get;
			set;
		}

		internal StackPool<TextBlock> Labels
		{
			get;
			set;
		}

		internal StackPool<Path> RangeShapes
		{
			get;
			set;
		}

		#endregion // Rendering

		/// <summary>
		/// Sets Value from a pointer position. When constrained, values from the gap beyond the
		/// scale ends snap to the nearer end. maxValue is the value at the end angle moved back one
		/// turn, which lies on the gap's far side from the start.
		/// </summary>
		protected void DragNeedle(Point point, bool isFinger)
		{
			double newValue = GetValueForPoint(point);

			if (this.IsNeedleDraggingConstrained)
			{
				// The midpoint between maxValue and the gap's start bound decides the snap: if
				// maxValue works out to -33.3 with min 0, the midpoint is -16.7, so -10 snaps to 0
				// and -25 to the maximum.
				double maxValue = this.UnscaleValue(this.Scaler.EndAngle - 2 * Math.PI);
				switch (this.ScaleSweepDirection)
				{
					case SweepDirection.Clockwise:
						if (newValue < this.ActualMinimumValue)
						{
							newValue = (newValue < (maxValue + this.ActualMinimumValue) * .5) ? this.ActualMaximumValue : this.ActualMinimumValue;
						}
						break;
					case SweepDirection.Counterclockwise:
						// Counterclockwise scales reach the gap above the maximum, and the same
						// midpoint test picks which end to snap to.
						if (newValue > this.ActualMaximumValue)
						{
							newValue = (newValue < (maxValue + this.ActualMaximumValue) * .5) ? this.ActualMaximumValue : this.ActualMinimumValue;
						}
						break;
				}
			}

			// An unchanged value is not written, so no redundant change runs.
			if (newValue != this.Value)
			{
				this.Value = newValue;
			}
		}

		/// <summary>
		/// Detaches the view by providing a null container.
		/// </summary>
		[JAVASuppressWidgetMember]
		public void Destroy()
		{
			this.ProvideContainer(null);
		}

		[JAVASuppressWidgetMember]
		public void ProvideContainer(object container)
		{
			// The view takes care of attaching itself to the given host object.
			this.View.OnContainerProvided(container);
		}

		#region Mouse and Touch Events

		/// <summary>
		/// Moves the needle only while a drag that started on the needle is active.
		/// </summary>
		[DontObfuscate]
		internal virtual void OnMouseMove(Point point, bool isFinger)
		{
			if (this._isDragging)
			{
				this.DragNeedle(point, isFinger);
			}
		}

		/// <summary>
		/// A press starts a drag only when dragging is enabled and the point hits the polygon
		/// matching the input kind; the press itself does not move the needle.
		/// </summary>
		[DontObfuscate]
		internal virtual void OnMouseDown(Point point, bool isFinger = false)
		{
			if (this.IsNeedleDraggingEnabled && this.NeedleContainsPoint(point, isFinger))
			{
				if (!this._isDragging)
				{
					this._isDragging = true;
				}
			}
		}

		[DontObfuscate]
		internal virtual void OnMouseUp(Point point)
		{
			// Any release ends the drag, wherever the pointer is.
			if (this._isDragging)
			{
				this._isDragging = false;
			}
		}

		#endregion // Mouse and Touch Events

		[JAVASuppressWidgetMember]
		public void ContainerResized()
		{
			// The view reacts to the host size, typically by updating Viewport, which dirties the
			// gauge.
			this.View.OnContainerResized();
		}

		public void Flush()
		{
			this.View.Flush();
		}

		/// <summary>
		/// Creates empty containers for the viewport, labels, ticks, ranges and needle, and lets
		/// the view fill them from its current shapes.
		/// </summary>
		[JAVASuppressWidgetMember]
		public GaugeVisualData ExportVisualData()
		{
			GaugeVisualData data = new GaugeVisualData();

			data.Viewport = new Infragistics.Portable.VisualData.RectData(this.Viewport.Left, this.Viewport.Top, this.Viewport.Width, this.Viewport.Height);
			data.ScaleLabels = new ScaleLabelVisualDataList();
			data.ScaleTickmarks = new ScaleTickmarkVisualDataList();
			data.Ranges = new RangeVisualDataList();
			data.Needle = new NeedleVisualData();

			this.View.ExportViewShapes(data);

			return data;
		}

		internal FontInfo GetFontInfo()
		{
			// Converts the Font string on every call rather than caching it.
			return FontUtil.ToFontInfo(this.Font);
		}

		#region Static/Dynamic Size Configurations
		/// <summary>
		/// NaN by default; every set notifies, and the handler derives ActualPixelScalingRatio from
		/// it.
		/// </summary>
		[WidgetDefaultNumberAttribute(double.NaN)]
		[WFSuppressWidgetMember]
		[XamWPSuppressWidgetMember]
		[XamiOSSuppressWidgetMember]
		public double PixelScalingRatio
		{
			get { return this._pixelScalingRatio; }
			set
			{
				var old = this._pixelScalingRatio;
				this._pixelScalingRatio = value;
				this.OnPropertyChanged(PixelScalingRatioPropertyName, old, this._pixelScalingRatio);
			}
		}

		/// <summary>
		/// Positive ratio the view uses; its setter notifies the view through
		/// PixelScalingRatioChanged.
		/// </summary>
		[WidgetDefaultNumberAttribute(1d)]
		protected internal double ActualPixelScalingRatio
		{
			get { return this._actualPixelScalingRatio; }
			set
			{
				var old = this._actualPixelScalingRatio;
				this._actualPixelScalingRatio = value;
				this.OnPropertyChanged(ActualPixelScalingRatioPropertyName, old, this._actualPixelScalingRatio);
			}
		}
		#endregion
	}
}
