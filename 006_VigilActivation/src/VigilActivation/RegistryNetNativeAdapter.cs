using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace VigilActivation
{
    /// <summary>
    /// This class converts registry root keys and value kinds between .NET and native values.
    /// </summary>
    public static class RegistryNetNativeAdapter
    {
        #region Const Defination

        /// <summary>
        /// Hive handles are large unsigned values, so unchecked casts keep the top bit as negative
        /// ints.
        /// </summary>
        private const int REG_HIVE_HKEY_CLASSES_ROOT = unchecked((int)0x80000000);
        private const int REG_HIVE_HKEY_CURRENT_USER = unchecked((int)0x80000001);
        private const int REG_HIVE_HKEY_LOCAL_MACHINE = unchecked((int)0x80000002);
        private const int REG_HIVE_HKEY_USERS = unchecked((int)0x80000003);
        private const int REG_HIVE_HKEY_CURRENT_CONFIG = unchecked((int)0x80000005);

        /// <summary>
        /// Registry key type
        /// </summary>
        private enum EnumKeyType
        {
            REG_NONE = 0,  // No value type
            REG_SZ = 1, // Unicode nul terminated string
            REG_EXPAND_SZ = 2, // Unicode nul terminated string(with environment variable references)
            REG_BINARY = 3, // Free form binary
            REG_DWORD = 4, // 32-bit number
            /// <summary>
            /// This has the same value as REG_DWORD, so IsEnumDefined and the tables treat both as
            /// one member.
            /// </summary>
            REG_DWORD_LITTLE_ENDIAN = 4,  // 32-bit number (same as REG_DWORD)
            REG_DWORD_BIG_ENDIAN = 5, // 32-bit number
            REG_LINK = 6, // Symbolic Link (unicode)
            REG_MULTI_SZ = 7, // Multiple Unicode strings
            REG_RESOURCE_LIST = 8, // Resource list in the resource map
            REG_FULL_RESOURCE_DESCRIPTOR = 9, // Resource list in the hardware description
            REG_RESOURCE_REQUIREMENTS_LIST = 10,
            REG_QWORD_LITTLE_ENDIAN = 11 // 64-bit number (same as REG_QWORD)
        };
        #endregion
        #region conversion of types


        /// <summary>
        /// convert between base key
        /// </summary>
        /// <param name="key">base key in system windows</param>
        /// <returns>base key in third party api, HKEY_LOCAL_MACHINE if not found</returns>
        public static int ConvertNetRegistryRoot2Native(RegistryKey key)
        {
            // Any root not in the table maps to the local machine hive instead of failing.
            if (_registryRootTable.ContainsKey(key))
            {
                return _registryRootTable[key];
            }

            return REG_HIVE_HKEY_LOCAL_MACHINE;
        }

        /// <summary>
        /// convert between base key
        /// </summary>
        /// <param name="nNativeRootKey">base key in third party api</param>
        /// <returns>base key in system windows</returns>
        public static RegistryKey ConvertNativeResgistryRoot2Net(int nNativeRootKey)
        {
            RegistryKey reg = Registry.CurrentUser;
            bool bFound = false;
            foreach (KeyValuePair<RegistryKey, Int32> kv in _registryRootTable)
            {
                if (kv.Value == nNativeRootKey)
                {
                    reg = kv.Key;
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                // An unknown handle throws, unlike the reverse conversion, which falls back.
                throw new ArgumentOutOfRangeException("Invalid native root key value:" + nNativeRootKey);
            }

            return reg;
        }

        /// <summary>
        /// convert key value type
        /// </summary>
        /// <param name="nNativeKeyTypeValue">kay value type in native base key</param>
        /// <returns>Key value type in system windows</returns>
        public static RegistryValueKind ConvertNativeKeyTypeValue2NetType(int nNativeKeyTypeValue)
        {
            // Only defined members are looked up; every defined value has an entry in the
            // native-to-.NET table, so the lookup cannot miss.
            if (typeof(EnumKeyType).IsEnumDefined(nNativeKeyTypeValue))
            {
                EnumKeyType eNative = (EnumKeyType)nNativeKeyTypeValue;
                return _registryNativeKeyValueToTypesTable[eNative];
            }

            return RegistryValueKind.Unknown;
        }

        /// <summary>
        /// convert key value type
        /// </summary>
        /// <param name="netValueKind">Key value type in system windows</param>
        /// <returns>kay value type in native base key</returns>
        public static int ConvertNetRegistryValueKind2NativeTypeValue(RegistryValueKind netValueKind)
        {
            // A kind not in the table, such as the None sentinel values, throws
            // KeyNotFoundException.
            return (Int32)(_registryKeyTypeToValuesTable[netValueKind]);
        }
        #endregion

        #region Private Members


        /// <summary>
        /// The keys are the static root objects, so only those same instances match.
        /// </summary>
        private static Dictionary<RegistryKey, Int32> _registryRootTable = new Dictionary<RegistryKey, int>()
        {
            {Registry.ClassesRoot,    REG_HIVE_HKEY_CLASSES_ROOT},
            {Registry.CurrentConfig,  REG_HIVE_HKEY_CURRENT_CONFIG},
            {Registry.CurrentUser,    REG_HIVE_HKEY_CURRENT_USER},
            {Registry.LocalMachine,   REG_HIVE_HKEY_LOCAL_MACHINE},
            {Registry.Users,          REG_HIVE_HKEY_USERS},
        };

        private static Dictionary<EnumKeyType, RegistryValueKind> _registryNativeKeyValueToTypesTable = new Dictionary<EnumKeyType, Microsoft.Win32.RegistryValueKind>()
        {
            {EnumKeyType.REG_NONE,      RegistryValueKind.None},
            {EnumKeyType.REG_SZ,        RegistryValueKind.String},
            {EnumKeyType.REG_EXPAND_SZ,  RegistryValueKind.ExpandString},
            {EnumKeyType.REG_BINARY,    RegistryValueKind.Binary},
            {EnumKeyType.REG_DWORD,     RegistryValueKind.DWord},
            {EnumKeyType.REG_DWORD_BIG_ENDIAN,      RegistryValueKind.None},
            {EnumKeyType.REG_LINK,      RegistryValueKind.None},
            {EnumKeyType.REG_MULTI_SZ,  RegistryValueKind.MultiString},
            {EnumKeyType.REG_RESOURCE_LIST,  RegistryValueKind.None},
            {EnumKeyType.REG_FULL_RESOURCE_DESCRIPTOR,  RegistryValueKind.None},
            {EnumKeyType.REG_RESOURCE_REQUIREMENTS_LIST,  RegistryValueKind.None},
            {EnumKeyType.REG_QWORD_LITTLE_ENDIAN,    RegistryValueKind.QWord}
        };

        private static Dictionary<RegistryValueKind, EnumKeyType> _registryKeyTypeToValuesTable = new Dictionary<Microsoft.Win32.RegistryValueKind, EnumKeyType>()
        {
            {RegistryValueKind.None, EnumKeyType.REG_NONE},
            {RegistryValueKind.String,EnumKeyType.REG_SZ},
            {RegistryValueKind.Binary,EnumKeyType.REG_BINARY},
            {RegistryValueKind.DWord,EnumKeyType.REG_DWORD},
            {RegistryValueKind.MultiString,EnumKeyType.REG_MULTI_SZ},
            {RegistryValueKind.ExpandString,EnumKeyType.REG_EXPAND_SZ},
            {RegistryValueKind.Unknown,EnumKeyType.REG_NONE},
            {RegistryValueKind.QWord,EnumKeyType.REG_QWORD_LITTLE_ENDIAN}
        };

        #endregion

    }
}
