namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// A pyramid: slices widening from the apex at the top, as wide as their distance from it.
	/// </summary>
	public class PyramidLayer : SliceLayer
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
