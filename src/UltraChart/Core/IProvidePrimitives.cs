namespace Infragistics.UltraChart.Core
{
	#region Using directives

	using System;
	using Infragistics.UltraChart.Core.Primitives;

	#endregion Using directives

	/// <summary>
	/// Allows lookup of a primitives based on row and column indeces.
	/// </summary>
	public interface IProvidePrimitives
	{
		/// <summary>
		/// Given the item row, series column and the needed primitive type, 
		/// returns the corresponding <see cref="Primitive"/>.  Returns 
		/// <see langword="null"/> if type is not matched.
		/// </summary>		
		Primitive GetPrimitiveFromRowColumn( int row, int column, System.Type primitiveType );
	}
}
