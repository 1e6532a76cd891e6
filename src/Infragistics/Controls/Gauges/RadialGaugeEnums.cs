namespace Infragistics.Controls.Gauges
{
	#region RadialGaugeNeedleShape

	/// <summary>
	/// The shape of a radial gauge's needle.
	/// </summary>
	public enum RadialGaugeNeedleShape
	{
		/// <summary>
		/// Members take implicit values from zero in declaration order. The first member of each
		/// enum here is therefore its default, and inserting or reordering members renumbers those
		/// after it.
		/// </summary>
		None,
		Rectangle,
		Triangle,
		Trapezoid,
		RectangleWithBulb,
		Needle,
		NeedleWithBulb,
		TrapezoidWithBulb,
		TriangleWithBulb
	}

	#endregion // RadialGaugeNeedleShape

	#region RadialGaugePivotShape

	/// <summary>
	/// The shape of the pivot (cap) of a radial gauge's needle.
	/// </summary>
	public enum RadialGaugePivotShape
	{
		/// <summary>
		/// Circle, at zero, is the default.
		/// </summary>
		Circle,
		CircleWithHole,
		CircleOverlay,
		CircleUnderlay,
		CircleOverlayWithHole,
		CircleUnderlayWithHole
	}

	#endregion // RadialGaugePivotShape

	#region RadialGaugeBackingShape

	/// <summary>
	/// The shape of a radial gauge's backing: a full circle, or fitted around the scale.
	/// </summary>
	public enum RadialGaugeBackingShape
	{
		/// <summary>
		/// Circular, at zero, is the default.
		/// </summary>
		Circular,
		Fitted
	}

	#endregion // RadialGaugeBackingShape

	#region RadialGaugeScaleOversweepShape

	/// <summary>
	/// The shape of the scale's oversweep.
	/// </summary>
	public enum RadialGaugeScaleOversweepShape
	{
		Auto,
		Circular
	}

	#endregion // RadialGaugeScaleOversweepShape

	#region RadialGaugeDuplicateLabelOmissionStrategy

	/// <summary>
	/// Which label to omit when the first and last labels of a full circle scale fall on the same place.
	/// </summary>
	public enum RadialGaugeDuplicateLabelOmissionStrategy
	{
		OmitFirst,
		OmitLast,
		OmitBoth
	}

	#endregion // RadialGaugeDuplicateLabelOmissionStrategy

	#region EasingFunctionType

	/// <summary>
	/// The easing function of a gauge's transitions.
	/// </summary>
	public enum EasingFunctionType
	{
		None,
		QuadricEase,
		CubicEase,
		QuarticEase,
		QuinticEase,
		SineEase,
		BounceEase,
		CircleEase,
		CustomEase
	}

	#endregion // EasingFunctionType
}
