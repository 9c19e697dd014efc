namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// A 3D funnel: slices between elliptical rims, their front sides shaded, the top face of the first slice shown.
	/// </summary>
	public class Funnel3DLayer : FunnelLayer
	{
		/// <summary>
		/// The rims' half height as a share of their half width.
		/// </summary>
		protected override float Depth
		{
			get { return 0.25f; }
		}

		/// <summary>
		/// Draws the top face of the first slice, then the front side of the slice: the front halves of its bottom and top rims.
		/// </summary>
		protected override void DrawSlice(SceneGraph scene, int row, int column, double value, float x, float y0, float w0, float y1, float w1)
		{
			PaintElement pe = this.ChartColorModel.GetPE(row, column, value);
			if (row == 0 && w0 > 0)
			{
				this.AddItem(scene, this.Rim(x, y0, w0, 0, 2 * Math.PI), pe, row, column, value);
			}
			List<PointF> side = new List<PointF>(this.Rim(x, y1, w1, Math.PI, 0));
			side.AddRange(this.Rim(x, y0, w0, 0, Math.PI));
			this.AddItem(scene, side.ToArray(), new PaintElement(pe.Fill, Darken(pe.Fill, 0.6f), GradientStyle.Horizontal), row, column, value);
		}

		// The arc of a rim from one angle to another; angle PI/2 is its front.
		private PointF[] Rim(float x, float y, float w, double from, double to)
		{
			PointF[] points = new PointF[33];
			for (int i = 0; i < points.Length; i++)
			{
				double angle = from + (to - from) * i / 32;
				points[i] = new PointF(x + w * (float)Math.Cos(angle), y + w * this.Depth * (float)Math.Sin(angle));
			}
			return points;
		}
	}
}
