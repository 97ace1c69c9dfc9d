// Stand-in for the host's plug-in interface namespace (ModulePlugIn), which is not part of these
// files: only what NCXNet uses of it.
namespace ModulePlugIn
{
	/// <summary>
	/// Plug-in type of a basic element, as stored in CNewBasicElement.m_nPluginType. The host's
	/// numbers are not known here; these are assumed.
	/// </summary>
	public enum EVericutElementPluginType
	{
		VC_CIRCLE = 1,
		VC_CIRCULAR_COUNTERSINK,
		VC_ARC_SLOT,
		VC_SLOT,
		VC_RECTANGLE,
		VC_KEYHOLE,
		VC_TAPED_HOLE,
		VC_LINE,
		VC_POSITION,
		VC_SIMPLE_CUTTING
	}
}
