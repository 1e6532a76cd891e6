using Infragistics.Controls.Gauges;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments of the <see cref="RadialGauge.AlignLabel"/> event.
    /// </summary>
    public class AlignRadialGaugeLabelEventArgs : FormatRadialGaugeLabelEventArgs
    {
        /// <summary>
        /// Holds the same object given to the base constructor, typed as the align arguments so the
        /// size and offset members reach it without casts.
        /// </summary>
        private Infragistics.Controls.Gauges.AlignRadialGaugeLabelEventArgs innerArguments;

        internal AlignRadialGaugeLabelEventArgs(Infragistics.Controls.Gauges.AlignRadialGaugeLabelEventArgs innerArguments)
            : base(innerArguments)
        {
            this.innerArguments = innerArguments;
        }

        /// <summary>
        /// Gets or sets the label's width.
        /// </summary>
        public double Width
        {
            get
            {
                return innerArguments.Width;
            }
            set
            {
                // Writes go straight to the inner arguments; this wrapper stores no copy of the
                // value.
                innerArguments.Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the label's height.
        /// </summary>
        public double Height
        {
            get
            {
                return innerArguments.Height;
            }
            set
            {
                innerArguments.Height = value;
            }
        }

        /// <summary>
        /// Gets or sets the offset between the upper left corner of the label and the center of the gauge along the X-axis.
        /// </summary>
        public double OffsetX
        {
            get
            {
                return innerArguments.OffsetX;
            }
            // Offsets run from the gauge center to the label's upper-left corner: to center a
            // 40-wide label at X 100, set OffsetX to 80.
            set
            {
                innerArguments.OffsetX = value;
            }
        }

        /// <summary>
        /// Gets or sets the offset between the upper left corner of the label and the center of the gauge along the Y-axis.
        /// </summary>
        public double OffsetY
        {
            get
            {
                return innerArguments.OffsetY;
            }
            set
            {
                innerArguments.OffsetY = value;
            }
        }
    }
}
