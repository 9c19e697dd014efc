namespace Infragistics.UltraChart.Core
{
	#region Using directives


	#endregion Using directives

	/// <summary>
	/// Determines whether the tickmark is a minor or major tick
	/// </summary>
	public enum TickType
	{
		/// <summary>
		/// Major tickmark
		/// </summary>
		Major,

		/// <summary>
		/// Minor tickmark
		/// </summary>
		Minor
	}
}
