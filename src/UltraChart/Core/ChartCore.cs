namespace Infragistics.UltraChart.Core
{
	using System.Drawing;
	using Infragistics.UltraChart.Core.ColorModel;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// Draws the chart: fills a scene graph by the layer of the chart's type, when the chart is dirty.
	/// </summary>
	public class ChartCore
	{
		#region Fields

		private IChartComponent component;
		private IChartData data;
		private ChartType chartType = ChartType.FunnelChart;
		private SceneGraph sceneGraph = new SceneGraph();
		private ILayer layer;
		private int width;
		private int height;
		private bool dirty = true;

		#endregion //Fields

		/// <summary>
		/// Creates the core of a chart.
		/// </summary>
		public ChartCore(IChartComponent component)
		{
			this.component = component;
		}

		#region Properties

		/// <summary>
		/// The bound data, or null.
		/// </summary>
		public IChartData Data
		{
			get { return this.data; }
			set { this.data = value; this.dirty = true; }
		}

		/// <summary>
		/// The type of the chart drawn.
		/// </summary>
		public ChartType ChartType
		{
			get { return this.chartType; }
			set { this.chartType = value; this.dirty = true; }
		}

		/// <summary>
		/// True when the scene graph must be drawn again.
		/// </summary>
		public bool Dirty
		{
			get { return this.dirty; }
			set { this.dirty = value; }
		}

		/// <summary>
		/// The primitives last drawn.
		/// </summary>
		public SceneGraph SceneGraph
		{
			get { return this.sceneGraph; }
		}

		/// <summary>
		/// The layer last drawn.
		/// </summary>
		public ILayer Layer
		{
			get { return this.layer; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Sets the size of the chart in pixels.
		/// </summary>
		public void SetSize(int width, int height)
		{
			if (width != this.width || height != this.height)
			{
				this.width = width;
				this.height = height;
				this.dirty = true;
			}
		}

		/// <summary>
		/// Fills a new scene graph, where the chart is dirty, by the layer of its type; shows the layer's invalid-data message instead where it has one.
		/// </summary>
		public void DrawChart()
		{
			if (!this.dirty)
			{
				return;
			}
			ILayer layer = this.CreateLayer();
			layer.ChartCore = this;
			layer.ChartComponent = this.component;
			layer.ChartData = this.data;
			layer.ChartColorModel = new PaletteColorModel();
			layer.ChartColorModel.SetData(this.data);
			layer.OuterBound = new Rectangle(0, 0, this.width, this.height);
			layer.LayerID = this.chartType.ToString();
			SceneGraph scene = new SceneGraph();
			string message = layer.GetDataInvalidMessage();
			if (message != null)
			{
				LabelStyle style = new LabelStyle(new Font("Microsoft Sans Serif", 10f), Color.DarkRed, false, true, true, StringAlignment.Center, StringAlignment.Center, TextOrientation.Horizontal);
				scene.Add(new Text(message, layer.OuterBound, style));
			}
			else
			{
				layer.FillSceneGraph(scene);
			}
			this.layer = layer;
			this.sceneGraph = scene;
			this.dirty = false;
		}

		private ILayer CreateLayer()
		{
			switch (this.chartType)
			{
				case ChartType.FunnelChart: return new FunnelLayer();
				case ChartType.FunnelChart3D: return new Funnel3DLayer();
				case ChartType.PyramidChart: return new PyramidLayer();
				case ChartType.PyramidChart3D: return new Pyramid3DLayer();
				case ChartType.ConeChart3D: return new Cone3DLayer();
				case ChartType.SplineChart3D: return new SplineChart3DLayer();
				case ChartType.SplineAreaChart3D: return new SplineAreaChart3DLayer();
				case ChartType.HistogramChart: return new HistogramLayer();
				default: return new TreeMapLayer();
			}
		}

		#endregion //Methods
	}
}
