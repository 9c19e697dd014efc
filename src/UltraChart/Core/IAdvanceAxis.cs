namespace Infragistics.UltraChart.Core
{
	#region Using directives
	using System.Collections;
	#endregion Using directives

	/// <summary>
	/// An <c>IAdvanceAxis</c> is a thing you can perform the basic operations on.
	/// </summary>
	public interface IAdvanceAxis:	IOperate, IComparer,
		IScrollScaleWindow, IMapWindow, IMapLog, IRangeType
	{
		/// <summary>
		/// Sets or gets the type of numeric axis to use in computing scale.
		/// </summary>
		/// <value><c>NumericAxisType</c></value>
		Infragistics.UltraChart.Shared.Styles.NumericAxisType RulerType 
		{
			// Implementations must allow both reading and writing; the value selects which numeric
			// scale is used when computing the axis.
			get;
			set;
		}

		/// <summary>
		/// Returns the zero value of the IOperate
		/// </summary>
		object Zero 
		{ 
			// Read-only zero expressed in the axis's own value type, as IOperate would produce it.
			get;
		}
	}
}
