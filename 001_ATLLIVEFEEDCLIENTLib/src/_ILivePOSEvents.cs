/*
 * Wires a single callback the same way as the live feed's events. The COM object calls LiveDataIn,
 * DispId 1, on the dispatch source interface, and _ILivePOSEvents_Event surfaces it as a .NET
 * event through the named provider type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{
	
	// Interface: _ILivePOSEvents
	[ComVisible(false)]
	public delegate void _ILivePOSEvents_LiveDataInEventHandler();

	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("2D2ECE0E-0F4F-47EB-9940-39675428D2AF")]
	public interface _ILivePOSEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void LiveDataIn();
	}

	[ComVisible(false)]
	[ComEventInterface(typeof(_ILivePOSEvents), typeof(_ILivePOSEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _ILivePOSEvents_Event
	{
		event _ILivePOSEvents_LiveDataInEventHandler LiveDataIn;
	}
}
