namespace Infragistics.UltraChart.Core
{
	#region Using directives

	using Infragistics.UltraChart.Shared.Styles;
	#endregion Using directives

	/// <summary>
	/// An <c>ITickmark</c> is a thing that can return a series of tickmark enumerators for
	/// both major and minor tick marks.
	/// </summary>
	public interface ITickmark
	{
		/// <summary>
		/// Sets or gets the object to align all tick marks on.
		/// </summary>
		/// <value><c>object</c></value>
		object TickAlign
		{
			// Requested alignment object; it only matters when EnableTickAlign is true.
			get;
			set;
		}

		/// <summary>
		/// Gets the object actually used for tick alignment.
		/// </summary>
		object TickAlignResolved
		{
			// Read-only alignment actually in effect, which can differ from the requested
			// TickAlign.
			get;
		}

		/// <summary>
		/// Sets or gets whether or not the tickmarks will be aligned on an arbitrary object.
		/// </summary>
		/// <value><c>bool</c></value>
		bool EnableTickAlign
		{
			get;
			set;
		}

		/// <summary>
		/// Sets or gets the style of the tick marks.
		/// </summary>
		/// <value><c>AxisTickStyle</c></value>
		AxisTickStyle TickStyle
		{
			get;
			set;
		}

		/// <summary>
		/// Sets or gets the distance between tick marks.
		/// </summary>
		/// <value><c>object</c></value>
		object TickInterval
		{ 
			// Requested spacing; TickIntervalResolved reports the spacing actually used.
			get;
			set;
		}

		/// <summary>
		/// Gets the tick interval actually used.
		/// </summary>
		object TickIntervalResolved
		{	
			get;
		}

		/// <summary>
		/// Read-only resolved interval as a double, kept apart from the object-typed
		/// TickIntervalResolved.
		/// </summary>
		double LogTickIntervalResolved
		{
			get; 
		}

		/// <summary>
		/// Sets or gets the percentage that the tick interval represents of the axis range.
		/// </summary>
		/// <value><c>double</c></value>
		double TickPercentage
		{
			// Interval as a share of the axis range; e.g. 10 percent of a range of 200 places
			// ticks every 20.
			get;
			set;
		}

		/// <summary>
		/// Returns an enumerable type containing all of the major tickmarks on the axis.
		/// </summary>
		/// <value><c>TickmarkIEnumerable</c></value>
		TickmarkIEnumerable MajorTicks 
		{
			// Read-only; major and minor ticks come as separate enumerables.
			get;
		}

		/// <summary>
		/// Returns an enumerable type containing all of the minor tickmarks on the axis.
		/// </summary>
		/// <value><c>TickmarkIEnumerable</c></value>
		TickmarkIEnumerable MinorTicks 
		{
			get;
		}
	}
}
