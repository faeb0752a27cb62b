/*
 * Reads and writes a list of VCM server entries kept in an INI-style file under the client's local
 * app data folder. The server count sits in the MAIN section, and each server has its own numbered
 * section starting at VCMSERVER1. Passwords pass through VigilCrypto: DecodeText on read and
 * EncodeText on write. The constructor registers the VCMs item, then fills it through Load, which
 * calls the static GetAllVCMInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Vigil.Crypto;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Settings;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings
{
    internal class VCMSettings : SettingGroupBase
    {
        private const string INI_VCM_SETTINGS = "VCMServerSettings.dat";
        private const string INI_SECTION_MAIN = "MAIN";
        private const string INI_KEY_NUMBER_VCM = "NumberVCMServers";
        private const string INI_SECTION_VCM_SERVERS = "VCMSERVER";
        private const string INI_KEY_NAME = "Name";
        private const string INI_KEY_IP_ADDRESS = "IPAddress";
        private const string INI_KEY_IP_PORT = "IPPort";
        private const string INI_KEY_VCM_USERNAME = "VCMUserName";
        private const string INI_KEY_VCM_PASSWORD = "VCMPassword";
        private const string INI_KEY_VCM_PROMPT_LOGIN = "PromptLogin";
        private const string INI_KEY_USE_DVR_AUTH = "UseDVRAuth";
        private const string INI_KEY_VCM_DVR_GROUP = "VCMDVRGroup";

        /// <summary>
        /// VCMs must be created and added before Load runs, because Load calls Initialize on it.
        /// Load as written returns true, so the log reports success unless an exception escapes.
        /// </summary>
        public VCMSettings()
        {
            Add((VCMs = new SettingItem<IEnumerable<CVCMInfo>>(new List<CVCMInfo>())));
            bool loaded = Load();
            _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, loaded ? "Successfully" : "Failed");
        }

        /// <summary>
        /// Reads the file again on each call. A missing or non-numeric count becomes 0 through
        /// ToInt32WithDefault(0), which gives an empty list. Missing keys give empty strings, and
        /// PromptLogin and UseDVRAuth then default to false.
        /// </summary>
        public static List<CVCMInfo> GetAllVCMInfo()
        {
            string filePath = VCMIniFilePath;
            int vcmCount = IniFileAccessor.GetIniString(filePath, INI_SECTION_MAIN, INI_KEY_NUMBER_VCM, "").ToInt32WithDefault(0);
            List<CVCMInfo> vcmInfos = new List<CVCMInfo>();

            for (int i = 0; i < vcmCount; i++)
            {
                // Sections are 1-based while the loop is 0-based: with a count of 2, this reads
                // VCMSERVER1 and VCMSERVER2.
                string section = INI_SECTION_VCM_SERVERS + (i + 1).ToString();
                vcmInfos.Add(
                    new CVCMInfo
                    {
                        Name = IniFileAccessor.GetIniString(filePath, section, INI_KEY_NAME, ""),
                        IPAddress = IniFileAccessor.GetIniString(filePath, section, INI_KEY_IP_ADDRESS, ""),
                        Port = IniFileAccessor.GetIniString(filePath, section, INI_KEY_IP_PORT, ""),
                        Username = IniFileAccessor.GetIniString(filePath, section, INI_KEY_VCM_USERNAME, ""),
                        Password = VigilCrypto.DecodeText(IniFileAccessor.GetIniString(filePath, section, INI_KEY_VCM_PASSWORD, "")),
                        PromptLogin = IniFileAccessor.GetIniString(filePath, section, INI_KEY_VCM_PROMPT_LOGIN, "").ToBooleanWithDefault(false),
                        UseDVRAuth = IniFileAccessor.GetIniString(filePath, section, INI_KEY_USE_DVR_AUTH, "").ToBooleanWithDefault(false),
                        VCMDVRGroup =  IniFileAccessor.GetIniString(filePath, section, INI_KEY_VCM_DVR_GROUP, ""),
                    });
            }

            return vcmInfos;
        }

        public SettingItem<IEnumerable<CVCMInfo>> VCMs { get; private set; }

        public override bool Load()
        {
            VCMs.Initialize(GetAllVCMInfo());
            return true;
        }

        /// <summary>
        /// Writes the count first, then renumbers the entries from 1 in enumeration order. Sections
        /// numbered above the new count stay in the file, but GetAllVCMInfo reads only up to the
        /// count. Booleans are written through bool.ToString() as "True" or "False", not as 1 or 0.
        /// </summary>
        protected override bool SaveImpl()
        {
            string filePath = VCMIniFilePath;
            IniFileAccessor.SetIniString(filePath, INI_SECTION_MAIN, INI_KEY_NUMBER_VCM, VCMs.Value.Count().ToString());

            int serverIndex = 0;
            foreach(var vcm in VCMs.Value)
            {
                ++serverIndex;
                string section = INI_SECTION_VCM_SERVERS + serverIndex.ToString();
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_NAME, vcm.Name);
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_IP_ADDRESS, vcm.IPAddress);
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_IP_PORT, vcm.Port);
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_VCM_USERNAME, vcm.Username);
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_VCM_PASSWORD, VigilCrypto.EncodeText(vcm.Password));
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_VCM_PROMPT_LOGIN, vcm.PromptLogin.ToString());
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_USE_DVR_AUTH, vcm.UseDVRAuth.ToString());
                IniFileAccessor.SetIniString(filePath, section, INI_KEY_VCM_DVR_GROUP, vcm.VCMDVRGroup);
            }
            return true;
        }

        /// <summary>
        /// The path is combined again on each access, so it follows the current value of
        /// VigilClientLocalAppDataPath.
        /// </summary>
        private static string VCMIniFilePath => Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, INI_VCM_SETTINGS);

        private static readonly ILogger _myLogger = LogService.GetLogger();
    }
}
