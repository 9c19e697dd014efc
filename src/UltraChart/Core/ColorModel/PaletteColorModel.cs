namespace Infragistics.UltraChart.Core.ColorModel
{
	using System.Drawing;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// Colours each row of the data by a palette, in turn.
	/// </summary>
	public class PaletteColorModel : IColorModel
	{
		#region Fields

		private static readonly Color[] DefaultPalette = new Color[]
		{
			Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162),
			Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70), Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42)
		};

		private Color[] palette = DefaultPalette;
		private IChartData data;

		#endregion //Fields

		#region IColorModel

		/// <summary>
		/// Returns the fill colour of the item's row, darkened.
		/// </summary>
		public Color getOutlineColor(int row, int column, double datavalue)
		{
			Color fill = this.getFillColor(row, column, datavalue);
			return Color.FromArgb(fill.R * 3 / 4, fill.G * 3 / 4, fill.B * 3 / 4);
		}

		/// <summary>
		/// Returns the palette colour of the item's row.
		/// </summary>
		public Color getFillColor(int row, int column, double dataValue)
		{
			return this.palette[(row < 0 ? 0 : row) % this.palette.Length];
		}

		/// <summary>
		/// Returns 0: the items are filled plainly.
		/// </summary>
		public int getFillPattern(int row, int column, double dataValue)
		{
			return 0;
		}

		/// <summary>
		/// Returns 255: the items are opaque.
		/// </summary>
		public byte GetAlpha()
		{
			return 255;
		}

		/// <summary>
		/// Goes back to the default palette and no data.
		/// </summary>
		public void ResetColorModel()
		{
			this.palette = DefaultPalette;
			this.data = null;
		}

		/// <summary>
		/// Binds the colour model to the chart's data.
		/// </summary>
		public void SetData(IChartData dataModel)
		{
			this.data = dataModel;
		}

		/// <summary>
		/// Returns the bound data.
		/// </summary>
		public IChartData GetData()
		{
			return this.data;
		}

		/// <summary>
		/// Sets the palette.
		/// </summary>
		public void SetPalette(Color[] palette)
		{
			this.palette = palette;
		}

		/// <summary>
		/// Returns the palette.
		/// </summary>
		public Color[] GetPalette()
		{
			return this.palette;
		}

		/// <summary>
		/// Returns a plain paint element of the item's fill colour.
		/// </summary>
		public PaintElement GetPE(int row, int column, double dataValue)
		{
			Color fill = this.getFillColor(row, column, dataValue);
			return new PaintElement(fill, fill, GradientStyle.None);
		}

		#endregion //IColorModel
	}
}
