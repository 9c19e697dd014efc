/*
 * Defines a control builder whose child-type lookup adds no rules of its own, so each nested tag
 * resolves exactly as the base ControlBuilder resolves it.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;

using Infragistics.WebUI.UltraWebChart;

namespace Infragistics.WebUI.UltraWebChart.WebChartHelper
{
	/// <summary>
	/// UltraWebChartBuilder
	/// </summary>
	public class UltraWebChartBuilder : System.Web.UI.ControlBuilder
	{
		#region UltraWebChartBuilder
		public override Type GetChildControlType(string tagName,
			IDictionary attributes)
		{
			return base.GetChildControlType (tagName, attributes);
		}
		#endregion
        
    }
}
