using Infragistics.Portable.VisualData;
using System.ComponentModel;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// Helper class used for morphing animations that hold all the child objects of a radial gauge that need to be updated in its render path.
	/// </summary>
	/// <iigroup>WPFUtil</iigroup>
	/// <ignore>true</ignore>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class RadialGaugeFrame
	{ 
		#region Constructor

		/// <summary>
		/// The child frames are created here because Interpolate writes into them in place; setting
		/// any of them to null makes Interpolate throw.
		/// </summary>
		public RadialGaugeFrame()
		{
			this.NeedleFrame = new RadialGaugeNeedleFrame();
			this.ScaleFrame = new RadialGaugeScaleFrame();
			this.BackingFrame = new BackingFrame();
		}


		#endregion //Constructor

		#region Properties
		public RadialGaugeNeedleFrame NeedleFrame
		{
			get;
			set;
		}

		public RadialGaugeScaleFrame ScaleFrame
		{
			get;
			set;
		}

		public BackingFrame BackingFrame
		{
			get;
			set;
		}

		/// <summary>
		/// Starts at 0 until assigned.
		/// </summary>
		public double RadiusMultiplier
		{
			get;
			set;
		}

		/// <summary>
		/// Interpolates
		/// </summary>
		public void Interpolate(
			double p,
			RadialGaugeFrame previous,
			RadialGaugeFrame next)
		{
			// Linear blend where p = 0 yields previous and p = 1 yields next. For example, 0.5 and
			// 1.0 at p = 0.25 give 0.625. p is not clamped, so values outside 0 to 1 extrapolate.
			this.RadiusMultiplier = previous.RadiusMultiplier + (next.RadiusMultiplier - previous.RadiusMultiplier) * p;

			this.NeedleFrame.Interpolate(
				p,
				previous.NeedleFrame,
				next.NeedleFrame);
			this.ScaleFrame.Interpolate(
				p,
				previous.ScaleFrame,
				next.ScaleFrame);
			this.BackingFrame.Interpolate(
				p,
				previous.BackingFrame,
				next.BackingFrame);
        }
        #endregion //Properties


    }
}
