/*
 * Wraps Microsoft.Win32 registry access in static helpers that read, write, enumerate, delete and
 * export values, mostly turning failures into a default string or a false result instead of an
 * exception. Hive-based overloads open the base key in the view that GetDefaultRegistryView picks
 * from the key path, then pass it to the RegistryKey overloads, which do the work. The ForWow64
 * methods instead open the 64-bit view of the hive matched from one of the static base keys.
 * WriteRegKey and GetSubKeyValue store and read values in matching forms: DWords as decimal text,
 * Binary as text in the system default code page. Export truncates the target file, writes a
 * header, then walks the key tree depth-first and appends one tab-separated line per value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace VigilActivation
{
    /// <summary>
    /// 暫時這樣集合registry讀寫的api. 未來可以chage成不同的打法. 目前目的只是集合之, 先提供基本的寫入功能.
    /// </summary>
    public static class CRegistry
    {
        /// <summary>
        /// Written as the first line of the export file by the three-argument ExportRegKeysToFile
        /// overload.
        /// </summary>
        public const int EXPORT_REG_FILE_VERSION = 1;

        /// <summary>
        /// Builds one export line of five tab-separated fields: native type code, native root code
        /// (both from RegistryNetNativeAdapter), key path, value name and value text.
        /// </summary>
        static string RegKeyValueToString(RegistryValueKind eKeyType, RegistryKey eKeyRoot, string sKeyPath, string sKey, string sValue)
        {
            // Newlines become the "&crlf&" marker so that each value, including a joined
            // MultiString, stays on a single line of the file.
            sValue = sValue.Replace(Environment.NewLine, "&crlf&");

            int iNetKeyTypeValue = RegistryNetNativeAdapter.ConvertNetRegistryValueKind2NativeTypeValue(eKeyType);
            int iNetKeyRootValue = RegistryNetNativeAdapter.ConvertNetRegistryRoot2Native(eKeyRoot);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(iNetKeyTypeValue.ToString());
            sb.Append("\t");
            sb.Append(iNetKeyRootValue.ToString());
            sb.Append("\t");
            sb.Append(sKeyPath);
            sb.Append("\t");
            sb.Append(sKey);
            sb.Append("\t");
            sb.Append(sValue);

            return sb.ToString();
        }

        /// <summary>
        /// Appends one line per value of sKeyPath to sFileName and returns false if the root is
        /// null, the key is missing or any read or write throws.
        /// </summary>
        static bool ExportRegValuesToFileString(RegistryKey regRootKey, string sKeyPath, string sFileName)
        {
            if (regRootKey is null)
            {
                return false;
            }

            bool bExportResult = false;
            try
            {
                // Opened read-only; a missing key returns false before the file is touched.
                using (RegistryKey subKey = regRootKey.OpenSubKey(sKeyPath, false))
                {
                    if (subKey is null)
                    {
                        return false;
                    }

                    // The writer appends (true), so the header and lines from earlier keys in the
                    // same export are kept; the file is reopened once per key.
                    using (StreamWriter fileRegString = new StreamWriter(sFileName, true))
                    {
                        foreach (string subKeyName in subKey.GetValueNames())
                        {
                            RegistryValueKind eKeyType = subKey.GetValueKind(subKeyName);
                            object subKeyValue = subKey.GetValue(subKeyName);
                            string strOut = string.Empty;
                            switch (eKeyType)
                            {
                                case RegistryValueKind.String:
                                    strOut = RegKeyValueToString(eKeyType, regRootKey, sKeyPath, subKeyName, (string)subKeyValue);
                                    break;

                                case RegistryValueKind.Binary:
                                    // Each byte becomes two uppercase hex digits, e.g. {0x0A,
                                    // 0xFF} gives "0AFF".
                                    byte[] binaryData = (byte[])subKeyValue;
                                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                                    for (int i = 0; i < binaryData.Length; i++)
                                    {
                                        stringBuilder.Append($"{binaryData[i]:X2}");
                                    }
                                    strOut = RegKeyValueToString(eKeyType, regRootKey, sKeyPath, subKeyName,
                                        stringBuilder.ToString());
                                    break;

                                case RegistryValueKind.DWord:
                                    {
                                        // On a little-endian machine, reversing puts the bytes in
                                        // big-endian order, so their hex digits spell the value.
                                        // Example: 258 gives 02 01 00 00, reversed 00 00 01 02,
                                        // text "00000102", parsed back to 258, which is written in
                                        // decimal.
                                        byte[] b = BitConverter.GetBytes(Convert.ToInt32(subKeyValue));
                                        Array.Reverse(b);

                                        string str = string.Empty;
                                        foreach (byte a in b)
                                        {
                                            str += a.ToString("X2");
                                        }

                                        // HexNumber parsing accepts eight hex digits as a
                                        // two's-complement int, so a stored 0xFFFFFFFF ends up as
                                        // "-1".
                                        int hexadecimalToInteger =
                                            int.Parse(str, System.Globalization.NumberStyles.HexNumber);

                                        strOut = RegKeyValueToString(eKeyType, regRootKey, sKeyPath, subKeyName,
                                            hexadecimalToInteger.ToString());
                                    }
                                    break;

                                // A MultiString is written as its items joined by newlines, which
                                // become the "&crlf&" marker on the line.
                                case RegistryValueKind.MultiString:
                                    strOut = RegKeyValueToString(eKeyType, regRootKey, sKeyPath, subKeyName,
                                        string.Join(Environment.NewLine, (string[])subKeyValue));
                                    break;

                                // Other kinds, such as QWord and ExpandString, use ToString().
                                default:
                                    strOut = RegKeyValueToString(eKeyType, regRootKey, sKeyPath, subKeyName,
                                        subKeyValue.ToString());
                                    break;
                            }

                            fileRegString.WriteLine(strOut);
                        }

                        // Set only after every value line is written; an exception from any value
                        // skips this and the catch returns false.
                        bExportResult = true;
                    }
                }
            }
            catch (Exception)
            {
                bExportResult = false;
            }

            return bExportResult;
        }

        /// <summary>
        /// Walks the tree depth-first and writes each key's own values before those of its subkeys.
        /// Each child key's values are written by the recursive call.
        /// </summary>
        static bool ExportRegKeysToString(RegistryKey regRootKey, string sKeyPath, string sFileName)
        {
            if (regRootKey is null)
            {
                return false;
            }

            bool bExportResult = false;

            try
            {
                // ReadSubTree asks for read access on this key and the subkeys opened from it
                // during the walk.
                using (RegistryKey subKey = regRootKey.OpenSubKey(sKeyPath, RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (subKey is null)
                    {
                        return false;
                    }

                    // The key's own values are appended before any child is visited, so a parent's
                    // lines always precede its descendants' lines.
                    ExportRegValuesToFileString(regRootKey, sKeyPath, sFileName);
                    string[] arrSubKeyNames = subKey.GetSubKeyNames();

                    foreach (string subKeyName in arrSubKeyNames)
                    {
                        // Child paths are built relative to the same root, e.g. "A" with child "B"
                        // gives "A\B", so every output line carries its full path from the root.
                        string sChildKeyPath = sKeyPath + "\\" + subKeyName;
                        ExportRegKeysToString(regRootKey, sChildKeyPath, sFileName);
                    }

                    bExportResult = true;
                }
            }
            catch (Exception)
            {
                bExportResult = false;
            }

            return bExportResult;
        }

        /// <summary>
        /// Returns false for a null root or when creating the file or writing the header throws.
        /// </summary>
        public static bool ExportRegKeysToFile(RegistryKey regRootKey, string sKeyPath, string sFileName,
            string sVersion)
        {
            if (regRootKey is null)
            {
                return false;
            }

            try
            {
                // false truncates any existing file, so every export starts with the version line
                // followed by an empty line.
                using (StreamWriter fileRegString = new StreamWriter(sFileName, false))
                {
                    fileRegString.WriteLine(sVersion);
                    fileRegString.WriteLine();
                }

                // The walk reopens the same file in append mode, which is why the header writer is
                // closed first.
                ExportRegKeysToString(regRootKey, sKeyPath, sFileName);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static bool ExportRegKeysToFile(RegistryKey eKeyRoot, string sKeyPath, string sFileName)
        {
            return ExportRegKeysToFile(eKeyRoot, sKeyPath, sFileName, EXPORT_REG_FILE_VERSION.ToString());
        }

        /// <summary>
        /// The view comes from GetDefaultRegistryView, so certain paths are read from the 32-bit or
        /// 64-bit view instead of the process default.
        /// </summary>
        public static string ReadRegKey(RegistryHive hive, string sKeyPath, string sSubKey,
            string sNoKeyFoundValue = "")
        {
            using (RegistryKey regRootKey = RegistryKey.OpenBaseKey(hive, GetDefaultRegistryView(sKeyPath)))
            {
                return ReadRegKey(regRootKey, sKeyPath, sSubKey, sNoKeyFoundValue);
            }
        }

        /// <summary>
        /// Returns sNoKeyFoundValue when the root is null, the key is missing, or the value is
        /// missing or of a kind GetSubKeyValue does not convert.
        /// </summary>
        public static string ReadRegKey(RegistryKey regRootKey, string sKeyPath, string sSubKey,
            string sNoKeyFoundValue = "")
        {
            string strResult = sNoKeyFoundValue;

            if (regRootKey == null)
            {
                return strResult;
            }

            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath, false))
            {
                if (regKey != null)
                {
                    strResult = GetSubKeyValue(regKey, sSubKey, sNoKeyFoundValue);
                }
            }

            return strResult;
        }

        /// <summary>
        /// Maps regRootKey to its hive by looking it up among the five Registry static base keys;
        /// on no match it returns false and the out value stays CurrentUser.
        /// </summary>
        static bool GetWow64RegistryRootKey(RegistryKey regRootKey, out RegistryHive hiveRootWoW64)
        {
            hiveRootWoW64 = RegistryHive.CurrentUser;
            bool bResult = false;
            if (regRootKey is null)
            {
                return bResult;
            }

            var supportHives = new System.Collections.Generic.Dictionary<RegistryKey, RegistryHive>
            {
                { Microsoft.Win32.Registry.ClassesRoot, RegistryHive.ClassesRoot },
                { Microsoft.Win32.Registry.CurrentConfig, RegistryHive.CurrentConfig },
                { Microsoft.Win32.Registry.CurrentUser, RegistryHive.CurrentUser },
                { Microsoft.Win32.Registry.LocalMachine, RegistryHive.LocalMachine },
                { Microsoft.Win32.Registry.PerformanceData, RegistryHive.PerformanceData }
            };
            if (supportHives.ContainsKey(regRootKey))
            {
                hiveRootWoW64 = supportHives[regRootKey];
                bResult = true;
                return bResult;
            }

            return bResult;
        }

        /// <summary>
        /// Reads from the 64-bit view of the hive matched from regRootKey; a root that is not one
        /// of the static base keys returns sNoKeyFoundValue without reading.
        /// </summary>
        public static string ReadRegKeyForWow64(RegistryKey regRootKey, string sKeyPath, string sSubKey,
            string sNoKeyFoundValue = "")
        {
            string strResult = sNoKeyFoundValue;
            if (!GetWow64RegistryRootKey(regRootKey, out RegistryHive hiveRootWoW64))
            {
                return strResult;
            }

            using (RegistryKey regHostClass32 = RegistryKey.OpenBaseKey(hiveRootWoW64, RegistryView.Registry64))
            {
                using (RegistryKey regKey = regHostClass32.OpenSubKey(sKeyPath, false))
                {
                    if (regKey != null)
                    {
                        strResult = GetSubKeyValue(regKey, sSubKey, sNoKeyFoundValue);
                    }
                }
            }

            return strResult;
        }

        /// <summary>
        /// Opens the base key in the view for sKeyPath before checking, so the answer can differ
        /// from a check through Registry.LocalMachine for the same path.
        /// </summary>
        public static bool RegKeyExists(RegistryHive hive, string sKeyPath)
        {
            using (RegistryKey regRootKey = RegistryKey.OpenBaseKey(hive, GetDefaultRegistryView(sKeyPath)))
            {
                return RegKeyExists(regRootKey, sKeyPath);
            }
        }

        /// <summary>
        /// True only if the key opens; a null root gives false. OpenSubKey here is read-only.
        /// </summary>
        public static bool RegKeyExists(RegistryKey regRootKey, string sKeyPath)
        {
            bool bExist = false;

            if (regRootKey is null)
            {
                return false;
            }

            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath))
            {
                bExist = regKey != null;
            }

            return bExist;
        }

        /// <summary>
        /// Chooses the registry view from the key path, then delegates; the base key is disposed
        /// after the write.
        /// </summary>
        public static bool WriteRegKey(RegistryValueKind eKeyType, RegistryHive hive, string sKeyPath, string sSubKey,
            string sSubKeyValue)
        {
            using (RegistryKey regRootKey = RegistryKey.OpenBaseKey(hive, GetDefaultRegistryView(sKeyPath)))
            {
                return WriteRegKey(eKeyType, regRootKey, sKeyPath, sSubKey, sSubKeyValue);
            }
        }


        /// <summary>
        /// sSubKey is the value name and sSubKeyValue its text. A null regRootKey throws rather
        /// than returning false, and an exception from CreateSubKey is not caught.
        /// </summary>
        public static bool WriteRegKey(RegistryValueKind eKeyType, RegistryKey regRootKey, string sKeyPath,
            string sSubKey, string sSubKeyValue)
        {
            bool bResult = false;
            // CreateSubKey opens the key writable, creating it and any missing parents first.
            using (RegistryKey regKey = regRootKey.CreateSubKey(sKeyPath))
            {
                if (regKey is null)
                {
                    return bResult;
                }

                try
                {
                    switch (eKeyType)
                    {
                        case RegistryValueKind.DWord:
                            int val = 0;
                            // Decimal is tried first, so "10" stores 10, not 16; only text that
                            // fails as decimal is read as hex.
                            if (int.TryParse(sSubKeyValue, out val))
                            {
                                regKey.SetValue(sSubKey, val, RegistryValueKind.DWord);
                            }
                            else
                            {
                                // Hex fallback: "1A" stores 26, and text that is neither decimal
                                // nor hex stores 0.
                                regKey.SetValue(sSubKey,
                                    NoneExceptionConvert.HexToInt32WithDefault(sSubKeyValue), RegistryValueKind.DWord);
                            }

                            break;

                        case RegistryValueKind.Binary:
                        case RegistryValueKind.MultiString:
                            // Both kinds are stored as Binary holding the text's bytes in the
                            // system default code page; GetSubKeyValue reverses this for Binary
                            // values.
                            var temp = System.Text.Encoding.Convert(System.Text.Encoding.Unicode,
                                System.Text.Encoding.Default,
                                System.Text.Encoding.Unicode.GetBytes(sSubKeyValue));
                            regKey.SetValue(sSubKey, temp, RegistryValueKind.Binary);
                            break;

                        case RegistryValueKind.String:
                            // A null value is stored as an empty string rather than failing.
                            regKey.SetValue(sSubKey, (sSubKeyValue ?? ""), RegistryValueKind.String);
                            break;

                        default:
                            // Other kinds receive the text itself; SetValue throws if the text
                            // cannot be stored as eKeyType, which the catch turns into false.
                            if (sSubKeyValue is null)
                            {
                                sSubKeyValue = string.Empty;
                            }

                            regKey.SetValue(sSubKey, sSubKeyValue, eKeyType);
                            break;
                    }

                    bResult = true;
                }
                catch (Exception)
                {
                    bResult = false;
                }
            }

            return bResult;
        }


        /// <summary>
        /// Steps an index through the subkey names: pass -1 to get the first name, then pass the
        /// same variable back for each next one.
        /// </summary>
        public static string GetNextRegKey(RegistryKey regRootKey, string sKeyPath, ref int nIndex)
        {
            string sResult = string.Empty;
            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath, false))
            {
                if (!(regKey is null))
                {
                    string[] subKeyNames = regKey.GetSubKeyNames();
                    // nIndex is increased even when the result is past the end, so the caller sees
                    // an empty string once it reaches the subkey count.
                    nIndex = nIndex + 1;

                    // Example: three subkeys and nIndex 2 gives 3, which is not below 3, so "" is
                    // returned. The names are re-read on each call, so keys added or removed
                    // between calls move the sequence.
                    if (nIndex < subKeyNames.Length)
                    {
                        sResult = subKeyNames[nIndex];
                    }
                }
            }

            return sResult;
        }

        /// <summary>
        /// Gives "" both when the key is missing and when it has no subkeys.
        /// </summary>
        public static string EnumerateRegKeys(RegistryKey regRootKey, string sKeyPath,
            string sKeyDelim = ",")
        {
            string sResult = string.Empty;
            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath))
            {
                if (regKey != null)
                {
                    string[] subKeyNames = regKey.GetSubKeyNames();
                    sResult = string.Join(sKeyDelim, subKeyNames);
                }
            }

            return sResult;
        }

        /// <summary>
        /// Produces name-value pairs, e.g. subkeys A and B with A having a value named A of 1 give
        /// "A*1,B*".
        /// </summary>
        public static string EnumerateRegKeyValues(RegistryKey regRootKey, string sKeyPath,
            string sKeyDelim = "*", string sValDelim = ",")
        {
            string sResult = string.Empty;
            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath))
            {
                if (regKey != null)
                {
                    var subKeyNames = regKey.GetSubKeyNames();
                    // GetValue is called with subkey names, not value names. A subkey with no
                    // value of the same name gives null, which becomes an empty string.
                    var subKeyValues = subKeyNames.Select(name => regKey.GetValue(name)?.ToString()).ToArray();
                    var zip = new string[subKeyNames.Length];
                    for (int i = 0; i < subKeyNames.Length; i++)
                    {
                        zip[i] = subKeyNames[i] + sKeyDelim + subKeyValues[i];
                    }

                    sResult = string.Join(sValDelim, zip);
                }
            }

            return sResult;
        }

        /// <summary>
        /// Same pairing as EnumerateRegKeyValues, but on the 64-bit view of the hive matched from
        /// regRootKey; an unmatched root gives "".
        /// </summary>
        [Obsolete("There is easy way in Microsoft.RegistryKey.GetSubKeyNames, and then GetValue than this function, here we keep it ONLY for legacy code.")]
        public static string EnumerateRegKeyValuesForWow64(RegistryKey regRootKey, string sKeyPath,
            string sKeyDelim = "*", string sValDelim = ",")
        {
            string sResult = string.Empty;
            if (!GetWow64RegistryRootKey(regRootKey, out RegistryHive hiveRootWoW64))
            {
                return sResult;
            }

            using (RegistryKey regHostClass32 = RegistryKey.OpenBaseKey(hiveRootWoW64, RegistryView.Registry64))
            {
                if (regHostClass32 != null)
                {
                    using (RegistryKey subKey = regHostClass32.OpenSubKey(sKeyPath))
                    {
                        if (subKey != null)
                        {
                            var subKeyNames = subKey.GetSubKeyNames();
                            var subKeyValues = subKeyNames.Select(name => subKey.GetValue(name)?.ToString()).ToArray();
                            var zip = new string[subKeyNames.Length];
                            for (int i = 0; i < subKeyNames.Length; i++)
                            {
                                zip[i] = subKeyNames[i] + sKeyDelim + subKeyValues[i];
                            }

                            sResult = string.Join(sValDelim, zip);
                        }
                    }
                }
            }

            return sResult;
        }

        /// <summary>
        /// Removes every value of sKeyPath\sSubKey but keeps the key itself and its subkeys; false
        /// only when that key cannot be opened.
        /// </summary>
        public static bool ClearRegKey(RegistryKey regRootKey, string sKeyPath, string sSubKey)
        {
            bool bResult = false;
            // Opened writable, which DeleteValue requires.
            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath + "\\" + sSubKey, true))
            {
                if (regKey != null)
                {
                    foreach (var valueName in regKey.GetValueNames())
                    {
                        regKey.DeleteValue(valueName, false);
                    }

                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Deletes sSubKey and everything under it. The parent is opened writable; true means the
        /// parent opened, even if sSubKey did not exist, since false stops DeleteSubKeyTree from
        /// throwing on a missing key.
        /// </summary>
        public static bool DeleteRegKey(RegistryKey regRootKey, string sKeyPath, string sSubKey)
        {
            bool bResult = false;
            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath, true))
            {
                if (regKey != null)
                {
                    regKey.DeleteSubKeyTree(sSubKey, false);
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// sSubKey names the value to delete; false passed to DeleteValue means a missing value is
        /// not an error, so true only says the key opened.
        /// </summary>
        public static bool DeleteRegKeyValue(RegistryKey regRootKey, string sKeyPath, string sSubKey = "")
        {
            bool bResult = false;

            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath, true))
            {
                if (regKey != null)
                {
                    // An empty value name is replaced by sKeyPath itself as the value name.
                    sSubKey = (sSubKey == string.Empty) ? sKeyPath : sSubKey;
                    regKey.DeleteValue(sSubKey, false);
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Turns a value into text by kind: strings as stored, DWord in decimal, Binary decoded
        /// from the default code page. Missing values and other kinds, such as QWord or
        /// MultiString, give sNoKeyFoundValue.
        /// </summary>
        static string GetSubKeyValue(RegistryKey regKey, string sSubKey, string sNoKeyFoundValue = "")
        {
            string strResult = sNoKeyFoundValue;

            var regValue = regKey.GetValue(sSubKey);

            if (regValue is null)
            {
                return strResult;
            }

            // GetValue has already expanded an ExpandString's environment variables, so the cast
            // yields the expanded text.
            switch (regKey.GetValueKind(sSubKey))
            {
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    strResult = (string)regValue;
                    break;
                case RegistryValueKind.Binary:
                    var temp1 = (byte[])regValue;
                    // Reverses WriteRegKey's Binary encoding: the bytes are read as
                    // default-code-page text and returned as a .NET string.
                    strResult = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(
                        System.Text.Encoding.Default, System.Text.Encoding.Unicode, temp1));
                    break;
                case RegistryValueKind.DWord:
                    strResult = regValue.ToString();
                    break;
            }

            return strResult;
        }

        /// <summary>
        /// Picks the registry view for a key path. Two product paths always use the 64-bit view;
        /// three other paths use 64-bit or 32-bit according to IsVigilServer64Bit; any other path
        /// gets Default.
        /// </summary>
        public static RegistryView GetDefaultRegistryView(string key)
        {
            // Uppercasing makes the match case-insensitive; a null key throws here.
            key = key.ToUpper();
            // A trailing backslash lets a path that ends exactly at a listed key match, and keeps
            // a longer sibling name from matching as a prefix. An empty path stays empty and gets
            // Default.
            if (key.Length > 0 && !key.EndsWith("\\")) key += "\\";
            if (key.Contains("SOFTWARE\\ZENLELIX TECH\\VIGIL V250\\") || key.Contains("SOFTWARE\\ZENLELIX TECH\\VIGIL V500\\"))
                return RegistryView.Registry64;
            if (key.Contains("SOFTWARE\\ZENLELIX TECH\\VIGIL DVR\\") || key.Contains("SOFTWARE\\ZENLELIX TECH\\EXTERNALANALYTICS\\") || key.Contains("SOFTWARE\\ZENLELIX TECH\\TIME ZONES\\"))
            {
                if (!IsVigilServer64Bit)
                    return RegistryView.Registry32;
                else
                    return RegistryView.Registry64;
            }
            return RegistryView.Default;
        }

        /// <summary>
        /// Reads the Start value of a service key in the 64-bit view of LocalMachine.
        /// </summary>
        static bool IsVigilServer64Bit
        {
            get
            {
                try
                {
                    using (RegistryKey regKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
                        RegistryView.Registry64))
                    {
                        using (var regSubKey = regKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\VIGIL Server Service"))
                        {
                            // 4 is the service Start value for disabled, so any other start mode
                            // gives true.
                            return ((int)regSubKey.GetValue("Start") != 4/*Disabled*/);
                        }
                    }
                }
                catch { }
                // A missing key, a missing Start value or a non-int value throws inside the try
                // and ends here as false.
                return false;
            }
        }
    }

}
