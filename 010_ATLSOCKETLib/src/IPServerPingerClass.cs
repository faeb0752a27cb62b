/*
 * Binds a COM pinger object into .NET: each extern member marked InternalCall has no managed body,
 * so the runtime forwards the call to the COM object. The CoClass attribute on IPServerPinger lets
 * code write new IPServerPinger() and get an IPServerPingerClass, which exposes both the calls and
 * the PingComplete event. Status can be read with IsServerOnline and GetServerStatus, or received
 * as an IPServerPingStatus through PingComplete.
 */
namespace ATLSOCKETLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5A01B78D-1528-4382-B460-5A7839BFDA5B"), CoClass(typeof(IPServerPingerClass))]
    public interface IPServerPinger : IIPServerPinger, _IIPServerPingerEvents_Event
    {
    }

    /// <summary>
    /// ComSourceInterfaces takes a null-separated list of event interface names that ends in a
    /// double null. Here the list names one interface, _IIPServerPingerEvents, and handlers added
    /// to PingComplete are hooked up through it.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ATLSOCKETLib._IIPServerPingerEvents\0\0"), Guid("FA840BE1-57A2-4983-87AB-231587688F68"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IPServerPingerClass : IIPServerPinger, IPServerPinger, _IIPServerPingerEvents_Event
    {
        /// <summary>
        /// C# fills in optional values at the call site, so Start() with no arguments sends 5,
        /// true, 5 and 100 to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Start([In] int nInitialThreadPoolSize = 5, [In] bool bThreadPoolCanGrow = true, [In] int nMaxTasksPerThread = 5, [In] int nMaxThreadPoolSize = 100);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Stop();
        /// <summary>
        /// A call that gives only the address and port sends an interval of 60 and 1 attempt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void AddServer([In, MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort, [In] int nPingingIntervalSeconds = 60, [In] int nNumAttempts = 1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void RemoveServer([In, MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void RemoveAllServers();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool IsServerOnline([In, MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Lock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Unlock();
        /// <summary>
        /// The returned status arrives as a COM interface pointer, because of the MarshalAs
        /// Interface on the return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(9)]
        public virtual extern IPServerPingStatus GetServerStatus([In, MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort);

        public virtual extern event _IIPServerPingerEvents_PingCompleteEventHandler PingComplete;
    }
}
