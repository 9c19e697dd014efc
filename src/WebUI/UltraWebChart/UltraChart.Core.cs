namespace Infragistics.WebUI.UltraWebChart
{
	#region using

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Render;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.WebUI.Design;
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

		/// <summary>
		/// The client events an area calls, in the order of EventType1, and the area attributes that call them.
		/// </summary>
		private static readonly string[] ClientEvents = { "ClientOnMouseOver", "ClientOnMouseOut", "ClientOnMouseClick" };
		private static readonly string[] AreaEvents = { "onmouseover", "onmouseout", "onclick" };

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

		#region Rendering

		/// <summary>
		/// Saves the chart where DeploymentScenario names and writes the tag that shows it, with a map of its data items for images.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			WebDeploymentScenario scenario = this.DeploymentScenario;
			string folder = this.MapPathSecure(scenario.FilePath);
			Directory.CreateDirectory(folder);
			scenario.UpdateCircularFilenames(folder);
			bool image = scenario.RenderingType == RenderingType.Image;
			using (FileStream file = File.Create(scenario.FilePathResolved1))
			{
				if (image)
				{
					this.SaveTo(file, scenario.ImageType);
				}
				else
				{
					this.SaveTo(file, scenario.RenderingType);
				}
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Width, this.WidthInPix.ToString(CultureInfo.InvariantCulture));
			writer.AddAttribute(HtmlTextWriterAttribute.Height, this.HeightInPix.ToString(CultureInfo.InvariantCulture));
			if (image)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, scenario.ImageURLResolved1);
				writer.AddAttribute(HtmlTextWriterAttribute.Usemap, "#" + this.ClientID + "_map");
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
			}
			else
			{
				writer.AddAttribute("data", scenario.ImageURLResolved1);
				writer.AddAttribute(HtmlTextWriterAttribute.Type, scenario.RenderingType == RenderingType.Svg ? "image/svg+xml" : "application/x-shockwave-flash");
			}
			writer.RenderBeginTag(image ? HtmlTextWriterTag.Img : HtmlTextWriterTag.Object);
			writer.RenderEndTag();
			if (image)
			{
				this.RenderMap(writer);
			}
		}

		/// <summary>
		/// Writes a map with one area per data polygon, posting back its "row,column" and calling the client events that are set.
		/// </summary>
		private void RenderMap(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.ClientID + "_map");
			writer.RenderBeginTag(HtmlTextWriterTag.Map);
			foreach (Primitive item in this.chartCore.SceneGraph)
			{
				Polygon polygon = item as Polygon;
				if (polygon == null || polygon.Row < 0)
				{
					continue;
				}
				List<string> coords = new List<string>();
				foreach (PointF point in polygon.Points)
				{
					coords.Add(((int)Math.Round(point.X)).ToString(CultureInfo.InvariantCulture));
					coords.Add(((int)Math.Round(point.Y)).ToString(CultureInfo.InvariantCulture));
				}
				writer.WriteBeginTag("area");
				writer.WriteAttribute("shape", "poly");
				writer.WriteAttribute("coords", string.Join(",", coords));
				writer.WriteAttribute("href", this.Page.ClientScript.GetPostBackClientHyperlink(this, polygon.Row + "," + polygon.Column), true);
				for (int e = 0; e < ClientEvents.Length; e++)
				{
					PropertyInfo property = typeof(WebEventAppearance).GetProperty(ClientEvents[e]);
					string function = (string)property.GetValue(this.clientSideEvents, null);
					if (!string.IsNullOrEmpty(function))
					{
						List<string> arguments = new List<string>();
						foreach (string name in ((ClientSideEventArgumentsAttribute)Attribute.GetCustomAttribute(property, typeof(ClientSideEventArgumentsAttribute))).Arguments.Split(','))
						{
							arguments.Add(this.ClientArgument(name.Trim(), polygon, (EventType1)e));
						}
						writer.WriteAttribute(AreaEvents[e], function + "(" + string.Join(", ", arguments) + ")", true);
					}
				}
				writer.Write(HtmlTextWriter.SelfClosingTagEnd);
			}
			writer.RenderEndTag();
		}

		/// <summary>
		/// The script value of a client event argument for a data item.
		/// </summary>
		private string ClientArgument(string name, Primitive item, EventType1 type)
		{
			IChartData data = this.chartCore.Data;
			switch (name)
			{
				case "this_ref": return "this";
				case "row": return item.Row.ToString(CultureInfo.InvariantCulture);
				case "column": return item.Column.ToString(CultureInfo.InvariantCulture);
				case "value": return data.GetValue(item.Row, item.Column).ToString("R", CultureInfo.InvariantCulture);
				case "row_label": return ScriptString(data.GetRowLabel(item.Row));
				case "column_label": return ScriptString(data.GetColumnLabel(item.Column));
				case "evt_type": return ((int)type).ToString(CultureInfo.InvariantCulture);
				default: return ScriptString(this.chartCore.Layer.LayerID);
			}
		}

		private static string ScriptString(object value)
		{
			return "'" + HttpUtility.JavaScriptStringEncode(Convert.ToString(value, CultureInfo.InvariantCulture)) + "'";
		}

		#endregion //Rendering
	}
}
