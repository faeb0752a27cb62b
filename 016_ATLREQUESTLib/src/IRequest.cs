/*
 * Describes the COM interface of the native request object, along with the Request interface that
 * C# code constructs. The conversion methods map between an eCommand value and a string. Data
 * returns a string, CompressedDataEx returns an Array, and the parameter methods add key/value
 * pairs, either directly or read from a file. ServerCommand and EncryptData are read/write
 * properties. Request adds the event interface, so a single reference can both call methods and
 * subscribe to events.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATLREQUESTLib
{
	[Guid("4DE8BDEB-95D0-4E7D-8DB2-770913623A44"), ComImport, TypeLibType((short)4160)]
	public interface IRequest
	{
		#region Methods decorated with DispId attribute

		/// <summary>
		/// CommandString and CommandEnum go in opposite directions, from an eCommand to a BSTR and
		/// from a BSTR back to an eCommand.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CommandString([In, ComAliasName("ATLREQUESTLib.eCommand")] eCommand eData);
		
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		[return: ComAliasName("ATLREQUESTLib.eCommand")]
		eCommand CommandEnum([In, MarshalAs(UnmanagedType.BStr)] string bstrCommand);
		
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Data();
		
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void AddParam([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
		
        /// <summary>
        /// The default level of 0 is compiled into each call site that leaves out the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		Array CompressedDataEx([In] int nCompressionLevel = 0);
		
        /// <summary>
        /// When bBase64Encode is omitted it defaults to false, and callers compiled against this
        /// interface pass that value themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void AddParamFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] bool bBase64Encode = false);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		void AddEmbeddedRequestData([In, ComAliasName("ATLREQUESTLib.eCommand")] eCommand eCmd, [In, MarshalAs(UnmanagedType.BStr)] string requestEntireDataString);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		void InitRowDataHashTable([In] int size);

		#endregion

		/// <summary>
		/// ServerCommand uses DispId 3, the same number that IHTTPRequest gives to Clear. The two
		/// belong to different interfaces, so the numbers do not clash.
		/// </summary>
		[DispId(3)]
		eCommand ServerCommand { get; set; }

		[DispId(9)]
		bool EncryptData { get; set; }
	}

	/// <summary>
	/// Shares the IRequest Guid. The CoClass attribute lets new Request() create a RequestClass.
	/// </summary>
	[Guid("4DE8BDEB-95D0-4E7D-8DB2-770913623A44"), ComImport, CoClass(typeof(RequestClass))]
	public interface Request : IRequest, _IRequestEvents_Event
	{
	}
}
