/*
 * Wraps registry access for the rest of the program. It offers typed reads that fall back to a
 * default value instead of throwing, writes that create the key as needed, deletion helpers, and
 * two export/import formats. The text format from ExportRegKeysToFile is a version line, a blank
 * line, then one tab-separated line per value, gathered recursively through subkeys;
 * ImportRegKeyFromFile reads it back. The binary format uses RegSaveKey and RegRestoreKey after
 * enabling backup and restore privileges through PrivilegeUtil. ImportRegKeyFromFile falls back to
 * the binary format when a file's first line parses to a lower version or does not parse at all.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Vigil.Utils;
using System.Globalization;

using ATLSECURELib;

public static class RegistryUtil
{
    /// <summary>
    /// Written as the first line of text exports and compared with the first line on import; the
    /// text-import branch runs only when they match.
    /// </summary>
    public const int EXPORT_REG_FILE_VERSION = 1;

    /// <summary>
    /// These native calls take the raw predefined hive handle, obtained by casting the RegistryHive
    /// value to an unsigned pointer, and each returns 0 on success.
    /// </summary>
    [DllImport("advapi32.dll")]
    private static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);

    [DllImport("advapi32.dll")]
    private static extern int RegCloseKey(UIntPtr hKey);

    [DllImport("advapi32.dll")]
    private static extern int RegSaveKey(UIntPtr hKey, string lpFile, int lpSecurityAttributes);

    [DllImport("advapi32.dll")]
    private static extern int RegRestoreKey(UIntPtr hKey, string lpFile, int flags);

    /// <summary>
    /// Full access rights for RegOpenKeyEx. The RegistryView value is OR'd in, so Registry32 or
    /// Registry64 selects that WOW64 view, while Default adds nothing.
    /// </summary>
    private const int KEY_ALL_ACCESS = 983103;
    /// <summary>
    /// Lets RegRestoreKey replace the key even when other handles are open on its subkeys.
    /// </summary>
    private const int REG_FORCE_RESTORE = 8;

    public static string ReadStringValue(RegistryHive hive, string key, string valueName, string defaultValue = "", RegistryView view = RegistryView.Default)
    {
        try
        {
            // A missing key or value gives null and so defaultValue. Any other type is turned into
            // text with ToString, so a DWord of 5 becomes "5". Any exception also ends in
            // defaultValue.
            return ReadValue(hive, key, valueName, view)?.ToString() ?? defaultValue;
        }
        catch { }

        return defaultValue;
    }

    public static string[] GetValueNames(RegistryHive hive, string key, RegistryView view = RegistryView.Default)
    {
        try
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey appPathsKey = baseKey.OpenSubKey(key))
            {
                // A missing key or an access error yields the empty array below rather than null.
                if (appPathsKey != null)
                {
                    return appPathsKey.GetValueNames();
                }
            }
        }
        catch { }

        return new string[] { };
    }

    public static string[] ReadMultiStringValue(RegistryHive hive, string key, string valueName, string[] defaultValue = null, RegistryView view = RegistryView.Default)
    {
        try
        {
            object res = ReadValue(hive, key, valueName, view);

            // A REG_MULTI_SZ value is returned as is, and a single string becomes a one-element
            // array. Any other type or a missing value falls through to defaultValue, or to an
            // empty array when that is null.
            if (res is string[] ret)
            {
                return ret;
            }
            else if (res is string str)
            {
                return new string[] { str };
            }
        }
        catch { }

        return defaultValue ?? new string[] { };
    }

    public static int ReadIntValue(RegistryHive hive, string key, string valueName, int defaultValue = 0, RegistryView view = RegistryView.Default)
    {
        try
        {
            // The value is first read as text, with defaultValue's text as the read fallback, and
            // then handed to ToInt32WithDefault together with defaultValue.
            return ReadStringValue(hive, key, valueName, defaultValue.ToString(), view).ToInt32WithDefault(defaultValue);
        }
        catch { }

        return defaultValue;
    }

    public static bool ReadBoolValue(RegistryHive hive, string key, string valueName, bool defaultValue = false, RegistryView view = RegistryView.Default)
    {
        try
        {
            // Follows the same path as ReadIntValue: a DWord written by WriteBoolValue comes back
            // as "0" or "1" and is passed to ToBooleanVerboseWithDefault along with defaultValue.
            return ReadStringValue(hive, key, valueName, defaultValue.ToString(), view).ToBooleanVerboseWithDefault(defaultValue);
        }
        catch { }

        return defaultValue;
    }

    public static string ReadEncryptedStringValue(RegistryHive hive, string key, string valueName, string defaultValue = "", RegistryView view = RegistryView.Default)
    {
        try
        {
            using (RegistryKey usersKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey registryKey = usersKey.OpenSubKey(key))
                if (registryKey != null)
                {
                    VigilCrypto vigilCrypto = new VigilCrypto();
                    // Migrate any existing encrypted value to the new encryption key
                    vigilCrypto.MigrateEncryptedRegValue(key, valueName);

                    string stringValue = null;

                    // Accepts the value stored as text or as bytes, and bytes are decoded with
                    // Encoding.Default, the reverse of WriteEncryptedStringValue. Any other kind
                    // leaves stringValue null, and a missing value makes GetValueKind throw into
                    // the catch; both end in defaultValue.
                    switch (registryKey.GetValueKind(valueName))
                    {
                        case RegistryValueKind.String:
                            stringValue = registryKey.GetValue(valueName).ToString();
                            break;

                        case RegistryValueKind.Binary:
                            byte[] binaryValue = (byte[])registryKey.GetValue(valueName);
                            stringValue = System.Text.Encoding.Default.GetString(binaryValue);
                            break;
                    }

                    if (!string.IsNullOrEmpty(stringValue))
                    {
                        return vigilCrypto.DecryptUsingPassword("", stringValue);
                    }
                }
        }
        catch { }

        return defaultValue;
    }

    /// <summary>
    /// Opens the key read-only and returns null when it does not exist. Unlike the public readers
    /// it lets exceptions propagate, so each caller wraps it in try/catch.
    /// </summary>
    private static object ReadValue(RegistryHive hive, string key, string valueName, RegistryView view = RegistryView.Default)
    {
        using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey theKey = baseKey.OpenSubKey(key))
        {
            return theKey?.GetValue(valueName);
        }
    }

    public static void WriteStringValue(RegistryHive hive, string key, string valueName, string value, RegistryView view = RegistryView.Default, bool flush = false)
    {
        // A null value is stored as an empty string.
        WriteValue(RegistryValueKind.String, hive, key, valueName, value ?? "", view, flush);
    }

    public static void WriteIntValue(RegistryHive hive, string key, string valueName, int value, RegistryView view = RegistryView.Default, bool flush = false)
    {
        WriteValue(RegistryValueKind.DWord, hive, key, valueName, value, view, flush);
    }

    public static void WriteBoolValue(RegistryHive hive, string key, string valueName, bool value, RegistryView view = RegistryView.Default, bool flush = false)
    {
        // Booleans are stored as a DWord of 1 or 0.
        WriteValue(RegistryValueKind.DWord, hive, key, valueName, (value ? 1 : 0), view, flush);
    }

    public static void WriteEncryptedStringValue(RegistryHive hive, string key, string valueName, string value, RegistryView view = RegistryView.Default, bool flush = false)
    {
        VigilCrypto vigilCrypto = new VigilCrypto();
        // The encrypted text is turned into bytes with Encoding.Default and stored as REG_BINARY,
        // so the reader must decode it with the same encoding before decrypting.
        byte[] encryptedValue = System.Text.Encoding.Default.GetBytes(vigilCrypto.EncryptUsingPassword("", value));
        WriteValue(RegistryValueKind.Binary, hive, key, valueName, encryptedValue, view, flush);
    }

    /// <summary>
    /// CreateSubKey opens the key for writing and creates it and any missing parents. Unlike the
    /// readers, errors such as lack of access are not caught here and reach the caller. When flush
    /// is set, the key is written to disk before returning.
    /// </summary>
    private static void WriteValue(RegistryValueKind valueKind, RegistryHive hive, string key, string valueName, object value, RegistryView view, bool flush)
    {
        using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey theKey = baseKey.CreateSubKey(key))
        {
            theKey.SetValue(valueName, value, valueKind);
            if (flush)
            {
                theKey.Flush();
            }
        }
    }

    public static string[] GetSubKeyNames(RegistryHive hive, string key, RegistryView view = RegistryView.Default)
    {
        try
        {
            using (RegistryKey usersKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey registryKey = usersKey.OpenSubKey(key))
                if (registryKey != null)
                {
                    return registryKey.GetSubKeyNames();
                }
        }
        catch { }

        return new string[] { };
    }

    /// <summary>
    /// Returns true only when the key can be opened; a missing key and any exception both give
    /// false.
    /// </summary>
    public static bool KeyExists(RegistryHive hive, string key, RegistryView view = RegistryView.Default)
    {
        try
        {
            using (RegistryKey usersKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey registryKey = usersKey.OpenSubKey(key))
                return registryKey != null;
        }
        catch { }

        return false;
    }

    public static void DeleteKey(RegistryHive hive, string key, RegistryView view = RegistryView.Default)
    {
        // The existence check lets a missing key return quietly instead of reaching
        // DeleteSubKeyTree, which throws for a nonexistent key.
        if (!KeyExists(hive, key, view))
        {
            return;
        }

        try
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            {
                baseKey.DeleteSubKeyTree(key);
            }
        }
        catch { }
    }

    public static void DeleteValue(RegistryHive hive, string key, string value, RegistryView view = RegistryView.Default)
    {
        try
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey keyInst = baseKey.OpenSubKey(key, true))
            {
                // The false argument makes a missing value a no-op, while a missing key or lack of
                // write access ends in the empty catch.
                keyInst.DeleteValue(value, false);
            }
        }
        catch { }
    }

    /// <summary>
    /// Empties the key but never deletes the key itself. Subkeys are removed only when
    /// deleteSubKeys is true, and a missing key does nothing.
    /// </summary>
    public static void ClearRegKey(RegistryHive hive, string key, bool deleteSubKeys = false, RegistryView view = RegistryView.Default)
    {
        try
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey keyInst = baseKey.OpenSubKey(key, true))
            {
                if (keyInst != null)
                {
                    foreach (string value in keyInst.GetValueNames())
                    {
                        keyInst.DeleteValue(value);
                    }

                    if (deleteSubKeys)
                    {
                        foreach (string subKey in keyInst.GetSubKeyNames())
                        {
                            keyInst.DeleteSubKeyTree(subKey);
                        }
                    }
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// The first call uses purgeFile true, which overwrites the file and writes the version header.
    /// Each recursive call for a subkey passes false, so its lines are appended without a second
    /// header. Values are written before subkeys, so a parent key's lines always come before those
    /// of its children.
    /// </summary>
    public static void ExportRegKeysToFile(RegistryHive hive, string key, string file, RegistryView view = RegistryView.Default, int version = EXPORT_REG_FILE_VERSION, bool purgeFile = true)
    {
        using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
        using (RegistryKey keyInst = baseKey.OpenSubKey(key))
        {
            using (StreamWriter streamWriter = new StreamWriter(file, !purgeFile))
            {
                if (purgeFile)
                {
                    streamWriter.WriteLine(version.ToString());
                    streamWriter.WriteLine();
                }

                foreach (string valueName in keyInst.GetValueNames())
                {
                    string value = "";
                    RegistryValueKind valueKind = keyInst.GetValueKind(valueName);
                    
                    switch (valueKind)
                    {
                        case RegistryValueKind.Binary:
                            {
                                byte[] val = (byte[])keyInst.GetValue(valueName);
                                foreach (byte b in val)
                                {
                                    // Each byte becomes two uppercase hex digits, so bytes 0x0A
                                    // and 0xFF give "0AFF", which the import splits back two
                                    // characters at a time.
                                    value += b.ToString("X2");
                                }
                                break;
                            }
                        case RegistryValueKind.MultiString:
                            // Multi-string parts are joined with CRLF, which is escaped further
                            // down so the value stays on one line.
                            value = string.Join("\r\n", (string[])keyInst.GetValue(valueName));
                            break;
                        default:
                            // DoNotExpandEnvironmentNames keeps expandable strings in their stored
                            // form, such as %SystemRoot%, so the same text is written back on
                            // import. DWord and QWord values end up as decimal text.
                            value = keyInst.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames).ToString();
                            break;
                    }

                    if (value != null)
                    {
                        // Fields are tab-separated in the order kind, hive, key path, value name,
                        // value, with kind and hive as integer enum values. CRLF in the value
                        // becomes &crlf&, so each registry value takes exactly one line.
                        string line = $"{(int)valueKind}\t{(int)hive}\t{key}\t{valueName}\t{value.Replace("\r\n", "&crlf&")}";
                        streamWriter.WriteLine(line);
                    }
                }
            }

            foreach (string subKey in keyInst.GetSubKeyNames())
            {
                // Path.Combine joins with a backslash, giving the full subkey path that is written
                // into the third field.
                ExportRegKeysToFile(hive, System.IO.Path.Combine(key, subKey), file, view, version, false);
            }
        }
    }

    // Returns false if it has version error
    public static bool ImportRegKeyFromFile(RegistryHive hive, string key, string file, int version = EXPORT_REG_FILE_VERSION, string registryPathFilter = "",
                                       RegistryView view = RegistryView.Default, string newKey = "")
    {
        // Stays 0 when the first line is not an integer, which sends the file to the binary
        // fallback below.
        int fileVersion = 0;
        bool retVal = true;

        using (StreamReader reader = new StreamReader(file))
            int.TryParse(reader.ReadLine(), out fileVersion);

        if (fileVersion == version)
        {
            using (StreamReader reader = new StreamReader(file))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    // Lines of five characters or fewer, such as the version line and the blank
                    // line after it, are skipped. The filter is a case-insensitive substring match
                    // on the whole line, so it can match the key path, the value name or the value
                    // text.
                    if (line.Length > 5 && (string.IsNullOrEmpty(registryPathFilter) || line.ToLower().Contains(registryPathFilter.ToLower())))
                    {
                        // &crlf& is restored before splitting, so a multi-string's parts get their
                        // separators back for the split further down. Lines with fewer than five
                        // fields are skipped.
                        string[] values = line.Replace("&crlf&", "\r\n").Split('\t');

                        if (values.Length < 5)
                            continue;

                        // Any parse or write error skips only this line, and the import goes on
                        // with the next one.
                        try
                        {
                            RegistryValueKind valueKind = (RegistryValueKind)int.Parse(values[0]);
                            // Each line names its own hive, so the text import writes to that hive
                            // rather than to the hive parameter, which only the binary fallback
                            // uses.
                            RegistryHive hiveUsed = (RegistryHive)int.Parse(values[1]);

                            string registryPath = values[2];
                            if (!string.IsNullOrEmpty(newKey))
                            {
                                // Every occurrence of key inside the stored path is replaced; for
                                // example, key Software\A with newKey Software\B turns
                                // Software\A\X into Software\B\X.
                                registryPath = registryPath.Replace(key, newKey);
                            }

                            string valueName = values[3];
                            string theValue = values[4];

                            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hiveUsed, view))
                            using (RegistryKey theKey = baseKey.CreateSubKey(registryPath))
                            {
                                if (valueKind == RegistryValueKind.Binary)
                                {
                                    // Byte value for REG_BINARY has to be from 0 ... 255
                                    byte[] binaryValue = new byte[theValue.Length / 2];
                                    // Takes two hex characters per byte, so "0AFF" has length 4
                                    // and gives the two bytes 0x0A and 0xFF.
                                    for (int i = 0; i < binaryValue.Length; i++)
                                    {
                                        binaryValue[i] = byte.Parse(theValue.Substring(i * 2, 2), NumberStyles.HexNumber);
                                    }

                                    theKey.SetValue(valueName, binaryValue, valueKind);
                                }
                                else if (valueKind == RegistryValueKind.MultiString)
                                    theKey.SetValue(valueName, theValue.Split(new[] { "\r\n" }, StringSplitOptions.None), valueKind);
                                else
                                    theKey.SetValue(valueName, theValue, valueKind);
                            }
                        }
                        catch { }
                    }
                }
            }
        }
        else if (fileVersion < EXPORT_REG_FILE_VERSION)
        {
            // A file with a lower or unparseable version is treated as a binary hive file from
            // ExportRegKey and restored into hive\key with the default view. The result of that
            // restore becomes the return value.
            retVal = ImportRegKey(hive, key, file);
        }
        else
        {
            // A file with a higher format version is left untouched and reported as false.
            retVal = false;
        }

        return retVal;
    }

    /// <summary>
    /// Saves hive\key in the binary hive format with RegSaveKey, returning true only when the key
    /// opened and the save returned 0.
    /// </summary>
    public static bool ExportRegKey(RegistryHive hive, string key, string file, RegistryView view = RegistryView.Default)
    {
        bool retVal = false;

        // If we don't enable the privilege, we can't save certain key like the one under HKLM\Security
        PrivilegeUtil.EnablePrivilege(PrivilegeUtil.SE_BACKUP_NAME);
        PrivilegeUtil.EnablePrivilege(PrivilegeUtil.SE_RESTORE_NAME);

        int iView = KEY_ALL_ACCESS | (int)view;

        if (RegOpenKeyEx(new UIntPtr((uint)hive), key, 0, iView, out UIntPtr hKey) == 0)
        {
            try
            {
                // Any existing file is removed first because RegSaveKey does not write over an
                // existing file. A failed delete is ignored and then shows up as a failed save.
                System.IO.File.Delete(file);
            }
            catch { }

            retVal = RegSaveKey(hKey, file, 0) == 0;

            RegCloseKey(hKey);
        }

        return retVal;
    }

    /// <summary>
    /// Overwrites hive\key from a file written by ExportRegKey, using RegRestoreKey with
    /// REG_FORCE_RESTORE. Returns true only when the key opened and the restore returned 0.
    /// </summary>
    public static bool ImportRegKey(RegistryHive hive, string key, string file, RegistryView view = RegistryView.Default)
    {
        bool retVal = false;

        // If we don't enable the privilege, we can't save certain key like the one under HKLM\Security
        PrivilegeUtil.EnablePrivilege(PrivilegeUtil.SE_BACKUP_NAME);
        PrivilegeUtil.EnablePrivilege(PrivilegeUtil.SE_RESTORE_NAME);

        int iView = KEY_ALL_ACCESS | (int)view;

        if (RegOpenKeyEx(new UIntPtr((uint)hive), key, 0, iView, out UIntPtr hKey) == 0)
        {
            retVal = RegRestoreKey(hKey, file, REG_FORCE_RESTORE) == 0;

            RegCloseKey(hKey);
        }

        return retVal; // !!! RestoreKey doesn't always remove value/keys that do not exist on the static file anymore
    }

    /// <summary>
    /// Searches each user's subkey under HKEY_USERS for a VirtualStore copy of the machine key
    /// path. It returns the first match as a path relative to HKEY_USERS, made of the user subkey,
    /// then \SOFTWARE\Classes\VirtualStore\MACHINE\, then keyPath, or an empty string when none
    /// exists.
    /// </summary>
    public static string FindVirtualStoreKey(string keyPath)
    {
        try
        {
            // An empty key path lists the subkeys of HKEY_USERS itself.
            string[] userKeys = GetSubKeyNames(RegistryHive.Users, "");

            foreach (string userKey in userKeys)
            {
                string virtualStoreKeyPath = userKey + @"\SOFTWARE\Classes\VirtualStore\MACHINE\" + keyPath;
                if (KeyExists(RegistryHive.Users, virtualStoreKeyPath))
                {
                    return virtualStoreKeyPath;
                }
            }
        }
        catch { }

        return "";
    }
}
