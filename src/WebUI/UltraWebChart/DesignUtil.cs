namespace Infragistics.WebUI.UltraWebChart
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Provides the placeholder types used at design time.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DesignUtil
	{
		/// <summary>
		/// Returns the placeholder type of the appearance namespace.
		/// </summary>
		public static Type GetResourcesAppearancePlaceHolderType()
		{
			// The placeholder types exist only so that a type from each namespace can be
			// referenced.
			return typeof(Infragistics.UltraChart.Resources.Appearance._PlaceHolder);
		}

		/// <summary>
		/// Returns the placeholder type of the data namespace.
		/// </summary>
		public static Type GetDataPlaceHolderType()
		{
			return typeof(Infragistics.UltraChart.Data._PlaceHolder);
		}
	}
}

namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;

	/// <summary>
	/// Empty control kept out of the toolbox, the property grid and IntelliSense, so users never
	/// place or see it.
	/// </summary>
	[ToolboxItem(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	internal class _PlaceHolder : System.Web.UI.Control
	{
	}
}

namespace Infragistics.UltraChart.Data
{
	using System.ComponentModel;

	/// <summary>
	/// Same hidden, empty placeholder as the appearance one, here for the data namespace.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[ToolboxItem(false)]
	internal class _PlaceHolder : System.Web.UI.Control
	{
	}
}
