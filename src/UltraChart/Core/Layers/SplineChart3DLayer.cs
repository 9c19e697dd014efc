namespace Infragistics.UltraChart.Core.Layers
{
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;

	/// <summary>
	/// The spline 3D chart: each row a ribbon along the smooth curve through its values, at its own depth.
	/// </summary>
	public class SplineChart3DLayer : Spline3DLayer
	{
		/// <summary>
		/// Draws the row's ribbon.
		/// </summary>
		protected override void DrawSeries(SceneGraph scene, int row, int column, PointF[] curve, PointF depth, float baseline)
		{
			double value = this.ChartData.GetValue(row, column);
			this.AddItem(scene, Band(curve, depth), this.ChartColorModel.GetPE(row, column, value), row, column, value);
		}
	}
}
