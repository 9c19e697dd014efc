namespace Infragistics.UltraChart.Core
{
	#region Using directives
	#endregion Using directives

	/// <summary>
	/// An <c>IMapWindow</c> is a thing that can determine if particular data values will be present on the visible axis window, and can also perform transforms between the data value and visible window.
	/// </summary>
	public interface IMapWindow
	{
		/// <summary>
		/// Sets or gets the axis minimum.
		/// </summary>
		double MapMinimum 
		{
			// Lower end of the window that Map and MapInverse translate against; writable so the
			// window can be rebound.
			get;
			set;
		}

		/// <summary>
		/// Sets or gets the axis maximum.
		/// </summary>
		double MapMaximum 
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the range of the axis window.
		/// </summary>
		double MapRange 
		{
			// Read-only and derived from MapMinimum and MapMaximum; e.g. 0 and 250 give 250.
			get;
		}

		/// <summary>
		/// Maps the data value to a real number.
		/// </summary>
		double Map(object d_i);

		/// <summary>
		/// Maps the real number to a data value.
		/// </summary>
		object MapInverse(double m_i);

		/// <summary>
		/// Returns whether or not the data value will be visible on the axis.
		/// </summary>
		bool ItemVisible(object d_i);
	}
}
