namespace ATLSOCKETLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only event source; handlers are matched by DispId, so renumbering silently stops
    /// events from arriving.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("9874B02D-9E8B-4449-AAE2-4DD02060C827")]
    [ComImport]
    public interface _IIPSocketEvents
    {
        /// <summary>
        /// Carries human-readable status text passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void StatusChanged([In, MarshalAs(UnmanagedType.BStr)] string sStatusText);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Progress([In] int nLower, [In] int nUpper, [In] int nPos);
    }
}
