namespace Infragistics.UltraChart.Core.Layers
{
	using Infragistics.UltraChart.Core.Primitives;

	/// <summary>
	/// PLACEHOLDER
	/// </summary>
	public class Funnel3DLayer : ChartLayer
	{
		/// <summary>
		/// PLACEHOLDER
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
		}
	}
}
