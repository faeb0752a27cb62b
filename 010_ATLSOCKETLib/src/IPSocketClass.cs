/*
 * Exposes a COM socket object to .NET in the same way: the runtime routes every extern method,
 * property and event to the COM object. Connect and ParserXMLFromWebReg return their reply as a
 * BSTR that is converted to a .NET string. StatusChanged and Progress deliver reports through the
 * _IIPSocketEvents connection named in ComSourceInterfaces. Dispatch ids interleave methods and
 * properties: methods use 1, 8, 9 and 11 to 14, and properties use 2 to 7, 10 and 15.
 */
namespace ATLSOCKETLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3B32CE23-534A-4C33-BBE9-06EB4FCC851D"), CoClass(typeof(IPSocketClass))]
    public interface IPSocket : IIPSocket, _IIPSocketEvents_Event
    {
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ATLSOCKETLib._IIPSocketEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("1E04FD83-F7E7-4D86-AAC8-1C95E525AF67")]
    public class IPSocketClass : IIPSocket, IPSocket, _IIPSocketEvents_Event
    {
        /// <summary>
        /// bShowStatus and bShowError default to false, so a call with only the server, port and
        /// request sends false for both flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrRequest, [In] bool bShowStatus = false, [In] bool bShowError = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool TestConnect([In, MarshalAs(UnmanagedType.BStr)] string sHostAddress, [In] int nHostPort);
        /// <summary>
        /// Unlike Connect, this call returns nothing to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void QueueAsyncRequest([In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrRequest);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SetCustomConnectFailedMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(13)]
        public virtual extern string ParserXMLFromWebReg([In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrSendData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void EnableWaitPing([In] bool bEnabled, [In] int nPingIntervalMillis, [In] int nMaxPingFailures);

        public virtual extern event _IIPSocketEvents_StatusChangedEventHandler StatusChanged;

        public virtual extern event _IIPSocketEvents_ProgressEventHandler Progress;

        /// <summary>
        /// Each property with get and set compiles to an accessor pair that shares one dispatch id,
        /// here 2.
        /// </summary>
        [DispId(2)]
        public virtual extern int Timeout { get; set; }

        [DispId(3)]
        public virtual extern bool ShowProgressWnd { get; set; }

        [DispId(4)]
        public virtual extern bool STStyleProgress { get; set; }

        [DispId(5)]
        public virtual extern bool SilentProgress { get; set; }

        /// <summary>
        /// ErrorCode and Cancelled have only a getter, so .NET code can read them but cannot assign
        /// them.
        /// </summary>
        [DispId(6)]
        public virtual extern int ErrorCode { get; }

        [DispId(7)]
        public virtual extern string ServerDescription { get; set; }

        [DispId(10)]
        public virtual extern bool Cancelled { get; }

        [DispId(15)]
        public virtual extern bool PumpMessages { get; set; }
    }
}
