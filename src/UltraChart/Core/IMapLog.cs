namespace Infragistics.UltraChart.Core
{
	#region Using directives
	#endregion Using directives


	/// <summary>
	/// You can be log mapped
	/// </summary>
	public interface IMapLog
	{
		/// <summary>
		/// Sets or gets the mathematical base for computing the exponent of the mapping value.
		/// </summary>
		/// <value><c>double</c></value>
		double LogBase 
		{ 
			// Base of the logarithm that turns axis values into exponents; e.g. with base 10 the
			// value 1000 has exponent 3.
			get;
			set;
		}

		/// <summary>
		/// Gets the minimum exponent value.
		/// </summary>
		/// <value><c>double</c></value>
		double Exponent_min
		{ 
			get;
		}

		/// <summary>
		/// Gets the maximum exponent value.
		/// </summary>
		/// <value><c>double</c></value>
		double Exponent_max
		{ 
			get;
		}

		/// <summary>
		/// Gets the numeric distance between the minimum and the maximum exponent values.
		/// </summary>
		/// <value><c>double</c></value>
		double Exponent_Range
		{ 
			// Span between the exponent extremes; e.g. a minimum exponent of 1 and a maximum of 3
			// give 2.
			get;
		}

		/// <summary>
		/// Gets the minimum axis exponent.
		/// </summary>
		/// <value><c>double</c></value>
		double ExponentWindowMin 
		{ 
			// Exponent of the lower end of the visible window, as opposed to Exponent_min over the
			// whole axis.
			get;
		}

		/// <summary>
		/// Gets the maximum axis exponent.
		/// </summary>
		/// <value><c>double</c></value>
		double ExponentWindowMax 
		{ 
			get;
		}

		/// <summary>
		/// Gets the exponent axis range.
		/// </summary>
		/// <value><c>double</c></value>
		double ExponentWindowRange 
		{ 
			// Span between ExponentWindowMax and ExponentWindowMin.
			get;
		}
	}
}
