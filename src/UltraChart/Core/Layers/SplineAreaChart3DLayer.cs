namespace Infragistics.UltraChart.Core.Layers
{
	using System.Collections.Generic;
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;

	/// <summary>
	/// The spline area 3D chart: each row the area under the smooth curve through its values, at its own depth.
	/// </summary>
	public class SplineAreaChart3DLayer : Spline3DLayer
	{
		/// <summary>
		/// Draws the row's top band, right side face and front face.
		/// </summary>
		protected override void DrawSeries(SceneGraph scene, int row, int column, PointF[] curve, PointF depth, float baseline)
		{
			double value = this.ChartData.GetValue(row, column);
			PointF last = curve[curve.Length - 1];
			this.AddItem(scene, Band(curve, depth), this.Shade(row, column, 0.85f), row, column, value);
			this.AddItem(scene, Band(new PointF[] { last, new PointF(last.X, baseline) }, depth), this.Shade(row, column, 0.7f), row, column, value);
			List<PointF> face = new List<PointF>(curve);
			face.Add(new PointF(last.X, baseline));
			face.Add(new PointF(curve[0].X, baseline));
			this.AddItem(scene, face.ToArray(), this.ChartColorModel.GetPE(row, column, value), row, column, value);
		}
	}
}
