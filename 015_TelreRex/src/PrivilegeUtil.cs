/*
 * Turns on one named privilege in the current process's access token through the Windows token
 * APIs, and RegistryUtil calls it before its binary save and restore of registry keys.
 * EnablePrivilege opens the token, has LookupPrivilegeValue resolve the name to a LUID, and passes
 * a one-entry TOKEN_PRIVILEGES to AdjustTokenPrivileges. The private structs mirror the native
 * layouts so they can be marshaled to those calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

/// <summary>
/// https://msdn.microsoft.com/en-us/library/windows/hardware/ff554262(v=vs.85).aspx
/// </summary>
public static class PrivilegeUtil
{
    public const string SE_RESTORE_NAME = "SeRestorePrivilege";
    public const string SE_BACKUP_NAME = "SeBackupPrivilege";
    public const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
    /// <summary>
    /// Size of the inline privilege array, so TOKEN_PRIVILEGES here carries exactly one entry,
    /// matching PrivilegeCount = 1 in EnablePrivilege.
    /// </summary>
    private const int ANYSIZE_ARRAY = 1;
    /// <summary>
    /// These two token rights are requested together so that one handle can both read and change
    /// privileges.
    /// </summary>
    private const UInt32 TOKEN_QUERY = 0x00000008;
    private const UInt32 TOKEN_ADJUST_PRIVILEGES = 0x00000020;
    private const UInt32 SE_PRIVILEGE_ENABLED = 0x00000002;

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct LUID
    {
        public uint LowPart;
        public Int32 HighPart;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct LUID_AND_ATTRIBUTES
    {
        public LUID Luid;
        public UInt32 Attributes;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct TOKEN_PRIVILEGES
    {
        public Int32 PrivilegeCount;

        /// <summary>
        /// Marshaled inline as a fixed array of ANYSIZE_ARRAY elements, which is why
        /// EnablePrivilege creates the managed array with exactly that length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANYSIZE_ARRAY)]
        public LUID_AND_ATTRIBUTES[] Privileges;
    }

    [DllImport("advapi32", SetLastError = true)]
    private static extern bool OpenProcessToken(IntPtr ProcessHandle, UInt32 DesiredAccess, out IntPtr TokenHandle);

    [DllImport("advapi32.dll")]
    private static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref LUID lpLuid);

    [DllImport("advapi32.dll", SetLastError = true)]
    private static extern bool AdjustTokenPrivileges(IntPtr TokenHandle,
                                                    [MarshalAs(UnmanagedType.Bool)] bool DisableAllPrivileges,
                                                    ref TOKEN_PRIVILEGES NewState,
                                                    UInt32 Zero,
                                                    IntPtr Null1,
                                                    IntPtr Null2);

    [DllImport("kernel32", SetLastError = true)]
    private static extern bool CloseHandle(IntPtr hObject);

    public static bool EnablePrivilege(string name)
    {
        bool bRet = false;

        // If the token cannot be opened, the method returns false without trying anything else.
        if (OpenProcessToken(Process.GetCurrentProcess().Handle, TOKEN_QUERY | TOKEN_ADJUST_PRIVILEGES, out IntPtr hTokenHandle))
        {
            TOKEN_PRIVILEGES oTokenPrivileges = new TOKEN_PRIVILEGES { Privileges = new LUID_AND_ATTRIBUTES[ANYSIZE_ARRAY], PrivilegeCount = 1 };
            oTokenPrivileges.Privileges[0].Attributes = SE_PRIVILEGE_ENABLED;
            // The name is resolved by reference straight into the array element's Luid, so no copy
            // step follows. A null system name means the local machine.
            if (LookupPrivilegeValue(null, name, ref oTokenPrivileges.Privileges[0].Luid))
            {
                // Passing false leaves every other privilege as it is, and the zero length and
                // null pointers skip returning the previous state. bRet is true only when both the
                // lookup and this call report success.
                bRet = AdjustTokenPrivileges(hTokenHandle, false, ref oTokenPrivileges, 0, IntPtr.Zero, IntPtr.Zero);
            }

            // Once the token is opened, it is closed whether or not the privilege was enabled.
            CloseHandle(hTokenHandle);
        }

        return bRet;
    }
}
