/*
 * Defines the live feed's outgoing COM events and their .NET form. The dispatch-only
 * _ILiveFeedEvents lists the three calls the COM object makes on a sink. The delegates give each
 * call a managed signature, and _ILiveFeedEvents_Event exposes them as events whose add and remove
 * go through the provider type named in its ComEventInterface attribute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{
	
	// Interface: _ILiveFeedEvents
	[ComVisible(false)]
	public delegate void _ILiveFeedEvents_FrameStatusEventHandler();
	/// <summary>
	/// Carries a recording status and an output file path, with the path marshaled from a BSTR.
	/// </summary>
	[ComVisible(false)]
	public delegate void _ILiveFeedEvents_VideoRecordStatusEventHandler([ComAliasName("ATLLIVEFEEDCLIENTLib.EnumVideoRecordStatus")] EnumVideoRecordStatus eStatus, [MarshalAs(UnmanagedType.BStr)] string outFilePath);
	[ComVisible(false)]
	public delegate void _ILiveFeedEvents_ConnectionFailedEventHandler();

	/// <summary>
	/// Sink calls arrive through IDispatch by these DispIds, so 1 to 3 must match the COM source
	/// interface.
	/// </summary>
	[ComImport()]
	[Guid("2DABDFB1-FAC5-42E8-9ED2-6C3FC69890DE")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _ILiveFeedEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void FrameStatus();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void VideoRecordStatus([ComAliasName("ATLLIVEFEEDCLIENTLib.EnumVideoRecordStatus")] EnumVideoRecordStatus eStatus, [MarshalAs(UnmanagedType.BStr)] string outFilePath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ConnectionFailed();
	}

	[ComVisible(false)]
	[ComEventInterface(typeof(_ILiveFeedEvents), typeof(_ILiveFeedEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _ILiveFeedEvents_Event
	{
		event _ILiveFeedEvents_FrameStatusEventHandler FrameStatus;
		event _ILiveFeedEvents_VideoRecordStatusEventHandler VideoRecordStatus;
		event _ILiveFeedEvents_ConnectionFailedEventHandler ConnectionFailed;
	}
}
