namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// A funnel: slices narrowing from the full width at the top to a neck of 30% at the bottom.
	/// </summary>
	public class FunnelLayer : SliceLayer
	{
		/// <summary>
		/// Narrows from 1 at the top to 0.3 at the bottom.
		/// </summary>
		protected override float WidthAt(float level)
		{
			return 1 - 0.7f * level;
		}
	}
}
