using System.Runtime.InteropServices;

namespace ATLREQUESTLib
{
	/// <summary>
	/// The request's event source. Neither the sink nor the provider handles any event of it, so
	/// it is declared without members.
	/// </summary>
	[Guid("313C4A5A-230F-4F2A-BEE0-1246B88FBACC"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IRequestEvents
	{
	}

	[ComVisible(false), ComEventInterface(typeof(_IRequestEvents), typeof(_IRequestEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IRequestEvents_Event
	{
	}
}
