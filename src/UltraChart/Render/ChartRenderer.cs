namespace Infragistics.UltraChart.Render
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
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

		/// <summary>
		/// Saves the image last drawn; PNG and BMP files record its resolution, which libgdiplus leaves out.
		/// </summary>
		public void Save(Stream stream, ImageFormat format)
		{
			MemoryStream saved = new MemoryStream();
			this.chartImage.Save(saved, format);
			byte[] data = saved.ToArray();
			int x = (int)Math.Round(this.chartImage.HorizontalResolution / 0.0254);
			int y = (int)Math.Round(this.chartImage.VerticalResolution / 0.0254);
			if (format.Equals(ImageFormat.Bmp))
			{
				BitConverter.GetBytes(x).CopyTo(data, 38);
				BitConverter.GetBytes(y).CopyTo(data, 42);
			}
			else if (format.Equals(ImageFormat.Png))
			{
				// A pHYs chunk, in pixels a metre, after the IHDR chunk.
				byte[] chunk = { 0, 0, 0, 9, (byte)'p', (byte)'H', (byte)'Y', (byte)'s', (byte)(x >> 24), (byte)(x >> 16), (byte)(x >> 8), (byte)x,
					(byte)(y >> 24), (byte)(y >> 16), (byte)(y >> 8), (byte)y, 1, 0, 0, 0, 0 };
				uint crc = 0xFFFFFFFF;
				for (int i = 4; i < 17; i++)
				{
					crc ^= chunk[i];
					for (int bit = 0; bit < 8; bit++)
					{
						crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
					}
				}
				crc = ~crc;
				chunk[17] = (byte)(crc >> 24);
				chunk[18] = (byte)(crc >> 16);
				chunk[19] = (byte)(crc >> 8);
				chunk[20] = (byte)crc;
				stream.Write(data, 0, 33);
				stream.Write(chunk, 0, chunk.Length);
				stream.Write(data, 33, data.Length - 33);
				return;
			}
			stream.Write(data, 0, data.Length);
		}

		#endregion //Methods
	}
}
