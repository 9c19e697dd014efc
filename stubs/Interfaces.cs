// Stand-ins for the maker's shared web interfaces (Infragistics.WebUI.Shared, .Util.Serialization).
// No member of them is called, so they stay empty.
namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Marks a control that exposes client-side event settings.
	/// </summary>
	public interface IGetClientSideEvents
	{
	}

	/// <summary>
	/// Marks a licensed component of the maker's.
	/// </summary>
	public interface IUltraLicensedComponent
	{
	}
}

namespace Infragistics.WebUI.Util.Serialization
{
	/// <summary>
	/// Marks a control whose settings can be saved as presets.
	/// </summary>
	public interface ISupportPresetSerialization
	{
	}
}
