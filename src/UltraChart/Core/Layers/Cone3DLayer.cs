namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// A cone: the elliptical rims and shaded sides of the 3D funnel, widening from the apex at the top.
	/// </summary>
	public class Cone3DLayer : Funnel3DLayer
	{
		/// <summary>
		/// Widens from 0 at the apex to 1 at the base.
		/// </summary>
		protected override float WidthAt(float level)
		{
			return level;
		}
	}
}
