namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.Collections;
	using Infragistics.UltraChart.Resources;

	/// <summary>
	/// A list bound to a chart: the base of the composite chart's collections.
	/// </summary>
	public class ChartCollection : CollectionBase
	{
		private IChartComponent component;

		/// <summary>
		/// Creates the list for a chart.
		/// </summary>
		public ChartCollection(IChartComponent component)
		{
			this.component = component;
		}

		/// <summary>
		/// Binds the list to a chart.
		/// </summary>
		public void SetComponent(IChartComponent component)
		{
			this.component = component;
		}
	}

	/// <summary>
	/// The chart areas of a composite chart.
	/// </summary>
	public class ChartAreaCollection : ChartCollection
	{
		/// <summary>
		/// Creates the list for a chart.
		/// </summary>
		public ChartAreaCollection(IChartComponent component) : base(component)
		{
		}
	}

	/// <summary>
	/// The legends of a composite chart.
	/// </summary>
	public class CompositeLegendCollection : ChartCollection
	{
		/// <summary>
		/// Creates the list for a chart.
		/// </summary>
		public CompositeLegendCollection(IChartComponent component) : base(component)
		{
		}
	}
}

namespace Infragistics.UltraChart.Data.Series
{
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// The series of a composite chart.
	/// </summary>
	public class SeriesCollection : ChartCollection
	{
		/// <summary>
		/// Creates the list for a chart.
		/// </summary>
		public SeriesCollection(IChartComponent component) : base(component)
		{
		}
	}
}

namespace Infragistics.UltraChart.Core.Layers
{
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// The layers of a composite chart.
	/// </summary>
	public class ChartLayerCollection : ChartCollection
	{
		/// <summary>
		/// Creates the list for a chart.
		/// </summary>
		public ChartLayerCollection(IChartComponent component) : base(component)
		{
		}
	}
}
