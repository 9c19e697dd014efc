namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// Base of the funnel, pyramid and cone layers: one slice a row, stacked top to bottom in row order, each as high as its share of the total.
	/// </summary>
	public abstract class SliceLayer : ChartLayer
	{
		/// <summary>
		/// The half width of the shape at a level (0 at the top, 1 at the bottom), as a share of its largest half width.
		/// </summary>
		protected abstract float WidthAt(float level);

		/// <summary>
		/// The depth of a 3D shape, as a share of the half width: the room it needs above, below and on each side.
		/// </summary>
		protected virtual float Depth
		{
			get { return 0; }
		}

		/// <summary>
		/// Draws the slices and, beside each where it does not overlap the label above, its row label and value.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			Rectangle inner = this.GetInnerBounds();
			int column = this.GetNumericColumns()[0];
			int rows = this.ChartData.GetRowCount();
			double total = 0;
			for (int r = 0; r < rows; r++)
			{
				total += this.Value(r, column);
			}
			float half = inner.Width * 0.3f / (1 + this.Depth);
			float x = inner.Left + inner.Width * 0.3f;
			float top = inner.Top + half * this.Depth;
			float height = inner.Height - 2 * half * this.Depth;
			LabelStyle style = CreateLabelStyle(StringAlignment.Near, StringAlignment.Center);
			double sum = 0;
			float free = float.MinValue;
			for (int r = 0; r < rows; r++)
			{
				double value = this.Value(r, column);
				float level0 = (float)(total > 0 ? sum / total : (double)r / rows);
				sum += value;
				float level1 = (float)(total > 0 ? sum / total : (double)(r + 1) / rows);
				float y0 = top + level0 * height, y1 = top + level1 * height;
				this.DrawSlice(scene, r, column, value, x, y0, half * this.WidthAt(level0), y1, half * this.WidthAt(level1));
				PointF edge = this.RightEdge(x, (y0 + y1) / 2, half * this.WidthAt((level0 + level1) / 2));
				if (edge.Y - 8 >= free)
				{
					string label = this.GetRowLabel(r);
					label = label.Length == 0 ? FormatValue(value) : label + ": " + FormatValue(value);
					scene.Add(new Text(label, RectangleF.FromLTRB(edge.X + 6, edge.Y - 8, inner.Right, edge.Y + 8), style));
					free = edge.Y + 8;
				}
			}
		}

		/// <summary>
		/// Draws the slice of a row between the levels y0 and y1, of half widths w0 and w1 about the centre x: a trapezoid.
		/// </summary>
		protected virtual void DrawSlice(SceneGraph scene, int row, int column, double value, float x, float y0, float w0, float y1, float w1)
		{
			PointF[] points = { new PointF(x - w0, y0), new PointF(x + w0, y0), new PointF(x + w1, y1), new PointF(x - w1, y1) };
			this.AddItem(scene, points, this.ChartColorModel.GetPE(row, column, value), row, column, value);
		}

		/// <summary>
		/// Returns the rightmost point of the shape at the level y, of half width w about the centre x: where its label starts.
		/// </summary>
		protected virtual PointF RightEdge(float x, float y, float w)
		{
			return new PointF(x + w, y);
		}

		private double Value(int row, int column)
		{
			return Math.Max(0, this.ChartData.GetValue(row, column));
		}
	}
}
