/*
 * Declares a dual COM interface that can be called through its vtable or through IDispatch. Test
 * takes a server, port and timeout and returns a bool, and Cancel takes no arguments.
 */
namespace ATLSOCKETLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("F14D82A8-E77D-4D15-A9EF-7907982DD6B7")]
    public interface IPortTest
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool Test([In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In] int nTimeout);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Cancel();
    }
}
