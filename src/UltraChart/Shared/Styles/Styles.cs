namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The chart types, each valued as the index of its appearance in the chart.
	/// </summary>
	public enum ChartType
	{
		/// <summary>Funnel chart (2D).</summary>
		FunnelChart = 44,
		/// <summary>Funnel chart (3D).</summary>
		FunnelChart3D = 45,
		/// <summary>Pyramid chart (2D).</summary>
		PyramidChart = 46,
		/// <summary>Pyramid chart (3D).</summary>
		PyramidChart3D = 47,
		/// <summary>Cone chart (3D).</summary>
		ConeChart3D = 48,
		/// <summary>Spline chart (3D).</summary>
		SplineChart3D = 49,
		/// <summary>Spline area chart (3D).</summary>
		SplineAreaChart3D = 50,
		/// <summary>Histogram chart.</summary>
		HistogramChart = 51,
		/// <summary>Tree map chart.</summary>
		TreeMapChart = 52
	}

	/// <summary>
	/// The kind of output the chart renders.
	/// </summary>
	public enum RenderingType
	{
		/// <summary>A raster image.</summary>
		Image,
		/// <summary>An SVG document.</summary>
		Svg,
		/// <summary>A Flash (SWF) movie.</summary>
		Flash
	}

	/// <summary>
	/// How the chart images are reached.
	/// </summary>
	public enum ImageDeploymentScenario
	{
		/// <summary>Images are written to the file system.</summary>
		FileSystem,
		/// <summary>Images are streamed by an ASP.NET web form.</summary>
		ASPWebForm
	}

	/// <summary>
	/// What a change asks to be drawn again.
	/// </summary>
	public enum CacheLevel
	{
		/// <summary>The chart's layers.</summary>
		LayerLevelCache
	}

	/// <summary>
	/// The kind of nested hierarchy of a tree map.
	/// </summary>
	public enum TreeMapType
	{
		/// <summary>Rectangular boxes.</summary>
		Rectangular
	}

	/// <summary>
	/// How a paint element blends its fill into its stop colour.
	/// </summary>
	public enum GradientStyle
	{
		/// <summary>Plain fill.</summary>
		None,
		/// <summary>From the fill on the left to the stop colour on the right.</summary>
		Horizontal,
		/// <summary>From the fill at both sides to the stop colour in the middle.</summary>
		HorizontalBump
	}

	/// <summary>
	/// The orientation of a text.
	/// </summary>
	public enum TextOrientation
	{
		/// <summary>Horizontal text.</summary>
		Horizontal
	}

	/// <summary>
	/// How a numeric axis maps its values.
	/// </summary>
	public enum NumericAxisType
	{
		/// <summary>Linear scale.</summary>
		Linear,
		/// <summary>Logarithmic scale.</summary>
		Logarithmic
	}

	/// <summary>
	/// How an axis range is found.
	/// </summary>
	public enum AxisRangeType
	{
		/// <summary>From the data.</summary>
		Automatic,
		/// <summary>From RangeMin and RangeMax.</summary>
		Custom
	}

	/// <summary>
	/// How tick marks are spaced.
	/// </summary>
	public enum AxisTickStyle
	{
		/// <summary>By a percentage of the range.</summary>
		Percentage,
		/// <summary>By a data interval.</summary>
		DataInterval
	}

	/// <summary>
	/// The basic behaviour of a ruler.
	/// </summary>
	public enum RulerGenre
	{
		/// <summary>Continuous values.</summary>
		Continuous,
		/// <summary>Discrete items.</summary>
		Discrete
	}

	/// <summary>
	/// How null values are plotted.
	/// </summary>
	public enum NullHandling
	{
		/// <summary>As zero.</summary>
		Zero,
		/// <summary>Not plotted.</summary>
		DontPlot
	}

	/// <summary>
	/// The dash style of a line.
	/// </summary>
	public enum LineDrawStyle
	{
		/// <summary>Solid line.</summary>
		Solid,
		/// <summary>Dashed line.</summary>
		Dash,
		/// <summary>Dotted line.</summary>
		Dot
	}

	/// <summary>
	/// The cap at an end of a line.
	/// </summary>
	public enum LineCapStyle
	{
		/// <summary>No cap.</summary>
		NoAnchor,
		/// <summary>Round cap.</summary>
		RoundAnchor,
		/// <summary>Arrow cap.</summary>
		ArrowAnchor
	}
}
