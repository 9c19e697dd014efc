namespace Infragistics.UltraChart.Core
{
	#region Using directives
	using System;

	using Infragistics.UltraChart.Shared.Styles;
	#endregion Using directives

	/// <summary>
	/// An <c>IRuler</c> is a thing that can be marked off by demarcations, that responds
	/// to a range, and has a scale and scroll. 
	/// </summary>
	public interface IRuler: IAdvanceAxis, ITickmark
	{
		/// <summary>
		/// Gets the ruler genre.
		/// </summary>
		/// <value cref="RulerGenre">Signifies the basic behavior of the IRuler.</value>
		RulerGenre Genre
		{
			// Read-only, so the basic behavior of a ruler cannot be switched through this
			// interface.
			get;
		}

		/// <summary>
		/// Gets the type for this axis.
		/// </summary>
		Type Type
		{
			// Read-only System.Type of the values on this axis.
			get;
		}
	}
}
