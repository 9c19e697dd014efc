using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Runtime.CompilerServices;

using System.Web.UI;

using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Property that contains the CompositeChart configuration property.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CompositeChartAppearance : ChartTypeAppearance
	{
		#region Private Members

		/// <summary>
		/// All four collections are created in the constructor and exposed through getter-only
		/// properties, so they are never null or replaced. Reset clears them instead of swapping
		/// them.
		/// </summary>
		private Data.Series.SeriesCollection _Series;
		private Core.Layers.ChartLayerCollection _ChartLayers;
		private ChartAreaCollection _ChartAreas;
		private CompositeLegendCollection _Legends;
				
		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		public CompositeChartAppearance() : this(null) { }

		/// <summary>
		/// Constructor with provided <see cref="IChartComponent"/> instance.
		/// </summary>
		public CompositeChartAppearance(IChartComponent chartComponent) : base(chartComponent)
		{
			// Each collection is given the same component, so items added later belong to the same
			// chart.
			_Series = new Data.Series.SeriesCollection( chartComponent );
			_ChartLayers = new Core.Layers.ChartLayerCollection( chartComponent );
			_ChartAreas = new ChartAreaCollection(chartComponent);
			_Legends = new CompositeLegendCollection(chartComponent);
		}

		#endregion //Constructor
		
		#region Base Class Overrides

		#region SetComponent

		/// <summary>
		/// Propagates the component to each collection so a re-hosted appearance keeps its contents
		/// attached to the new chart.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetComponent(IChartComponent component)
		{
			base.SetComponent(component);

			this.Series.SetComponent(component);
			this.ChartLayers.SetComponent(component);
			this.ChartAreas.SetComponent(component);
			this.Legends.SetComponent(component);
		}

		#endregion //SetComponent

		#region ShouldSerialize
		/// <summary>
		/// Indicates whether this instance requires serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// Serialization depends only on whether any collection has items. An empty collection
			// counts as default, and the item contents are not examined here.
			return this.ShouldSerializeChartAreas() || 
				this.ShouldSerializeChartLayers() || this.ShouldSerializeLegends() ||
				this.ShouldSerializeSeries();
		}

		#endregion //ShouldSerialize
		
		#region Reset

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Reset()
		{
			// Clears each collection in place; the collection instances stay the same, so
			// references taken earlier stay valid.
			this.ResetChartAreas();
			this.ResetChartLayers();
			this.ResetLegends();
			this.ResetSeries();
		}

		#endregion //Reset	
    
		#endregion //Base Class Overrides

		#region Properties

		#region SeriesCollection

		/// <summary>
		/// Series collection for the chart type so it will not contain all of the properties available.
		/// </summary>
		[LocalizedDescription("SR_20053_4"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),	
		Editor("Infragistics.UltraChart.Resources.Editor.SeriesCollectionEditor, Pelvalio.WebUI.UltraChart.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Infragistics.UltraChart.Data.Series.SeriesCollection Series
		{
			// With DesignerSerializationVisibility.Content, the designer writes the items into
			// this existing collection instead of assigning a new one, which is why there is no
			// setter.
			get
			{				
				return _Series;
			}
		}

		/// <summary>
		/// Resets the SeriesCollection to to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSeries()
		{
			// Removes all series; ShouldSerializeSeries then returns false.
			this.Series.Clear();
		}

		/// <summary>
		/// Used to find out if the property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSeries()
		{
			// Any series at all, even one left at its defaults, causes the collection to be
			// persisted.
			return this.Series.Count > 0;
		}

		#endregion //SeriesCollection

		#region ChartLayers

		/// <summary>
		/// Collection of <see cref="Layers.ChartLayerAppearance">ChartLayerAppearances</see> that defines the appearances of the <see cref="UltraChart.Core.Layers.ChartLayerBase"/> objects contained in the <see cref="UltraChart.Core.Layers.ChartLayerCollection"/>.
		/// </summary>
		[LocalizedDescription("SR_20053_6"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),	
		Editor("Infragistics.UltraChart.Resources.Editor.ChartLayerCollectionEditor, Pelvalio.WebUI.UltraChart.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public Infragistics.UltraChart.Core.Layers.ChartLayerCollection ChartLayers
		{
			get
			{				
				return _ChartLayers;
			}
		}

		/// <summary>
		/// Resets the ChartLayers to to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetChartLayers()
		{
			this.ChartLayers.Clear();
		}

		/// <summary>
		/// Used to find out if the property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartLayers()
		{
			// Any layer at all causes the collection to be persisted.
			return this.ChartLayers.Count > 0;
		}

		#endregion //ChartLayers

		#region ChartAreas

		/// <summary>
		/// Collection controls the grouping of series and determines the number of axes that will be needed by the chart.
		/// </summary>
		[LocalizedDescription("SR_20053_7"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),	
		PersistenceMode(PersistenceMode.InnerProperty)]
		public ChartAreaCollection ChartAreas
		{
			get
			{				
				return _ChartAreas;
			}
		}

		/// <summary>
		/// Resets the ChartAreas to to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetChartAreas()
		{
			this.ChartAreas.Clear();
		}

		/// <summary>
		/// Used to find out if the property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartAreas()
		{
			// Any chart area at all causes the collection to be persisted.
			return this.ChartAreas.Count > 0;
		}

		#endregion //ChartAreas

		#region Legends

		/// <summary>
		/// Collection of legends.
		/// </summary>
		[LocalizedDescription("SR_20053_8"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty) ]
		public CompositeLegendCollection Legends
		{
			get
			{
				return this._Legends;
			}
		}

		/// <summary>
		/// Resets the Legends to to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLegends()
		{
			this.Legends.Clear();
		}

		/// <summary>
		/// Used to find out if the property should be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLegends()
		{
			// Any legend at all causes the collection to be persisted.
			return this.Legends.Count > 0;
		}

		#endregion //Legends

		#endregion //Properties


	}
}
