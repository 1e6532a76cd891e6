using System;

namespace Infragistics.Controls.Gauges
{
	#region FormatRadialGaugeLabelEventArgs

	/// <summary>
	/// Arguments of the <see cref="XamRadialGauge.FormatLabel"/> event: the label about to be drawn.
	/// </summary>
	public class FormatRadialGaugeLabelEventArgs : EventArgs
	{
		/// <summary>
		/// Gets or sets the actual minimum value of the gauge.
		/// </summary>
		public double ActualMinimumValue { get; set; }

		/// <summary>
		/// Gets or sets the actual maximum value of the gauge.
		/// </summary>
		public double ActualMaximumValue { get; set; }

		/// <summary>
		/// Gets or sets the angle (in radians) at which the scale begins.
		/// </summary>
		public double StartAngle { get; set; }

		/// <summary>
		/// Gets or sets the angle (in radians) at which the scale ends.
		/// </summary>
		public double EndAngle { get; set; }

		/// <summary>
		/// Gets or sets the angle (in radians) of the label.
		/// </summary>
		public double Angle { get; set; }

		/// <summary>
		/// Gets or sets the value of the label.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets or sets the text of the label.
		/// </summary>
		public string Label { get; set; }
	}

	#endregion // FormatRadialGaugeLabelEventArgs

	#region AlignRadialGaugeLabelEventArgs

	/// <summary>
	/// Arguments of the <see cref="XamRadialGauge.AlignLabel"/> event: the size and offset of the label about to be drawn.
	/// </summary>
	public class AlignRadialGaugeLabelEventArgs : FormatRadialGaugeLabelEventArgs
	{
		/// <summary>
		/// Gets or sets the width of the label.
		/// </summary>
		public double Width { get; set; }

		/// <summary>
		/// Gets or sets the height of the label.
		/// </summary>
		public double Height { get; set; }

		/// <summary>
		/// Gets or sets the horizontal offset of the label's top-left corner from its position on the scale.
		/// </summary>
		public double OffsetX { get; set; }

		/// <summary>
		/// Gets or sets the vertical offset of the label's top-left corner from its position on the scale.
		/// </summary>
		public double OffsetY { get; set; }
	}

	#endregion // AlignRadialGaugeLabelEventArgs

	/// <summary>
	/// Handles the <see cref="XamRadialGauge.FormatLabel"/> event.
	/// </summary>
	public delegate void FormatRadialGaugeLabelHandler(object sender, FormatRadialGaugeLabelEventArgs e);

	/// <summary>
	/// Handles the <see cref="XamRadialGauge.AlignLabel"/> event.
	/// </summary>
	public delegate void AlignRadialGaugeLabelHandler(object sender, AlignRadialGaugeLabelEventArgs e);
}
