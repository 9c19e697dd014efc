namespace Infragistics.UltraChart.Core
{
	#region Using directives
	using Infragistics.UltraChart.Shared.Styles; 
	#endregion Using directives

	/// <summary>
	/// An <c>IRangeType</c> is a thing that has a range, will return the minimum, maximum, range,
	/// and has these values settable.
	/// </summary>
	public interface IRangeType
	{
		/// <summary>
		/// Sets or gets the type of Axis to compute scale.
		/// </summary>
		/// <value><c>AxisRangeType</c></value>
		AxisRangeType RangeType 
		{
			get;
			set;
		}

		/// <summary>
		/// Sets or gets the explicit minimum.
		/// </summary>
		/// <value><c>object</c></value>
		object RangeMin
		{
			// Typed as object so the bound can be in the axis's own value type rather than only a
			// double.
			get;
			set;
		}

		/// <summary>
		/// Sets or gets the explicit maximum.
		/// </summary>
		/// <value><c>object</c></value>
		object RangeMax
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the explicit or automatic range
		/// </summary>
		/// <value><c>object</c></value>
		object RangeRange
		{
			// Read-only; reports the explicit range or the automatic one, whichever RangeType
			// selects.
			get;
		}
	}
}
