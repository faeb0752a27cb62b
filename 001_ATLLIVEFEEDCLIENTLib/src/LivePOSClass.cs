/*
 * Wraps a COM object that manages a list of servers, each added, changed and removed by a GUID
 * string. It also exposes a status window handle, a POS data value and one argument-free event.
 * The LivePOS interface's CoClass attribute lets new LivePOS() create LivePOSClass, and every
 * member is an extern COM call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	[ComImport()]
	[Guid("0E45D9A9-5150-4C02-BA87-BAF2D0A0A446")]
	[CoClass(typeof(LivePOSClass))]
	public interface LivePOS : ILivePOS, _ILivePOSEvents_Event
	{
	}

	// CoClass: LivePOSClass
	
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(_ILivePOSEvents))]
	[Guid("54A9EF67-A940-421B-97D7-232ECA0E4FC6")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class LivePOSClass : ILivePOS, LivePOS, _ILivePOSEvents_Event
	{
		/// <summary>
		/// Only the last two arguments are optional. AddServer(g, ip, port, false) sends a
		/// one-second check interval and bEncryptData false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void AddServer(
			[MarshalAs(UnmanagedType.BStr)] string bstrGUID, 
			[MarshalAs(UnmanagedType.BStr)] string bstrIP, 
			int nPort, 
			bool bOldVersionServer,
			[In] int checkIntervalSec = 1,
			[In] bool bEncryptData = false);

		/// <summary>
		/// The GUID string is the only value passed, so it alone names the server to remove.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void RemoveServer(
			[MarshalAs(UnmanagedType.BStr)] string bstrGUID);

		public virtual extern int StatusWindow { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }

		public virtual extern tagPOSData POSData { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }

		/// <summary>
		/// Unlike AddServer, every argument here is required, including the check interval.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void ChangeSettings(
			[MarshalAs(UnmanagedType.BStr)] string bstrGUID, 
			[MarshalAs(UnmanagedType.BStr)] string bstrIP, 
			int nPort, 
			int checkIntervalSec, 
			bool bLive);

		/// <summary>
		/// LiveDataIn passes no arguments, so a handler reads what it needs from the object itself,
		/// such as POSData.
		/// </summary>
		public virtual extern event _ILivePOSEvents_LiveDataInEventHandler LiveDataIn;
	}
}
