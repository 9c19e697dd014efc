namespace Infragistics.UltraChart.Core.ColorModel
{
	using System;
	using System.Drawing;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// Abstracts the underlying Color Modeling methodologies used.
	/// </summary>
	public interface IColorModel
	{
		/// <summary>
		/// Returns the outline color for a given item or cell
		/// </summary>
		/// <param name="row">The row position of the item on which to get the color</param>
		/// <param name="column">The column position of the item on which to get the color</param>
		/// <param name="datavalue">The data value for the item</param>
		/// <returns>The outline color to use when interpreting the data value of the item</returns>
		Color getOutlineColor(int row, int column, double datavalue);

		/// <summary>
		/// Returns the fill color for a given item or cell
		/// </summary>
		/// <param name="row">The row position of the item on which to get the color</param>
		/// <param name="column">The column position of the item on which to get the color</param>
		/// <param name="dataValue">The data value for the item</param>
		/// <returns>The fill color to use when interpreting the data value of the item</returns>
		Color getFillColor(int row, int column, double dataValue);

		/// <summary>
		/// Returns the index for the fill pattern to use the item for the value
		/// </summary>
		/// <param name="row">The row position of the item on which to get the fill pattern index</param>
		/// <param name="column">The column position of the item on which to get the fill pattern index</param>
		/// <param name="dataValue">The data value for the item</param>
		/// <returns>The fill pattern index for the value</returns>
		int getFillPattern(int row, int column, double dataValue);

		/// <summary>
		/// Returns the alpha blending value to use for the color model
		/// </summary>
		/// <returns>The alpha blending value for the color model</returns>
		byte GetAlpha();

		/// <summary>
		/// Tell this color model to clear it's data and set basic parameters again
		/// </summary>
		void ResetColorModel();

		/// <summary>
		/// Tell this color model to bind it's self to a DataModel. Data is obtained internally.
		/// </summary>
		/// <param name="dataModel">The dataModel to retreive data from.</param>
		void SetData ( IChartData dataModel );

		/// <summary>
		/// Returns the data model being used for data retrieval.
		/// </summary>
		IChartData GetData ( );

		/// <summary>
		/// Sets the default color palette to use
		/// </summary>
		/// <param name="palette">An Array of colors to form the palette</param>
		void SetPalette ( Color[] palette );

		/// <summary>
		/// Returns the color palette that is currently in use
		/// </summary>
		/// <returns>an array of colors determining the color palette</returns>
		Color[] GetPalette ( );

		/// <summary>
		/// Returns the Paint Element for the given item.
		/// </summary>
		/// <param name="row">the item's row</param>
		/// <param name="column">the item's column</param>
		/// <param name="dataValue">the data value of the item</param>
		/// <returns>A new PaintElement</returns>
		PaintElement GetPE(int row, int column, double dataValue);
	}
}
