using Infragistics.UltraChart.Resources.Appearance;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.UltraChart.Resources.Appearance
{
	///<summary>
	///Defines the appearance settings for a .<seealso cref="Infragistics.UltraChart.Resources.Appearance.ColumnLineChartAppearance">ColumnLineChartAppearance</seealso> chart.
	///</summary>
	public class ColumnLineChartAppearance : ChartTypeAppearance
	{
		#region Fields
		private ColumnChartAppearance columnAppearance;
		private LineChartAppearance lineAppearance;
		private DataAppearance dataAppearanceColumn;
		private DataAppearance dataAppearanceLine;
		#endregion //Fields

		#region ctor
		/// <summary>
		/// Constructor for <see cref="ColumnLineChartAppearance">ColumnLineChartAppearance</see>
		/// </summary> 
		public ColumnLineChartAppearance() : this(null) 
		{ 
		}
		
		/// <summary>
		/// Constructor for <see cref="ColumnLineChartAppearance">ColumnLineChartAppearance</see>
		/// </summary> 
		public ColumnLineChartAppearance(IChartComponent component) : base(component)
		{
			// Every sub-appearance is created against the same component, and none of the four
			// fields is null once the constructor finishes.
			this.columnAppearance = new ColumnChartAppearance(component);
			// we need to set the series spacing to 0 for Column/Line charts by default v7.3
			// we start with no updates so our change will leave the chart unchanged
			bool update = this.columnAppearance.GetNoUpdate();
			// Suppressing updates while SeriesSpacing is forced to 0 keeps this default from
			// triggering a chart update. The saved flag is then restored rather than cleared, so
			// the no-update state from construction is kept.
			this.columnAppearance.SetNoUpdate(true);
			// set the spacing
			this.columnAppearance.SeriesSpacing = 0;
			//restore the noUpdate state
			this.columnAppearance.SetNoUpdate(update);

			// Line and the two data appearances keep their own type defaults; only the column
			// spacing is changed for this chart type.
			this.lineAppearance =  new LineChartAppearance(component);
			this.dataAppearanceColumn = new DataAppearance(component);
			this.dataAppearanceLine = new DataAppearance(component);
		}
		#endregion //ctor

		#region Base Overrides

		#region SetComponent
		///<summary>
		///Used internally to associate a <seealso cref="Infragistics.UltraChart.Resources.Appearance.ColumnLineChartAppearance">ColumnLineChartAppearance</seealso> to a <see cref="IChartComponent">IChartComponent</see>
		///</summary>
		public override void SetComponent(IChartComponent component)
		{
			// The base is associated first, then each child, so all parts report to the same
			// component.
			base.SetComponent(component);

			if (this.Column != null)
				this.Column.SetComponent(component);

			if (this.ColumnData != null)
				this.ColumnData.SetComponent(component);

			if (this.Line != null)
				this.Line.SetComponent(component);

			if (this.LineData != null)
				this.LineData.SetComponent(component);

		}
		#endregion //SetComponent
		#region ShouldSerialize
		///<summary>
		///Indicates whether this instance requires serialization.
		///</summary> 
		///<remarks> 
		///Typically called by the PropertyGrid wrapper.
		///</remarks>
		///<returns>True if serialization is required, otherwise False</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// Short-circuits on the first child with non-default state. The whole appearance is
			// written if any one of the four needs it.
			return this.columnAppearance.ShouldSerialize() ||
				   this.lineAppearance.ShouldSerialize() ||
				   this.dataAppearanceColumn.ShouldSerialize() ||
				   this.dataAppearanceLine.ShouldSerialize();
		}
		#endregion //ShouldSerialize

		#endregion //Base Overrides

		#region Properties
		#region Column
		/// <summary>
		/// Defines the appearance of a chart where the column series color is controlled by the <i>ColorModel</i> of the chart.
		/// </summary>
		[LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Web_SR_21"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)]
		public ColumnChartAppearance Column
		{
			get
			{
				return this.columnAppearance;
			}
			set
			{
				// Null does not yield a plain ColumnChartAppearance. It rebuilds the same
				// zero-spacing default as the constructor, again without triggering an update
				// during the setup.
				if ( null == value )
				{
					this.columnAppearance = new ColumnChartAppearance(component);
					// we need to set the series spacing to 0 for Column/Line charts by default v7.3
					// we start with no updates so our change will leave the chart unchanged
					bool update = this.columnAppearance.GetNoUpdate();
					this.columnAppearance.SetNoUpdate(true);
					// set the spacing
					this.columnAppearance.SeriesSpacing = 0;
					//restore the noUpdate state
					this.columnAppearance.SetNoUpdate(update);
				}
				else
				{
					// A supplied instance is re-associated with this chart's component, replacing
					// whatever component it held before.
					this.columnAppearance = value;
					this.columnAppearance.SetComponent(this.component);
				}

				// Runs on both branches, so assigning null also refreshes the chart.
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if Column is need to be serialize.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeColumn() { return this.columnAppearance.ShouldSerialize(); }

		/// <summary>
		/// Resets Column
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumn()
		{
			// The existing instance is reset in place rather than replaced, so references held
			// elsewhere stay valid. Only these three properties are reset.
			this.columnAppearance.ResetColumnSpacing();
			this.columnAppearance.ResetNullHandling();
			this.columnAppearance.ResetSeriesSpacing();
		}

		#endregion //Column

		#region ColumnData
		
		/// <summary>
		/// Defines the appearance of the data elements.
		/// </summary>
		[LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_13"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)]
		public DataAppearance ColumnData
		{
			get
			{
				return this.dataAppearanceColumn;
			}
			set
			{
				// Null is replaced by a new default, so ColumnData never returns null.
				if ( null == value )
					value = new DataAppearance(component);

				this.dataAppearanceColumn = value;
				this.dataAppearanceColumn.SetComponent(this.component);

				// Only the data appearances are flagged dirty after assignment; Column and Line
				// are not.
				this.dataAppearanceColumn.SetDirty(true);
				
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if ColumnData is need to be serialize.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeColumnData() { return this.dataAppearanceColumn.ShouldSerialize(); }

		/// <summary>
		/// Resets ColumnData
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnData() 	{ this.ColumnData = null; }

		#endregion //ColumnData

		#region Line

		/// <summary>
		/// Defines the appearance of a <see cref="ChartType"/> where the chart is a line chart including normal line charts, bezier charts and spline charts.
		/// </summary>
		[LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_17"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)]
		public LineChartAppearance Line
		{
			get
			{
				return this.lineAppearance;
			}
			set
			{
				// Null is replaced by a new default LineChartAppearance, so Line never returns
				// null.
				if ( null == value )
					value = new LineChartAppearance(component);
				
				this.lineAppearance = value;
				this.lineAppearance.SetComponent(this.component);
				
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if Line is need to be serialize.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLine() { return this.lineAppearance.ShouldSerialize(); }

		/// <summary>
		/// Resets Line
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLine() 
		{
			// The line appearance is reset in place, property by property, so the instance
			// identity is preserved.
			this.lineAppearance.ResetDrawStyle();
			this.lineAppearance.ResetEndStyle();
			this.lineAppearance.ResetMidPointAnchors();
			this.lineAppearance.ResetNullHandling();
			this.lineAppearance.ResetStartStyle();
			this.lineAppearance.ResetThickness();
		}

		#endregion //Line

		#region LineData
		/// <summary>
		/// Defines the appearance of the data elements.
		/// </summary>
		[LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_13"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			TypeConverter(typeof(ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty),
			NotifyParentProperty(true)]
		public DataAppearance LineData
		{
			get
			{
				return this.dataAppearanceLine;
			}
			set
			{
				// Null is replaced by a new default, and ResetLineData relies on this path to
				// rebuild the instance.
				if ( null == value )
					value = new DataAppearance(component);

				this.dataAppearanceLine = value;
				this.dataAppearanceLine.SetComponent(this.component);

				// The dirty flag is set after the component is attached, matching the order in
				// ColumnData.
				this.dataAppearanceLine.SetDirty(true);
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if LineData is need to be serialize.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeLineData() { return this.dataAppearanceLine.ShouldSerialize(); }

		/// <summary>
			/// Resets LineData
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineData() 	{ this.LineData = null; }

		#endregion //LineData
		#endregion //Properties
	}
}
