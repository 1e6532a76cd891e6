using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Collections.ObjectModel;
using Brush = Infragistics.Win.DataVisualization.Brush;
using Infragistics.Win.DataVisualization.Design;

namespace Infragistics.Win.DataVisualization
{
	/// <summary>
	/// A range that can be used to annotate a portion of a <see cref="XamRadialGauge"/>.
	/// </summary>
	public class RadialGaugeRange
	{
		#region Member Variables
		/// <summary>
		/// The wrapped gauge range. Every property except Brush and Outline reads and writes it
		/// directly, so this class keeps no other copy of those values.
		/// </summary>
		private Infragistics.Controls.Gauges.XamRadialGaugeRange _XamRadialGaugeRangeImplementation;
		/// <summary>
		/// Brush and Outline keep the caller's Brush here because the implementation receives a
		/// converted object. Their getters return these fields, not the converted value.
		/// </summary>
		private Brush _Brush;
		private Brush _Outline;
		#endregion Member Variables

		#region Implementation

		/// <summary>
		/// RadialGaugeRangeCollection places this object into the gauge's Ranges, so changes made
		/// through this wrapper reach the gauge through it.
		/// </summary>
		internal Infragistics.Controls.Gauges.XamRadialGaugeRange Implementation
		{
			get { return _XamRadialGaugeRangeImplementation; }
		}

		#endregion //Implementation

		#region Constructor
		/// <summary>
		/// Creates a new RadialGaugeRange object.
		/// </summary>
		public RadialGaugeRange()
		    : this(new Infragistics.Controls.Gauges.XamRadialGaugeRange())
		{
		}

		/// <summary>
		/// Wraps an existing implementation instead of creating one. The argument must not be null,
		/// since every property dereferences it.
		/// </summary>
		internal RadialGaugeRange(Infragistics.Controls.Gauges.XamRadialGaugeRange RadialGaugeRangeImpl)
		{
			_XamRadialGaugeRangeImplementation = RadialGaugeRangeImpl;
		}
		#endregion //Constructor	

		#region Methods Public

		#region Reset

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		public void Reset()
		{
			// Each reset goes through its property setter, so the implementation is updated
			// exactly as by a normal assignment.
			this.ResetName();
			this.ResetBrush();
			this.ResetOutline();
			this.ResetStartValue();
			this.ResetEndValue();
			this.ResetInnerStartExtent();
			this.ResetInnerEndExtent();
			this.ResetOuterStartExtent();
			this.ResetOuterEndExtent();
			this.ResetStrokeThickness();

		}
		#endregion //Reset	
    
		#endregion //Methods Public

		#region Properties

		#region Name

        /// <summary>
        /// Gets or sets the name of the gauge range.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_Name_Property")]
		[DefaultValue((string)null)]
		public string Name
		{
			get	{ return _XamRadialGaugeRangeImplementation.Name; }
			set	{ _XamRadialGaugeRangeImplementation.Name = value; }
		}

		/// <summary>
		/// Determines whether Name should be persisted.
		/// </summary>
		/// <returns>true if Name is not null or empty</returns>
		protected bool ShouldSerializeName()
		{
			// An empty name counts as unset too, so it is not written out.
			return !string.IsNullOrEmpty(this.Name);
		} //ShouldSerializeName
		
		/// <summary>
		/// Resets Name to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetName()
		{
			this.Name = null;	
		}
		#endregion //Name

		#region Brush

        /// <summary>
        /// Gets or sets the brush with which a range is drawn on a gauge.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_Brush_Property")]
		[Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(Infragistics.Win.DataVisualization.Design.BrushConverter))]
		public Brush Brush
		{
			get	{ return this._Brush; }
			set	{ 
				// Conversion runs only when the new value differs from the stored one. Null is
				// passed on as null rather than converted.
				if (value != this._Brush)
				{ 
					this._Brush = value; 
					Implementation.Brush = this._Brush == null ? null : Brush.ToBrush(this._Brush);
				}
			}
		}

		/// <summary>
		/// Determines whether Brush should be persisted.
		/// </summary>
		/// <returns>true if Brush is not null</returns>
		protected bool ShouldSerializeBrush()
		{
			return this.Brush != null;
		}
		
		/// <summary>
		/// Resets Brush to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBrush()
		{
			this.Brush = null;	
		}
		#endregion //Brush

		#region Outline

        /// <summary>
        /// Gets or sets the brush that is used to outline a range.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_Outline_Property")]
		[Editor("Infragistics.Win.DataVisualization.Design.BrushEditor, " + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(Infragistics.Win.DataVisualization.Design.BrushConverter))]
		public Brush Outline
		{
			get	{ return this._Outline; }
			set	{ 
				// Same rule as Brush: convert only on change, and pass null through unconverted.
				if (value != this._Outline)
				{ 
					this._Outline = value; 
					Implementation.Outline = this._Outline == null ? null : Brush.ToBrush(this._Outline);
				}
			}
		}

		/// <summary>
		/// Determines whether Outline should be persisted.
		/// </summary>
		/// <returns>true if Outline is not null</returns>
		protected bool ShouldSerializeOutline()
		{
			return this.Outline != null;
		}
		
		/// <summary>
		/// Resets Outline to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOutline()
		{
			this.Outline = null;	
		}
		#endregion //Outline

		#region StartValue

        /// <summary>
        /// Gets or sets the value in the scale against which the range begins.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        ///   If this float is set to Double.Nan, the range will start at the scale's MinimumValue in KnownValue terms.
        /// </para>
        /// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_StartValue_Property")]
		[DefaultValue(Double.NaN)]
		public double StartValue
		{
			get	{ return _XamRadialGaugeRangeImplementation.StartValue; }
			set	{ _XamRadialGaugeRangeImplementation.StartValue = value; }
		}

		/// <summary>
		/// Determines whether StartValue should be persisted.
		/// </summary>
		/// <returns>true if StartValue is not Double.Nan</returns>
		protected bool ShouldSerializeStartValue()
		{
			// NaN means the range follows the scale, so only a real number is persisted. The same
			// rule applies to EndValue and the four extent properties.
			return !Double.IsNaN(this.StartValue);
		}
		
		/// <summary>
		/// Resets StartValue to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetStartValue()
		{
			this.StartValue = Double.NaN;	
		}
		#endregion //StartValue

		#region EndValue

        /// <summary>
        /// Gets or sets the value in the scale against which the range ends.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If this float is set to Double.Nan, the range will end at the scale's MaximumValue in KnownValue terms.
        /// </para>
        /// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_EndValue_Property")]
		[DefaultValue(Double.NaN)]
		public double EndValue
		{
			get	{ return _XamRadialGaugeRangeImplementation.EndValue; }
			set	{ _XamRadialGaugeRangeImplementation.EndValue = value; }
		}

		/// <summary>
		/// Determines whether EndValue should be persisted.
		/// </summary>
		/// <returns>true if EndValue is not Double.Nan</returns>
		protected bool ShouldSerializeEndValue()
		{
			return !Double.IsNaN(this.EndValue);
		}
		
		/// <summary>
		/// Resets EndValue to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEndValue()
		{
			this.EndValue = Double.NaN;	
		}
		#endregion //EndValue

		#region InnerStartExtent

        /// <summary>
        /// Gets or sets the extent, in dependency object units, of the range just inside of the gauge's scale at StartValue.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If this float is set to Double.Nan, the range will use the same inner extent as the gauge's scale at StartValue.
        /// </para>
        /// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_InnerStartExtent_Property")]
		[DefaultValue(Double.NaN)]
		public double InnerStartExtent
		{
			get	{ return _XamRadialGaugeRangeImplementation.InnerStartExtent; }
			set	{ _XamRadialGaugeRangeImplementation.InnerStartExtent = value; }
		}

		/// <summary>
		/// Determines whether InnerStartExtent should be persisted.
		/// </summary>
		/// <returns>true if InnerStartExtent is not Double.Nan</returns>
		protected bool ShouldSerializeInnerStartExtent()
		{
			return !Double.IsNaN(this.InnerStartExtent);
		}
		
		/// <summary>
		/// Resets InnerStartExtent to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetInnerStartExtent()
		{
			this.InnerStartExtent = Double.NaN;	
		}
		#endregion //InnerStartExtent

		#region InnerEndExtent

        /// <summary>
        /// Gets or sets the extent, in dependency object units, of the range just inside of the gauge's scale at EndValue.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If this float is set to Double.Nan, the range will use the same inner extent as the gauge's scale at EndValue.
        /// </para>
        /// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_InnerEndExtent_Property")]
		[DefaultValue(Double.NaN)]
		public double InnerEndExtent
		{
			get	{ return _XamRadialGaugeRangeImplementation.InnerEndExtent; }
			set	{ _XamRadialGaugeRangeImplementation.InnerEndExtent = value; }
		}

		/// <summary>
		/// Determines whether InnerEndExtent should be persisted.
		/// </summary>
		/// <returns>true if InnerEndExtent is not Double.Nan</returns>
		protected bool ShouldSerializeInnerEndExtent()
		{
			return !Double.IsNaN(this.InnerEndExtent);
		}
		
		/// <summary>
		/// Resets InnerEndExtent to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetInnerEndExtent()
		{
			this.InnerEndExtent = Double.NaN;	
		}
		#endregion //InnerEndExtent

		#region OuterStartExtent

        /// <summary>
        /// Gets or sets the extent, in dependency object units, of the range just outside of the gauge's scale at StartValue.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If this float is set to Double.Nan, the range will use the same outer extent as the gauge's scale at StartValue.
        /// </para>
        /// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_OuterStartExtent_Property")]
		[DefaultValue(Double.NaN)]
		public double OuterStartExtent
		{
			get	{ return _XamRadialGaugeRangeImplementation.OuterStartExtent; }
			set	{ _XamRadialGaugeRangeImplementation.OuterStartExtent = value; }
		}

		/// <summary>
		/// Determines whether OuterStartExtent should be persisted.
		/// </summary>
		/// <returns>true if OuterStartExtent is not Double.Nan</returns>
		protected bool ShouldSerializeOuterStartExtent()
		{
			return !Double.IsNaN(this.OuterStartExtent);
		}
		
		/// <summary>
		/// Resets OuterStartExtent to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOuterStartExtent()
		{
			this.OuterStartExtent = Double.NaN;	
		}
		#endregion //OuterStartExtent

		#region OuterEndExtent

        /// <summary>
        /// Gets or sets the extent, in dependency object units, of the range just outside of the gauge's scale at EndValue.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If this float is set to Double.Nan, the range will use the same outer extent as the gauge's scale at EndValue.
        /// </para>
        /// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_OuterEndExtent_Property")]
		[DefaultValue(Double.NaN)]
		public double OuterEndExtent
		{
			get	{ return _XamRadialGaugeRangeImplementation.OuterEndExtent; }
			set	{ _XamRadialGaugeRangeImplementation.OuterEndExtent = value; }
		}

		/// <summary>
		/// Determines whether OuterEndExtent should be persisted.
		/// </summary>
		/// <returns>true if OuterEndExtent is not Double.Nan</returns>
		protected bool ShouldSerializeOuterEndExtent()
		{
			return !Double.IsNaN(this.OuterEndExtent);
		}
		
		/// <summary>
		/// Resets OuterEndExtent to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOuterEndExtent()
		{
			this.OuterEndExtent = Double.NaN;	
		}
		#endregion //OuterEndExtent

		#region StrokeThickness

        /// <summary>
        /// Gets or sets the stroke thickness with which the outline of the range is drawn.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("RadialGaugeRange_StrokeThickness_Property")]
		public double StrokeThickness
		{
			get	{ return _XamRadialGaugeRangeImplementation.StrokeThickness; }
			set	{ _XamRadialGaugeRangeImplementation.StrokeThickness = value; }
		}

		/// <summary>
		/// Determines whether StrokeThickness should be persisted.
		/// </summary>
		/// <returns>true if StrokeThickness is not 1</returns>
		protected bool ShouldSerializeStrokeThickness()
		{
			// Compares against the same constant that ResetStrokeThickness restores, so a reset
			// value is never persisted. With no DefaultValue attribute here, this pair alone
			// decides persistence and reset.
			return this.StrokeThickness != Infragistics.Controls.Gauges.XamRadialGaugeRange.StrokeThicknessDefaultValue;
		}
		
		/// <summary>
		/// Resets StrokeThickness to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetStrokeThickness()
		{
			this.StrokeThickness = Infragistics.Controls.Gauges.XamRadialGaugeRange.StrokeThicknessDefaultValue;	
		}
		#endregion //StrokeThickness

		#endregion //Properties

	}

	/// <summary>
	/// A strongly typed collection of RadialGaugeRange. Provides events for additions and removals of elements in the collection.
	/// </summary>
	public class RadialGaugeRangeCollection : ObservableCollection<RadialGaugeRange>
	{	
		#region Properties
		
		/// <summary>
		/// The gauge whose Ranges list mirrors this collection item for item. Every override writes
		/// to it, so it must be non-null before the first change.
		/// </summary>
		internal Infragistics.Controls.Gauges.XamRadialGauge Target { get; set; }

		#endregion //Properties

		#region Constructor

		internal RadialGaugeRangeCollection(Infragistics.Controls.Gauges.XamRadialGauge viewer)
		{
			this.Target = viewer;
		}

		#endregion //Constructor

		#region Methods

		#region Overrides

		#region ClearItems
		/// <summary>
		/// Protected. Clears the items in the collection.
		/// </summary>
		protected override void ClearItems()
		{
			// Both lists are emptied so their lengths stay equal.
			this.Target.Ranges.Clear();
			base.ClearItems();
		}
		#endregion //ClearItems

		#region InsertItem
		/// <summary>
		/// Protected. Inserts an item in the collection.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		protected override void InsertItem(int index, RadialGaugeRange item)
		{
			// The gauge list receives the wrapped implementation at the same index. A null entry
			// is mirrored as null so that later indices still line up.
			base.InsertItem(index, item);
			if (item == null)
				this.Target.Ranges.Insert(index, null);
			else 
			    this.Target.Ranges.Insert(index, item.Implementation);
		}
		#endregion //InsertItem

		#region RemoveItem
		/// <summary>
		/// Protected. Removes an item from the collection.
		/// </summary>
		/// <param name="index"></param>
		protected override void RemoveItem(int index)
		{
			// Removing the same index from both lists keeps their positions aligned.
			base.RemoveItem(index);
			this.Target.Ranges.RemoveAt(index);
		} //RemoveItem
		#endregion //RemoveItem

		#region SetItem
		/// <summary>
		/// Protected. Sets an item in the collection.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		protected override void SetItem(int index, RadialGaugeRange item)
		{
			base.SetItem(index, item);

			// Mirrors the replacement at the same index, with null kept as null, as in InsertItem.
			if (item == null)
				this.Target.Ranges[index] = null;
			else
			    this.Target.Ranges[index] = item.Implementation;
		}
		#endregion //SetItem

		#region MoveItem
		/// <summary>
		/// Protected. Moves an item in the collection.
		/// </summary>
		/// <param name="oldIndex"></param>
		/// <param name="newIndex"></param>
		protected override void MoveItem(int oldIndex, int newIndex)
		{
			// The base move is already done, but Target.Ranges is untouched, so oldIndex still
			// names the moved item there. Removing it and then inserting at newIndex repeats the
			// same move, reading newIndex as a position in the shortened list.
			base.MoveItem(oldIndex, newIndex);

			var item = this.Target.Ranges[oldIndex];
			this.Target.Ranges.RemoveAt(oldIndex);
			this.Target.Ranges.Insert(newIndex, item);

		}

		#endregion //MoveItem

		#endregion //Overrides

		#endregion //Methods
	}
}
