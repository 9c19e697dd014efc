namespace Infragistics.UltraChart.Render
{
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources;

	/// <summary>
	/// Draws a scene graph into the chart image, on a given Graphics, or as SVG or Flash.
	/// </summary>
	public class ChartRenderer
	{
		#region Fields

		private IChartComponent chart;

		/// <summary>
		/// The image last drawn.
		/// </summary>
		public Bitmap chartImage = new Bitmap(1, 1);

		/// <summary>
		/// The resolution of the images drawn.
		/// </summary>
		private const float Dpi = 96;

		/// <summary>
		/// Where set, RenderChart writes the scene into it as SVG.
		/// </summary>
		public SvgContainer SvgContainer;

		/// <summary>
		/// Where set, RenderChart hands the drawn image to it.
		/// </summary>
		public FlashContainer FlashContainer;

		#endregion //Fields

		/// <summary>
		/// Creates the renderer of a chart.
		/// </summary>
		public ChartRenderer(IChartComponent chart)
		{
			this.chart = chart;
			this.chartImage.SetResolution(Dpi, Dpi);
		}

		#region Methods

		/// <summary>
		/// Draws the scene at the given size and the image's resolution.
		/// </summary>
		public void RenderChart(SceneGraph scene, int width, int height)
		{
			this.RenderChart(scene, new Size(width, height), new SizeF(this.chartImage.HorizontalResolution, this.chartImage.VerticalResolution));
		}

		/// <summary>
		/// Draws the scene into a new chart image of the given size and resolution.
		/// </summary>
		public void RenderChart(SceneGraph scene, Size size, SizeF resolution)
		{
			if (this.SvgContainer != null)
			{
				this.SvgContainer.Write(scene);
				return;
			}
			Bitmap image = new Bitmap(System.Math.Max(size.Width, 1), System.Math.Max(size.Height, 1));
			image.SetResolution(resolution.Width, resolution.Height);
			using (Graphics g = Graphics.FromImage(image))
			{
				this.RenderChart(scene, size.Width, size.Height, g);
			}
			this.chartImage.Dispose();
			this.chartImage = image;
			if (this.FlashContainer != null)
			{
				this.FlashContainer.SetImage(image);
			}
		}

		/// <summary>
		/// Draws the scene on a Graphics, with the chart's smoothing mode and text rendering hint.
		/// </summary>
		public void RenderChart(SceneGraph scene, int width, int height, Graphics g)
		{
			g.SmoothingMode = this.chart.SmoothingMode;
			g.TextRenderingHint = this.chart.TextRenderingHint;
			g.FillRectangle(Brushes.White, 0, 0, width, height);
			foreach (Primitive primitive in scene)
			{
				primitive.Draw(g);
			}
		}

		/// <summary>
		/// Returns the image last drawn.
		/// </summary>
		public Image GetImage()
		{
			return this.chartImage;
		}

		#endregion //Methods
	}
}
