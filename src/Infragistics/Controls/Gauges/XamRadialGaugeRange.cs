using System.Collections.ObjectModel;
using System.ComponentModel;
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// A range drawn on the scale of a <see cref="XamRadialGauge"/>, between two values.
	/// </summary>
	internal class XamRadialGaugeRange : DependencyObject, INotifyPropertyChanged
	{
		#region Members

		/// <summary>
		/// Used as the registered default of StrokeThicknessProperty, so an unset range has an
		/// outline one unit thick.
		/// </summary>
		public const double StrokeThicknessDefaultValue = 1;

		#endregion // Members

		#region Events

		/// <summary>
		/// Occurs when a property of the range changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion // Events

		#region Dependency Properties

		/// <summary>
		/// The name passed to Register is also the name PropertyChanged reports, so it must match
		/// the CLR property it backs.
		/// </summary>
		public static readonly DependencyProperty NameProperty = Register("Name", typeof(string), null);
		public static readonly DependencyProperty BrushProperty = Register("Brush", typeof(Brush), null);
		public static readonly DependencyProperty OutlineProperty = Register("Outline", typeof(Brush), null);
		/// <summary>
		/// Numeric values and extents default to NaN rather than 0, so an unassigned value stays
		/// distinct from a real zero.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty = Register("StartValue", typeof(double), double.NaN);
		public static readonly DependencyProperty EndValueProperty = Register("EndValue", typeof(double), double.NaN);
		public static readonly DependencyProperty InnerStartExtentProperty = Register("InnerStartExtent", typeof(double), double.NaN);
		public static readonly DependencyProperty InnerEndExtentProperty = Register("InnerEndExtent", typeof(double), double.NaN);
		public static readonly DependencyProperty OuterStartExtentProperty = Register("OuterStartExtent", typeof(double), double.NaN);
		public static readonly DependencyProperty OuterEndExtentProperty = Register("OuterEndExtent", typeof(double), double.NaN);
		public static readonly DependencyProperty StrokeThicknessProperty = Register("StrokeThickness", typeof(double), StrokeThicknessDefaultValue);

		/// <summary>
		/// Gets or sets the name of the range.
		/// </summary>
		public string Name
		{
			get { return (string)GetValue(NameProperty); }
			set { SetValue(NameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush that fills the range.
		/// </summary>
		public Brush Brush
		{
			get { return (Brush)GetValue(BrushProperty); }
			set { SetValue(BrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush that outlines the range.
		/// </summary>
		public Brush Outline
		{
			get { return (Brush)GetValue(OutlineProperty); }
			set { SetValue(OutlineProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value at which the range starts.
		/// </summary>
		public double StartValue
		{
			get { return (double)GetValue(StartValueProperty); }
			set { SetValue(StartValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value at which the range ends.
		/// </summary>
		public double EndValue
		{
			get { return (double)GetValue(EndValueProperty); }
			set { SetValue(EndValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the inner extent of the range at its start; NaN uses the scale's start extent.
		/// </summary>
		public double InnerStartExtent
		{
			get { return (double)GetValue(InnerStartExtentProperty); }
			set { SetValue(InnerStartExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the inner extent of the range at its end; NaN uses the scale's start extent.
		/// </summary>
		public double InnerEndExtent
		{
			get { return (double)GetValue(InnerEndExtentProperty); }
			set { SetValue(InnerEndExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the outer extent of the range at its start; NaN uses the scale's end extent.
		/// </summary>
		public double OuterStartExtent
		{
			get { return (double)GetValue(OuterStartExtentProperty); }
			set { SetValue(OuterStartExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the outer extent of the range at its end; NaN uses the scale's end extent.
		/// </summary>
		public double OuterEndExtent
		{
			get { return (double)GetValue(OuterEndExtentProperty); }
			set { SetValue(OuterEndExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the thickness of the range's outline.
		/// </summary>
		public double StrokeThickness
		{
			get { return (double)GetValue(StrokeThicknessProperty); }
			set { SetValue(StrokeThicknessProperty, value); }
		}

		#endregion // Dependency Properties

		#region Property Change Notifications

		/// <summary>
		/// Every property registered here gets a change callback that raises PropertyChanged with
		/// the same name. This means any change made through SetValue notifies listeners.
		/// </summary>
		private static DependencyProperty Register(string name, System.Type type, object defaultValue)
		{
			return DependencyProperty.Register(name, type, typeof(XamRadialGaugeRange),
				new PropertyMetadata(defaultValue, (DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				{
					((XamRadialGaugeRange)o).OnPropertyChanged(name);
				}));
		}

		/// <summary>
		/// Raised from the metadata callback, so it fires for each value change of any registered
		/// property. Nothing happens when there are no subscribers.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion // Property Change Notifications
	}

	/// <summary>
	/// The ranges of a <see cref="XamRadialGauge"/>.
	/// </summary>
	internal class RadialGaugeRangeCollection : ObservableCollection<XamRadialGaugeRange>
	{
	}
}
