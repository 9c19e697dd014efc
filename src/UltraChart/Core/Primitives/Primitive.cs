namespace Infragistics.UltraChart.Core.Primitives
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;

	/// <summary>
	/// A shape of the scene graph: draws itself on a Graphics and writes itself as SVG.
	/// </summary>
	public abstract class Primitive
	{
		private int row = -1;
		private int column = -1;

		/// <summary>
		/// The row of the data item the shape shows, or -1.
		/// </summary>
		public int Row
		{
			get { return this.row; }
			set { this.row = value; }
		}

		/// <summary>
		/// The column of the data item the shape shows, or -1.
		/// </summary>
		public int Column
		{
			get { return this.column; }
			set { this.column = value; }
		}

		/// <summary>
		/// Draws the shape.
		/// </summary>
		public abstract void Draw(Graphics g);

		/// <summary>
		/// Writes the shape as SVG; id makes the names of its definitions unique.
		/// </summary>
		public abstract void WriteSvg(TextWriter writer, string id);

		/// <summary>
		/// Formats a number for SVG.
		/// </summary>
		protected static string Num(double value)
		{
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Formats a colour for SVG.
		/// </summary>
		protected static string SvgColor(Color color)
		{
			string rgb = color.R + "," + color.G + "," + color.B;
			return color.A == 0 ? "none" : color.A == 255 ? "rgb(" + rgb + ")" : "rgba(" + rgb + "," + Num(color.A / 255.0) + ")";
		}
	}

	/// <summary>
	/// The primitives of a chart, in drawing order.
	/// </summary>
	public class SceneGraph : List<Primitive>
	{
	}
}
