namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;

	/// <summary>
	/// The appearance of a chart's data elements.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataAppearance : ChartAppearance
	{
		/// <summary>
		/// Creates the appearance for a chart.
		/// </summary>
		public DataAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Marks the chart's data elements to be drawn again.
		/// </summary>
		public void SetDirty(bool dirty)
		{
			if (dirty)
			{
				this.UpdateAll(true, false);
			}
		}

		/// <summary>
		/// Returns true where a setting differs from its default; it has none.
		/// </summary>
		public bool ShouldSerialize()
		{
			return false;
		}
	}
}
