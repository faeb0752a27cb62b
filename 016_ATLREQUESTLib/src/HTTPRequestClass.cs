/*
 * Declares the COM class wrapper that managed code uses to create the native HTTP request object
 * and call it. The runtime activates the COM class that has this Guid when the class is
 * constructed. Each extern method has no managed body: the call goes through COM to the native
 * object. The methods implement IHTTPRequest and keep its DispId numbers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLREQUESTLib
{
	/// <summary>
	///   Wrapper class for ATLREQUESTLib.HTTPRequest
	/// </summary>
	[Guid("02A20BC2-F64D-42AB-B2A2-F13982EDC74B"), ComImport, TypeLibType((short)2), ClassInterface((short)0)]
	public class HTTPRequestClass : IHTTPRequest, HTTPRequest
	{

		#region Methods decorated with DispId attribute

		/// <summary>
		/// The DispIds 3, 11 and 12 must stay the same as those in IHTTPRequest, or late-bound
		/// callers will reach the wrong member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void Clear();
		/// <summary>
		/// Both strings are passed to the native side as BSTRs. The [In] marshaling means changes
		/// made by the callee do not come back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern void AddField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
		/// <summary>
		/// Only a name is passed, so a field is picked out by its name alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		public virtual extern void ClearField([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

		#endregion

	}
}
