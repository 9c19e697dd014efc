namespace Infragistics.WebUI.UltraWebChart
{
	#region using

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Globalization;
	using System.IO;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Render;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.WebUI.UltraWebChart.WebChartHelper;

	#endregion

	/// <summary>
	/// The UltraChart control allows you to create a chart under various charting schemes.
	/// </summary>
	[ControlBuilder(typeof(UltraWebChartBuilder))]
	public partial class UltraChart
	{
		#region Fields

		internal ChartTypeAppearance[] chartTypeAppearance = new ChartTypeAppearance[53];
		internal ChartCore chartCore;
		internal ChartRenderer renderCS;
		internal ChartRenderer renderPDF;
		private SmoothingMode _SmoothingMode = SmoothingMode.AntiAlias;
		private TextRenderingHint _TextRenderingHint = TextRenderingHint.SystemDefault;
		private WebDeploymentScenario deploymentScenario;
		private WebEventAppearance clientSideEvents = new WebEventAppearance();

		#endregion //Fields

		/// <summary>
		/// Creates a chart of 400 by 300 pixels with the default settings.
		/// </summary>
		public UltraChart()
		{
			this.chartCore = new ChartCore(this);
			this.renderCS = new ChartRenderer(this);
			this.renderPDF = new ChartRenderer(this);
			this.deploymentScenario = new WebDeploymentScenario(this);
			this.Width = Unit.Pixel(400);
			this.Height = Unit.Pixel(300);
			this.FunnelChart = null;
			this.FunnelChart3D = null;
			this.PyramidChart = null;
			this.PyramidChart3D = null;
			this.ConeChart3D = null;
			this.SplineChart3D = null;
			this.SplineAreaChart3D = null;
			this.HistogramChart = null;
			this.TreeMapChart = null;
		}

		#region Properties

		/// <summary>
		/// The type of the chart drawn.
		/// </summary>
		[DefaultValue(ChartType.FunnelChart)]
		public ChartType ChartType
		{
			get { return this.chartCore.ChartType; }
			set { this.chartCore.ChartType = value; }
		}

		/// <summary>
		/// The core that draws the chart.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ChartCore ChartCore
		{
			get { return this.chartCore; }
		}

		/// <summary>
		/// How the chart's image files are named and where they are written.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public WebDeploymentScenario DeploymentScenario
		{
			get { return this.deploymentScenario; }
		}

		/// <summary>
		/// The client-side scripts attached to the chart's events.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public WebEventAppearance ClientSideEvents
		{
			get { return this.clientSideEvents; }
		}

		internal int WidthInPix
		{
			get { return (int)this.Width.Value; }
		}

		internal int HeightInPix
		{
			get { return (int)this.Height.Value; }
		}

		#endregion //Properties

		#region Events

		/// <summary>
		/// Raised when a data item of the chart is clicked.
		/// </summary>
		public event EventHandler<ChartDataEventArgs> ChartDataClicked;

		#endregion //Events

		#region Methods

		/// <summary>
		/// Marks the chart to be drawn again.
		/// </summary>
		internal void InvalidateLayers()
		{
			this.chartCore.Dirty = true;
		}

		void IChartComponent.Invalidate(CacheLevel level)
		{
			this.InvalidateLayers();
		}

		/// <summary>
		/// Saves the chart, at its size, as an image of the given format.
		/// </summary>
		public virtual void SaveTo(Stream stream, ImageFormat format)
		{
			if (this.RequiresDataBinding && IsBoundUsingDataSourceID || this.DataSource is System.Web.UI.DataSourceControl)
				PerformSelect();
			this.chartCore.SetSize(this.WidthInPix, this.HeightInPix);
			this.chartCore.DrawChart();
			this.renderCS.RenderChart(this.chartCore.SceneGraph, this.WidthInPix, this.HeightInPix);
			this.renderCS.GetImage().Save(stream, format);
		}

		/// <summary>
		/// Hands the bound rows to the chart core.
		/// </summary>
		protected override void PerformDataBinding(IEnumerable data)
		{
			base.PerformDataBinding(data);
			this.chartCore.Data = new BoundChartData(data == null ? new object[0] : data);
		}

		/// <summary>
		/// Raises ChartDataClicked for the "row,column" a click on a data item posted back.
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			string[] cell = eventArgument.Split(',');
			int row = int.Parse(cell[0], CultureInfo.InvariantCulture);
			int column = int.Parse(cell[1], CultureInfo.InvariantCulture);
			this.EnsureDataBound();
			if (this.ChartDataClicked != null)
			{
				this.ChartDataClicked(this, new ChartDataEventArgs(row, column, this.chartCore.Data.GetValue(row, column)));
			}
		}

		#endregion //Methods
	}
}
