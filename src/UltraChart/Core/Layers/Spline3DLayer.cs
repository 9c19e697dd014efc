namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources.Appearance;

	/// <summary>
	/// Base of the spline 3D layers: one smooth series per row across the numeric columns, each row a depth step further back, in an oblique projection.
	/// </summary>
	public abstract class Spline3DLayer : ChartLayer
	{
		private const int Steps = 10;

		/// <summary>
		/// Draws the axis frame and labels, then the rows' series from the deepest to the front one.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			int[] columns = this.GetNumericColumns();
			int rows = this.ChartData.GetRowCount();
			double min = Math.Min(0, this.ChartData.GetDataMin()), max = Math.Max(0, this.ChartData.GetDataMax());
			if (max <= min)
			{
				max = min + 1;
			}

			#region Frame

			Rectangle inner = this.GetInnerBounds();
			float dx = inner.Width * 0.16f, dy = inner.Height * 0.25f;
			float left = inner.Left + 30, right = inner.Right - 50 - dx, top = inner.Top + dy, bottom = inner.Bottom - 16;
			Func<double, float> y = v => (float)(bottom - (v - min) / (max - min) * (bottom - top));
			AddLine(scene, Color.Gray, new PointF(left, top), new PointF(left, bottom), new PointF(right, bottom), new PointF(right + dx, bottom - dy), new PointF(right + dx, top - dy));
			AddLine(scene, Color.Gray, new PointF(left + dx, top - dy), new PointF(left + dx, bottom - dy));
			double step = Math.Pow(10, Math.Floor(Math.Log10((max - min) / 5))), raw = (max - min) / 5;
			step *= raw <= step ? 1 : raw <= 2 * step ? 2 : raw <= 5 * step ? 5 : 10;
			for (double k = Math.Ceiling(min / step); k * step <= max + step / 1000; k++)
			{
				double v = k * step;
				float ty = y(v);
				AddLine(scene, Color.LightGray, new PointF(left, ty), new PointF(left + dx, ty - dy), new PointF(right + dx, ty - dy));
				scene.Add(new Text(FormatValue(v), new RectangleF(inner.Left, ty - 8, left - inner.Left - 3, 16), CreateLabelStyle(StringAlignment.Far, StringAlignment.Center)));
			}
			float width = (right - left) / columns.Length;
			for (int i = 0; i < columns.Length; i++)
			{
				object label = this.ChartData.GetColumnLabel(columns[i]);
				scene.Add(new Text(label == null ? "" : label.ToString(), new RectangleF(left + i * width, bottom + 2, width, 14), CreateLabelStyle(StringAlignment.Center, StringAlignment.Near)));
			}

			#endregion //Frame

			float stepX = dx / rows, stepY = dy / rows;
			for (int r = rows - 1; r >= 0; r--)
			{
				float ox = (r + 0.2f) * stepX, oy = (r + 0.2f) * stepY;
				PointF[] points = new PointF[columns.Length];
				for (int i = 0; i < columns.Length; i++)
				{
					points[i] = new PointF(left + (i + 0.5f) * width + ox, y(this.ChartData.GetValue(r, columns[i])) - oy);
				}
				this.DrawSeries(scene, r, columns[0], Curve(points), new PointF(stepX * 0.6f, -stepY * 0.6f), y(0) - oy);
				scene.Add(new Text(this.GetRowLabel(r), new RectangleF(right + ox + stepX * 0.3f + 4, bottom - oy - stepY * 0.3f - 8, 50, 16), CreateLabelStyle(StringAlignment.Near, StringAlignment.Center)));
			}
		}

		/// <summary>
		/// Draws a row's series: its front curve, the depth of its band and the y of its baseline.
		/// </summary>
		protected abstract void DrawSeries(SceneGraph scene, int row, int column, PointF[] curve, PointF depth, float baseline);

		/// <summary>
		/// Returns the band between the curve and the curve moved back by depth.
		/// </summary>
		protected static PointF[] Band(PointF[] curve, PointF depth)
		{
			List<PointF> band = new List<PointF>(curve);
			for (int i = curve.Length - 1; i >= 0; i--)
			{
				band.Add(new PointF(curve[i].X + depth.X, curve[i].Y + depth.Y));
			}
			return band.ToArray();
		}

		/// <summary>
		/// Returns a paint element of the row's colour, darkened by a factor.
		/// </summary>
		protected PaintElement Shade(int row, int column, float factor)
		{
			Color c = Darken(this.ChartColorModel.getFillColor(row, column, 0), factor);
			return new PaintElement(c, c, Shared.Styles.GradientStyle.None);
		}

		// The Catmull-Rom spline through the points, sampled.
		private static PointF[] Curve(PointF[] p)
		{
			List<PointF> curve = new List<PointF>();
			curve.Add(p[0]);
			for (int i = 0; i + 1 < p.Length; i++)
			{
				PointF a = p[Math.Max(i - 1, 0)], b = p[i], c = p[i + 1], d = p[Math.Min(i + 2, p.Length - 1)];
				for (int k = 1; k <= Steps; k++)
				{
					float t = k / (float)Steps;
					curve.Add(new PointF(Spline(a.X, b.X, c.X, d.X, t), Spline(a.Y, b.Y, c.Y, d.Y, t)));
				}
			}
			return curve.ToArray();
		}

		private static float Spline(float a, float b, float c, float d, float t)
		{
			return 0.5f * (2 * b + (c - a) * t + (2 * a - 5 * b + 4 * c - d) * t * t + (3 * b - a - 3 * c + d) * t * t * t);
		}
	}
}
