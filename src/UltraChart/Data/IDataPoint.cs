namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A data point of a chart; the pie layers' "others" point is one.
	/// </summary>
	public interface IDataPoint
	{
	}
}
