/*
 * Declares the COM class wrapper for the native request object. Constructing it activates the COM
 * class with this Guid. Every method and property is extern with InternalCall, so each call goes
 * to the native object using the DispId it is declared with. The members mirror IRequest one for
 * one. ComSourceInterfaces names _IRequestEvents as the interface the object raises events on.
 * Implementing _IRequestEvents_Event is what makes those events available to subscribers in C#.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ATLREQUESTLib
{
	/// <summary>
	///   Wrapper class for ATLREQUESTLib.Request
	/// </summary>
	[Guid("EFB194D6-0371-42A1-A03F-26462AC32BCA"), ComImport, ComSourceInterfaces("ATLREQUESTLib._IRequestEvents\0\0"), TypeLibType((short)2), ClassInterface((short)0)]
	public class RequestClass : IRequest, Request, _IRequestEvents_Event
	{

		#region Methods decorated with DispId attribute

		/// <summary>
		/// Each DispId here must equal the one in IRequest, so that early-bound and late-bound
		/// calls reach the same native member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CommandString([In, ComAliasName("ATLREQUESTLib.eCommand")] eCommand eData);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		[return: ComAliasName("ATLREQUESTLib.eCommand")]
		public virtual extern eCommand CommandEnum([In, MarshalAs(UnmanagedType.BStr)] string bstrCommand);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Data();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void AddParam([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
		/// <summary>
		/// The returned Array holds whatever the native side builds. Level 0 is used when no
		/// argument is given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern Array CompressedDataEx([In] int nCompressionLevel = 0);
		/// <summary>
		/// The file name is sent as a string for the native side to open, so the path is resolved
		/// there and not in managed code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void AddParamFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] bool bBase64Encode = false);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void AddEmbeddedRequestData([In, ComAliasName("ATLREQUESTLib.eCommand")] eCommand eCmd, [In, MarshalAs(UnmanagedType.BStr)] string requestEntireDataString);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern void InitRowDataHashTable([In] int size);

		#endregion


		/// <summary>
		/// The property accessors are extern too: a get or a set goes straight to the native object
		/// using DispId 3.
		/// </summary>
		[DispId(3)]
		public virtual extern eCommand ServerCommand { get; set; }

		/// <summary>
		/// EncryptData uses DispId 9, which matches IRequest.
		/// </summary>
		[DispId(9)]
		public virtual extern bool EncryptData { get; set; }
	}
}
