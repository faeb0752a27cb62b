using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.IO;
using Vigil.Utils;
using VigilActivation;

namespace Vigil.Core
{
    /// <summary>
    /// The CRegistry class acts at the registry class, and provides all functions related reg key access.
    /// </summary>
    public static class CRegistry
    {
        #region Const Defination

        public const int EXPORT_REG_FILE_VERSION = 1; //Registry file format version used to export or import reg keys

        /// <summary>
        /// The client's auto view settings (current user), one View{n} subkey per view.
        /// </summary>
        public const string AutoViewKey = "Software\\ZENLELIX Tech\\Vigil Client\\AutoView";

        /// <summary>
        /// The kind of registry access a caller asks for when it may need elevation.
        /// </summary>
        public enum UacActionType
        {
            Modify
        }

        #endregion
        #region export 
        /// <summary>
        /// make reg string for all regedit values
        /// </summary>
        /// <returns></returns>
        private static string RegKeyValueToString(
            RegistryValueKind eKeyType, RegistryKey eKeyRoot, string sKeyPath, string sKey, string sValue)
        {
            // Embedded line breaks are replaced by a marker so each exported value stays on one
            // line; the output line is type, root, path, name and value, separated by tabs.
            sValue = sValue.Replace(Environment.NewLine, "&crlf&");
            // An unmapped value kind makes this dictionary lookup throw, and the caller's catch
            // then ends the export of this key.
            int nType = RegistryNetNativeAdapter.ConvertNetRegistryValueKind2NativeTypeValue(eKeyType);
            // A root outside the adapter's table is written as the local machine hive, so the line
            // does not record the real root for such keys.
            int nRoot = RegistryNetNativeAdapter.ConvertNetRegistryRoot2Native(eKeyRoot);

            StringBuilder sbReturn = new StringBuilder();
            sbReturn.Append(nType.ToString());
            sbReturn.Append("\t");
            sbReturn.Append(nRoot.ToString());
            sbReturn.Append("\t");
            sbReturn.Append(sKeyPath);
            sbReturn.Append("\t");
            sbReturn.Append(sKey);
            sbReturn.Append("\t");
            sbReturn.Append(sValue);

            return sbReturn.ToString();
        }

        /// <summary>
        /// 将注册表下某键的所有值追加写入文件
        /// </summary>
        /// <param name="regRootKey">注册表根节点</param>
        /// <param name="sKeyPath">注册表路径</param>
        /// <param name="sFileName">输出文件名</param>
        /// <returns>成功:true,失败:false</returns>
        private static bool ExportRegValuesToFileString(RegistryKey regRootKey, string sKeyPath, string sFileName)
        {
            // A null root returns false before any file is touched.
            if (regRootKey == null)
            {
                return false;
            }
            bool bResult = false;
            try
            {
                // The key is opened read-only; a missing path returns false and writes nothing.
                using (var regKy = regRootKey.OpenSubKey(sKeyPath, false))
                {
                    if (regKy == null) { return false; }
                    // writos file must be done with diffeent open mode, independent to reg key process
                    using (StreamWriter sw = new StreamWriter(sFileName, true))
                    {
                        // Values are written in the order GetValueNames returns them; a key with
                        // no values writes no lines but still returns true.
                        string[] sKeyValueNames = regKy.GetValueNames();
                        foreach (string sKey in sKeyValueNames)
                        {
                            RegistryValueKind keyValueKind = regKy.GetValueKind(sKey);
                            object value = regKy.GetValue(sKey);
                            string sValueLineWithType = string.Empty;
                            switch (keyValueKind)
                            {
                                case RegistryValueKind.String:
                                    {
                                        sValueLineWithType = RegKeyValueToString(keyValueKind, regRootKey, sKeyPath, sKey, (string)value);
                                    }
                                    break;
                                case RegistryValueKind.Binary:
                                    {
                                        // Binary data becomes two uppercase hex digits per byte,
                                        // e.g. bytes 0x0A 0xFF give "0AFF".
                                        byte[] sKeyBin = (byte[])value;
                                        StringBuilder sbReg = new StringBuilder();
                                        for (int i = 0; i < sKeyBin.Length; i++)
                                        {
                                            sbReg.Append(string.Format("{0:X2}", sKeyBin[i]));
                                        }
                                        sValueLineWithType = RegKeyValueToString(keyValueKind, regRootKey, sKeyPath, sKey, sbReg.ToString());

                                    }
                                    break;
                                case RegistryValueKind.DWord:
                                    {
                                        // The bytes are reversed and read back as hex, which gives
                                        // the original integer again, e.g. 258 yields "00000102",
                                        // parsed as 258; the decimal form is written.
                                        byte[] buff = BitConverter.GetBytes(Convert.ToInt32(value));
                                        Array.Reverse(buff);
                                        string hex = String.Empty;
                                        foreach (byte element in buff)
                                            hex += element.ToString("X2");
                                        int decValuse = int.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                                        sValueLineWithType = RegKeyValueToString(keyValueKind, regRootKey, sKeyPath, sKey, decValuse.ToString());
                                    }
                                    break;
                                case RegistryValueKind.MultiString:
                                    sValueLineWithType = RegKeyValueToString(keyValueKind, regRootKey, sKeyPath, sKey, string.Join(Environment.NewLine, (string[])value));
                                    break;
                                default:
                                    {
                                        // try to convert all other value
                                        sValueLineWithType = RegKeyValueToString(keyValueKind, regRootKey, sKeyPath, sKey, value.ToString());
                                    }
                                    break;
                            }
                            sw.WriteLine(sValueLineWithType);
                        }
                    }
                    bResult = true;
                }
            }
            catch (Exception)
            {
                // Any failure, including a throw from the value-kind mapping, reports false; lines
                // already written stay in the file.
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// 递归将注册表下某树形结构所有键的所有值追加写入文件
        /// </summary>
        /// <param name="regRootKey">注册表根节点</param>
        /// <param name="sKeyPath">注册表路径</param>
        /// <param name="sFileName">输出文件名</param>
        /// <returns>成功:true,失败:false</returns>
        private static bool ExportRegKeysToString(RegistryKey regRootKey, string sKeyPath, string sFileName)
        {
            if (regRootKey == null)
            {
                return false;
            }
            bool bResult = false;
            try
            {
                // The ReadSubTree check lets the child keys be opened for reading while this
                // handle is open.
                using (RegistryKey regOpenKey = regRootKey.OpenSubKey(sKeyPath, RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (regOpenKey == null) { return false; }

                    // Read before the values export: Mono's registry closes this handle when that
                    // export opens and closes the same key.
                    string[] sUsersKeys = regOpenKey.GetSubKeyNames();

                    // The result is ignored, so a key whose values cannot be exported does not
                    // stop its children from being exported.
                    ExportRegValuesToFileString(regRootKey, sKeyPath, sFileName);

                    foreach (string s in sUsersKeys)
                    {
                        // The child path is built relative to the same root, so each level reopens
                        // from the root and the whole tree is walked depth-first.
                        string sKeyChildPath = sKeyPath + "\\" + s;
                        ExportRegKeysToString(regRootKey, sKeyChildPath, sFileName);
                    }
                    // True means only that this key opened; failures in children are not passed
                    // upward.
                    bResult = true;
                }
            }
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }


        /// <summary>
        /// 将注册表下某树形结构所有键的字符串,以及二进制值输出为可读文件
        /// </summary>
        /// <param name="regRootKey">注册表根节点</param>
        /// <param name="sKeyPath">注册表路径</param>
        /// <param name="sFileName">输出文件名</param>
        /// <param name="sVersion">文件格式版本</param>
        /// <returns>成功:true,失败:false</returns>
        public static bool ExportRegKeysToFile(RegistryKey regRootKey,
                                                string sKeyPath, string sFileName, string sVersion)
        {
            if (regRootKey == null)
            {
                return false;
            }

            string sValue = string.Empty;


            try
            {
                // The file is overwritten here and starts with the version line and an empty line;
                // everything after that is appended.
                using (StreamWriter sWriter = new StreamWriter(sFileName, false))
                {
                    sWriter.WriteLine(sVersion);
                    sWriter.WriteLine(); // add empty line
                }

                // export all children below
                ExportRegKeysToString(regRootKey, sKeyPath, sFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// note: this reg root key must be opened with permission to process
        /// 将注册表下某树形结构所有键的字符串,以及二进制值输出为可读文件
        /// </summary>
        /// <param name="eKeyRoot">注册表根节点</param>
        /// <param name="sKeyPath">注册表路径</param>
        /// <param name="sFileName">输出文件名</param>
        /// <returns>成功:true,失败:false</returns>
        public static bool ExportRegKeysToFile(RegistryKey eKeyRoot,
                                               string sKeyPath, string sFileName)
        {
            return ExportRegKeysToFile(eKeyRoot, sKeyPath, sFileName, EXPORT_REG_FILE_VERSION.ToString());
        }

        /// <summary>
        /// Writes back under regRootKey a file made by ExportRegKeysToFile: the first line must be
        /// nVersion, each value line is type, root, path, name and value separated by tabs. Lines
        /// whose path is not under sKeyPath are skipped.
        /// </summary>
        /// <returns>false if the file can't be read or holds another version</returns>
        public static bool ImportRegKeyFromFile(RegistryKey regRootKey, string sKeyPath, string sFileName, int nVersion)
        {
            if (regRootKey == null)
            {
                return false;
            }
            try
            {
                string[] sLines = File.ReadAllLines(sFileName);
                if (sLines.Length == 0 || sLines[0].Trim() != nVersion.ToString())
                {
                    return false;
                }
                foreach (string sLine in sLines.Skip(1))
                {
                    string[] sFields = sLine.Split(new[] { '\t' }, 5);
                    if (sFields.Length < 5 || !sFields[2].StartsWith(sKeyPath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    RegistryValueKind eKeyType = RegistryNetNativeAdapter.ConvertNativeKeyTypeValue2NetType(sFields[0].ToInt32WithDefault(0));
                    string sValue = sFields[4].Replace("&crlf&", Environment.NewLine);
                    if (eKeyType == RegistryValueKind.Binary)
                    {
                        // exported as two hex digits per byte
                        byte[] bValue = new byte[sValue.Length / 2];
                        for (int i = 0; i < bValue.Length; i++)
                        {
                            bValue[i] = Convert.ToByte(sValue.Substring(i * 2, 2), 16);
                        }
                        using (RegistryKey regKey = regRootKey.CreateSubKey(sFields[2]))
                        {
                            regKey.SetValue(sFields[3], bValue, RegistryValueKind.Binary);
                        }
                    }
                    else
                    {
                        WriteRegKey(eKeyType, regRootKey, sFields[2], sFields[3], sValue);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region reg access


        /// <summary>
        /// 获得固定的key的值,such as read "Code" key under "HKEY_LOCAL_MACHINE\SOFTWARE\ZENLELIX Tech\Vigil V250\Server" from access server
        /// </summary>
        /// <param name="hive">RegistryHive</param>
        /// <param name="sKeyPath">key path in registery</param>
        /// <param name="sSubKey">key name in registry</param>
        /// <param name="sNoKeyFoundValue">default result if not found</param>
        /// <returns>reg value</returns>
        public static string ReadRegKey(RegistryHive hive, string sKeyPath, string sSubKey, string sNoKeyFoundValue = "")
        {
            // The view is picked from the path, so product keys are read from the 64-bit or 32-bit
            // tree whatever the bitness of this process.
            using (var regRoot = RegistryKey.OpenBaseKey(hive, GetDefaultRegistryView(sKeyPath)))
            {
                return ReadRegKey(regRoot, sKeyPath, sSubKey, sNoKeyFoundValue);
            }
        }

        /// <summary>
        /// 获得固定的key的值
        /// </summary>
        /// <param name="regRootKey">RegistryRootKey</param>
        /// <param name="sKeyPath">key path in registery</param>
        /// <param name="sSubKey">key name in registry</param>
        /// <param name="sNoKeyFoundValue">default result if not found</param>
        /// <returns>reg value</returns>
        public static string ReadRegKey(RegistryKey regRootKey, string sKeyPath, string sSubKey, string sNoKeyFoundValue = "")
        {
            // The fallback value is returned for a null root, a missing key, a missing value and
            // any value kind GetSubKeyValue does not read.
            string sValue = sNoKeyFoundValue;
            if (regRootKey == null)
            {
                return sValue;
            }

            using (RegistryKey regKy = regRootKey.OpenSubKey(sKeyPath, false))
            {
                if (regKy != null)
                {
                    sValue = GetSubKeyValue(regKy, sSubKey, sNoKeyFoundValue);
                }
            }


            return sValue;
        }


        /// <summary>
        /// Get HKCU, HKLM like hive key for cross x86/x64 (WoW64) access.
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <param name="hiveRootWoW64"></param>
        /// <returns></returns>
        private static bool GetWow64RegistryRootKey(RegistryKey regRootKey, out RegistryHive hiveRootWoW64)
        {
            // The out value must be set on every path; it only counts when true is returned.
            hiveRootWoW64 = RegistryHive.CurrentUser;
            bool ret = false;
            if (regRootKey == null)
            {
                return ret;
            }
            // The table is keyed by the static root instances, so only those exact objects match;
            // a root opened by OpenBaseKey is not found and gives false.
            Dictionary<RegistryKey, RegistryHive> table = new Dictionary<RegistryKey, RegistryHive>
             {
                 {Registry.ClassesRoot,     RegistryHive.ClassesRoot},
                 {Registry.CurrentConfig,   RegistryHive.CurrentConfig},
                 {Registry.CurrentUser,     RegistryHive.CurrentUser},
                 {Registry.LocalMachine,    RegistryHive.LocalMachine},
                 {Registry.PerformanceData, RegistryHive.PerformanceData}
             };
            if (table.ContainsKey(regRootKey))
            {
                hiveRootWoW64 = table[regRootKey];
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// In case for example, access 
        /// HKLM\SOFTWARE\WOW6432Node\ZENLELIX Tech\Vigil V500\Broadcast\Global Settings
        /// from platform where runs 64bit OS and below app in 32bit mode, 
        /// .     which is checked by following is true: 
        /// .          (!System.Environment.Is64BitProcess && System.Environment.Is64BitOperatingSystem);
        /// This sample code would not work:
        /// using (var regInstallShell = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
        ///    Microsoft.Win32.RegistryView.Registry32))
        /// {
        ///   using (var regInstall = regInstallShell.OpenSubKey(strVigilBroadcastRegPath))
        ///   {
        /// Since HKLM is accessed as 32bit, and Registry\Machine\SOFTWARE\WOW6432Node is present in redirect list, 
        /// then access HKLM\SOFTWARE\WOW6432Node\ZENLELIX Tech\Vigil V500 would be redirect to another path below 
        /// SOFTWARE\Classes\VirtualStore\MACHINE\SOFTWARE\WOW6432Node and no value (encode type) was found and 
        /// then caused sample above actually returned 0 (deafult value) instead of 1 (real value stored in reg tree).
        /// Starting in Windows 10, version 1607 (Redstone 1), HKCU\SOFTWARE\Classes\VirtualStore and it's subkeys have been deleted and no longer used.
        /// refer: https://docs.microsoft.com/en-us/windows/win32/winprog64/registry-redirector-entries?redirectedfrom=MSDN
        /// https://support.microsoft.com/en-us/help/3214118/inaccessible-and-virtualized-registry-keys-for-32-bit-applications
        /// In order to access reg key in WoW64 mode we have to call OpenBaseKey with registry32/64 explicitly.
        /// In addition, if we dynamically load from registry into this table, it would cause procedure chicken-egg session, since 
        /// we need that table to open the reg key and get the value.
        /// </summary>
        /// <param name="regRootKey">the popular regdit root key, e.g. Registry.LocalMachine</param>
        /// <param name="sKeyPath"></param>
        /// <param name="sSubKey"></param>
        /// <param name="sNoKeyFoundValue"></param>
        /// <returns></returns>
        public static string ReadRegKeyForWow64(RegistryKey regRootKey, string sKeyPath, string sSubKey, string sNoKeyFoundValue = "")
        {
            string sValue = sNoKeyFoundValue;
            RegistryHive hiveRootWoW64;
            if (!GetWow64RegistryRootKey(regRootKey, out hiveRootWoW64))
            {
                return sValue;
            }
            // The 64-bit view is opened on purpose so that WoW64 redirection does not send 32-bit
            // reads to another path.
            using (var regInstallShell = RegistryKey.OpenBaseKey(hiveRootWoW64, RegistryView.Registry64))
            {
                using (RegistryKey regInstall = regInstallShell.OpenSubKey(sKeyPath, false))
                {
                    if (regInstall != null)
                    {
                        sValue = GetSubKeyValue(regInstall, sSubKey, sNoKeyFoundValue);
                    }
                }
            }
          
            return sValue;
        }

        /// <summary>
        /// Reads a value from the 64-bit view of the hive, whatever the bitness of this process.
        /// </summary>
        public static string ReadRegKey64(RegistryHive hive, string sKeyPath, string sSubKey, string sNoKeyFoundValue = "")
        {
            using (var regRoot = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64))
            {
                return ReadRegKey(regRoot, sKeyPath, sSubKey, sNoKeyFoundValue);
            }
        }

        /// <summary>
        /// 检查注册表某key是否存在
        /// </summary>
        /// <param name="hive">注册表根节点</param>
        /// <param name="sKeyPath">注册表路径</param>
        /// <returns>存在:true,不存在:false</returns>
        public static bool RegKeyExists(RegistryHive hive, string sKeyPath)
        {
            using (var regRoot = RegistryKey.OpenBaseKey(hive, GetDefaultRegistryView(sKeyPath)))
            {
                return RegKeyExists(regRoot, sKeyPath);
            }
        }

        /// <summary>
        /// 检查注册表某key是否存在
        /// </summary>
        /// <param name="regRootKey">注册表根节点</param>
        /// <param name="sKeyPath">注册表路径</param>
        /// <returns>存在:true,不存在:false</returns>
        public static bool RegKeyExists(RegistryKey regRootKey, string sKeyPath)
        {
            bool bReturn = false;
            if (regRootKey == null)
            {
                return false;
            }
          
            using (RegistryKey regKy = regRootKey.OpenSubKey(sKeyPath))
            {
                // An existing key with no values or subkeys still counts as present.
                bReturn = regKy != null ? true : false;
            }


            return bReturn;
        }

        /// <summary>
        /// 往注册表某key内写入数据
        /// </summary>
        /// <param name="eKeyType"></param>
        /// <param name="hive"></param>
        /// <param name="sKeyPath"></param>
        /// <param name="sSubKey"></param>
        /// <param name="sSubKeyValue"></param>
        /// <returns></returns>
        public static bool WriteRegKey(RegistryValueKind eKeyType, RegistryHive hive, 
                                       string sKeyPath, string sSubKey, string sSubKeyValue)
        {

            // The write uses the same view choice as the reads, so a value written here is seen by
            // ReadRegKey with the same hive and path.
            using (var regRoot = RegistryKey.OpenBaseKey(hive, GetDefaultRegistryView(sKeyPath)))
            {
                return WriteRegKey(eKeyType, regRoot, sKeyPath, sSubKey, sSubKeyValue);
            }
        }


        /// <summary>
        /// 往注册表某key内写入数据
        /// </summary>
        /// <param name="eKeyType"></param>
        /// <param name="regRootKey"></param>
        /// <param name="sKeyPath"></param>
        /// <param name="sSubKey"></param>
        /// <param name="sSubKeyValue"></param>
        /// <returns></returns>
        public static bool WriteRegKey(RegistryValueKind eKeyType, RegistryKey regRootKey,
                                       string sKeyPath, string sSubKey, string sSubKeyValue)
        {
            bool bResult = false;

            // the default reg view, since this function utilizes CreateSubKey not only for 64bit key write, but also creating 32bit tree.
            using (RegistryKey regKey = regRootKey.CreateSubKey(sKeyPath))
            {
                if (regKey != null)
                {
                    try
                    {
                        switch (eKeyType)
                        {
                            case RegistryValueKind.DWord:
                                {
                                    int nDWORD = 0;
                                    // Decimal is tried first, so "10" is stored as 10 and not 16;
                                    // only a string that is not decimal is read as hex, and a
                                    // string that fails both stores 0.
                                    if (int.TryParse(sSubKeyValue, out nDWORD))
                                    {
                                        regKey.SetValue(sSubKey,
                                                         nDWORD,
                                                         RegistryValueKind.DWord);
                                    }
                                    else
                                    {
                                        // in case this DWORD key is in hex string
                                        regKey.SetValue(sSubKey,
                                                         NoneExceptionConvert.HexToInt32WithDefault(sSubKeyValue, 0),
                                                         RegistryValueKind.DWord);
                                    }
                                }
                                break;
                            case RegistryValueKind.Binary:
                            case RegistryValueKind.MultiString:
                                {
                                    // MultiString input is also stored as Binary: the text is
                                    // converted to the system default code page, so characters it
                                    // lacks are lost.
                                    byte[] bkey = Encoding.Convert(Encoding.Unicode,
                                                               Encoding.Default, Encoding.Unicode.GetBytes(sSubKeyValue));

                                    regKey.SetValue(sSubKey,
                                                     bkey,
                                                     RegistryValueKind.Binary);
                                }

                                break;
                            case RegistryValueKind.String:
                                {
                                    regKey.SetValue(sSubKey,
                                                     sSubKeyValue == null ? "" : sSubKeyValue,
                                                     RegistryValueKind.String);
                                }
                                break;
                            default:
                                {
                                    // for others just set as everything as is.
                                    if (sSubKeyValue == null)
                                    {
                                        // Null is swapped for an empty string so SetValue gets a
                                        // value; whether the kind accepts a string is left to
                                        // SetValue, and a failure returns false.
                                        sSubKeyValue = String.Empty;
                                    }
                                    regKey.SetValue(sSubKey,
                                                     sSubKeyValue,
                                                     eKeyType);
                                }
                                break;
                        }

                        bResult = true;
                    }
                    catch (Exception)
                    {
                        bResult = false;
                    }
                }
            }

            return bResult;
        }
        /// <summary>
        /// 获取某key下的下一个子key
        /// </summary>
        /// <param name="regRootKey">RegistryKey</param>
        /// <param name="sKeyPath"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public static string GetNextRegKey(RegistryKey regRootKey, string sKeyPath, ref int nIndex)
        {
            string sValue = string.Empty;
            // regRootKey is not null-checked here; the same is true of the enumerate and delete
            // methods below.
            using (RegistryKey regSubKey = regRootKey.OpenSubKey(sKeyPath, false))
            {
                if (regSubKey != null)
                {
                    string[] sKeyNames = regSubKey.GetSubKeyNames();
                    // nIndex is advanced before the lookup, so start callers at -1 to get the
                    // first name; the names are read again on every call, and when none are left
                    // an empty string is returned and nIndex is still advanced.
                    nIndex++;
                    if (nIndex < sKeyNames.Length)
                    {
                        sValue = sKeyNames[nIndex];
                    }
                }
            }

            return sValue;
        }
        /// <summary>
        /// 枚举某key下所有子key
        /// </summary>
        /// <param name="regRootKey">RegistryKey</param>
        /// <param name="sKeyPath"></param>
        /// <param name="sKeyDelim">保存子键key的分隔符　缺省为","</param>
        /// <returns>所有子健值的字符串</returns>
        public static string EnumerateRegKeys(RegistryKey regRootKey, string sKeyPath, string sKeyDelim = ",")
        {
            string sValue = string.Empty;
            using (RegistryKey regSubKey = regRootKey.OpenSubKey(sKeyPath))
            {
                if (regSubKey != null)
                {
                    string[] sKeyNames = regSubKey.GetSubKeyNames();
                    // A missing key and a key with no subkeys both give an empty string, so
                    // callers cannot tell them apart.
                    sValue = string.Join(sKeyDelim, sKeyNames);
                }
            }

            return sValue;
        }


        /// <summary>
        /// 枚举出一个路径下所有key以及key值
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <param name="sKeyPath"></param>
        /// <param name="sKeyDelim">缺省分割符为*</param>
        /// <param name="sValDelim">缺省分割符为,</param>
        /// <returns>字符串</returns>
        public static string EnumerateRegKeyValues(RegistryKey regRootKey,
                                                   string sKeyPath,
                                                   string sKeyDelim = "*", string sValDelim = ",")
        {
            string sValue = string.Empty;

            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath))
            {
                if (regKey != null)
                {
                    string[] sKeyNames = regKey.GetSubKeyNames();
                    // Each value is read from this key under the subkey's name, not from the
                    // subkey; when no value of that name exists, an empty string is used.
                    string[] sKeyValues = sKeyNames.Select(name => Convert.ToString(regKey.GetValue(name))).ToArray();
                    string[] sKeyList = new string[sKeyNames.Length];

                    for (int i = 0; i < sKeyNames.Length; i++)
                    {
                        // Each entry is name, key delimiter, value; entries are joined by
                        // sValDelim, e.g. "A*1,B*2" with the defaults.
                        sKeyList[i] = sKeyNames[i] + sKeyDelim + sKeyValues[i];
                    }
                    sValue = string.Join(sValDelim, sKeyList);
                }


            }

            return sValue;
        }
        /// <summary>
        /// Will enumerate wow6432 root registry
        /// 枚举出一个路径下所有key以及key值  
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <param name="sKeyPath"></param>
        /// <param name="sKeyDelim"></param>
        /// <param name="sValDelim"></param>
        /// <returns></returns>
        [ObsoleteAttribute("There is easy way in Microsoft.RegistryKey.GetSubKeyNames, and then GetValue than this function, here we keep it ONLY for legacy code.")]
        public static string EnumerateRegKeyValuesForWow64(RegistryKey regRootKey,
                                                         string sKeyPath,
                                                         string sKeyDelim = "*", string sValDelim = ",")
        {
            string sValue = string.Empty;
            RegistryHive hiveRootWoW64;
            if (!GetWow64RegistryRootKey(regRootKey, out hiveRootWoW64))
            {
                return sValue;
            }
            using (RegistryKey regKeyShell = RegistryKey.OpenBaseKey(hiveRootWoW64, RegistryView.Registry64))
            {
                if (regKeyShell != null)
                {
                    using (RegistryKey regKey = regKeyShell.OpenSubKey(sKeyPath))
                    {
                        if (regKey != null)
                        {
                            string[] sKeyNames = regKey.GetSubKeyNames();
                            string[] sKeyValues = sKeyNames.Select(name => Convert.ToString(regKey.GetValue(name))).ToArray();
                            string[] sKeyList = new string[sKeyNames.Length];
                            for (int i = 0; i < sKeyNames.Length; i++)
                            {
                                sKeyList[i] = sKeyNames[i] + sKeyDelim + sKeyValues[i];
                            }
                            sValue = string.Join(sValDelim, sKeyList);
                        }
                    }
                }
            }

            return sValue;
        }
        /// <summary>
        /// 清除某key内所有值
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <param name="sKeyPath"></param>
        /// <param name="sSubKey"></param>
        /// <returns></returns>
        public static bool ClearRegKey(RegistryKey regRootKey, string sKeyPath, string sSubKey)
        {
            bool bResult = false;
            // Only the values of the subkey are removed; the key itself and its child keys remain.
            using (RegistryKey regKy = regRootKey.OpenSubKey(sKeyPath + "\\" + sSubKey, true))
            {
                if (regKy != null)
                {
                    string[] sKeyNames = regKy.GetValueNames();
                    foreach (string sKey in sKeyNames)
                    {
                        // The false argument keeps a value that has already gone from throwing.
                        regKy.DeleteValue(sKey, false);
                    }

                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 删除key内子key
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <param name="sKeyPath"></param>
        /// <param name="sSubKey"></param>
        /// <returns></returns>
        public static bool DeleteRegKey(RegistryKey regRootKey, string sKeyPath, string sSubKey = "")
        {
            bool bResult = false;

            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath, true))
            {
                if (regKey != null)
                {
                    // The whole subtree is deleted; false makes a missing subkey a no-op, so true
                    // still means only that the parent opened.
                    regKey.DeleteSubKeyTree(sSubKey, false);
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 删除key的值
        /// </summary>
        /// <param name="regRootKey"></param>
        /// <param name="sKeyPath"></param>
        /// <param name="sSubKey"></param>
        /// <returns></returns>
        public static bool DeleteRegKeyValue(RegistryKey regRootKey, string sKeyPath, string sSubKey = "")
        {
            bool bResult = false;
            using (RegistryKey regKey = regRootKey.OpenSubKey(sKeyPath, true))
            {
                if (regKey != null)
                {
                    // With no value name given, the path itself is used as the value name.
                    sSubKey = sSubKey == string.Empty ? sKeyPath : sSubKey;
                    regKey.DeleteValue(sSubKey, false);
                    bResult = true;
                }
            }
            return bResult;
        }


        /// <summary>
        /// get value for specified key
        /// </summary>
        /// <param name="regKey">reg key</param>
        /// <param name="sSubKey">sub key</param>
        /// <param name="sNoKeyFoundValue">not found value</param>
        /// <returns>value of subkey</returns>
        private static string GetSubKeyValue(RegistryKey regKey, string sSubKey, string sNoKeyFoundValue = "")
        {
            string sValue = sNoKeyFoundValue;

            // A missing value returns the fallback before GetValueKind, which would throw for a
            // missing name.
            object value = regKey.GetValue(sSubKey);
            if (value == null) { return sValue; }
            switch (regKey.GetValueKind(sSubKey))
            {
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    {
                        sValue = (string)value;
                    }
                    break;
                case RegistryValueKind.Binary:
                    {
                        Byte[] buff = (Byte[])value;
                        // This reverses WriteRegKey's Binary encoding through the default code
                        // page, so a value written there reads back as the same text.
                        sValue = Encoding.Unicode.GetString(Encoding.Convert(Encoding.Default,
                                                     Encoding.Unicode, buff));
                    }
                    break;
                case RegistryValueKind.DWord:
                    {
                        // DWORD is shown as signed decimal; QWord, MultiString and other kinds
                        // fall through and return the fallback.
                        sValue = value.ToString();
                    }


                    break;
            }
            return sValue;
        }
        /// <summary>
        /// 获取key路径上Registry View
        /// </summary>
        /// <param name="key">注册表路径</param>
        /// <returns>RegistryView</returns>
        public static RegistryView GetDefaultRegistryView(string key)
        {
            // The match ignores case, and a trailing backslash is added so a path that ends at the
            // product key still matches the patterns that end with one.
            key = key.ToUpper();
            // add one more backslash
            if (key.Length > 0 && !key.EndsWith("\\")) { key += "\\"; }
            // can't read V250 here, since new/old path both may like "SOFTWARE\\ZENLELIX Tech\\Vigil v250\\"
            if (key.Contains("SOFTWARE\\ZENLELIX TECH\\VIGIL V250\\")
                || key.Contains("SOFTWARE\\ZENLELIX TECH\\VIGIL V500\\"))
            {
                return RegistryView.Registry64;
            }
            if (key.Contains("SOFTWARE\\ZENLELIX TECH\\VIGIL DVR\\")
               || key.Contains("SOFTWARE\\ZENLELIX TECH\\EXTERNALANALYTICS\\")
               || key.Contains("SOFTWARE\\ZENLELIX TECH\\TIME ZONES\\"))
            {
                // These trees follow the bitness of the installed server service, found by reading
                // the registry.
                if (!IsVigilServer64Bit)
                {
                    return RegistryView.Registry32;
                }
                else
                {
                    return RegistryView.Registry64;
                }
            }

            return RegistryView.Default;
        }

        // The server service is checked in the 64bit view of HKLM; if it can not be read, false is returned.
        private static bool IsVigilServer64Bit
        {
            get
            {
                try
                {
                    using (var view = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    {
                        using (var rk = view.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\VIGIL Server Service"))
                        {
                            // A Start value of 4 means the service is disabled; a missing key or
                            // value throws and is caught, which counts as 32-bit.
                            return (int)rk.GetValue("Start") != 4;
                        }
                    }
                }
                catch { }
                return false;
            }
        }
        #endregion
    }
}
