// Stand-in for the maker's Infragistics.WebUI.Design types (shared web assembly): ClientSideEventArgumentsAttribute and IProvideDesignTimeHtml.
namespace Infragistics.WebUI.Design
{
	using System;

	/// <summary>
	/// Names the arguments that a client-side event handler receives.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ClientSideEventArgumentsAttribute : Attribute
	{
		private string arguments;

		/// <summary>
		/// Creates the attribute with a comma-separated list of argument names.
		/// </summary>
		public ClientSideEventArgumentsAttribute(string arguments)
		{
			this.arguments = arguments;
		}

		/// <summary>
		/// The comma-separated argument names.
		/// </summary>
		public string Arguments
		{
			get { return this.arguments; }
		}
	}

	/// <summary>
	/// Stand-in for the maker's design-time HTML contract; no member of it is called.
	/// </summary>
	public interface IProvideDesignTimeHtml
	{
	}
}
