/*
 * Defines how PingComplete reaches .NET code. The COM object calls PingComplete, dispatch id 1, on
 * the IDispatch-only sink interface. _IIPServerPingerEvents_Event then exposes that call as a .NET
 * event whose handlers receive the same IPServerPingStatus. The delegate is ComVisible(false), so
 * it is not exported to COM.
 */
namespace ATLSOCKETLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IIPServerPingerEvents_PingCompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPServerPingStatus pStatus);

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A237FCEC-E5DA-4C50-AF34-5DAC0C073F55")]
    public interface _IIPServerPingerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PingComplete([In, MarshalAs(UnmanagedType.Interface)] IPServerPingStatus pStatus);
    }

    [ComVisible(false), ComEventInterface(typeof(_IIPServerPingerEvents), typeof(_IIPServerPingerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IIPServerPingerEvents_Event
    {
        event _IIPServerPingerEvents_PingCompleteEventHandler PingComplete;
    }
}
