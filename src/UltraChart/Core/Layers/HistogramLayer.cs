/*
 * Counts the first numeric column's values into equal intervals between their least and greatest,
 * then stacks one coloured block per row in its interval's column. The most filled interval sets
 * the height of a block. Bound labels run under the columns, and count ticks run along the left
 * axis.
 */
namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// A histogram: the values counted in equal intervals, each interval a column of one block a row, on an axis of bounds and one of counts.
	/// </summary>
	public class HistogramLayer : ChartLayer
	{
		/// <summary>
		/// Counts the values of the first numeric column in ceil(log2 n) + 1 intervals between their least and greatest, and draws the columns and axes.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			// ChartCore calls this only after GetDataInvalidMessage returns null, so there is at
			// least one row and one numeric column here.
			int column = this.GetNumericColumns()[0];
			int rows = this.ChartData.GetRowCount();
			double min = double.MaxValue, max = double.MinValue;
			for (int r = 0; r < rows; r++)
			{
				min = Math.Min(min, this.ChartData.GetValue(r, column));
				max = Math.Max(max, this.ChartData.GetValue(r, column));
			}
			// Sturges' rule: 10 rows give ceil(3.32) + 1 = 5 intervals, and 1 row gives 1.
			int count = (int)Math.Ceiling(Math.Log(rows, 2)) + 1;
			double width = (max - min) / count;
			List<int>[] intervals = new List<int>[count];
			// Starting at 1 keeps the block height and the count tick step positive.
			int most = 1;
			for (int i = 0; i < count; i++)
			{
				intervals[i] = new List<int>();
			}
			for (int r = 0; r < rows; r++)
			{
				// The greatest value would land at index count, so it is clamped into the last
				// interval. For 0..10 in 5 intervals, 10 / 2 = 5 becomes 4. Where all values are
				// equal, width is 0 and every row goes in interval 0.
				int i = width > 0 ? Math.Min(count - 1, (int)((this.ChartData.GetValue(r, column) - min) / width)) : 0;
				intervals[i].Add(r);
				most = Math.Max(most, intervals[i].Count);
			}

			Rectangle inner = this.GetInnerBounds();
			RectangleF plot = RectangleF.FromLTRB(inner.Left + 30, inner.Top + 8, inner.Right - 20, inner.Bottom - 20);
			float columnWidth = plot.Width / count, unit = plot.Height / most;
			LabelStyle blockStyle = CreateLabelStyle(StringAlignment.Center, StringAlignment.Center);
			blockStyle.FontColor = Color.White;
			blockStyle.FontSizeBestFit = true;
			for (int i = 0; i < count; i++)
			{
				for (int j = 0; j < intervals[i].Count; j++)
				{
					int row = intervals[i][j];
					double value = this.ChartData.GetValue(row, column);
					RectangleF block = new RectangleF(plot.Left + i * columnWidth, plot.Bottom - (j + 1) * unit, columnWidth, unit);
					this.AddItem(scene, Corners(block), this.ChartColorModel.GetPE(row, column, value), row, column, value);
					// Labels show only in blocks at least 14 pixels high.
					if (unit >= 14)
					{
						scene.Add(new Text(this.GetRowLabel(row), block, blockStyle));
					}
				}
			}

			AddLine(scene, Color.Black, new PointF(plot.Left, plot.Top), new PointF(plot.Left, plot.Bottom), new PointF(plot.Right, plot.Bottom));
			LabelStyle boundStyle = CreateLabelStyle(StringAlignment.Center, StringAlignment.Near);
			// There are count + 1 bounds, so the last one, min + count * width, equals max.
			for (int i = 0; i <= count; i++)
			{
				float x = plot.Left + i * columnWidth;
				AddLine(scene, Color.Black, new PointF(x, plot.Bottom), new PointF(x, plot.Bottom + 4));
				scene.Add(new Text(FormatValue(min + i * width), new RectangleF(x - 30, plot.Bottom + 5, 60, 15), boundStyle));
			}
			LabelStyle countStyle = CreateLabelStyle(StringAlignment.Far, StringAlignment.Center);
			// Integer step keeps at most about ten ticks: most 25 gives step 3 (0, 3, …, 24).
			for (int c = 0; c <= most; c += (most + 9) / 10)
			{
				float y = plot.Bottom - c * unit;
				AddLine(scene, Color.Black, new PointF(plot.Left - 4, y), new PointF(plot.Left, y));
				scene.Add(new Text(c.ToString(CultureInfo.CurrentCulture), RectangleF.FromLTRB(inner.Left, y - 8, plot.Left - 5, y + 8), countStyle));
			}
		}
	}
}
