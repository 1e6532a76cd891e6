using System;
using Infragistics.Controls.Gauges;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments of the <see cref="RadialGauge.FormatLabel"/> event.
    /// </summary>
    public class FormatRadialGaugeLabelEventArgs : EventArgs
    {
        /// <summary>
        /// Every property reads or writes this object; the wrapper keeps no state of its own.
        /// </summary>
        private Infragistics.Controls.Gauges.FormatRadialGaugeLabelEventArgs innerArguments;

        /// <summary>
        /// Internal, so handlers receive instances but never build them. A null argument is not
        /// checked and only fails on first property access.
        /// </summary>
        internal FormatRadialGaugeLabelEventArgs(Infragistics.Controls.Gauges.FormatRadialGaugeLabelEventArgs innerArguments)
        {
            this.innerArguments = innerArguments;
        }
        
        /// <summary>
        /// Gets the actual minimum value of the gauge.
        /// </summary>
        /// <value>The actual minimum value.</value>
        public double AcrtualMinimumValue
        {
            get
            {
                return innerArguments.ActualMinimumValue;
            }
        }

        /// <summary>
        /// Gets the actual maximum value of the gauge.
        /// </summary>
        /// <value>The actual maximum value.</value>
        public double ActualMaximumValue
        {
            get
            {
                return innerArguments.ActualMaximumValue;
            }
        }

        /// <summary>
        /// Gets the angle at which the scale for the tick mark begins.
        /// </summary>
        public double StartAngle
        {
            get
            {
                return innerArguments.StartAngle;
            }
        }

        /// <summary>
        /// Gets the angle at which the scale for the tick mark ends.
        /// </summary>
        public double EndAngle
        {
            get
            {
                return innerArguments.EndAngle;
            }
        }

        /// <summary>
        /// Gets the angle of the label.
        /// </summary>
        public double Angle
        {
            get
            {
                return innerArguments.Angle;
            }
        }

        /// <summary>
        /// Gets the tick mark value.
        /// </summary>
        public double Value
        {
            get
            {
                return innerArguments.Value;
            }
        }

        /// <summary>
        /// Gets or sets the label value.
        /// </summary>
        public string Label
        {
            get
            {
                return innerArguments.Label;
            }
            // Label is the one settable member; Value, the range and the angles are read-only
            // inputs for choosing its text.
            set
            {
                innerArguments.Label = value;
            }
        }
    }
}
