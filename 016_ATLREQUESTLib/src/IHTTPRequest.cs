/*
 * Describes the COM interface of the native HTTP request object, which lets a caller clear it, add
 * a named field with a value, or clear one field by name. HTTPRequest reuses the same interface
 * Guid and adds the CoClass link, so C# code can write new HTTPRequest() and get an
 * HTTPRequestClass instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATLREQUESTLib
{
	[Guid("DB4DD54D-F332-48C6-865D-DD7030B967C7"), ComImport, TypeLibType((short)4160)]
	public interface IHTTPRequest
	{

		#region Methods decorated with DispId attribute

		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		void AddField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		void ClearField([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

		#endregion

	}

	/// <summary>
	/// Because of the CoClass attribute, the C# compiler turns new HTTPRequest() into the creation
	/// of HTTPRequestClass, typed as this interface.
	/// </summary>
	[Guid("DB4DD54D-F332-48C6-865D-DD7030B967C7"), ComImport, CoClass(typeof(HTTPRequestClass))]
	public interface HTTPRequest : IHTTPRequest
	{
	}
}
