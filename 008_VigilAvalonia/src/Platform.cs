/*
 * Wraps a few Win32 calls for Avalonia windows: giving a whole window a fixed alpha, flashing its
 * caption and taskbar button, and sounding a tone. Each public method first checks that the
 * process runs on Windows. The two window methods also need a native handle from Avalonia. In any
 * other case they do nothing, and they share no state beyond the constants.
 */
using System;
using System.Runtime.InteropServices;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;

namespace Vigil.Avalonia
{
    public static class Platform
    {
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(nint hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(nint hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetLayeredWindowAttributes")]
        private static extern bool SetLayeredWindowAttributes(nint hwnd, uint crKey, byte bAlpha, uint dwFlags);

        [DllImport("user32.dll", EntryPoint = "FlashWindowEx")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        [DllImport("Kernel32.dll", EntryPoint = "Beep")]
        private static extern bool Beep(uint dwFreq, uint dwDuration);

        /// <summary>
        /// Mirrors the Win32 FLASHWINFO layout; field order and types matter because the struct is
        /// marshaled by reference into FlashWindowEx.
        /// </summary>
        private struct FLASHWINFO
        {
            public uint cbSize;
            public nint hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const int GWL_EXSTYLE = (-20);
        private const int WS_EX_LAYERED = 0x080000;
        private const uint LWA_ALPHA = 0x000002;

        /// <summary>
        /// Opacity is a byte alpha applied to the whole window: 0 is fully transparent and 255
        /// fully opaque.
        /// </summary>
        public static void SetWindowOpacity(Window window, byte opacity)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                nint? hwnd = window.TryGetPlatformHandle()?.Handle;
                if (hwnd.HasValue)
                {
                    // The current extended style is read and ORed so that other extended bits
                    // survive. The layered flag must be set before SetLayeredWindowAttributes,
                    // which only acts on layered windows.
                    int exStyle = GetWindowLong(hwnd.Value, GWL_EXSTYLE);
                    SetWindowLong(hwnd.Value, GWL_EXSTYLE, exStyle | WS_EX_LAYERED);
                    SetLayeredWindowAttributes(hwnd.Value, 0, opacity, LWA_ALPHA);
                }
            }
        }

        public static void FlashWindow(Window window)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                nint? hwnd = window.TryGetPlatformHandle()?.Handle;
                if (hwnd.HasValue)
                {
                    FLASHWINFO fi = default;
                    // Windows checks cbSize against the structure it expects, so it holds the
                    // marshaled size of this struct.
                    fi.cbSize = Convert.ToUInt32(Marshal.SizeOf(fi));
                    fi.hwnd = hwnd.Value;
                    fi.dwFlags = 0x00000003; // FLASHW_ALL
                    // With uint.MaxValue as the count, the flashing effectively repeats without
                    // end until the window is activated or flashed again.
                    fi.uCount = uint.MaxValue;
                    // A zero timeout makes Windows flash at the default cursor blink rate.
                    fi.dwTimeout = 0;
                    FlashWindowEx(ref fi);
                }
            }
        }

        /// <summary>
        /// Frequency is in hertz and duration in milliseconds; on other platforms the call returns
        /// silently.
        /// </summary>
        public static void BeepEx(uint frequency, uint duration)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                Beep(frequency, duration);
            }
        }
    }
}
