/*
 * Declares the managed view of a COM updater component so that .NET code can create it and call
 * it. IUpdater lists the calls and properties that the component exposes, each tied to a dispatch
 * ID. Updater carries the same IID and a CoClass link, so creating an Updater instantiates
 * UpdaterClass, whose extern members forward to the COM object. The event types connect to the
 * component's event source through an event provider that queries the native object for its
 * connection points.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLREMOTEUPDATELib
{

    //
    // Événements du coclasse utilisés via des interfaces managées.
    //
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IUpdaterEvents_SinkHelper : _IUpdaterEvents
    {
        /// <summary>
        /// Cookie slot for a connection point registration; Advise hands out such a cookie and
        /// Unadvise takes it back. It is zero until assigned.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink.
        /// </summary>
        internal _IUpdaterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class _IUpdaterEvents_EventProvider : _IUpdaterEvents_Event, IDisposable
    {
        /// <summary>
        /// Obtained by casting the native object in the constructor; Init relies on it being set.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds sink helpers; Init creates it empty.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the source interface identified by the GUID below. The
        /// constructor does not call it, so both fields it sets stay null until it runs.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
            Guid g;
            byte[] bytes = new byte[] { (byte)0x8A, (byte)0x7B, (byte)0xF4, (byte)0xDF, (byte)0x10, (byte)0xD3, (byte)0x9, (byte)0x41, (byte)0xA3, (byte)0x9A, (byte)0xC9, (byte)0x26, (byte)0x8E, (byte)0xF1, (byte)0x4A, (byte)0xA3 };
            // The byte-array Guid constructor needs exactly 16 bytes and throws ArgumentException
            // otherwise.
            g = new Guid(bytes);
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The cast queries the COM object for IConnectionPointContainer and throws
        /// InvalidCastException if the object does not support it.
        /// </summary>
        public _IUpdaterEvents_EventProvider(object NativeObject)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)NativeObject;
        }

        /// <summary>
        /// Suppresses finalization only; it does not touch the connection point or the sink list.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The updater's event source. Neither the sink nor the provider handles any event of it, so
    /// it is declared without members.
    /// </summary>
    [ComImport(), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("DFF47B8A-D310-4109-A39A-C9268EF14AA3")]
    public interface _IUpdaterEvents
    {
    }

    /// <summary>
    /// ComEventInterface pairs the source interface with the provider class that services its
    /// events, and ComVisible(false) keeps this type out of COM.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IUpdaterEvents), typeof(_IUpdaterEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IUpdaterEvents_Event
    {
    }

    /// <summary>
    /// Dual, so callers can bind through the vtable or late-bind through IDispatch using the
    /// DispIds below.
    /// </summary>
    [ComImport(), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation)]
    [Guid("E61FC8F2-D47E-49DC-8904-A26EFE0C26D8")]
    public interface IUpdater 
    {
        /// <summary>
        /// The window handles and the three server version parts all travel as 32-bit integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Update([MarshalAs(UnmanagedType.I4), In] int nhWndStatus, [MarshalAs(UnmanagedType.I4), In] int nhWndDone, [MarshalAs(UnmanagedType.I4), In] int nhWndError, [MarshalAs(UnmanagedType.I4), In] int nSvrMajVer, [MarshalAs(UnmanagedType.I4), In] int nSvrMinVer, [MarshalAs(UnmanagedType.I4), In] int nSvrMajRev);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Cancel();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void AddExtendedParameter([MarshalAs(UnmanagedType.BStr), In] string bstrKey, [MarshalAs(UnmanagedType.BStr), In] string bstrValue);
        
        /// <summary>
        /// Returns a BSTR and also fills productID through the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBRITEVANInfo(out int productID);

        /// <summary>Who asks for the update ("Client"); the update package found for it is LocalFile.</summary>
        [DispId(10)]
        string UpdateSource { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(11)]
        string LocalFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(12)]
        string RemoteServer { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(13)]
        int Port { get; set; }

        /// <summary>
        /// Read-only, because only a getter is declared; the same holds for BytesSent.
        /// </summary>
        [DispId(14)]
        int BytesToSend { get; }

        [DispId(15)]
        int BytesSent { get; }
    }

    /// <summary>
    /// Shares its IID with IUpdater, and CoClass makes `new Updater()` create UpdaterClass.
    /// </summary>
    [ComImport(), CoClass(typeof(UpdaterClass))]
    [Guid("E61FC8F2-D47E-49DC-8904-A26EFE0C26D8")]
    public interface Updater : IUpdater, _IUpdaterEvents_Event
    {
    }

    /// <summary>
    /// The ComSourceInterfaces string lists event source interfaces separated by nulls and ends
    /// with a double null.
    /// </summary>
    [ComImport(), ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATLREMOTEUPDATELib._IUpdaterEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7B61713D-3315-4F9B-BAA0-E196477E9FBB")]
    public class UpdaterClass : IUpdater, Updater, _IUpdaterEvents_Event
    {
        /// <summary>
        /// Every member here is extern and has no body; the runtime forwards each call to the COM
        /// object, and the DispIds match those on IUpdater.
        /// </summary>
        [DispId(3)]
        public extern virtual void Update([MarshalAs(UnmanagedType.I4), In] int nhWndStatus, [MarshalAs(UnmanagedType.I4), In] int nhWndDone, [MarshalAs(UnmanagedType.I4), In] int nhWndError, [MarshalAs(UnmanagedType.I4), In] int nSvrMajVer, [MarshalAs(UnmanagedType.I4), In] int nSvrMinVer, [MarshalAs(UnmanagedType.I4), In] int nSvrMajRev);
        
        [DispId(4)]
        public extern virtual void Cancel();
        
        [DispId(8)]
        public extern virtual void AddExtendedParameter([MarshalAs(UnmanagedType.BStr), In] string bstrKey, [MarshalAs(UnmanagedType.BStr), In] string bstrValue);
        
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetBRITEVANInfo(out int productID);

        [DispId(10)]
        public extern virtual string UpdateSource { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(11)]
        public extern virtual string LocalFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(12)]
        public extern virtual string RemoteServer { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(13)]
        public extern virtual int Port { get; set; }

        [DispId(14)]
        public extern virtual int BytesToSend { get; }

        [DispId(15)]
        public extern virtual int BytesSent { get; }
    }
}
