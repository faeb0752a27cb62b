/*
 * Declares the Windows API functions, structures, constants and callback types that other code
 * calls directly, grouped by the DLL that exports them. None of it holds state. Some calls must be
 * used in pairs or in order: GetDC with ReleaseDC, SetWindowsHookEx with CallNextHookEx and
 * UnhookWindowsHookEx, and OpenProcessToken, LookupPrivilegeValue and AdjustTokenPrivileges before
 * ExitWindowsEx. Each structure with a cbSize field needs it set to its marshalled size before it
 * is passed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Vigil.PInvoke
{
    /// <summary>
    /// The Windows API calls, structures and constants the client and its controls use. Window
    /// handles are passed as int where the callers hand over Handle.ToInt32(). On a system without
    /// these libraries a call throws DllNotFoundException or EntryPointNotFoundException.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static class Win32
    {
        #region Constants

        public const int WM_CLOSE = 0x0010;
        public const int WM_NCACTIVATE = 0x0086;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_MOUSEMOVE = 0x0200;
        /// <summary>
        /// Windows uses the low four bits of a WM_SYSCOMMAND wParam, so compare wParam &amp; 0xFFF0
        /// with SC_CLOSE.
        /// </summary>
        public const int SC_CLOSE = 0xF060;

        public const int SB_VERT = 1;
        /// <summary>
        /// SIF_ALL is SIF_RANGE, SIF_PAGE, SIF_POS and SIF_TRACKPOS together: 0x1 | 0x2 | 0x4 |
        /// 0x10 = 0x17. GetScrollInfo then fills every field of SCROLLINFO.
        /// </summary>
        public const uint SIF_ALL = 0x17;
        public const int SM_CMONITORS = 80;

        /// <summary>
        /// TOKEN_QUERY | TOKEN_ADJUST_PRIVILEGES = 0x28 is the access OpenProcessToken must ask for
        /// before AdjustTokenPrivileges can enable a privilege.
        /// </summary>
        public const int TOKEN_QUERY = 0x0008;
        public const int TOKEN_ADJUST_PRIVILEGES = 0x0020;
        public const int SE_PRIVILEGE_ENABLED = 0x0002;
        /// <summary>
        /// These are bit flags for ExitWindowsEx: EWX_REBOOT | EWX_FORCE = 6 restarts without
        /// waiting for applications to close.
        /// </summary>
        public const int EWX_SHUTDOWN = 0x0001;
        public const int EWX_REBOOT = 0x0002;
        public const int EWX_FORCE = 0x0004;

        public enum Messages
        {
            /// <summary>
            /// Send with wParam 0 to stop a window repainting and 1 to resume. Both calls must be
            /// paired, or the window stays frozen.
            /// </summary>
            WM_SETREDRAW = 0x000B
        }

        public enum HookType
        {
            WH_MOUSE = 7,
            /// <summary>
            /// HookKeyboardLL is WH_KEYBOARD_LL. It sees keyboard input for the whole desktop and
            /// is installed with dwThreadId 0, while WH_MOUSE covers one thread.
            /// </summary>
            HookKeyboardLL = 13
        }

        /// <summary>The taskbar's auto-hide and always-on-top states (ABS_ flags).</summary>
        public enum AppBarStates
        {
            AutoHide = 0x01,
            /// <summary>
            /// The state is a bit mask, so 3 means both flags; test each one with a bitwise AND.
            /// </summary>
            AlwaysOnTop = 0x02
        }

        public enum ChangeWindowMessageFilterExAction : uint
        {
            Reset = 0,
            /// <summary>
            /// Allow lets the message reach hWnd even from a process at a lower integrity level;
            /// Reset restores the default filter.
            /// </summary>
            Allow = 1,
            DisAllow = 2
        }

        #endregion

        #region Structures

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            /// <summary>
            /// Right and Bottom lie one past the last pixel, so width = Right - Left, e.g. 300 -
            /// 100 = 200.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            /// <summary>The top-left corner.</summary>
            public Point Location => new Point(Left, Top);
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            /// <summary>
            /// Here and in SCROLLINFO, LASTINPUTINFO, APPBARDATA and CHANGEFILTERSTRUCT, cbSize
            /// must hold Marshal.SizeOf of the struct, or the call fails.
            /// </summary>
            public int cbSize;
            public int hWnd;
            public int dwFlags;
            public int uCount;
            public int dwTimeout;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SCROLLINFO
        {
            public uint cbSize;
            public uint fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            /// <summary>
            /// nTrackPos is where the user is dragging the thumb right now; only GetScrollInfo
            /// fills it in.
            /// </summary>
            public int nTrackPos;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct LASTINPUTINFO
        {
            public uint cbSize;
            /// <summary>
            /// The tick count in milliseconds at the last input. Subtracting it from the current
            /// tick count gives the idle time.
            /// </summary>
            public uint dwTime;
        }

        /// <summary>
        /// Pack = 1 puts Luid at offset 4, right after Count, as in the native TOKEN_PRIVILEGES
        /// with one entry. Default packing would move the long to offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            /// <summary>
            /// Count is 1, and Attr is SE_PRIVILEGE_ENABLED to turn the privilege on.
            /// </summary>
            public int Attr;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct APPBARDATA
        {
            public uint cbSize;
            public IntPtr hWnd;
            public uint uCallbackMessage;
            public uint uEdge;
            public RECT rc;
            public int lParam;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CHANGEFILTERSTRUCT
        {
            public uint cbSize;
            public uint ExtStatus;
        }

        /// <summary>The parts of a URL, as Utilities.CrackURL fills them in.</summary>
        public struct URL_COMPONENTS
        {
            public string lpszScheme;
            public string lpszHostName;
            /// <summary>
            /// CreateInstance leaves nPort at 0 and sets every string to empty, so readers need no
            /// null checks.
            /// </summary>
            public int nPort;
            public string lpszUserName;
            public string lpszPassword;
            public string lpszUrlPath;
            public string lpszExtraInfo;

            /// <summary>An instance with every part empty.</summary>
            public static URL_COMPONENTS CreateInstance()
            {
                return new URL_COMPONENTS
                {
                    lpszScheme = string.Empty,
                    lpszHostName = string.Empty,
                    lpszUserName = string.Empty,
                    lpszPassword = string.Empty,
                    lpszUrlPath = string.Empty,
                    lpszExtraInfo = string.Empty
                };
            }
        }

        /// <summary>
        /// The delegate given to SetWindowsHookEx must stay referenced until UnhookWindowsHookEx.
        /// Otherwise the garbage collector may free it while Windows still calls it.
        /// </summary>
        public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Return false to stop EnumThreadWindows early.
        /// </summary>
        public delegate bool EnumThreadDelegate(IntPtr hWnd, IntPtr lParam);

        #endregion

        #region user32

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// This overload binds to the same export and differs only in the type of msg, so uint
        /// values pass without a cast.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool ReplyMessage(int lResult);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// The builder's capacity must be at least nMaxCount. The result is the number of
        /// characters copied, or 0 on failure.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern bool EnumThreadWindows(int dwThreadId, EnumThreadDelegate lpfn, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern int IsChild(int hWndParent, int hWnd);

        [DllImport("user32.dll")]
        public static extern int IsWindowVisible(int hWnd);

        /// <summary>
        /// System.Drawing.Point has the same two-int layout as the native POINT, so it passes by
        /// value in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr WindowFromPoint(Point point);

        [DllImport("user32.dll")]
        public static extern int GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// hWndInsertAfter takes -1 for topmost and -2 for not topmost; uFlags chooses which of
        /// position and size to ignore.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

        [DllImport("user32.dll")]
        public static extern int GetWindowRect(int hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern int FlashWindow(int hWnd, int bInvert);

        [DllImport("user32.dll")]
        public static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        [DllImport("user32.dll")]
        public static extern int GetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO lpsi, bool fRedraw);

        [DllImport("user32.dll")]
        public static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        /// <summary>
        /// A zero handle means the hook was not installed. For WH_MOUSE, pass the thread id from
        /// GetCurrentThreadId.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(HookType idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        /// <summary>
        /// A hook procedure should return this call's result for every message it does not consume,
        /// so later hooks still see it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);

        /// <summary>
        /// This fails unless the process has first enabled the shutdown privilege through the token
        /// calls below.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ExitWindowsEx(int uFlags, int dwReason);

        [DllImport("user32.dll")]
        public static extern bool ChangeWindowMessageFilterEx(IntPtr hWnd, uint msg, ChangeWindowMessageFilterExAction action, ref CHANGEFILTERSTRUCT changeInfo);

        /// <summary>
        /// Every DC taken here must be given back with ReleaseDC on the same hWnd.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        #endregion

        #region gdi32, shell32

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(int hdc, int nIndex);

        [DllImport("shell32.dll")]
        public static extern IntPtr SHAppBarMessage(uint dwMessage, ref APPBARDATA pData);

        #endregion

        #region kernel32, advapi32

        [DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();

        /// <summary>
        /// Multiplies with a 64-bit intermediate, then divides and rounds: MulDiv(10, 96, 72) = 960
        /// / 72 = 13. It returns -1 on overflow or when nDenominator is 0.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);

        /// <summary>
        /// Returns -1, INVALID_FILE_ATTRIBUTES, when the path cannot be found or read.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetFileAttributes(string lpFileName);

        /// <summary>
        /// Bound to the Beep export under the name BeepEx. dwFreq is in hertz from 37 to 32767, and
        /// dwDuration is in milliseconds.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "Beep")]
        public static extern bool BeepEx(int dwFreq, int dwDuration);

        [DllImport("kernel32.dll")]
        public static extern bool TerminateProcess(int hProcess, int uExitCode);

        /// <summary>
        /// Returns 0 once the object is signalled and 0x102 on timeout; a dwMilliseconds of -1
        /// waits without limit.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int WaitForSingleObject(int hHandle, int dwMilliseconds);

        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(int hObject);

        /// <summary>
        /// The token handle returned here stays open until it is closed with CloseHandle.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, ref IntPtr tokenHandle);

        /// <summary>
        /// A null lpSystemName looks the privilege up on this machine.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref long lpLuid);

        /// <summary>
        /// With bufferLength 0 and zero previousState and returnLength, the old privilege state is
        /// not returned.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TokPriv1Luid newState, int bufferLength, IntPtr previousState, IntPtr returnLength);

        #endregion
    }
}
