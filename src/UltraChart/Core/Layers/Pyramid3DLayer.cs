namespace Infragistics.UltraChart.Core.Layers
{
	using System.Drawing;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// A 3D square pyramid in oblique projection: the front face and the darker right face of each slice.
	/// </summary>
	public class Pyramid3DLayer : PyramidLayer
	{
		/// <summary>
		/// The oblique offset of the back, up and to the right, as a share of the half width.
		/// </summary>
		protected override float Depth
		{
			get { return 0.35f; }
		}

		/// <summary>
		/// Draws the front face and the right face of a slice: the front and right edges of its top and bottom squares.
		/// </summary>
		protected override void DrawSlice(SceneGraph scene, int row, int column, double value, float x, float y0, float w0, float y1, float w1)
		{
			float d0 = w0 * this.Depth, d1 = w1 * this.Depth;
			PointF frontRight0 = new PointF(x + w0 - d0, y0 + d0), frontRight1 = new PointF(x + w1 - d1, y1 + d1);
			PaintElement pe = this.ChartColorModel.GetPE(row, column, value);
			PointF[] front = { new PointF(x - w0 - d0, y0 + d0), frontRight0, frontRight1, new PointF(x - w1 - d1, y1 + d1) };
			this.AddItem(scene, front, pe, row, column, value);
			PointF[] right = { frontRight0, new PointF(x + w0 + d0, y0 - d0), new PointF(x + w1 + d1, y1 - d1), frontRight1 };
			Color dark = Darken(pe.Fill, 0.6f);
			this.AddItem(scene, right, new PaintElement(dark, dark, GradientStyle.None), row, column, value);
		}

		/// <summary>
		/// Returns the back right corner of the square at the level y: the rightmost point at its height.
		/// </summary>
		protected override PointF RightEdge(float x, float y, float w)
		{
			return new PointF(x + w * (1 + this.Depth), y - w * this.Depth);
		}
	}
}
