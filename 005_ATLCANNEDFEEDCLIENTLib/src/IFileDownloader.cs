/*
 * Declares the COM interface for copying a remote file to a local path: Download takes a server
 * address, port, both paths, a keep-existing flag, an int status window handle and an encryption
 * flag. FileDownloader shares its Guid, so new FileDownloader() creates FileDownloaderClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLCANNEDFEEDCLIENTLib
{
	[ComImport]
	[Guid("46694BAE-633A-405A-B512-993D7D5F8C9C")]
	[TypeLibType(4160)]
	public interface IFileDownloader
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Download([In][MarshalAs(UnmanagedType.BStr)] string bstrIP, [In] int nSmartSearchPort, [In][MarshalAs(UnmanagedType.BStr)] string bstrRemotePath, [In][MarshalAs(UnmanagedType.BStr)] string bstrLocalPath, [In] bool bPreserveExistingFile, [In] int hwndStatus, [In] bool bUseEncryption);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Stop();
	}

	[ComImport]
	[Guid("46694BAE-633A-405A-B512-993D7D5F8C9C")]
	[CoClass(typeof(FileDownloaderClass))]
	public interface FileDownloader : IFileDownloader
	{
	}
}
