/*
 * A pair of BSTR strings laid out sequentially so it can be marshaled to COM; both fields are null
 * in a default instance.
 */
using System;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	// Struct: tagDIOData
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	[Guid("E6EC330C-6259-4A70-8B77-F3D27B59F492")]
	public struct tagDIOData
	{
		[MarshalAs(UnmanagedType.BStr)] 
		public string bstrGUID;
		[MarshalAs(UnmanagedType.BStr)] 
		public string bstrData;
	}
}
