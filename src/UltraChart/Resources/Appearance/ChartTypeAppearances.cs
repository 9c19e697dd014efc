namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;

	/// <summary>
	/// The settings of the funnel chart (2D).
	/// </summary>
	public class FunnelChartAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public FunnelChartAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}

	/// <summary>
	/// The settings of the funnel chart (3D).
	/// </summary>
	public class Funnel3DAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public Funnel3DAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}

	/// <summary>
	/// The settings of the pyramid chart (2D).
	/// </summary>
	public class PyramidChartAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public PyramidChartAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}

	/// <summary>
	/// The settings of the pyramid chart (3D).
	/// </summary>
	public class Pyramid3DAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public Pyramid3DAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}

	/// <summary>
	/// The settings of the cone chart (3D).
	/// </summary>
	public class Cone3DAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public Cone3DAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}

	/// <summary>
	/// The settings of the spline chart (3D).
	/// </summary>
	public class SplineChart3DAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public SplineChart3DAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}

	/// <summary>
	/// The settings of the spline area chart (3D).
	/// </summary>
	public class SplineAreaChart3DAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public SplineAreaChart3DAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}

	/// <summary>
	/// The settings of the histogram chart.
	/// </summary>
	public class HistogramChartAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Creates the settings for a chart.
		/// </summary>
		public HistogramChartAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Resets the settings to their defaults.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
		}
	}
}
