/*
 * Wraps a COM-imported coclass whose members all run in native code. Start and Stop are dispatched
 * by DISPID, and ElapsedSeconds and Transferred come back as BSTR strings, not numbers.
 */
namespace ATLCANNEDFEEDCLIENTLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(((short)(2)))]
    [GuidAttribute("D33153ED-1B08-4C59-BE18-6A0DA58040DC")]
    [ComImportAttribute()]
    public class BandwidthTesterClass : IBandwidthTester, BandwidthTester {
        
        /// <summary>
        /// An extern InternalCall member has no managed body, so the arguments are marshaled
        /// straight to the COM object, with the address passed as a BSTR.
        /// </summary>
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Start(
                [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string bstrIP, 
                [InAttribute()] int nSmartSearchPort, 
                [InAttribute()] int nTotalDataSize, 
                [InAttribute()] bool bContinueTransfer, 
                [InAttribute()] bool bMultipleStream);
        
        [DispIdAttribute(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();

        [DispIdAttribute(3)]
        public virtual extern string ElapsedSeconds { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispIdAttribute(4)]
        public virtual extern string Transferred { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
