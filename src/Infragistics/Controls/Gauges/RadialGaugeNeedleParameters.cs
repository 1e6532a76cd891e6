
/*
 * Holds the settings for one radial gauge needle and its pivot cap as plain public fields: extents
 * along the needle axis, widths across it, feature positions, shapes, brushes and stroke
 * thicknesses. RadialGaugeNeedlePreparer reads these and fills NaN entries with shape defaults. It
 * works on a Clone, so its adjustments never reach the caller's instance.
 */
namespace Infragistics.Controls.Gauges
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]

    internal class RadialGaugeNeedleParameters
    {
        /// <summary>
        /// Distances along the needle axis, measured from the pivot. NaN asks the preparer for a
        /// shape default, and the preparer swaps the two values when MinExtent exceeds MaxExtent.
        /// </summary>
        public double MinExtent;
        public double MaxExtent;
        public double MinWidth;
        public double MaxWidth;
        public double BaseFeatureWidth;
        public double BaseFeatureExtent;
        public double PointFeatureWidth;
        public double PointFeatureExtent;
        public double FeaturePointExtent;
        public RadialGaugeNeedleShape NeedleShape;
        public RadialGaugePivotShape CapShape;
        public double CapWidth;
        public Infragistics.Portable.Graphics.Media.Brush CapFill;
        public Infragistics.Portable.Graphics.Media.Brush CapOutline;
        public double CapStrokeThickness;
        public Infragistics.Portable.Graphics.Media.Brush NeedleBrush;
        public Infragistics.Portable.Graphics.Media.Brush NeedleOutline;
        public double NeedleStrokeThickness;
        /// <summary>
        /// The caller's value is ignored. The preparer computes it (0 when the needle spans the
        /// pivot, else the extent nearest it) and writes it only into its clone.
        /// </summary>
        public double CapPos;
        public double CapInnerWidth;
        /// <summary>
        /// Assigns every field from this instance, unchanged, to a new one.
        /// </summary>
        internal RadialGaugeNeedleParameters Clone()
        {
            return new RadialGaugeNeedleParameters()
            {

                MinExtent = this.MinExtent,
                MaxExtent = this.MaxExtent,
                MinWidth = this.MinWidth,
                MaxWidth = this.MaxWidth,
                BaseFeatureWidth = this.BaseFeatureWidth,
                BaseFeatureExtent = this.BaseFeatureExtent,
                PointFeatureWidth = this.PointFeatureWidth,
                PointFeatureExtent = this.PointFeatureExtent,
                FeaturePointExtent = this.FeaturePointExtent,
                NeedleShape = this.NeedleShape,
                CapShape = this.CapShape,
                CapWidth = this.CapWidth,
                CapFill = this.CapFill,
                CapOutline = this.CapOutline,
                CapStrokeThickness = this.CapStrokeThickness,
                NeedleBrush = this.NeedleBrush,
                NeedleOutline = this.NeedleOutline,
                NeedleStrokeThickness = this.NeedleStrokeThickness,
                CapPos = this.CapPos,
                CapInnerWidth = this.CapInnerWidth,
            };
        }
    }
}
