/*
 * Holds one constant, the base name of the chart's string resources.
 */
namespace Infragistics.UltraChart.Resources
{
	internal class AssemblyRef
	{
		public const string BaseResourceName = "Infragistics.WebUI.UltraWebChart.ChartCore.Strings";
	}
}
