namespace Infragistics.UltraChart.Resources
{
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// The chart as its appearances, layers and renderers see it.
	/// </summary>
	public interface IChartComponent
	{
		/// <summary>
		/// Marks the chart to be drawn again.
		/// </summary>
		void Invalidate(CacheLevel level);

		/// <summary>
		/// The kind of output the chart renders.
		/// </summary>
		RenderingType RenderingType { get; }

		/// <summary>
		/// The smoothing mode the chart is drawn with.
		/// </summary>
		SmoothingMode SmoothingMode { get; }

		/// <summary>
		/// The text rendering hint the chart's texts are drawn with.
		/// </summary>
		TextRenderingHint TextRenderingHint { get; }

		/// <summary>
		/// The tree map's settings.
		/// </summary>
		TreeMapChartAppearance TreeMapChart { get; }
	}
}
