/*
 * Declares managed entry points into two native libraries so the rest of the program can call them
 * directly. The first library takes a module ID, a MAC address string and a parameter string for
 * registration, key and trial queries, and also writes QR code images and sets up a peer-to-peer
 * connection. The second library provides GDI-style drawing on a device context. Drawing objects
 * come back as opaque 64-bit handles: callers create them, pass them to select, fill, frame and
 * text calls, and later hand them to the matching delete call.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using static Vigil.PInvoke.Win32;

namespace Vigil.PInvoke
{
    /// <summary>
    /// With this attribute the runtime skips its per-call unmanaged-code permission demand for
    /// these methods, so any caller in the program reaches the native code without that stack
    /// check.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static class vigil
    {
        /// <summary>
        /// Pen style for SGW_CreatePen: a solid line.
        /// </summary>
        public const int PS_SOLID = 0;

        /// <summary>
        /// Stock brush index for SGW_GetStockBrush: the hollow brush, which fills nothing.
        /// </summary>
        public const int NULL_BRUSH = 5;

        /// <summary>
        /// ExactSpelling makes the runtime bind to exactly this entry name, with no A or W suffix
        /// probing. SetLastError lets the caller read the native error through
        /// Marshal.GetLastWin32Error, but only if it does so right after the call, before another
        /// interop call overwrites the value.
        /// </summary>
        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int AllowedToRegister();

        /// <summary>
        /// LPStr marshals each string as a null-terminated ANSI copy. A null managed string arrives
        /// as a null pointer.
        /// </summary>
        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int DaysElapsedSinceInstallation(int nModuleID, [MarshalAs(UnmanagedType.LPStr)] string MacAddress, [MarshalAs(UnmanagedType.LPStr)] string Param);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int FindPass(int nHash);

        /// <summary>
        /// The native side writes the result into sKey's buffer, and no length is passed, so the
        /// caller must set sKey's Capacity large enough for the whole key plus its terminator. The
        /// default of 0 for nVersion is compiled into each call site that omits the argument.
        /// </summary>
        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int GenerateKey(int nModuleID, [MarshalAs(UnmanagedType.LPStr)] string sMacAddress, int nCameras, [MarshalAs(UnmanagedType.LPStr)] string sValidateKey, System.Text.StringBuilder sKey, int nVersion = 0);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int GetLicenseCount(int nModuleID, [MarshalAs(UnmanagedType.LPStr)] string sMacAddress, [MarshalAs(UnmanagedType.LPStr)] string Param);

        /// <summary>
        /// Like GenerateKey, no buffer length is passed here, so sSerial's Capacity must already
        /// cover the full serial string before the call.
        /// </summary>
        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int GetUSBSerial(System.Text.StringBuilder sSerial);

        /// <summary>
        /// nBufferMax should match sMacAddress.Capacity. For example, a StringBuilder created with
        /// capacity 32 is passed with 32, so the native side knows where the buffer ends.
        /// </summary>
        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int IPToMacAddress([MarshalAs(UnmanagedType.LPStr)] string sIP, System.Text.StringBuilder sMacAddress, int nBufferMax);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int IsModuleRegistered(int nModuleID, [MarshalAs(UnmanagedType.LPStr)] string MacAddress, [MarshalAs(UnmanagedType.LPStr)] string Param);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int MacAddressList([MarshalAs(UnmanagedType.LPStr)] string sMacAddress, [MarshalAs(UnmanagedType.LPStr)] string Param);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int RegisterModule(int nModuleID, [MarshalAs(UnmanagedType.LPStr)] string MacAddress, [MarshalAs(UnmanagedType.LPStr)] string Key, [MarshalAs(UnmanagedType.LPStr)] string Param);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int StampFile([MarshalAs(UnmanagedType.LPStr)] string sFile);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int TrialDayLeft(int nModuleID, [MarshalAs(UnmanagedType.LPStr)] string sMacAddress, [MarshalAs(UnmanagedType.LPStr)] string Param);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int UnregisterModule(int nModuleID, [MarshalAs(UnmanagedType.LPStr)] string sMacAddress, [MarshalAs(UnmanagedType.LPStr)] string Param);

        /// <summary>
        /// The bool return is marshaled as a 4-byte Win32 BOOL, so any nonzero native result
        /// becomes true.
        /// </summary>
        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool GenerateQRcode([MarshalAs(UnmanagedType.LPStr)] string qrCodeContent, [MarshalAs(UnmanagedType.LPStr)] string imagePath);

        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool SctpIsP2PReady([MarshalAs(UnmanagedType.LPStr)] string sMacAddress);

        /// <summary>
        /// The relay address and port are passed as raw unsigned integers. The two out parameters
        /// need no initial value; the native side fills them before returning. The IntPtr result is
        /// opaque to managed code.
        /// </summary>
        [DllImport("Vigil.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr SctpSetupP2PConnection(uint dwRelayServer, ushort wRelayPort, [MarshalAs(UnmanagedType.LPStr)] string lpszSerial, out uint rdwDVRVersion, out uint nChannelID);

        /// <summary>
        /// The handle comes back as a 64-bit integer that is passed unchanged to SGW_SelectFont and
        /// SGW_DeleteFont.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_CreateFont([MarshalAs(UnmanagedType.LPStr)] string file, int ptsize, int style);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_SelectFont(long hDC, long hFont);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_DeleteFont(long hFont);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_GetStockBrush(int i);

        /// <summary>
        /// The color is a packed int passed straight through; no conversion happens on the managed
        /// side.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_CreateSolidBrush(int color);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_SelectBrush(long hDC, long hBrush);

        /// <summary>
        /// The RECT is passed by reference, so the native side receives the address of the caller's
        /// struct, and the caller must supply a variable rather than a value.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_FillRect(long hDC, ref RECT lprc, long hBrush);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_DeleteBrush(long hBrush);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_CreatePen(int style, int width, int color);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_SelectPen(long hDC, long hPen);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_DeletePen(long hPen);

        /// <summary>
        /// Passing ref points[0] hands over the address of the first element. The native side reads
        /// cPoint consecutive POINTs from there, so cPoint must not exceed the array length.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_CreatePolygonRgn(ref POINT pptl, int cPoint, int iMode);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern long SGW_CreateRectRgn(int x1, int y1, int x2, int y2);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_PtInRegion(long hRgn, int x, int y);

        /// <summary>
        /// w and h are passed through unchanged along with the region and brush handles.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_FrameRgn(long hDC, long hRgn, long hBrush, int w, int h);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_FillRgn(long hDC, long hRgn, long hBrush);

        /// <summary>
        /// hRgnDst must be an existing region handle that receives the combination of the two
        /// source regions under iMode.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_CombineRgn(long hRgnDst, long hRgnSrc1, long hRgnSrc2, int iMode);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_DeleteRgn(long hRgn);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_SetBkMode(long hDC, int mode);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_SetBkColor(long hDC, int color);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_GetTextColor(long hDC);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_SetTextColor(long hDC, int color);

        /// <summary>
        /// The text is copied to a null-terminated ANSI string for the call, so characters outside
        /// the current ANSI code page do not survive marshaling.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_TextOut(long hDC, int x, int y, [MarshalAs(UnmanagedType.LPStr)] string lpchText);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_DrawText(long hDC, [MarshalAs(UnmanagedType.LPStr)] string lpchText, ref RECT lprc, uint format);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_Rectangle(long hDC, int left, int top, int right, int bottom);

        /// <summary>
        /// lppt is passed by reference, so the caller must supply a POINT variable whose address
        /// the native side receives.
        /// </summary>
        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_MoveToEx(long hDC, int x, int y, ref POINT lppt);

        [DllImport("SDLGDIW.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int SGW_LineTo(long hDC, int x, int y);
    }
}
