/*
 * Watches global keyboard input through a low-level Windows hook and raises AbuseDetected when one
 * key stays held for at least a configured time. Start installs the hook and Stop removes it.
 * KeyboardProc tracks the held key and its elapsed time across successive hook calls in instance
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vigil.PInvoke;

namespace VIGILClient.UserUsage
{
    internal class KeyboardAbuseDetector
    {
        private nint keyboardHook = IntPtr.Zero;
        /// <summary>
        /// Kept in a field so the garbage collector cannot collect the delegate while the native
        /// hook still calls it.
        /// </summary>
        private Win32.HookProc keyboardProcDelegate;
        private int lastVirtualKeyDown = 0;
        private double sameKeyDownMS = 0;
        private DateTime lastUpdateKeyboardStateDate = DateTime.UtcNow;
        private double maxSameKeyDownMS = (10 * 1000);
        public event EventHandler AbuseDetected;
        public void Start(int maxSameKeyDownSeconds)
        {
            maxSameKeyDownMS = maxSameKeyDownSeconds * 1000d;
            keyboardProcDelegate = new(KeyboardProc);
            keyboardHook = Win32.SetWindowsHookEx(Win32.HookType.HookKeyboardLL, keyboardProcDelegate,
                IntPtr.Zero, 0);
        }
        public void Stop()
        {
            Win32.UnhookWindowsHookEx(keyboardHook);
            keyboardProcDelegate = null;
            keyboardHook = IntPtr.Zero;
        }
        private nint KeyboardProc(
            int nCode, nint wParam, nint lParam)
        {
            try
            {
                // The first 32-bit field of the low-level keyboard data is the virtual-key code.
                int msgId = Marshal.ReadInt32(lParam);
                bool keyDown = ((int)wParam == Win32.WM_KEYDOWN || (int)wParam == Win32.WM_SYSKEYDOWN);
                if (keyDown && lastVirtualKeyDown == 0)
                {
                    lastVirtualKeyDown = msgId;
                    sameKeyDownMS = 0;
                }
                else if (keyDown && lastVirtualKeyDown == msgId)
                {
                    // Repeated key-downs of the held key add the time since the previous hook
                    // call; a key-up or a different key resets tracking.
                    sameKeyDownMS += (DateTime.UtcNow - lastUpdateKeyboardStateDate).TotalMilliseconds;
                }
                else
                {
                    lastVirtualKeyDown = 0;
                    sameKeyDownMS = 0;
                }
                lastUpdateKeyboardStateDate = DateTime.UtcNow;
                if (sameKeyDownMS >= maxSameKeyDownMS)
                {
                    // Fires on every further repeat once the limit is reached, not just once.
                    AbuseDetected?.Invoke(this, new EventArgs());
                }
                return Win32.CallNextHookEx(keyboardHook, nCode, wParam, lParam);
            }
            catch (Exception)
            {
            }
            return IntPtr.Zero;
        }
    }
}
