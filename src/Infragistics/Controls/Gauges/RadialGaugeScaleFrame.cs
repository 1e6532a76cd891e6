using System.Collections.Generic;
using Infragistics.Portable.Graphics.Media;
using System;
using System.ComponentModel;

namespace Infragistics.Controls.Gauges
{
    #region RadialGaugeScaleFrame Class

    /// <summary>
    /// Represents the state of a <see cref="RadialGaugeScale"/> for a single gauge update.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class RadialGaugeScaleFrame
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RadialGaugeScaleFrame"/> class.
        /// </summary>
        public RadialGaugeScaleFrame()
        {
			// Interpolate writes range results into this list, so it is created up front rather
			// than left null.
			this.Ranges = new List<RadialGaugeRangeFrame>();
            
            // Empty arrays prevent errors if an exception is thrown
            // prior to setting these values.
            this.TickAngles = new Double[0];
            this.MinorTickAngles = new Double[0];

            this.LabelAngles = new Double[0];
            this.Labels = new string[0];            
            this.LabelWidths = new Double[0];
            this.LabelHeights = new Double[0];
            this.LabelXOffsets = new Double[0];
            this.LabelYOffsets = new Double[0];
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Returns/Sets the angle to rotate each major tick.
        /// </summary>
        public Double[] TickAngles
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the angle of rotation for each minor tick.
        /// </summary>
        public Double[] MinorTickAngles
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the angle for each label.
        /// </summary>
        public Double[] LabelAngles
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the value to display for each label.
        /// </summary>
        public string[] Labels
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the width for each label.
        /// </summary>
        public Double[] LabelWidths
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the height for each label.
        /// </summary>
        public Double[] LabelHeights
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the horizontal offset for each label.
        /// </summary>
        public Double[] LabelXOffsets
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the vertical offset for each label.
        /// </summary>
        public Double[] LabelYOffsets
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the start extent for this instance.
        /// </summary>
        public Double ScaleStartExtent
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the end extent for this instance.
        /// </summary>
        public Double ScaleEndExtent
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the label extent which determines the radius at which labels are placed.
        /// </summary>
        public Double LabelExtent
        {
            get;
            set;
        }

        /// <summary>
        /// The inner boundary of the zone where the major ticks are drawn
        /// </summary>
        public Double TickStartExtent
        {
            get;
            set;
        }

        /// <summary>
        /// The outer boundary of the zone where the major ticks are drawn
        /// </summary>
        public Double TickEndExtent
        {
            get;
            set;
        }

        /// <summary>
        /// The inner boundary of the zone where the minor ticks are drawn
        /// </summary>
        public Double MinorTickStartExtent
        {
            get;
            set;
        }

        /// <summary>
        /// The outer boundary of the zone where the minor ticks are drawn
        /// </summary>
        public Double MinorTickEndExtent
        {
            get;
            set;
        }

        /// <summary>
        /// The angle at which this scale is begun.
        /// </summary>
        public Double ScaleStartAngle
        {
            get;
            set;
        }

        /// <summary>
        /// The angle at which this scale is ended.
        /// </summary>
        public Double ScaleEndAngle
        {
            get;
            set;
        }

        /// <summary>
        /// This brush is used to fill every major indicator line in this scale.
        /// </summary>
        public Brush TickBrush
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets or sets the <see cref="TickStrokeThickness"/> for this specific frame/update.
        /// </summary>
        public double TickStrokeThickness
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="MinorTickStrokeThickness"/> for this specific frame/update.
        /// </summary>
        public double MinorTickStrokeThickness
        {
            get;
            set;
        }

        /// <summary>
        /// This brush is used to fill every minor indicator line in this scale.
        /// </summary>
        public Brush MinorTickBrush
        {
            get;
            set;
        }

        /// <summary>
        /// This brush is used to fill the scale.
        /// </summary>
        public Brush ScaleBrush
        {
            get;
            set;
        }

        /// <summary>
        /// The foreground brush for this scale.
        /// </summary>
        public Brush FontBrush
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the <see cref="RadialGaugeScale.ScaleOversweep"/> for this specific frame/update.
        /// </summary>
        public Double ScaleOversweep
        {
            get;
            set;
        }

        /// <summary>
        /// Returns/Sets the ranges that appear in this instance.
        /// </summary>
        public List<RadialGaugeRangeFrame> Ranges
        {
            get;
            set;
        }
        #endregion // Properties

        #region Methods

        private Double[] InterpolateArray(Double p, Double[] dest, Double[] prev, Double[] next)
        {
            // The result always has the longer length, even at p = 1. Extra entries are never
            // dropped; they converge on the shorter array's last value, so surplus ticks or labels
            // fold onto an end position instead of vanishing.
            int dl = Math.Max(prev.Length, next.Length);
            int si = Math.Min(prev.Length, next.Length);

            // The caller's array is reused when its length already matches, so repeated calls with
            // steady lengths allocate nothing. Otherwise a new array is returned, and callers must
            // store the return value.
            if (dest.Length != dl)
                dest = new Double[dl];

            // Surplus entries in the longer array are paired with the shorter array's last
            // element, or with 0 when the shorter array is empty.
            Double prevPad = 0;
            if (prev.Length > 0)
                prevPad = prev[prev.Length - 1];

            Double nextPad = 0;
            if (next.Length > 0)
                nextPad = next[next.Length - 1];

            // When the lengths are equal, this flag has no effect because the second loop never
            // runs.
            bool deltaFromPrev = prev.Length > next.Length;

            int ii = 0;
            for (ii = 0; ii < si; ii++)
            {
                dest[ii] = prev[ii] + (next[ii] - prev[ii]) * p;
            }
            // For example, with prev [0, 10, 20], next [5, 15] and p = 0.5, the result is [2.5,
            // 12.5, 17.5]; the last entry runs from 20 toward the pad 15. With prev [0], next [10,
            // 20, 30] and p = 0.5, it is [5, 10, 15], padding prev with 0.
            for (; ii < dl; ii++)
            {
                double delta1, delta2;

                if (deltaFromPrev)
                {
                    delta1 = prev[ii];
                    delta2 = nextPad;
                }
                else
                {
                    delta1 = prevPad;
                    delta2 = next[ii];
                }

                dest[ii] = delta1 + (delta2 - delta1) * p;
            }

            return dest;
        }

        /// <summary>
        /// Label text cannot be blended, so p is never read. Shared indices take next's text at
        /// once, with the same length and reuse rules as InterpolateArray.
        /// </summary>
        private string[] InterpolateStringArray(Double p, string[] dest, string[] prev, string[] next)
        {
            int dl = Math.Max(prev.Length, next.Length);
            int si = Math.Min(prev.Length, next.Length);

            if (dest.Length != dl)
                dest = new string[dl];

            string prevPad = null;
            if (prev.Length > 0)
                prevPad = prev[prev.Length - 1];

            string nextPad = null;
            if (next.Length > 0)
                nextPad = next[next.Length - 1];

            bool deltaFromPrev = prev.Length > next.Length;

            int ii = 0;
            for (ii = 0; ii < si; ii++)
            {
                dest[ii] = next[ii];
            }
            // A surplus slot takes the text from next, or next's last label. It falls back to
            // prev's text only when that is null, e.g. when next is empty and nextPad stays null.
            for (; ii < dl; ii++)
            {
                string delta1, delta2;

                if (deltaFromPrev)
                {
                    delta1 = prev[ii];
                    delta2 = nextPad;
                }
                else
                {
                    delta1 = prevPad;
                    delta2 = next[ii];
                }

                if (delta2 != null)
                    dest[ii] = delta2;
                else
                    dest[ii] = delta1;
            }

            return dest;
        }

		/// <summary>
		/// Interpolates the properties between a previous and next frame to the interpolents of this instance.
		/// </summary>
		/// <param name="p">The interpolent between 0 and 1.</param>
		/// <param name="previous">The previous frame.</param>
		/// <param name="next">The next frame.</param>
		public void Interpolate(Double p, RadialGaugeScaleFrame previous, RadialGaugeScaleFrame next)
		{
            // p = 0 yields the previous frame's values and p = 1 the next frame's. p is not
            // clamped here, so values outside 0..1 extrapolate the numeric properties. Both frames
            // and all their arrays and lists must be non-null.
            this.ScaleBrush =
                BrushUtil.GetInterpolation(
                previous.ScaleBrush, p,
                next.ScaleBrush, InterpolationMode.RGB);

            this.TickBrush =
                BrushUtil.GetInterpolation(
                previous.TickBrush, p,
                next.TickBrush, InterpolationMode.RGB);

            this.MinorTickBrush =
                BrushUtil.GetInterpolation(
                previous.MinorTickBrush, p,
                next.MinorTickBrush, InterpolationMode.RGB);

			// FontBrush stays null when neither frame has one.
			if( previous.FontBrush == null && next.FontBrush == null )
				this.FontBrush = null;
			else
				this.FontBrush = BrushUtil.GetInterpolation(previous.FontBrush, p, next.FontBrush, InterpolationMode.RGB);

            this.ScaleStartExtent = previous.ScaleStartExtent +
                                                    (next.ScaleStartExtent - previous.ScaleStartExtent) * p;

            this.ScaleEndExtent = previous.ScaleEndExtent +
                                                    (next.ScaleEndExtent - previous.ScaleEndExtent) * p;

            this.ScaleStartAngle = previous.ScaleStartAngle +
                                                    (next.ScaleStartAngle - previous.ScaleStartAngle) * p;

            this.ScaleEndAngle = previous.ScaleEndAngle +
                                                    (next.ScaleEndAngle - previous.ScaleEndAngle) * p;
            this.ScaleOversweep = previous.ScaleOversweep +
                                        (next.ScaleOversweep - previous.ScaleOversweep) * p;

            this.LabelExtent = previous.LabelExtent + (next.LabelExtent - previous.LabelExtent) * p;

            this.TickStartExtent = previous.TickStartExtent +
                                                    (next.TickStartExtent - previous.TickStartExtent) * p;

            this.TickEndExtent =
                previous.TickEndExtent +
                (next.TickEndExtent - previous.TickEndExtent) * p;

            this.MinorTickStartExtent =
                previous.MinorTickStartExtent +
                (next.MinorTickStartExtent - previous.MinorTickStartExtent) * p;

            this.MinorTickEndExtent =
                previous.MinorTickEndExtent +
                (next.MinorTickEndExtent - previous.MinorTickEndExtent) * p;

            this.TickStrokeThickness =
                previous.TickStrokeThickness +
                (next.TickStrokeThickness - previous.TickStrokeThickness) * p;

            this.MinorTickStrokeThickness =
                previous.MinorTickStrokeThickness +
                (next.MinorTickStrokeThickness - previous.MinorTickStrokeThickness) * p;

            // Each array is passed in as its own destination, so an unchanged length is updated in
            // place rather than reallocated every frame.
            this.TickAngles = InterpolateArray(p, this.TickAngles, previous.TickAngles, next.TickAngles);

            this.MinorTickAngles = InterpolateArray(p, this.MinorTickAngles, previous.MinorTickAngles, next.MinorTickAngles);

            this.LabelAngles = InterpolateArray(p, this.LabelAngles, previous.LabelAngles, next.LabelAngles);

            this.LabelWidths = InterpolateArray(p, this.LabelWidths, previous.LabelWidths, next.LabelWidths);

            this.LabelHeights = InterpolateArray(p, this.LabelHeights, previous.LabelHeights, next.LabelHeights);

            this.LabelXOffsets = InterpolateArray(p, this.LabelXOffsets, previous.LabelXOffsets, next.LabelXOffsets);

            this.LabelYOffsets = InterpolateArray(p, this.LabelYOffsets, previous.LabelYOffsets, next.LabelYOffsets);

            // Labels change length like LabelWidths and the other label arrays, so index i in each
            // array keeps referring to the same label after interpolation.
            this.Labels = InterpolateStringArray(p, this.Labels, previous.Labels, next.Labels);

			// Ranges is passed as the output list and is not reassigned here, so it must already
			// exist. That is why the constructor creates it.
			this.InterpolateRanges(p, this.Ranges, previous.Ranges, next.Ranges);
		}

		private void InterpolateRanges(Double p, List<RadialGaugeRangeFrame> interpolatedRanges, List<RadialGaugeRangeFrame> previousRanges, List<RadialGaugeRangeFrame> nextRanges)
		{
			// This supplies new, default range frames to InterpolationUtil when it needs an entry
			// to write into.
			Func<RadialGaugeRangeFrame> createFrameDelegate = new Func<RadialGaugeRangeFrame>(() => { return new RadialGaugeRangeFrame(); });
			// Each range frame is blended by RadialGaugeRangeFrame.Interpolate, using the same p.
			Func<Double, double, RadialGaugeRangeFrame, RadialGaugeRangeFrame, RadialGaugeRangeFrame> interpolateFrameDelegate = RadialGaugeRangeFrame.Interpolate;
			
			InterpolationUtil.InterpolateValues<RadialGaugeRangeFrame>(
				interpolatedRanges,  
				p,
				previousRanges,
				nextRanges,
				createFrameDelegate,
				interpolateFrameDelegate);
		}
		#endregion // Methods
	}
	#endregion // RadialGaugeScaleFrame Class
}
