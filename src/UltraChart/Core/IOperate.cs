namespace Infragistics.UltraChart.Core
{
	#region Using directives
	using System.Collections;
	#endregion Using directives

	/// <summary>
	/// A thing with the basic operations defined.
	/// </summary>
	/// <remarks>
	/// <h3>IOperate.Add()</h3>
	/// <p>Returns the result of an addition of the two objects.  No range checking is expected to take place.</p>
	/// <h3>IOperate.Subtract()</h3>
	/// <p>Returns the result of a subtraction of the two objects. No range checking is expected to take place.</p>
	/// <h3>IOperate.Divide()</h3>
	/// <p>Returns the result of a division of the two objects. No range checking is expected to take place.</p>
	/// <h3>IOperate.NumericOf()</h3>
	/// <p>Returns the numeric value of the specified object. Normally you'd expect null to return zero, day objects expected to be a real number that is the number of days from a defined epoch, etc.</p>
	/// <h3>IOperate.InverseNumericOf()</h3>
	/// <p> Returns an object of the type expected by the class, from a real number.  This is mostly expected to insure that if a double is given to IOperate, then it knows how to cast it. This turned out to be helpful.</p>
	/// <h3>IOperate.Max()</h3>
	/// <p>Returns the greater of the two objects. Normally Max(null,-1) should return -1.</p>
	/// <h3>IOperate.Min()</h3>
	/// <p>Returns the smaller of the two objects. Normally Min(x, null) should return x.</p>
	/// <h3>IOperate.NullValue()</h3>
	/// <p>Have this function return an object identified as the null object as specified by the inheritor.</p>
	/// </remarks>
	public interface IOperate : IComparer
	{
		/// <summary>
		/// Returns the sum of addend and addee.
		/// </summary>
		object Add( object addendum, object addendee );

		/// <summary>
		/// Returns the difference where subtractum is subtracted from subtractee.
		/// </summary>
		object Subtract( object subtractum, object subtractee );

		/// <summary>
		/// Returns the quotient where dividend is divided by divisor.
		/// </summary>
		object Divide( object dividend, object divisor );

		/// <summary>
		/// Returns the product where multiplicand is multiplied by multiplier.
		/// </summary>
		object Multiply( object multiplicand, object multiplier );

		/// <summary>
		/// Returns a numeric representation of the object.
		/// </summary>
		double NumericOf( object d_i );

		/// <summary>
		/// Returns an object equal to the numeric representation sent.
		/// </summary>
		object InverseNumericOf( double d_i );

		/// <summary>
		/// Returns the largest of left and right, or their larger representation.
		/// </summary>
		object Max( object left, object right );

		/// <summary>
		/// Returns the smallest of left and right, or their smaller representation.
		/// </summary>
		object Min( object left, object right );

		/// <summary>
		/// Returns the IOperate definition of a <c>null</c>.
		/// </summary>
		object NullValue( object input );
	}
}
