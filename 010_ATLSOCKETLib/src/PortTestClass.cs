/*
 * Pairs IPortTest with a COM class that can be created. PortTest carries the same Guid as
 * IPortTest, so both names refer to one COM interface. Its CoClass attribute makes new PortTest()
 * build a PortTestClass, whose extern Test and Cancel forward to the COM object.
 */
namespace ATLSOCKETLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F14D82A8-E77D-4D15-A9EF-7907982DD6B7"), CoClass(typeof(PortTestClass))]
    public interface PortTest : IPortTest
    {
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("38E9A4E7-06B5-4A0E-BC22-B910EFC2AB42"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PortTestClass : IPortTest, PortTest
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool Test([In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In] int nTimeout);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Cancel();
    }
}
