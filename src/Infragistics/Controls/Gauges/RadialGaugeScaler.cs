using System;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// Maps the values of a <see cref="XamRadialGauge"/> to angles on its scale and back.
	/// </summary>
	/// <remarks>
	/// Angles are given in degrees, clockwise from the positive x axis in screen coordinates, and returned in radians.
	/// <see cref="StartAngle"/> is never greater than <see cref="EndAngle"/>: the scale's arc runs clockwise from the
	/// one to the other, and equal start and end angles make a full circle. The minimum value lies at the start angle
	/// the user gave and the maximum at the end angle, along the sweep direction.
	/// </remarks>
	internal class RadialGaugeScaler
	{
		#region Members

		private readonly double _minimumValue;
		private readonly double _maximumValue;
		private readonly bool _isClockwise;

		#endregion // Members

		#region Construction

		public RadialGaugeScaler(double minimumValue, double maximumValue, double startAngle, double endAngle, SweepDirection sweepDirection)
		{
			this._minimumValue = minimumValue;
			this._maximumValue = maximumValue;
			this._isClockwise = sweepDirection == SweepDirection.Clockwise;

			// the clockwise arc runs from the user's start angle when sweeping clockwise, from the end angle otherwise
			double from = NormalizeDegrees(this._isClockwise ? startAngle : endAngle) * Math.PI / 180;
			double to = NormalizeDegrees(this._isClockwise ? endAngle : startAngle) * Math.PI / 180;
			// Equal angles become a full turn. Clockwise from 135 to 45 degrees gives 2.356 to
			// 7.069 rad, a 270 degree sweep, so the sweep is never zero.
			if (to <= from)
				to += 2 * Math.PI;

			this.StartAngle = from;
			this.EndAngle = to;
		}

		#endregion // Construction

		#region Properties

		/// <summary>
		/// Gets the angle (in radians) at which the scale's clockwise arc starts.
		/// </summary>
		public double StartAngle { get; private set; }

		/// <summary>
		/// Gets the angle (in radians) at which the scale's clockwise arc ends.
		/// </summary>
		public double EndAngle { get; private set; }

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the angle (in radians) of a value.
		/// </summary>
		public double Scale(double value)
		{
			double range = this._maximumValue - this._minimumValue;
			// A zero-width value range maps every value to the start instead of dividing by zero.
			double p = range == 0 ? 0 : (value - this._minimumValue) / range;
			double sweep = this.EndAngle - this.StartAngle;

			// Counterclockwise, the minimum sits at EndAngle and values move back toward
			// StartAngle.
			return this._isClockwise ? this.StartAngle + p * sweep : this.EndAngle - p * sweep;
		}

		/// <summary>
		/// Returns the value of an angle (in radians); angles beyond the scale give values beyond its range.
		/// </summary>
		public double Unscale(double angle)
		{
			double sweep = this.EndAngle - this.StartAngle;
			double p = this._isClockwise ? (angle - this.StartAngle) / sweep : (this.EndAngle - angle) / sweep;

			return this._minimumValue + p * (this._maximumValue - this._minimumValue);
		}

		/// <summary>
		/// Orders the scaled angles of a range's two ends so that the arc between them runs clockwise.
		/// </summary>
		public static Tuple<double, double> NormalizeAngles(double startAngle, double endAngle, SweepDirection sweepDirection)
		{
			// Counterclockwise, the smaller value scales to the larger angle, so the pair is
			// swapped.
			return sweepDirection == SweepDirection.Clockwise
				? Tuple.Create(startAngle, endAngle)
				: Tuple.Create(endAngle, startAngle);
		}

		private static double NormalizeDegrees(double angle)
		{
			// In C# % keeps the dividend's sign, so -90 comes back as -90 and is shifted to 270.
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}

		#endregion // Methods
	}
}
