using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLCANNEDFEEDCLIENTLib
{
	[ComImport]
	[Guid("DE5B76D3-5DF3-420B-97E1-D2537622A990")]
	[TypeLibType(4160)]
	public interface IBandwidthTester
	{
		/// <summary>
		/// InternalCall lets the runtime forward the call through COM, and declaration order must
		/// match the native vtable slot order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Start([In][MarshalAs(UnmanagedType.BStr)] string bstrIP, [In] int nSmartSearchPort, [In] int nTotalDataSize, [In] bool bContinueTransfer, [In] bool bMultipleStream);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Stop();

		/// <summary>The seconds the running test has taken so far, as text.</summary>
		[DispId(3)]
		string ElapsedSeconds { [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>The bytes the running test has received so far, as text.</summary>
		[DispId(4)]
		string Transferred { [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	[ComImport]
	[Guid("DE5B76D3-5DF3-420B-97E1-D2537622A990")]
	[CoClass(typeof(BandwidthTesterClass))]
	public interface BandwidthTester : IBandwidthTester
	{
	}
}
