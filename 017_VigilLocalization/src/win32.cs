/*
 * Declares Windows API entry points for loading and freeing DLLs and for reading a numbered string
 * resource from a loaded module.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Security;

namespace Vigil.Localization {

    
    [SuppressUnmanagedCodeSecurity]
    internal sealed class Win32 {
       [DllImport("kernel32", CharSet=CharSet.Auto)]
       public static extern IntPtr LoadLibrary(
          String lpFileName);  

       [DllImport("kernel32", CharSet=CharSet.Auto)]
       public static extern IntPtr GetModuleHandle(
       String  lpModuleName);

       [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
       public static extern IntPtr LoadLibraryEx(string dllFilePath, IntPtr hFile, uint dwFlags);

       [DllImport("kernel32", CharSet=CharSet.Auto)]
        public static extern IntPtr FreeLibrary(
            IntPtr hLibModule);

        /// <summary>
        /// LoadString copies at most nBufferMax characters into lpBuffer, whose capacity must be at
        /// least that, and returns the count copied, or zero when the id is absent.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int LoadString(IntPtr hInstance, uint uId, StringBuilder lpBuffer, int nBufferMax);
    }
}
