namespace Infragistics.UltraChart.Core
{
	using System.Collections;

	/// <summary>
	/// The tick marks of an axis, in order.
	/// </summary>
	public abstract class TickmarkIEnumerable : IEnumerable
	{
		/// <summary>
		/// Returns an enumerator over the tick marks.
		/// </summary>
		public abstract IEnumerator GetEnumerator();
	}
}
