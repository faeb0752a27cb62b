/*
 * Defines the socket's two events in three parts: delegates for .NET handlers, the IDispatch sink
 * that the COM object calls by dispatch id (1 for StatusChanged, 2 for Progress), and the hidden
 * event interface that IPSocket inherits. Through that interface, adding a handler to either event
 * connects it to the sink.
 */
namespace ATLSOCKETLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each delegate copies the parameter list of its sink method, so a handler receives the three
    /// ints, or the status text as a string, exactly as the COM object passed them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IIPSocketEvents_ProgressEventHandler([In] int nLower, [In] int nUpper, [In] int nPos);

    [ComVisible(false)]
    public delegate void _IIPSocketEvents_StatusChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string sStatusText);

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("9874B02D-9E8B-4449-AAE2-4DD02060C827")]
    [ComImport]
    public interface _IIPSocketEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void StatusChanged([In, MarshalAs(UnmanagedType.BStr)] string sStatusText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Progress([In] int nLower, [In] int nUpper, [In] int nPos);
    }

    /// <summary>
    /// ComEventInterface ties this .NET event interface to the sink interface and to its event
    /// provider type. FHidden marks it hidden in the type library.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IIPSocketEvents), typeof(_IIPSocketEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IIPSocketEvents_Event
    {
        event _IIPSocketEvents_StatusChangedEventHandler StatusChanged;
        event _IIPSocketEvents_ProgressEventHandler Progress;
    }
}
