namespace Infragistics.UltraChart.Core.Layers
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using Infragistics.UltraChart.Core.ColorModel;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// Base of the chart type layers: what every layer holds, and the data and shapes they share.
	/// </summary>
	public abstract class ChartLayer : ILayer
	{
		#region Fields

		private IColorModel colorModel;
		private IChartData data;
		private ChartCore core;
		private IChartComponent component;
		private Rectangle outerBound;
		private string layerID;
		private bool visible = true;
		private Hashtable grid = new Hashtable();

		#endregion //Fields

		#region ILayer

		/// <summary>
		/// Fills the scene graph with the layer's primitives.
		/// </summary>
		public abstract void FillSceneGraph(SceneGraph scene);

		/// <summary>
		/// The colour model the items are coloured by.
		/// </summary>
		public IColorModel ChartColorModel
		{
			get { return this.colorModel; }
			set { this.colorModel = value; }
		}

		/// <summary>
		/// The chart's data.
		/// </summary>
		public IChartData ChartData
		{
			get { return this.data; }
			set { this.data = value; }
		}

		/// <summary>
		/// The core that draws the chart.
		/// </summary>
		public ChartCore ChartCore
		{
			get { return this.core; }
			set { this.core = value; }
		}

		/// <summary>
		/// The chart.
		/// </summary>
		public IChartComponent ChartComponent
		{
			get { return this.component; }
			set { this.component = value; }
		}

		/// <summary>
		/// The area the layer draws in.
		/// </summary>
		public Rectangle OuterBound
		{
			get { return this.outerBound; }
			set { this.outerBound = value; }
		}

		/// <summary>
		/// The plot area: the outer bound less a margin.
		/// </summary>
		public virtual Rectangle GetInnerBounds()
		{
			Rectangle inner = this.outerBound;
			inner.Inflate(-10, -10);
			return inner;
		}

		/// <summary>
		/// Returns the invalid-data message where there are no rows or no numeric column, else null.
		/// </summary>
		public virtual string GetDataInvalidMessage()
		{
			if (this.data == null || this.data.GetRowCount() == 0 || this.GetNumericColumns().Length == 0)
			{
				return SR.GetString("Chart_InvalidData");
			}
			return null;
		}

		/// <summary>
		/// The ID of the layer.
		/// </summary>
		public string LayerID
		{
			get { return this.layerID; }
			set { this.layerID = value; }
		}

		/// <summary>
		/// Whether the layer is shown.
		/// </summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		/// <summary>
		/// Row-column information of the layer's items.
		/// </summary>
		public Hashtable Grid
		{
			get { return this.grid; }
			set { this.grid = value; }
		}

		#endregion //ILayer

		#region Helpers

		/// <summary>
		/// Returns the indexes of the numeric columns.
		/// </summary>
		protected int[] GetNumericColumns()
		{
			List<int> columns = new List<int>();
			for (int c = 0; c < this.data.GetColumnCount(); c++)
			{
				if (this.data.IsColumnNumeric(c))
				{
					columns.Add(c);
				}
			}
			return columns.ToArray();
		}

		/// <summary>
		/// Returns the label of a row, or "" where it has none.
		/// </summary>
		protected string GetRowLabel(int row)
		{
			object label = this.data.GetRowLabel(row);
			return label == null ? "" : label.ToString();
		}

		/// <summary>
		/// Formats a value for a label.
		/// </summary>
		protected static string FormatValue(double value)
		{
			return value.ToString("0.##", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns the label style of the layer's texts.
		/// </summary>
		protected static LabelStyle CreateLabelStyle(StringAlignment horizontal, StringAlignment vertical)
		{
			return new LabelStyle(new Font("Microsoft Sans Serif", 7.8f), Color.Black, false, false, false, horizontal, vertical, TextOrientation.Horizontal);
		}

		/// <summary>
		/// Adds a shape of a data item, filled by pe and outlined by the colour model.
		/// </summary>
		protected Polygon AddItem(SceneGraph scene, PointF[] points, PaintElement pe, int row, int column, double value)
		{
			Polygon item = new Polygon(points, pe, this.colorModel.getOutlineColor(row, column, value));
			item.Row = row;
			item.Column = column;
			scene.Add(item);
			return item;
		}

		/// <summary>
		/// Adds an open polyline: an axis, a tick or a grid line.
		/// </summary>
		protected static void AddLine(SceneGraph scene, Color color, params PointF[] points)
		{
			Polygon line = new Polygon(points, null, color);
			line.Closed = false;
			scene.Add(line);
		}

		/// <summary>
		/// Returns the corners of a box, clockwise from its top left.
		/// </summary>
		protected static PointF[] Corners(RectangleF box)
		{
			return new PointF[] { box.Location, new PointF(box.Right, box.Top), new PointF(box.Right, box.Bottom), new PointF(box.Left, box.Bottom) };
		}

		/// <summary>
		/// Returns a colour darkened by a factor, for a shaded side.
		/// </summary>
		protected static Color Darken(Color color, float factor)
		{
			return Color.FromArgb(color.A, (int)(color.R * factor), (int)(color.G * factor), (int)(color.B * factor));
		}

		#endregion //Helpers
	}
}
