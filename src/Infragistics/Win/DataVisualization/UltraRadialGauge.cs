using System.Drawing;
using Infragistics.DataVisualization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Controls.Gauges;
using Infragistics.Win.DataVisualization.Design;
using System.Drawing.Design;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Win.DataVisualization
{
	#region UltraRadialGauge Class

	/// <summary>
	/// Windows Forms control that hosts a XamRadialGauge. Most properties forward straight to the
	/// gauge. Brushes are kept here and pushed to the gauge in converted form, and range brush
	/// collections may be synced late during initialization. Each settable property has a
	/// ShouldSerialize and Reset pair that the designer finds by name. The default tested in one
	/// must equal the value written by the other, or a reset control would still be serialized.
	/// </summary>
	[ToolboxBitmap(typeof(UltraRadialGauge), "ToolboxBitmaps.CLR4.UltraRadialGauge.png")]
	[Designer("Infragistics.Win.DataVisualization.Design.DVBaseControlDesigner, " + AssemblyRef.Design, typeof(IDesigner))]
	[ToolboxItem(true)]
	[DefaultProperty("Ranges")]
	[System.ComponentModel.LicenseProvider(typeof(UltraLicenseProvider))]
	[UltraLicense("UltraRadialGauge")]
	public class UltraRadialGauge : DVBaseControl, ISupportInitialize, IUltraLicensedComponent
	{
		private UltraLicense license;
		/// <summary>
		/// Same instance as _XamRadialGaugeImplementation. Every forwarded property reads and
		/// writes through it.
		/// </summary>
		internal XamRadialGauge Implementation
		{
			get
			{
				return this._XamRadialGaugeImplementation;
			}
		}

		/// <summary>
		/// Valid Constructor 
		/// </summary>
		public UltraRadialGauge() : this(new XamRadialGauge())
		{
		}

		// This constructor provides a useful extensibility point, so suppress
		// the warning
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1801:AvoidUnusedParameters", MessageId = "RadialGaugeImpl", Scope = "member", Target = "Infragistics.Win.DataVisualization.UltraRadialGauge.#.ctor(Infragistics.Controls.Gauges.XamRadialGauge)", Justification = "This constructor provides a useful extensibility point")]
		internal UltraRadialGauge(XamRadialGauge RadialGaugeImpl)
		{
			// LicenseManager.Validate throws LicenseException when no valid license is found.
			// Construction then stops before the implementation is stored or the proxy is created.
			this.license = (UltraLicense)System.ComponentModel.LicenseManager.Validate(typeof(UltraRadialGauge), this);
            // Must be assigned before OnCreateRadialGauge, which reaches the gauge through
            // Implementation.
            this._XamRadialGaugeImplementation = RadialGaugeImpl;
			this.OnCreateRadialGauge();
		}

		/// <summary>
		/// Order matters: the proxy is created and sized to the control's current width and height
		/// before it is handed to the implementation as its render container. The implementation's
		/// font is then set from the DEFAULT_FONT description.
		/// </summary>
		private void OnCreateRadialGauge()
		{
			// White is the starting background for every new gauge.
			this.BackColor = Color.White;
			this.Proxy = new GDIComponentProxy(this);
			this.Proxy.OnResize(this.Width, this.Height);
			this.Implementation.ProvideContainer(Proxy);

			// DEFAULT_FONT names the same family and size as DEFAULT_FONT_FAMILY and
			// DEFAULT_FONT_SIZE. If they differ, a new control reports its font as changed and the
			// designer serializes it.
			this.Implementation.Font = DEFAULT_FONT;
		}

		/// <summary>
		/// Resets the state that the control keeps itself or builds from parts: ranges, the three
		/// parts of the implementation's font, the range brush collections and the easing settings.
		/// Every reset goes through the public setter, so the implementation is updated as well.
		/// </summary>
		private void ResetInternal()
		{
			this.ResetRanges();
			this.ResetFontFamily();
			this.ResetFontSize();
			this.ResetFontStyle();
			this.ResetRangeBrushes();
			this.ResetRangeOutlines();
			// The type is reset before the delegate. Type None clears the implementation's easing
			// first, and the null delegate is then only stored because the type is no longer
			// CustomEase. The reverse order ends in the same state.
			this.ResetTransitionEasingFunctionType();
			this.ResetCustomEasingFunction();
		}

		/// <summary>
		/// Resets all of the properties on UltraRadialGauge to their default values
		/// </summary>
		public void Reset()
		{
			//Reset Properties specific to UltraRadialGauge
			this.ResetMinimumValue();
			this.ResetMaximumValue();
			this.ResetInterval();
			this.ResetCenterX();
			this.ResetCenterY();
			this.ResetValue();
			this.ResetScaleStartAngle();
			this.ResetScaleEndAngle();
			this.ResetScaleSweepDirection();
			this.ResetTransitionDuration();
			this.ResetNeedleBrush();
			this.ResetNeedleOutline();
			this.ResetNeedleStartExtent();
			this.ResetNeedleEndExtent();
			this.ResetNeedleShape();
			this.ResetNeedleStartWidthRatio();
			this.ResetNeedleEndWidthRatio();
			this.ResetNeedleBaseFeatureWidthRatio();
			this.ResetNeedleBaseFeatureExtent();
			this.ResetNeedlePointFeatureWidthRatio();
			this.ResetNeedlePointFeatureExtent();
			this.ResetNeedlePivotWidthRatio();
			this.ResetNeedlePivotInnerWidthRatio();
			this.ResetNeedlePivotShape();
			this.ResetScaleStartExtent();
			this.ResetNeedlePivotBrush();
			this.ResetNeedlePivotOutline();
			this.ResetNeedleStrokeThickness();
			this.ResetNeedlePivotStrokeThickness();
			this.ResetScaleEndExtent();
			this.ResetLabelExtent();
			this.ResetLabelInterval();
			this.ResetTickStartExtent();
			this.ResetTickEndExtent();
			this.ResetTickStrokeThickness();
			this.ResetTickBrush();
			this.ResetFontBrush();
			this.ResetMinorTickStartExtent();
			this.ResetMinorTickEndExtent();
			this.ResetMinorTickStrokeThickness();
			this.ResetMinorTickBrush();
			this.ResetMinorTickCount();
			this.ResetScaleBrush();
			this.ResetBackingBrush();
			this.ResetBackingOutline();
			this.ResetBackingStrokeThickness();
			this.ResetBackingOuterExtent();
			this.ResetBackingOversweep();
			this.ResetScaleOversweep();
			this.ResetScaleOversweepShape();
			this.ResetBackingCornerRadius();
			this.ResetBackingInnerExtent();
			this.ResetBackingShape();
			this.ResetRadiusMultiplier();
			this.ResetDuplicateLabelOmissionStrategy();
			this.ResetIsNeedleDraggingEnabled();
			this.ResetIsNeedleDraggingConstrained();

			//Reset Internal Properties
			this.ResetInternal();
		}

        #region UG Specific
        #region MinimumValue

		/// <summary>
		/// Gets or sets the minimum value of the gauge's scale.
		/// </summary>
		[LocalizedDescription("RadialGauge_MinimumValue_Property")]
		[LocalizedCategory("LC_Behavior")]
		public double MinimumValue
		{
			get
			{
				return this._XamRadialGaugeImplementation.MinimumValue;
			}
			set
			{
				this._XamRadialGaugeImplementation.MinimumValue = value;
			}
		}

		protected bool ShouldSerializeMinimumValue()
		{
			// Compares against the implementation's published default, the same constant
			// ResetMinimumValue writes. The pair cannot drift apart, and the value is serialized
			// only when changed.
			return !(this.MinimumValue == XamRadialGauge.MinimumValueDefaultValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMinimumValue()
		{
			this.MinimumValue = XamRadialGauge.MinimumValueDefaultValue;
		}

		/// <summary>
		/// Gets a value that indicates the actual minimum value of the gauge's scale.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double ActualMinimumValue
		{
			get
			{
				// Read-only value supplied by the implementation. It is hidden from the grid and
				// from designer serialization because it cannot be set.
				return this._XamRadialGaugeImplementation
				.ActualMinimumValue;
			}
		}
		#endregion //MinimumValue

		#region MaximumValue

		/// <summary>
		/// Gets or sets the maximum value of the gauge's scale.
		/// </summary>
		[LocalizedDescription("RadialGauge_MaximumValue_Property")]
		[LocalizedCategory("LC_Behavior")]
		public double MaximumValue
		{
			get
			{
				return this._XamRadialGaugeImplementation.MaximumValue;
			}
			set
			{
				this._XamRadialGaugeImplementation.MaximumValue = value;
			}
		}

		protected bool ShouldSerializeMaximumValue()
		{
			// Same shared-constant pairing with ResetMaximumValue.
			return !(this.MaximumValue == XamRadialGauge.MaximumValueDefaultValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximumValue()
		{
			this.MaximumValue = XamRadialGauge.MaximumValueDefaultValue;
		}

		/// <summary>
		/// Gets a value that indicates the actual maximum value of the gauge's scale.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public double ActualMaximumValue
		{
			get
			{
				// Read-only value supplied by the implementation, hidden from the grid and from
				// designer serialization.
				return this._XamRadialGaugeImplementation
				.ActualMaximumValue;
			}
		}
		#endregion //MaximumValue

		#region Interval

		/// <summary>
		/// Gets or sets the radial gauge's value interval that is used in label, tick, and minor tick calculations.
		/// </summary>
		[LocalizedDescription("RadialGauge_Interval_Property")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(double.NaN)]
		public double Interval
		{
			get
			{
				return this._XamRadialGaugeImplementation.Interval;
			}
			set
			{
				this._XamRadialGaugeImplementation.Interval = value;
			}
		}

		/// <summary>
		/// NaN marks the value as unset and compares unequal even to itself, so the test uses IsNaN
		/// rather than ==. The DefaultValue attribute names the same NaN, and ResetInterval writes
		/// it back.
		/// </summary>
		protected bool ShouldSerializeInterval()
		{
			return !double.IsNaN(this.Interval);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetInterval()
		{
			this.Interval = double.NaN;
		}
		#endregion //Interval

		#region CenterX

		/// <summary>
		/// Gets or sets the horizontal coordinate of the gauge's center.
		/// </summary>
		[LocalizedDescription("RadialGauge_CenterX_Property")]
		[LocalizedCategory("LC_Behavior")]
		public double CenterX
		{
			get
			{
				return this._XamRadialGaugeImplementation.CenterX;
			}
			set
			{
				this._XamRadialGaugeImplementation.CenterX = value;
			}
		}

		protected bool ShouldSerializeCenterX()
		{
			// 0.5 is exactly representable as a float, so the .5f written by ResetCenterX widens
			// to exactly the .5 tested here. A reset gauge is therefore not serialized.
			return !(this.CenterX == .5);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCenterX()
		{
			this.CenterX = .5f;
		}
		#endregion //CenterX

		#region CenterY

		/// <summary>
		/// Gets or sets the vertical coordinate of the gauge center.
		/// </summary>
		[LocalizedDescription("RadialGauge_CenterY_Property")]
		[LocalizedCategory("LC_Behavior")]
		public double CenterY
		{
			get
			{
				return this._XamRadialGaugeImplementation.CenterY;
			}
			set
			{
				this._XamRadialGaugeImplementation.CenterY = value;
			}
		}

		protected bool ShouldSerializeCenterY()
		{
			// Same exact 0.5 match as CenterX between this check and the .5f in ResetCenterY.
			return !(this.CenterY == .5);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCenterY()
		{
			this.CenterY = .5f;
		}
		#endregion //CenterY

		#region Value

		/// <summary>
		/// Gets or sets the value of the value indicators.
		/// </summary>
		[LocalizedDescription("RadialGauge_Value_Property")]
		[LocalizedCategory("LC_Behavior")]
		public double Value
		{
			get
			{
				return this._XamRadialGaugeImplementation.Value;
			}
			set
			{
				this._XamRadialGaugeImplementation.Value = value;
			}
		}

		protected bool ShouldSerializeValue()
		{
			// Literal default 0, matching ResetValue. Negative zero also equals 0, so it is not
			// serialized either.
			return !(this.Value == 0);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetValue()
		{
			this.Value = 0;
		}
		#endregion //Value

		#region ScaleStartAngle

		/// <summary>
		/// Gets or sets the starting angle in degrees of the scale, measured clockwise with 0 pointing up.
		/// </summary>
		[LocalizedDescription("RadialGauge_ScaleStartAngle_Property")]
		[LocalizedCategory("LC_Behavior")]
		public double ScaleStartAngle
		{
			get
			{
				return this._XamRadialGaugeImplementation.ScaleStartAngle;
			}
			set
			{
				this._XamRadialGaugeImplementation.ScaleStartAngle = value;
			}
		}

		protected bool ShouldSerializeScaleStartAngle()
		{
			// Default 135 degrees. With ScaleEndAngle at 45 and a clockwise sweep, the scale wraps
			// past 360 and covers 270 degrees: 225 up to 360, then 45 more.
			return !(this.ScaleStartAngle == 135);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScaleStartAngle()
		{
			this.ScaleStartAngle = 135;
		}
		#endregion //ScaleStartAngle

		#region ScaleEndAngle

		/// <summary>
		/// Gets or sets the ending angle in degrees of the scale, measured clockwise with 0 pointing up.
		/// </summary>
		[LocalizedDescription("RadialGauge_ScaleEndAngle_Property")]
		[LocalizedCategory("LC_Behavior")]
		public double ScaleEndAngle
		{
			get
			{
				return this._XamRadialGaugeImplementation.ScaleEndAngle;
			}
			set
			{
				this._XamRadialGaugeImplementation.ScaleEndAngle = value;
			}
		}

		protected bool ShouldSerializeScaleEndAngle()
		{
			// Must stay equal to the 45 written by ResetScaleEndAngle.
			return !(this.ScaleEndAngle == 45);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScaleEndAngle()
		{
			this.ScaleEndAngle = 45;
		}
		#endregion //ScaleEndAngle

		#region ScaleSweepDirection

		/// <summary>
		/// Gets or sets the direction in which the gauge values increase along the gauge scale.
		/// </summary>
		[LocalizedDescription("RadialGauge_ScaleSweepDirection_Property")]
		[LocalizedCategory("LC_Behavior")]
		public SweepDirection ScaleSweepDirection
		{
			get
			{
				return this._XamRadialGaugeImplementation.ScaleSweepDirection;
			}
			set
			{
				this._XamRadialGaugeImplementation.ScaleSweepDirection = value;
			}
		}

		protected bool ShouldSerializeScaleSweepDirection()
		{
			// Clockwise is the default, paired with the 135 and 45 default angles.
			return !(this.ScaleSweepDirection == SweepDirection.Clockwise);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScaleSweepDirection()
		{
			this.ScaleSweepDirection = SweepDirection.Clockwise;
		}
		#endregion //ScaleSweepDirection

		#region TransitionDuration

		/// <summary>
		/// Gets or sets the duration, in milliseconds, over which the transitions between values occur.
		/// </summary>
		[LocalizedDescription("RadialGauge_TransitionDuration_Property")]
		[LocalizedCategory("LC_Behavior")]
		public int TransitionDuration
		{
			get
			{
				return this._XamRadialGaugeImplementation.TransitionDuration;
			}
			set
			{
				this._XamRadialGaugeImplementation.TransitionDuration = value;
			}
		}

		protected bool ShouldSerializeTransitionDuration()
		{
			// Literal default 0, matching ResetTransitionDuration. The two must change together.
			return !(this.TransitionDuration == 0);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTransitionDuration()
		{
			this.TransitionDuration = 0;
		}
		#endregion //TransitionDuration

        #region NeedleBrush
        private Brush _NeedleBrush;

        /// <summary>
        /// Gets or sets the brush used to color the needle. 
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleBrush_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush NeedleBrush
        {
            get
            {
                return this._NeedleBrush;
            }
            set
            {
                // The control keeps the brush it was given and returns that from the getter, while
                // the implementation receives the result of Brush.ToBrush. A value equal to the
                // stored one is ignored, and null clears the implementation's brush.
                if (value != this._NeedleBrush)
                {
                    this._NeedleBrush = value;
                    this.Implementation.NeedleBrush = this._NeedleBrush == null
                        ? null
                        : Brush.ToBrush(this._NeedleBrush);
                }
            }
        }

        /// <summary>
        /// Null is the default, so any assigned brush is serialized, and ResetNeedleBrush restores
        /// null.
        /// </summary>
        protected bool ShouldSerializeNeedleBrush()
        {
            return this.NeedleBrush != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleBrush()
        {
            this.NeedleBrush = null;
        }
        #endregion //NeedleBrush

        #region NeedleOutline
        private Brush _NeedleOutline;

        /// <summary>
        /// Gets or sets the brush used to draw the needle outline.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleOutline_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush NeedleOutline
        {
            get
            {
                return this._NeedleOutline;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._NeedleOutline)
                {
                    this._NeedleOutline = value;
                    this.Implementation.NeedleOutline = this._NeedleOutline == null
                        ? null
                        : Brush.ToBrush(this._NeedleOutline);
                }
            }
        }

        protected bool ShouldSerializeNeedleOutline()
        {
            return this.NeedleOutline != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleOutline()
        {
            this.NeedleOutline = null;
        }
        #endregion //NeedleOutline

        #region NeedleStartExtent

        /// <summary>
        /// Gets or sets the position along the needle where the needle is the "narrowest" or starts to taper to its point.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleStartExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedleStartExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedleStartExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleStartExtent = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedleStartExtent()
        {
            return !double.IsNaN(this.NeedleStartExtent);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleStartExtent()
        {
            this.NeedleStartExtent = double.NaN;
        }
        #endregion //NeedleStartExtent

        #region NeedleEndExtent

        /// <summary>
        /// Gets or sets the position along the needle where the needle start to taper.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleEndExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedleEndExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedleEndExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleEndExtent = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedleEndExtent()
        {
            return !double.IsNaN(this.NeedleEndExtent);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleEndExtent()
        {
            this.NeedleEndExtent = double.NaN;
        }
        #endregion //NeedleEndExtent

        #region NeedleShape

        /// <summary>
        /// Gets or sets a value that specifies the shape of the needle indicators.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleShape_Property")]
        [LocalizedCategory("LC_Behavior")]
        public RadialGaugeNeedleShape NeedleShape
        {
            get
            {
                // The control exposes its own enum and converts by underlying value in both
                // directions, so members of both enums must keep the same numeric values.
                return (RadialGaugeNeedleShape)this._XamRadialGaugeImplementation.NeedleShape;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleShape = (Infragistics.Controls.Gauges.RadialGaugeNeedleShape)value;
            }
        }

        protected bool ShouldSerializeNeedleShape()
        {
            // Needle is the default, matching ResetNeedleShape.
            return !(this.NeedleShape == RadialGaugeNeedleShape.Needle);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleShape()
        {
            this.NeedleShape = RadialGaugeNeedleShape.Needle;
        }
        #endregion //NeedleShape

        #region NeedleStartWidthRatio

        /// <summary>
        /// Gets or sets a value that indicates the width of the needle indicators at their starting extents relative to the width of the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleStartWidthRatio_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedleStartWidthRatio
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedleStartWidthRatio;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleStartWidthRatio = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedleStartWidthRatio()
        {
            return !double.IsNaN(this.NeedleStartWidthRatio);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleStartWidthRatio()
        {
            this.NeedleStartWidthRatio = double.NaN;
        }
        #endregion //NeedleStartWidthRatio

        #region NeedleEndWidthRatio

        /// <summary>
        /// Gets or sets a value that indicates the width of the needle indicators at their ending extents relative to the width of the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleEndWidthRatio_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedleEndWidthRatio
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedleEndWidthRatio;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleEndWidthRatio = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedleEndWidthRatio()
        {
            return !double.IsNaN(this.NeedleEndWidthRatio);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleEndWidthRatio()
        {
            this.NeedleEndWidthRatio = double.NaN;
        }
        #endregion //NeedleEndWidthRatio

        #region NeedleBaseFeatureWidthRatio

        /// <summary>
        /// Gets or sets a value that indicates the width of the optional "base" feature of the needle indicators relative to the width of the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleBaseFeatureWidthRatio_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedleBaseFeatureWidthRatio
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedleBaseFeatureWidthRatio;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleBaseFeatureWidthRatio = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedleBaseFeatureWidthRatio()
        {
            return !double.IsNaN(this.NeedleBaseFeatureWidthRatio);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleBaseFeatureWidthRatio()
        {
            this.NeedleBaseFeatureWidthRatio = double.NaN;
        }
        #endregion //NeedleBaseFeatureWidthRatio

        #region NeedleBaseFeatureExtent

        /// <summary>
        /// Gets or sets the position along the needle where the needle starts to taper down to a point.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleBaseFeatureExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedleBaseFeatureExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedleBaseFeatureExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleBaseFeatureExtent = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedleBaseFeatureExtent()
        {
            return !double.IsNaN(this.NeedleBaseFeatureExtent);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleBaseFeatureExtent()
        {
            this.NeedleBaseFeatureExtent = double.NaN;
        }
        #endregion //NeedleBaseFeatureExtent

        #region NeedlePointFeatureWidthRatio

        /// <summary>
        /// Gets or sets a value that indicates the width of the optional "point" feature of the needle indicators relative to the width of the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePointFeatureWidthRatio_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedlePointFeatureWidthRatio
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedlePointFeatureWidthRatio;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedlePointFeatureWidthRatio = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedlePointFeatureWidthRatio()
        {
            return !double.IsNaN(this.NeedlePointFeatureWidthRatio);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePointFeatureWidthRatio()
        {
            this.NeedlePointFeatureWidthRatio = double.NaN;
        }
        #endregion //NeedlePointFeatureWidthRatio

        #region NeedlePointFeatureExtent

        /// <summary>
        /// Gets or sets the position along the needle where the needle begins to render a point.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePointFeatureExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedlePointFeatureExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedlePointFeatureExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedlePointFeatureExtent = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedlePointFeatureExtent()
        {
            return !double.IsNaN(this.NeedlePointFeatureExtent);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePointFeatureExtent()
        {
            this.NeedlePointFeatureExtent = double.NaN;
        }
        #endregion //NeedlePointFeatureExtent

        #region NeedlePivotWidthRatio

        /// <summary>
        /// Gets or sets a value that indicates the width of the ellipse at the center of the needle feature relative to the width of the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePivotWidthRatio_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedlePivotWidthRatio
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedlePivotWidthRatio;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedlePivotWidthRatio = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedlePivotWidthRatio()
        {
            return !double.IsNaN(this.NeedlePivotWidthRatio);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePivotWidthRatio()
        {
            this.NeedlePivotWidthRatio = double.NaN;
        }
        #endregion //NeedlePivotWidthRatio

        #region NeedlePivotInnerWidthRatio

        /// <summary>
        /// Gets or sets a value that indicates the width of the optional inner ellipse at the center of the needle feature relative to the width of the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePivotInnerWidthRatio_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double NeedlePivotInnerWidthRatio
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedlePivotInnerWidthRatio;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedlePivotInnerWidthRatio = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeNeedlePivotInnerWidthRatio()
        {
            return !double.IsNaN(this.NeedlePivotInnerWidthRatio);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePivotInnerWidthRatio()
        {
            this.NeedlePivotInnerWidthRatio = double.NaN;
        }
        #endregion //NeedlePivotInnerWidthRatio

        #region NeedlePivotShape

        /// <summary>
        /// Gets or sets a value that indicates the shape of the optional pivot decorating the needles.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePivotShape_Property")]
        [LocalizedCategory("LC_Behavior")]
        public RadialGaugePivotShape NeedlePivotShape
        {
            get
            {
                // Value-based cast, as with NeedleShape. The two pivot-shape enums must keep
                // matching numbers.
                return (RadialGaugePivotShape)this._XamRadialGaugeImplementation.NeedlePivotShape;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedlePivotShape = (Infragistics.Controls.Gauges.RadialGaugePivotShape)value;
            }
        }

        protected bool ShouldSerializeNeedlePivotShape()
        {
            // CircleOverlay is the default, matching ResetNeedlePivotShape.
            return !(this.NeedlePivotShape == RadialGaugePivotShape.CircleOverlay);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePivotShape()
        {
            this.NeedlePivotShape = RadialGaugePivotShape.CircleOverlay;
        }
        #endregion //NeedlePivotShape

        #region ScaleStartExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the start of the scale circle and the needles.
        /// </summary>
        [LocalizedDescription("RadialGauge_ScaleStartExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double ScaleStartExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.ScaleStartExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.ScaleStartExtent = value;
            }
        }

        protected bool ShouldSerializeScaleStartExtent()
        {
            // Same shared-constant pairing with ResetScaleStartExtent.
            return !(this.ScaleStartExtent == XamRadialGauge.ScaleStartExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetScaleStartExtent()
        {
            this.ScaleStartExtent = XamRadialGauge.ScaleStartExtentDefaultValue;
        }
        #endregion //ScaleStartExtent

        #region NeedlePivotBrush

        private Brush _NeedlePivotBrush;

        /// <summary>
        /// Gets or sets the brush used to color the pivot of the needle indicators.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePivotBrush_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush NeedlePivotBrush
        {
            get
            {
                return this._NeedlePivotBrush;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._NeedlePivotBrush)
                {
                    this._NeedlePivotBrush = value;
                    this.Implementation.NeedlePivotBrush = this._NeedlePivotBrush == null
                        ? null
                        : Brush.ToBrush(this._NeedlePivotBrush);
                }
            }
        }

        protected bool ShouldSerializeNeedlePivotBrush()
        {
            return this.NeedlePivotBrush != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePivotBrush()
        {
            this.NeedlePivotBrush = null;
        }
        #endregion //NeedlePivotBrush

        #region NeedlePivotOutline

        private Brush _NeedlePivotOutline;

        /// <summary>
        /// Gets or sets the brush used to draw the outline of the pivot of the needle indicators.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePivotOutline_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush NeedlePivotOutline
        {
            get
            {
                return this._NeedlePivotOutline;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._NeedlePivotOutline)
                {
                    this._NeedlePivotOutline = value;
                    this.Implementation.NeedlePivotOutline = this._NeedlePivotOutline == null
                        ? null
                        : Brush.ToBrush(this._NeedlePivotOutline);
                }
            }
        }

        protected bool ShouldSerializeNeedlePivotOutline()
        {
            return this.NeedlePivotOutline != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePivotOutline()
        {
            this.NeedlePivotOutline = null;
        }
        #endregion //NeedlePivotOutline

        #region NeedleStrokeThickness

        /// <summary>
        /// Gets or sets a value that indicates the stroke thickness of the needle indicators.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedleStrokeThickness_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double NeedleStrokeThickness
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedleStrokeThickness;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedleStrokeThickness = value;
            }
        }

        protected bool ShouldSerializeNeedleStrokeThickness()
        {
            // Literal default 1, matching ResetNeedleStrokeThickness. The two must change
            // together.
            return !(this.NeedleStrokeThickness == 1);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedleStrokeThickness()
        {
            this.NeedleStrokeThickness = 1;
        }
        #endregion //NeedleStrokeThickness

        #region NeedlePivotStrokeThickness

        /// <summary>
        /// Gets or sets a value that indicates the stroke thickness of the optional pivot drawn on the center of the needle indicators.
        /// </summary>
        [LocalizedDescription("RadialGauge_NeedlePivotStrokeThickness_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double NeedlePivotStrokeThickness
        {
            get
            {
                return this._XamRadialGaugeImplementation.NeedlePivotStrokeThickness;
            }
            set
            {
                this._XamRadialGaugeImplementation.NeedlePivotStrokeThickness = value;
            }
        }

        protected bool ShouldSerializeNeedlePivotStrokeThickness()
        {
            // Literal default 1, matching ResetNeedlePivotStrokeThickness. The two must change
            // together.
            return !(this.NeedlePivotStrokeThickness == 1);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetNeedlePivotStrokeThickness()
        {
            this.NeedlePivotStrokeThickness = 1;
        }
        #endregion //NeedlePivotStrokeThickness

        #region ScaleEndExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the end of the scale circle and the needles.
        /// </summary>
        [LocalizedDescription("RadialGauge_ScaleEndExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double ScaleEndExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.ScaleEndExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.ScaleEndExtent = value;
            }
        }

        protected bool ShouldSerializeScaleEndExtent()
        {
            // Same shared-constant pairing with ResetScaleEndExtent.
            return !(this.ScaleEndExtent == XamRadialGauge.ScaleEndExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetScaleEndExtent()
        {
            this.ScaleEndExtent = XamRadialGauge.ScaleEndExtentDefaultValue;
        }
        #endregion //ScaleEndExtent

        #region LabelExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the labels.
        /// </summary>
        [LocalizedDescription("RadialGauge_LabelExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double LabelExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.LabelExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.LabelExtent = value;
            }
        }

        protected bool ShouldSerializeLabelExtent()
        {
            // Same shared-constant pairing with ResetLabelExtent.
            return !(this.LabelExtent == XamRadialGauge.LabelExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetLabelExtent()
        {
            this.LabelExtent = XamRadialGauge.LabelExtentDefaultValue;
        }
        #endregion //LabelExtent

        #region LabelInterval

        /// <summary>
        /// Gets or sets the interval that determines the distance between labels.
        /// </summary>
        [LocalizedDescription("RadialGauge_LabelInterval_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(double.NaN)]
        public double LabelInterval
        {
            get
            {
                return this._XamRadialGaugeImplementation.LabelInterval;
            }
            set
            {
                this._XamRadialGaugeImplementation.LabelInterval = value;
            }
        }

        /// <summary>
        /// NaN marks unset, tested with IsNaN as in ShouldSerializeInterval.
        /// </summary>
        protected bool ShouldSerializeLabelInterval()
        {
            return !double.IsNaN(this.LabelInterval);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetLabelInterval()
        {
            this.LabelInterval = double.NaN;
        }
        #endregion //LabelInterval

        #region TickStartExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the start of the ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_TickStartExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double TickStartExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.TickStartExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.TickStartExtent = value;
            }
        }

        protected bool ShouldSerializeTickStartExtent()
        {
            // Same shared-constant pairing with ResetTickStartExtent.
            return !(this.TickStartExtent == XamRadialGauge.TickStartExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTickStartExtent()
        {
            this.TickStartExtent = XamRadialGauge.TickStartExtentDefaultValue;
        }
        #endregion //TickStartExtent

        #region TickEndExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the end of the ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_TickEndExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double TickEndExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.TickEndExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.TickEndExtent = value;
            }
        }

        protected bool ShouldSerializeTickEndExtent()
        {
            // Same shared-constant pairing with ResetTickEndExtent.
            return !(this.TickEndExtent == XamRadialGauge.TickEndExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTickEndExtent()
        {
            this.TickEndExtent = XamRadialGauge.TickEndExtentDefaultValue;
        }
        #endregion //TickEndExtent

        #region TickStrokeThickness

        /// <summary>
        /// Gets or sets a value that indicates the width or stroke thickness of the ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_TickStrokeThickness_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double TickStrokeThickness
        {
            get
            {
                return this._XamRadialGaugeImplementation.TickStrokeThickness;
            }
            set
            {
                this._XamRadialGaugeImplementation.TickStrokeThickness = value;
            }
        }

        protected bool ShouldSerializeTickStrokeThickness()
        {
            // Literal default 3, matching ResetTickStrokeThickness. The two must change together.
            return !(this.TickStrokeThickness == 3);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTickStrokeThickness()
        {
            this.TickStrokeThickness = 3;
        }
        #endregion //TickStrokeThickness

        #region TickBrush
        private Brush _TickBrush;

        /// <summary>
        /// Gets or sets the brush used to color the ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_TickBrush_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush TickBrush
        {
            get
            {
                return this._TickBrush;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._TickBrush)
                {
                    this._TickBrush = value;
                    this.Implementation.TickBrush = this._TickBrush == null
                        ? null
                        : Brush.ToBrush(this._TickBrush);
                }
            }
        }

        protected bool ShouldSerializeTickBrush()
        {
            return this.TickBrush != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTickBrush()
        {
            this.TickBrush = null;
        }
        #endregion //TickBrush

        #region FontBrush
        private Brush _FontBrush;

        /// <summary>
        /// Gets or sets the brush used to color the labels.
        /// </summary>
        [LocalizedDescription("RadialGauge_FontBrush_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush FontBrush
        {
            get
            {
                return this._FontBrush;
            }
            set
            {
                // Same pattern as NeedleBrush. This brush colors the labels, separately from the
                // font parts.
                if (value != this._FontBrush)
                {
                    this._FontBrush = value;
                    this.Implementation.FontBrush = this._FontBrush == null
                        ? null
                        : Brush.ToBrush(this._FontBrush);
                }
            }
        }

        protected bool ShouldSerializeFontBrush()
        {
            return this.FontBrush != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetFontBrush()
        {
            this.FontBrush = null;
        }
        #endregion //FontBrush

        #region MinorTickStartExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the start of the minor ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_MinorTickStartExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double MinorTickStartExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.MinorTickStartExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.MinorTickStartExtent = value;
            }
        }

        protected bool ShouldSerializeMinorTickStartExtent()
        {
            // Same shared-constant pairing with ResetMinorTickStartExtent.
            return !(this.MinorTickStartExtent == XamRadialGauge.MinorTickStartExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMinorTickStartExtent()
        {
            this.MinorTickStartExtent = XamRadialGauge.MinorTickStartExtentDefaultValue;
        }
        #endregion //MinorTickStartExtent

        #region MinorTickEndExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the end of the minor ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_MinorTickEndExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double MinorTickEndExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.MinorTickEndExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.MinorTickEndExtent = value;
            }
        }

        protected bool ShouldSerializeMinorTickEndExtent()
        {
            // Same shared-constant pairing with ResetMinorTickEndExtent.
            return !(this.MinorTickEndExtent == XamRadialGauge.MinorTickEndExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMinorTickEndExtent()
        {
            this.MinorTickEndExtent = XamRadialGauge.MinorTickEndExtentDefaultValue;
        }
        #endregion //MinorTickEndExtent

        #region MinorTickStrokeThickness

        /// <summary>
        /// Gets or sets a value that indicates the width or stroke thickness of the minor ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_MinorTickStrokeThickness_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double MinorTickStrokeThickness
        {
            get
            {
                return this._XamRadialGaugeImplementation.MinorTickStrokeThickness;
            }
            set
            {
                this._XamRadialGaugeImplementation.MinorTickStrokeThickness = value;
            }
        }

        protected bool ShouldSerializeMinorTickStrokeThickness()
        {
            // 2f widens to exactly 2.0, so this check matches the value
            // ResetMinorTickStrokeThickness writes.
            return !(this.MinorTickStrokeThickness == 2);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMinorTickStrokeThickness()
        {
            this.MinorTickStrokeThickness = 2f;
        }
        #endregion //MinorTickStrokeThickness

        #region MinorTickBrush
        private Brush _MinorTickBrush;

        /// <summary>
        /// Gets or sets the brush used to color the minor ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_MinorTickBrush_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush MinorTickBrush
        {
            get
            {
                return this._MinorTickBrush;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._MinorTickBrush)
                {
                    this._MinorTickBrush = value;
                    this.Implementation.MinorTickBrush = this._MinorTickBrush == null
                        ? null
                        : Brush.ToBrush(this._MinorTickBrush);
                }
            }
        }

        protected bool ShouldSerializeMinorTickBrush()
        {
            return this.MinorTickBrush != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMinorTickBrush()
        {
            this.MinorTickBrush = null;
        }
        #endregion //MinorTickBrush

        #region MinorTickCount

        /// <summary>
        /// Gets or sets the number of minor tick "divisions" defined by the minor ticks.
        /// </summary>
        [LocalizedDescription("RadialGauge_MinorTickCount_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double MinorTickCount
        {
            get
            {
                return this._XamRadialGaugeImplementation.MinorTickCount;
            }
            set
            {
                this._XamRadialGaugeImplementation.MinorTickCount = value;
            }
        }

        protected bool ShouldSerializeMinorTickCount()
        {
            // Literal default 3, matching ResetMinorTickCount. The two must change together.
            return !(this.MinorTickCount == 3);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMinorTickCount()
        {
            this.MinorTickCount = 3;
        }
        #endregion //MinorTickCount

        #region ScaleBrush
        private Brush _ScaleBrush;

        /// <summary>
        /// Gets or sets the brush used to color the scale.
        /// </summary>
        [LocalizedDescription("RadialGauge_ScaleBrush_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush ScaleBrush
        {
            get
            {
                return this._ScaleBrush;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._ScaleBrush)
                {
                    this._ScaleBrush = value;
                    this.Implementation.ScaleBrush = this._ScaleBrush == null
                        ? null
                        : Brush.ToBrush(this._ScaleBrush);
                }
            }
        }

        protected bool ShouldSerializeScaleBrush()
        {
            return this.ScaleBrush != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetScaleBrush()
        {
            this.ScaleBrush = null;
        }
        #endregion //ScaleBrush

        #region BackingBrush
        private Brush _BackingBrush;

        /// <summary>
        /// Gets or sets the brush used to color the backing.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingBrush_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush BackingBrush
        {
            get
            {
                return this._BackingBrush;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._BackingBrush)
                {
                    this._BackingBrush = value;
                    this.Implementation.BackingBrush = this._BackingBrush == null
                        ? null
                        : Brush.ToBrush(this._BackingBrush);
                }
            }
        }

        protected bool ShouldSerializeBackingBrush()
        {
            return this.BackingBrush != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingBrush()
        {
            this.BackingBrush = null;
        }
        #endregion //BackingBrush

        #region BackingOutline
        private Brush _BackingOutline;

        /// <summary>
        /// Gets or sets the brush used to color the backing outline.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingOutline_Property")]
        [LocalizedCategory("LC_Behavior")]
        [Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(UITypeEditor))]
        [TypeConverter(typeof(BrushConverter))]
        public Brush BackingOutline
        {
            get
            {
                return this._BackingOutline;
            }
            set
            {
                // Same pattern as NeedleBrush: stored here, converted for the implementation, and
                // null clears it.
                if (value != this._BackingOutline)
                {
                    this._BackingOutline = value;
                    this.Implementation.BackingOutline = this._BackingOutline == null
                        ? null
                        : Brush.ToBrush(this._BackingOutline);
                }
            }
        }

        protected bool ShouldSerializeBackingOutline()
        {
            return this.BackingOutline != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingOutline()
        {
            this.BackingOutline = null;
        }
        #endregion //BackingOutline

        #region BackingStrokeThickness

        /// <summary>
        /// Gets or sets a value that indicates the width or stroke thickness of the drawn backing outline.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingStrokeThickness_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double BackingStrokeThickness
        {
            get
            {
                return this._XamRadialGaugeImplementation.BackingStrokeThickness;
            }
            set
            {
                this._XamRadialGaugeImplementation.BackingStrokeThickness = value;
            }
        }

        protected bool ShouldSerializeBackingStrokeThickness()
        {
            // Literal default 12, matching ResetBackingStrokeThickness. The two must change
            // together.
            return !(this.BackingStrokeThickness == 12);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingStrokeThickness()
        {
            this.BackingStrokeThickness = 12;
        }
        #endregion //BackingStrokeThickness

        #region BackingOuterExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the outer edge of the backing.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingOuterExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double BackingOuterExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.BackingOuterExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.BackingOuterExtent = value;
            }
        }

        protected bool ShouldSerializeBackingOuterExtent()
        {
            // Same shared-constant pairing with ResetBackingOuterExtent.
            return !(this.BackingOuterExtent == XamRadialGauge.BackingOuterExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingOuterExtent()
        {
            this.BackingOuterExtent = XamRadialGauge.BackingOuterExtentDefaultValue;
        }
        #endregion //BackingOuterExtent

        #region BackingOversweep

        /// <summary>
        /// Gets or sets the distance that the backing protrudes beyond the start and end angles of the scale.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingOversweep_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double BackingOversweep
        {
            get
            {
                return this._XamRadialGaugeImplementation.BackingOversweep;
            }
            set
            {
                this._XamRadialGaugeImplementation.BackingOversweep = value;
            }
        }

        protected bool ShouldSerializeBackingOversweep()
        {
            // Literal default 3, matching ResetBackingOversweep. The two must change together.
            return !(this.BackingOversweep == 3);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingOversweep()
        {
            this.BackingOversweep = 3;
        }
        #endregion //BackingOversweep

        #region ScaleOversweep

        /// <summary>
        /// Gets or sets the distance that the scale protrudes beyond the start and end angles of the scale.
        /// </summary>
        [LocalizedDescription("RadialGauge_ScaleOversweep_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double ScaleOversweep
        {
            get
            {
                return this._XamRadialGaugeImplementation.ScaleOversweep;
            }
            set
            {
                this._XamRadialGaugeImplementation.ScaleOversweep = value;
            }
        }

        protected bool ShouldSerializeScaleOversweep()
        {
            // Same shared-constant pairing with ResetScaleOversweep.
            return !(this.ScaleOversweep == XamRadialGauge.ScaleOversweepDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetScaleOversweep()
        {
            this.ScaleOversweep = XamRadialGauge.ScaleOversweepDefaultValue;
        }
        #endregion //ScaleOversweep

        #region ScaleOversweepShape

        /// <summary>
        /// Gets or sets a value that specifies the type of shape drawn by the scale off the end of the scale when the gauge's "oversweep" is set.
        /// </summary>
        [LocalizedDescription("RadialGauge_ScaleOversweepShape_Property")]
        [LocalizedCategory("LC_Behavior")]
        public RadialGaugeScaleOversweepShape ScaleOversweepShape
        {
            get
            {
                // Value-based cast. Both oversweep-shape enums must keep matching numbers.
                return (RadialGaugeScaleOversweepShape)this._XamRadialGaugeImplementation.ScaleOversweepShape;
            }
            set
            {
                this._XamRadialGaugeImplementation.ScaleOversweepShape = (Infragistics.Controls.Gauges.RadialGaugeScaleOversweepShape)value;
            }
        }

        protected bool ShouldSerializeScaleOversweepShape()
        {
            // Auto is the default, matching ResetScaleOversweepShape.
            return !(this.ScaleOversweepShape == RadialGaugeScaleOversweepShape.Auto);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetScaleOversweepShape()
        {
            this.ScaleOversweepShape = RadialGaugeScaleOversweepShape.Auto;
        }
        #endregion //ScaleOversweepShape

        #region BackingCornerRadius

        /// <summary>
        /// Gets or sets the radius of the corners of the backing.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingCornerRadius_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double BackingCornerRadius
        {
            get
            {
                return this._XamRadialGaugeImplementation.BackingCornerRadius;
            }
            set
            {
                this._XamRadialGaugeImplementation.BackingCornerRadius = value;
            }
        }

        protected bool ShouldSerializeBackingCornerRadius()
        {
            // Same shared-constant pairing with ResetBackingCornerRadius.
            return !(this.BackingCornerRadius == XamRadialGauge.BackingCornerRadiusDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingCornerRadius()
        {
            this.BackingCornerRadius = XamRadialGauge.BackingCornerRadiusDefaultValue;
        }
        #endregion //BackingCornerRadius

        #region BackingInnerExtent

        /// <summary>
        /// Gets or sets the relative distance from the center of the gauge to the inner edge of the backing.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingInnerExtent_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double BackingInnerExtent
        {
            get
            {
                return this._XamRadialGaugeImplementation.BackingInnerExtent;
            }
            set
            {
                this._XamRadialGaugeImplementation.BackingInnerExtent = value;
            }
        }

        protected bool ShouldSerializeBackingInnerExtent()
        {
            // Same shared-constant pairing with ResetBackingInnerExtent.
            return !(this.BackingInnerExtent == XamRadialGauge.BackingInnerExtentDefaultValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingInnerExtent()
        {
            this.BackingInnerExtent = XamRadialGauge.BackingInnerExtentDefaultValue;
        }
        #endregion //BackingInnerExtent

        #region BackingShape

        /// <summary>
        /// Gets or sets a value that specifies the shape being used as the gauge backing.
        /// </summary>
        [LocalizedDescription("RadialGauge_BackingShape_Property")]
        [LocalizedCategory("LC_Behavior")]
        public RadialGaugeBackingShape BackingShape
        {
            get
            {
                // Value-based cast. Both backing-shape enums must keep matching numbers.
                return (RadialGaugeBackingShape)this._XamRadialGaugeImplementation.BackingShape;
            }
            set
            {
                this._XamRadialGaugeImplementation.BackingShape = (Infragistics.Controls.Gauges.RadialGaugeBackingShape)value;
            }
        }

        protected bool ShouldSerializeBackingShape()
        {
            // Circular is the default, matching ResetBackingShape.
            return !(this.BackingShape == RadialGaugeBackingShape.Circular);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBackingShape()
        {
            this.BackingShape = RadialGaugeBackingShape.Circular;
        }
        #endregion //BackingShape

        #region RadiusMultiplier

        /// <summary>
        /// Gets or sets the factor by which the radius of the radial gauge is multiplied.
        /// </summary>
        [LocalizedDescription("RadialGauge_RadiusMultiplier_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double RadiusMultiplier
        {
            get
            {
                return this._XamRadialGaugeImplementation.RadiusMultiplier;
            }
            set
            {
                this._XamRadialGaugeImplementation.RadiusMultiplier = value;
            }
        }

        protected bool ShouldSerializeRadiusMultiplier()
        {
            // Literal default 1, matching ResetRadiusMultiplier. The two must change together.
            return !(this.RadiusMultiplier == 1);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRadiusMultiplier()
        {
            this.RadiusMultiplier = 1;
        }
        #endregion //RadiusMultiplier

        #region DuplicateLabelOmissionStrategy

        /// <summary>
        /// Gets or sets a value that specifies the duplicate labels that are omitted from the rendered labels. 
        /// </summary>
        [LocalizedDescription("RadialGauge_DuplicateLabelOmissionStrategy_Property")]
        [LocalizedCategory("LC_Behavior")]
        public RadialGaugeDuplicateLabelOmissionStrategy DuplicateLabelOmissionStrategy
        {
            get
            {
                // Value-based cast. Both omission-strategy enums must keep matching numbers.
                return (RadialGaugeDuplicateLabelOmissionStrategy)this._XamRadialGaugeImplementation.DuplicateLabelOmissionStrategy;
            }
            set
            {
                this._XamRadialGaugeImplementation.DuplicateLabelOmissionStrategy = (Infragistics.Controls.Gauges.RadialGaugeDuplicateLabelOmissionStrategy)value;
            }
        }

        protected bool ShouldSerializeDuplicateLabelOmissionStrategy()
        {
            // OmitLast is the default, matching ResetDuplicateLabelOmissionStrategy.
            return !(this.DuplicateLabelOmissionStrategy == RadialGaugeDuplicateLabelOmissionStrategy.OmitLast);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDuplicateLabelOmissionStrategy()
        {
            this.DuplicateLabelOmissionStrategy = RadialGaugeDuplicateLabelOmissionStrategy.OmitLast;
        }
        #endregion //DuplicateLabelOmissionStrategy

        #region IsNeedleDraggingEnabled

        /// <summary>
        /// Gets or sets a value that determines whether the user can drag the needle across the scale.
        /// </summary>
        [LocalizedDescription("RadialGauge_IsNeedleDraggingEnabled_Property")]
        [LocalizedCategory("LC_Behavior")]
        public bool IsNeedleDraggingEnabled
        {
            get
            {
                return this._XamRadialGaugeImplementation.IsNeedleDraggingEnabled;
            }
            set
            {
                this._XamRadialGaugeImplementation.IsNeedleDraggingEnabled = value;
            }
        }

        protected bool ShouldSerializeIsNeedleDraggingEnabled()
        {
            // Dragging is off by default, so the flag is serialized only when true.
            return this.IsNeedleDraggingEnabled;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetIsNeedleDraggingEnabled()
        {
            this.IsNeedleDraggingEnabled = false;
        }
        #endregion //IsNeedleDraggingEnabled

        #region IsNeedleDraggingConstrained

        /// <summary>
        /// Gets or sets a value that determines whether the user can drag the needle past the minimum or maximum value of the scale.
        /// </summary>
        [LocalizedDescription("RadialGauge_IsNeedleDraggingConstrained_Property")]
        [LocalizedCategory("LC_Behavior")]
        public bool IsNeedleDraggingConstrained
        {
            get
            {
                return this._XamRadialGaugeImplementation.IsNeedleDraggingConstrained;
            }
            set
            {
                this._XamRadialGaugeImplementation.IsNeedleDraggingConstrained = value;
            }
        }

        protected bool ShouldSerializeIsNeedleDraggingConstrained()
        {
            // Constrained is the default, so only false is serialized, and
            // ResetIsNeedleDraggingConstrained writes true.
            return !(this.IsNeedleDraggingConstrained);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetIsNeedleDraggingConstrained()
        {
            this.IsNeedleDraggingConstrained = true;
        }
        #endregion //IsNeedleDraggingConstrained

        #region Animating

        /// <summary>
        /// Gets a value that indicates whether an animation transition is in progress.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Animating
        {
            get
            {
                // Read-only state of the implementation, hidden from the grid and from designer
                // serialization.
                return this._XamRadialGaugeImplementation.Animating;
            }
        }
        #endregion //Animating

        #region ProvideContainer

        /// <summary>
        /// Provides an optional container target of the render engine.
        /// </summary>
        public void ProvideContainer(Object container)
        {
            // Replaces the render target. The constructor already supplies the GDI proxy through
            // this same call.
            this._XamRadialGaugeImplementation.ProvideContainer(container);
        }
        #endregion //ProvideContainer

        #region ContainerResized

        /// <summary>
        /// Notifies the gauge that the size of the containing object has changed.
        /// </summary>
        public void ContainerResized()
        {
            this._XamRadialGaugeImplementation.ContainerResized();
        }
        #endregion //ContainerResized

        #region Flush

        /// <summary>
        /// Forces a complete redraw of the gauge.
        /// </summary>
        public void Flush()
        {
            this._XamRadialGaugeImplementation.Flush();
        }
        #endregion //Flush

        #region ExportVisualData

        /// <summary>
        /// Exports all the visual objects on the gauge to be interpreted by an Infragistics defined serialized structure.
        /// </summary>
        public Infragistics.Portable.Gauges.VisualData.GaugeVisualData ExportVisualData()
        {
            return this._XamRadialGaugeImplementation.ExportVisualData();
        }
        #endregion //ExportVisualData

        #region StyleUpdated

        /// <summary>
        /// Notifies the gauge that style properties were updated outside of the pipeline.
        /// </summary>
        public void StyleUpdated()
        {
            this._XamRadialGaugeImplementation.StyleUpdated();
        }
        #endregion //StyleUpdated

        #region NeedleContainsPoint

        /// <summary>
        /// Determines whether the gauge needle contains the specified point.
        /// </summary>
        public bool NeedleContainsPoint(Point point)
        {
            // System.Drawing points are converted with ToPoint before they reach the
            // implementation.
            return this._XamRadialGaugeImplementation.NeedleContainsPoint(point.ToPoint());
        }

        /// <summary>
        /// Determines whether the gauge needle contains the specified point.
        /// </summary>
        public bool NeedleContainsPoint(Point point, bool isFinger)
        {
            return this._XamRadialGaugeImplementation.NeedleContainsPoint(point.ToPoint(), isFinger);
        }
        #endregion //NeedleContainsPoint

        #region ScaleValue

        /// <summary>
        /// Given a value in the gauges range, returns the angle on the scale that corresponds to that value.
        /// </summary>
        public double ScaleValue(double value)
        {
            return this._XamRadialGaugeImplementation.ScaleValue(value);
        }
        #endregion //ScaleValue

        #region UnscaleValue

        /// <summary>
        /// Given an angle in the scale range, returns the value on the gauge's range that corresponds to that value.
        /// </summary>
        public double UnscaleValue(double angle)
        {
            // Inverse of ScaleValue: maps an angle back to a value on the gauge's range.
            return this._XamRadialGaugeImplementation.UnscaleValue(angle);
        }
        #endregion //UnscaleValue

        #region GetValueForPoint

        /// <summary>
        /// Returns the value on the radial gauge that corresponds to the specified point. 
        /// </summary>
        /// <param name="point">The point to get the value for.</param>
        public double GetValueForPoint(Point point)
        {
            return this._XamRadialGaugeImplementation.GetValueForPoint(point.ToPoint());
        }
        #endregion //GetValueForPoint

        #region GetPointForValue

        /// <summary>
        /// Returns the point in a radial gauge based on a value.
        /// </summary>
        public Point GetPointForValue(double value, double extent)
        {
            // Converts the implementation's point back to a System.Drawing point.
            return DVAPIConverters.ConvertPoint(this._XamRadialGaugeImplementation.GetPointForValue(value, extent));
        }
        #endregion //GetPointForValue
        #endregion

        #region IGaugeItem specific Props

        #region Ranges

        /// <summary>
        /// Gets a collection of radial gauge ranges.
        /// </summary>
        [LocalizedDescription("RadialGauge_Ranges_Property")]
        [LocalizedCategory("LC_Collection")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadialGaugeRangeCollection Ranges
        {
            get
            {
                // Created on first access and bound to the implementation. Content visibility
                // makes the designer serialize the items rather than assign a collection, and
                // there is no setter.
                if (this.ranges == null)
                    this.ranges = new RadialGaugeRangeCollection(this.Implementation);

                return this.ranges;
            }
        }

        protected bool ShouldSerializeRanges()
        {
            // Tests the field rather than the property, so the check never creates the collection.
            // An absent or empty collection is not serialized.
            return this.ranges != null && this.ranges.Count > 0;
        }

        /// <summary>
        /// Resets the <see cref="Ranges"/> collection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRanges()
        {
            // Clears only a populated collection. An untouched gauge keeps ranges null.
            if (this.ShouldSerializeRanges())
                this.ranges.Clear();
        }
        #endregion //Ranges

        #region FontSize

        /// <summary>
        /// Gets or sets the default font size
        /// </summary>
        [LocalizedDescription("RadialGauge_FontSize_Property")]
        [LocalizedCategory("LC_Appearance")]
        public double FontSize
        {
            get
            {
                // Size, style and family are read from and written into the implementation's font.
                // The control's own Font property plays no part in the gauge text.
                return Infragistics.APIConverters.GetFontSize(this.Implementation.Font);
            }
            set
            {
                // Skips the write when the size is unchanged, so resetting an untouched gauge
                // leaves the implementation's font alone.
                if (FontSize != value)
                    this.Implementation.Font = Infragistics.APIConverters.SetFontSize(this.Implementation.Font, value);
            }
        }

        /// <summary>
        /// Returns whether the property should be Serialized or not.
        /// </summary>
        /// <returns>True : Should be serialized. False, otherwise.</returns>
        protected bool ShouldSerializeFontSize()
        {
            return FontSize != DEFAULT_FONT_SIZE;
        }

        /// <summary> 
        /// Resets FontSize
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetFontSize()
        {
            FontSize = DEFAULT_FONT_SIZE;
        }
        #endregion // FontSize

        #region FontStyle

        /// <summary>
        /// Gets or sets the default font style
        /// </summary>
        [LocalizedDescription("RadialGauge_FontStyle_Property")]
        [LocalizedCategory("LC_Appearance")]
        public FontStyle FontStyle
        {
            get
            {
                return Infragistics.APIConverters.GetFontStyle(this.Implementation.Font);
            }
            set
            {
                // Skips the write when the style is unchanged.
                if (FontStyle != value)
                    this.Implementation.Font = Infragistics.APIConverters.SetFontStyle(this.Implementation.Font, value);
            }
        }

        /// <summary>
        /// Returns whether the property should be Serialized or not.
        /// </summary>
        /// <returns>True : Should be serialized. False, otherwise.</returns>
        protected bool ShouldSerializeFontStyle()
        {
            return FontStyle != DEFAULT_FONT_STYLE;
        }

        /// <summary> 
        /// Resets FontStyle
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetFontStyle()
        {
            FontStyle = DEFAULT_FONT_STYLE;
        }
        #endregion // FontStyle

        #region FontFamily

        /// <summary>
        /// Gets or sets the default font family
        /// </summary>
        [LocalizedDescription("RadialGauge_FontFamily_Property")]
        [LocalizedCategory("LC_Appearance")]
        public string FontFamily
        {
            get
            {
                return Infragistics.APIConverters.GetFontFamily(this.Implementation.Font);
            }
            set
            {
                // String comparison is ordinal and case-sensitive. A family that differs only in
                // case is written again and also counts as non-default for serialization.
                if (FontFamily != value)
                    this.Implementation.Font = Infragistics.APIConverters.SetFontFamily(this.Implementation.Font, value);
            }
        }

        /// <summary>
        /// Returns whether the property should be Serialized or not.
        /// </summary>
        /// <returns>True : Should be serialized. False, otherwise.</returns>
        protected bool ShouldSerializeFontFamily()
        {
            return FontFamily != DEFAULT_FONT_FAMILY;
        }

        /// <summary> 
        /// Resets FontFamily
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetFontFamily()
        {
            FontFamily = DEFAULT_FONT_FAMILY;
        }
        #endregion // FontFamily
        #endregion // IGaugeItem specific Props

        #region IStyledGauge specific Props

        #region RangeBrushes

        private BrushCollection rangeBrushes;

        /// <summary>
        /// Gets or sets the colors used for the ranges in the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_RangeBrushes_Property")]
        [LocalizedCategory("LC_Collection")]
        public BrushCollection RangeBrushes
        {
            get
            {
                if (this.rangeBrushes == null)
                {
                    // Created lazily around the implementation's own collection. Outside
                    // initialization it syncs at once. Between BeginInit and EndInit it is queued
                    // in brushesToSync and synced in EndInit instead.
                    this.rangeBrushes = new BrushCollection(this.Implementation.RangeBrushes, this.SyncImmediately);

                    if (!this.SyncImmediately)
                        this.brushesToSync.Add(this.rangeBrushes);
                }

                return this.rangeBrushes;
            }
            set
            {
                if (this.rangeBrushes != value)
                {
                    this.rangeBrushes = value;
                    // Replacing the wrapper points the implementation at the new collection's
                    // Target. Null clears the implementation's range brushes. Assigning the
                    // current wrapper again does nothing.
                    if (this.rangeBrushes != null)
                        this.Implementation.RangeBrushes = this.rangeBrushes.Target;
                    else
                        this.Implementation.RangeBrushes = null;
                }
            }
        }

        /// <summary>
        /// Returns whether the property should be Serialized or not.
        /// </summary>
        /// <returns>True : Should be serialized. False, otherwise.</returns>
        protected bool ShouldSerializeRangeBrushes()
        {
            // Reading RangeBrushes here creates the collection if it does not exist yet, so even
            // this check builds and may queue the wrapper. The collection is serialized only when
            // it differs from the implementation's default range brushes.
            return !BrushCollection.IsSameAs(this.RangeBrushes, this.DefaultRangeBrushes);
        }

        /// <summary> 
        /// Resets RangeBrushes
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRangeBrushes()
        {
            // Assigns the result of CloneInternal rather than the cached DefaultRangeBrushes
            // instance. The cached instance stays the baseline that ShouldSerializeRangeBrushes
            // compares against.
            this.RangeBrushes = this.DefaultRangeBrushes.CloneInternal();
        }
        #endregion // RangeBrushes

        #region RangeOutlines

        private BrushCollection rangeOutlines;

        /// <summary>
        /// Gets or sets the outlines for the ranges in the gauge.
        /// </summary>
        [LocalizedDescription("RadialGauge_RangeOutlines_Property")]
        [LocalizedCategory("LC_Collection")]
        public BrushCollection RangeOutlines
        {
            get
            {
                if (this.rangeOutlines == null)
                {
                    // Same lazy creation as RangeBrushes. It syncs at once outside initialization
                    // and is queued for EndInit during it.
                    this.rangeOutlines = new BrushCollection(this.Implementation.RangeOutlines, this.SyncImmediately);

                    if (!this.SyncImmediately)
                        this.brushesToSync.Add(this.rangeOutlines);
                }

                return this.rangeOutlines;
            }
            set
            {
                if (this.rangeOutlines != value)
                {
                    this.rangeOutlines = value;
                    // Replacing the wrapper points the implementation at its Target. Null clears
                    // the implementation's range outlines.
                    if (this.rangeOutlines != null)
                        this.Implementation.RangeOutlines = this.rangeOutlines.Target;
                    else
                        this.Implementation.RangeOutlines = null;
                }
            }
        }

        /// <summary>
        /// Returns whether the property should be Serialized or not.
        /// </summary>
        /// <returns>True : Should be serialized. False, otherwise.</returns>
        protected bool ShouldSerializeRangeOutlines()
        {
            // Reading RangeOutlines creates the collection if needed. It is serialized only when
            // it differs from the implementation's default outlines.
            return !BrushCollection.IsSameAs(this.RangeOutlines, this.DefaultRangeOutlines);
        }

        /// <summary> 
        /// Resets RangeOutlines
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRangeOutlines()
        {
            // Assigns the result of CloneInternal, not the cached DefaultRangeOutlines, which
            // remains the comparison baseline.
            this.RangeOutlines = this.DefaultRangeOutlines.CloneInternal();
        }
        #endregion // RangeOutlines

        #region TransitionProgress

        /// <summary>
        /// Gets the progress of a gauge's current transition.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("RadialGauge_TransitionProgress_Property")]
        [LocalizedCategory("LC_Behavior")]
        public double TransitionProgress
        {
            get
            {
                return this.Implementation.TransitionProgress;
            }
        }
        #endregion // TransitionProgress

        #region TransitionEasingFunctionType

        /// <summary>
        /// Specifies the mathematical function to be used to compute easing for transitions.
        /// </summary>
        [LocalizedDescription("RadialGauge_TransitionEasingFunctionType_Property")]
        [LocalizedCategory("LC_Behavior")]
        public EasingFunctionType TransitionEasingFunctionType
        {
            get
            {
                return this.transitionEasingFunctionType;
            }
            set
            {
                if (this.transitionEasingFunctionType != value)
                {
                    this.transitionEasingFunctionType = value;

                    // None removes any easing. CustomEase routes through the user delegate. Every
                    // other type gets a function from EasingFunctionManager. Assigning the type
                    // already set does nothing, so the function is never fetched again for the
                    // same type.
                    if (this.transitionEasingFunctionType == EasingFunctionType.None)
                    {
                        this.Implementation.TransitionEasingFunction = null;
                    }
                    else if (this.transitionEasingFunctionType == EasingFunctionType.CustomEase)
                    {
                        this.SetCustomEasingFunction();
                    }
                    else
                    {
                        this.Implementation.TransitionEasingFunction = EasingFunctionManager.ProvideEasingFunction(this.transitionEasingFunctionType);
                    }
                }
            }
        }

        protected bool ShouldSerializeTransitionEasingFunctionType()
        {
            // None is the serialization baseline, and ResetTransitionEasingFunctionType writes
            // None.
            return this.transitionEasingFunctionType != EasingFunctionType.None;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTransitionEasingFunctionType()
        {
            this.TransitionEasingFunctionType = EasingFunctionType.None;
        }
        #endregion // TransitionEasingFunctionType

        #region CustomEasingFunction

        /// <summary>
        /// Gets or sets a user delegate that specifies the easing function to use when <see cref="TransitionEasingFunctionType"/> is set to CustomEase. 
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Set the <see cref="CustomEasingFunction"/> to a <see cref="Func(Double, Double)"/> to define the easing function to be used for animations when <see cref="TransitionEasingFunctionType"/> is set to CustomEase. The easing function must be a mathemtical function that defines the relationship between the percentage complete of the transition (a value in the range of 0.0 to 1.0), and the percentage of the change that should be applied at that point in the range (a value in the range of 0.0 to 1.0).
        ///
        /// </para>
        /// </remarks>    
        [LocalizedDescription("RadialGauge_CustomEasingFunction_Property")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Func<double, double> CustomEasingFunction
        {
            get
            {
                return this.customEasingFunction;
            }
            set
            {
                if (this.customEasingFunction != value)
                {
                    this.customEasingFunction = value;
                    // The delegate reaches the implementation only while the type is CustomEase.
                    // Set under any other type, it is stored and applied once the type changes to
                    // CustomEase.
                    if (this.transitionEasingFunctionType == EasingFunctionType.CustomEase)
                        this.SetCustomEasingFunction();
                }
            }
        }

        protected bool ShouldSerializeCustomEasingFunction()
        {
            return this.customEasingFunction != null;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCustomEasingFunction()
        {
            this.CustomEasingFunction = null;
        }
        #endregion // CustomEasingFunction
        #endregion // IStyledGauge specific Props

        #region About
        /// <summary>
        /// About. symbol.
        /// </summary>  
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor(typeof(AboutDialogEditor), typeof(UITypeEditor))]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ParenthesizePropertyName(true)]
        [DesignOnly(true)]
        public object About
        {
            get
            {
                // Always null. The property exists so the designer grid can open the About dialog
                // editor. ParenthesizePropertyName shows the name in parentheses, which sorts it
                // to the top of the grid.
                return null;
            }
        }
        #endregion

        #region Interface Implementation: ISupportInitialize

        private bool isInitializing = false;
        internal bool IsInitializing
        {
            get
            {
                return this.isInitializing;
            }
        }

        /// <summary>
        /// Designer-generated code calls BeginInit before assigning properties and EndInit
        /// afterwards. While isInitializing is true, SyncImmediately is false. The RangeBrushes and
        /// RangeOutlines getters then queue the collections they create in brushesToSync instead of
        /// syncing them at once. The list is created only here, so EndInit depends on BeginInit
        /// having run first.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            // set some internal state indicating that the initialization of
            // the control is now starting
            this.isInitializing = true;
            this.brushesToSync = new List<BrushCollection>();
        }

        void ISupportInitialize.EndInit()
        {
            // set some internal state indicating that the initialization of
            // the control is now ending
            this.isInitializing = false;
            // Each queued collection is synced once, after every designer assignment has been
            // made. The list is then emptied, and the implementation is refreshed once for the
            // whole batch rather than once per property.
            this.brushesToSync.ForEach(brushes => brushes.Sync());
            this.brushesToSync.Clear();
            this.Implementation.Refresh();
        }

        UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion

		internal bool IsDesignMode
		{
			get
			{
				// Exposes the protected DesignMode to other types in the assembly.
				return this.DesignMode;
			}
		}

		internal XamRadialGauge Gauge
		{
			get;
			set;
		}

		private BrushCollection defaultRangeBrushes;
		private BrushCollection defaultRangeOutlines;
		private List<BrushCollection> brushesToSync;

		private BrushCollection DefaultRangeBrushes
		{
			get
			{
				if (this.defaultRangeBrushes == null)
				{
					// Built once from the implementation's default range brushes and cached. Here
					// it serves only as the baseline for serialization checks and resets.
					this.defaultRangeBrushes = new BrushCollection(this.Implementation.GetDefaultRangeBrushes());
				}
				return this.defaultRangeBrushes;
			}
		}

		private BrushCollection DefaultRangeOutlines
		{
			get
			{
				if (this.defaultRangeOutlines == null)
				{
					// Built once from the implementation's default range outlines and cached as
					// the baseline for serialization checks and resets.
					this.defaultRangeOutlines = new BrushCollection(this.Implementation.GetDefaultRangeOutlines());
				}
				return this.defaultRangeOutlines;
			}
		}

		/// <summary>
		/// False only between BeginInit and EndInit.
		/// </summary>
		private bool SyncImmediately
		{
			get
			{
				return !this.isInitializing;
			}
		}

		#region FormatLabel and AlignLabel Events and methods

		private FormatRadialGaugeLabelHandler formatLabel;
		private AlignRadialGaugeLabelHandler alignLabel;

		private void RaiseFormatLabel(object sender, Infragistics.Controls.Gauges.FormatRadialGaugeLabelEventArgs e)
		{
			// Wrapper arguments are built only when a handler is attached. Handlers receive the
			// sender supplied by the implementation, not this control.
			if (this.formatLabel != null)
			{
				Infragistics.Win.DataVisualization.FormatRadialGaugeLabelEventArgs args = new Infragistics.Win.DataVisualization.FormatRadialGaugeLabelEventArgs(e);
				this.formatLabel(sender, args);
			}
		}

		private void RaiseAlignLabel(object sender, Infragistics.Controls.Gauges.AlignRadialGaugeLabelEventArgs e)
		{
			// Same wrapping as RaiseFormatLabel. The implementation's sender is passed through
			// unchanged.
			if (this.alignLabel != null)
			{
				Infragistics.Win.DataVisualization.AlignRadialGaugeLabelEventArgs args = new Infragistics.Win.DataVisualization.AlignRadialGaugeLabelEventArgs(e);
				this.alignLabel(sender, args);
			}
		}

		#region FormatLabel
		/// <summary>
        /// Event that is raised before a label is created
		/// <para class="body">
		/// Handle the <see cref="FormatLabel"/> event to provide custom text for each label on the radial gauge. This allows you to customize the text of any label if the defaults provided with the <see cref="UltraRadialGauge"/> are not specific enough.
		/// </para>
		/// </summary>
		[LocalizedDescription("RadialGauge_FormatLabel_Event")]
		public event FormatRadialGaugeLabelHandler FormatLabel
		{
			add
			{
				// The relay to the implementation is attached only when the first handler arrives
				// and detached when the last one leaves. The implementation therefore holds at
				// most one RaiseFormatLabel subscription. Adding null leaves formatLabel null, so
				// no relay is attached.
				bool relayed = this.formatLabel != null;
				this.formatLabel += value;
				if (!relayed && this.formatLabel != null)
					this.Implementation.FormatLabel += new Infragistics.Controls.Gauges.FormatRadialGaugeLabelHandler(this.RaiseFormatLabel);
			}
			remove
			{
				this.formatLabel -= value;
				// Removal builds a new delegate over the same method and target. It compares equal
				// to the one added, so it detaches the existing relay. Removing it when it was
				// never attached has no effect.
				if (this.formatLabel == null)
					this.Implementation.FormatLabel -= new Infragistics.Controls.Gauges.FormatRadialGaugeLabelHandler(this.RaiseFormatLabel);
			}
		}
		#endregion FormatLabel

		#region AlignLabel
		/// <summary>
		/// Occurs when position a label.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Handle the <see cref="AlignLabel"/> event to provide custom positioning for each label on the radial gauge. This allows you to customize the position of any label if the defaults provided with the <see cref="RadialGauge"/> are not sufficient.
		/// </para>
		/// 
		/// <para class="note">
		/// <b>Note: </b>The AlignLabel event occurs after the FormatLabel event.
		/// </para>
		/// </remarks>
		/// <seealso cref="FormatLabel"/>
		/// <seealso cref="RadialGaugeLabel"/>
		[LocalizedDescription("RadialGauge_AlignLabel_Event")]
		public event AlignRadialGaugeLabelHandler AlignLabel
		{
			add
			{
				// Same single-relay rule as FormatLabel. The implementation is subscribed only on
				// the first handler, and a null handler never triggers the subscription.
				bool relayed = this.alignLabel != null;
				this.alignLabel += value;
				if (!relayed && this.alignLabel != null)
					this.Implementation.AlignLabel += new Infragistics.Controls.Gauges.AlignRadialGaugeLabelHandler(this.RaiseAlignLabel);
			}
			remove
			{
				this.alignLabel -= value;
				// The relay is detached only when the last handler has been removed.
				if (this.alignLabel == null)
					this.Implementation.AlignLabel -= new Infragistics.Controls.Gauges.AlignRadialGaugeLabelHandler(this.RaiseAlignLabel);
			}
		}
		#endregion AlignLabel

		#endregion FormatLabel and AlignLabel Events and methods

		#region Custom Code

		/// <summary>
		/// Assigned only in the constructor.
		/// </summary>
		private XamRadialGauge _XamRadialGaugeImplementation;
    
            #region TransitionEasingFunction

            private EasingFunctionType transitionEasingFunctionType;
            private Func<double, double> customEasingFunction;

            /// <summary>
            /// With no delegate set, CustomEase behaves like None: the implementation gets a null
            /// easing function.
            /// </summary>
            private void SetCustomEasingFunction()
            {
                if (this.CustomEasingFunction != null)
                    this.Implementation.TransitionEasingFunction = (t) => {
                        return this.CustomEasingFunction(t);
                    };
                else
                    this.Implementation.TransitionEasingFunction = null;

            }
            #endregion // TransitionEasingFunction

            #region DefaultValues

            // Default
            private const double DEFAULT_FONT_SIZE = 14;
            private const string DEFAULT_FONT_FAMILY = "Verdana";
            private const FontStyle DEFAULT_FONT_STYLE = FontStyle.Regular;
            /// <summary>
            /// Must describe the same family and size as the constants above.
            /// ShouldSerializeFontFamily and ShouldSerializeFontSize compare the live font against
            /// those constants, so a mismatch marks a fresh control as modified.
            /// </summary>
            private const string DEFAULT_FONT = "FontFamily;Verdana;FontSize;14";

            #endregion DefaultValues

            #region RadialGaugeRanges

            private RadialGaugeRangeCollection ranges;

            #endregion RadialGaugeRanges

            #region Resize Support

            /// <summary>
            /// Called when [handle created].
            /// </summary>
            /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
            protected override void OnHandleCreated(EventArgs e)
            {
                base.OnHandleCreated(e);
                // Sizes the proxy again once a window handle exists, because the control's size
                // may have changed since the constructor sized it.
                this.Proxy.OnResize(this.Width, this.Height);
            }

            /// <summary>
            /// Gets or sets the font of the text displayed by the control.
            /// </summary>
            /// <value>
            /// The <see cref="T:System.Drawing.Font"/> to apply to the text displayed by the control. The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultFont"/> property.
            /// </value>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override Font Font
            {
                // Hidden from the grid and the editor, because label text is drawn with the
                // implementation's font set through FontFamily, FontSize and FontStyle. This only
                // forwards to the base control.
                get
                {
                    return base.Font;
                }
                set
                {
                    base.Font = value;
                }
            }

            /// <summary>
            /// Gets or sets the foreground color of the control.
            /// </summary>
            /// <value>
            /// The foreground <see cref="T:System.Drawing.Color"/> of the control.
            /// </value>
            [Browsable(false)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override Color ForeColor
            {
                // Hidden for the same reason as Font. Label and tick colors come from FontBrush
                // and the other brush properties.
                get
                {
                    return base.ForeColor;
                }
                set
                {
                    base.ForeColor = value;
                }
            }

            #endregion
            #endregion
	}
	#endregion
}
