/*
 * Writes and reads the client's server list as an INI-style text file, and builds server entries
 * from a VCM reply. SaveToLocal writes a MAIN section, one SITE section per group and one SERVER
 * section per server, with optional whole-file encryption. LoadFromLocal first runs
 * MigrateSettings on the default file, decrypts into a temporary file when a key is given, and
 * rejects expired lists. It then rebuilds ServerGroup and VigilServer objects through
 * IniFileAccessor. LoadFromVCM takes either an XML payload or parser rows, maps them to GUIDs
 * through the virtual switch settings file, and can persist the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ATLPARSERLib;
using ATLSECURELib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.ClientSettings;
using Vigil;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.VigilCommon
{
    /// <summary>
    /// Handles serialization/deserialization for the settings related to the server list
    /// </summary>
    internal class CServersSettingsSerializer
    {
        /// <summary>
        /// Full path of the default settings file, built once in the constructor. It is used
        /// whenever a caller passes an empty file name, and it is the only file MigrateSettings
        /// touches.
        /// </summary>
        private readonly string _settingsFileName;
        /// <summary>
        /// Written as the Version key of MAIN by SaveToLocal. MigrateSettings treats any stored
        /// version below 1 as an old file whose passwords still need encrypting.
        /// </summary>
        private const string SETTINGS_VERSION = "1";
        private const string INI_SERVER_SETTINGS = "ServerSettings.dat";

        /// <summary>
        /// MAIN holds the version, the expiry date and the two counts. The loader uses the counts
        /// to know how many numbered SITE and SERVER sections to read.
        /// </summary>
        private const string INI_SECTION_MAIN = "MAIN";
        private const string INI_KEY_SETTINGS_VERSION = "Version";
        private const string INI_KEY_EXPIRY_DATE = "ExpiryDate";
        private const string INI_KEY_NUMBER_SERVER = "NumberServers";
        private const string INI_KEY_NUMBER_SITE = "NumberSites";

        /// <summary>
        /// Site sections are written as SITE1, SITE2 and so on, by appending a 1-based index to
        /// this prefix.
        /// </summary>
        private const string INI_SECTION_SITE = "SITE";
        private const string INI_KEY_SITENAME = "SiteName";
        private const string INI_KEY_SITEKEY = "SiteKey";

        /// <summary>
        /// Server sections are SERVER1..SERVERn, numbered the same way as the site sections.
        /// </summary>
        private const string INI_SECTION_SERVERS = "SERVER";
        private const string INI_KEY_REMOTE_SERVER = "RemoteServer";
        private const string INI_KEY_DESCRIPTION = "Description";
        /// <summary>
        /// UserName and Password appear in a server section only when SaveToLocal found SaveLogon
        /// or IsReviewStation set. Otherwise the loader reads them as empty.
        /// </summary>
        private const string INI_KEY_USERNAME = "UserName";
        private const string INI_KEY_PASSWORD = "Password";
        private const string INI_KEY_GUID = "GUID";
        private const string INI_KEY_REMOTE_GUID = "RemoteGUID";
        private const string INI_KEY_IP_PORT_DATA = "IPPortData";
        private const string INI_KEY_IP_PORT_LIVE = "IPPortLive";
        private const string INI_KEY_IP_PORT_PLAYBACK = "IPPortPlayback";
        private const string INI_KEY_IP_PORT_REMOTE_UPDATES = "IPPortRemoteUpdates";
        private const string INI_KEY_IP_PORT_CAMERA_CONTROL = "IPPortCameraControl";
        private const string INI_KEY_IP_PORT_REMOTE_REG = "IPPortRemoteReg";
        private const string INI_KEY_IP_PORT_SMART_SEARCH = "IPPortSmartSearch";
        private const string INI_KEY_IP_PORT_HTTP = "IPPortHTTP";
        private const string INI_KEY_IP_PORT_WEB_BROWSER = "IPPortWebBrowser";
        private const string INI_KEY_ALARM_PULL_MODE = "AlarmPullMode";
        private const string INI_KEY_ALARM_PULL_INTERVAL = "AlarmPullInterval";
        private const string INI_KEY_POS_CHECK_MODE = "POSCheckMode";
        private const string INI_KEY_POS_CHECK_INTERVAL = "POSCheckInterval";
        private const string INI_KEY_LIVE_RELAY_MODE = "LiveRelayMode";
        private const string INI_KEY_LIVE_RELAY_INTERVAL = "LiveRelayInterval";
        private const string INI_KEY_USE_VIGIL_CONNECT = "UseVigilConnect";
        private const string INI_KEY_VIGIL_CONNECT_ALIAS = "VigilConnectAlias";
        private const string INI_KEY_USE_SITE_NAME_FOR_DESCRIPTION = "UseSiteNameForDescription";
        private const string INI_KEY_IS_REVIEW_STATION = "IsReviewStation";
        private const string INI_KEY_IS_UDP_SIMULATED_DVR = "IsUdpSimulatedDvr";
        private const string INI_KEY_IS_HIK_SIMULATED_DVR = "IsHikSimulatedDvr";
        /// <summary>
        /// Holds the server's ServerGroupKey, which links it to the SiteKey of one of the SITE
        /// sections.
        /// </summary>
        private const string INI_KEY_SITE = "Site";
        private const string INI_KEY_PATH = "PATH";
        private const string INI_KEY_SERVER_TYPE = "ServerType";
        private const string INI_KEY_USE_ENCRYPTION = "UseEncryption";    //if field not existed, default is true

        /// <summary>
        /// Keeps the raw application data path in AppDataPath, so
        /// GetVCMVirtualSwitchSettingsFileName can resolve its folder later.
        /// </summary>
        public CServersSettingsSerializer(string sApplicationDataPath)
        {
            _settingsFileName = Path.Combine(SpecialFolderHelper.GetProgramLocalAppDataPath(sApplicationDataPath), INI_SERVER_SETTINGS).ToString();

            AppDataPath = sApplicationDataPath;
        }

        /// <summary>
        /// Builds the whole file in memory, optionally encrypts it, then writes it in one pass. The
        /// result is always true; write failures surface as exceptions instead. Extra
        /// review-station credentials, if supplied, replace a matching server's logon before it is
        /// written.
        /// </summary>
        public bool SaveToLocal(List<ServerGroup> sites, IEnumerable<CServer> servers, string sFileName, string sReviewStationGUID = null, string sReviewStationUserName = null, string sReviewStationPassword = null, string encryptionKey = "", string expiryDate = "")
        {
            // An empty name selects the default settings file. The name must not be null, since
            // Length is read directly.
            if (sFileName.Length == 0)
            {
                sFileName = _settingsFileName;
            }

            // Any failure to delete is swallowed. The writer below opens with append set to false,
            // so the file is replaced in either case.
            try
            {
              File.Delete(sFileName);
            }
            catch (Exception)
            { }

            StringBuilder strBuilder = new StringBuilder();
            
            strBuilder.AppendLine($"[{INI_SECTION_MAIN}]");
            strBuilder.AppendLine($"{INI_KEY_SETTINGS_VERSION}={SETTINGS_VERSION}");
            strBuilder.AppendLine($"{INI_KEY_EXPIRY_DATE}={expiryDate}");
            // Counts go into MAIN before any section is written, because the loader iterates
            // exactly NumberServers and NumberSites times. Sections beyond the count are never
            // read.
            strBuilder.AppendLine($"{INI_KEY_NUMBER_SERVER}={servers.Count()}");
            strBuilder.AppendLine($"{INI_KEY_NUMBER_SITE}={sites.Count}");
            // The index is written as ii+1 so sections start at SITE1, matching the loader's loop
            // from 1 to NumberSites.
            for (int ii=0; ii<sites.Count; ii++)
            {
                strBuilder.AppendLine($"[{INI_SECTION_SITE}{ii+1}]");
                strBuilder.AppendLine($"{INI_KEY_SITENAME}={sites[ii].Name}");
                strBuilder.AppendLine($"{INI_KEY_SITEKEY}={sites[ii].Key}");
            }

            // j is incremented before use, so the first server goes to SERVER1, in the order the
            // enumerable yields them.
            int j=0;
            foreach (CServer server in servers)
            {
                j++;
                strBuilder.AppendLine($"[{INI_SECTION_SERVERS}{j}]");
                // The loader keeps the address as read in RemoteServerOriginal and stores a
                // translated address in RemoteServer. Saving the original whenever present lets a
                // load-save cycle keep the user's address rather than the translated one.
                strBuilder.AppendLine($"{INI_KEY_REMOTE_SERVER}={(string.IsNullOrEmpty(server.RemoteServerOriginal) ? server.RemoteServer : server.RemoteServerOriginal) }");
                strBuilder.AppendLine($"{INI_KEY_DESCRIPTION}={server.Description }");
                // The GUID is saved upper-case, while both loaders key servers by the lower-case
                // GUID, so case never splits one server into two.
                strBuilder.AppendLine($"{INI_KEY_GUID}={server.GUID.ToUpper() }");
                strBuilder.AppendLine($"{INI_KEY_REMOTE_GUID}={server.SerialNumber }");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_DATA}={server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort)}");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_LIVE}={server.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort)}");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_PLAYBACK}={server.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort) }");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_REMOTE_UPDATES}={server.GetIPPort(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort) }");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_CAMERA_CONTROL}={server.GetIPPort(CClientServer.EnumIPPortIndex.eCameraControlPort) }");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_REMOTE_REG}={server.GetIPPort(CClientServer.EnumIPPortIndex.eRemoteRegPort) }");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_SMART_SEARCH}={server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort) }");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_HTTP}={server.GetIPPort(CClientServer.EnumIPPortIndex.eHTTPPort) }");
                strBuilder.AppendLine($"{INI_KEY_IP_PORT_WEB_BROWSER}={server.GetIPPort(CClientServer.EnumIPPortIndex.eWebBrowserPort) }");
                strBuilder.AppendLine($"{INI_KEY_ALARM_PULL_MODE}={server.AlarmPullMode }");
                strBuilder.AppendLine($"{INI_KEY_ALARM_PULL_INTERVAL}={server.AlarmPullIntervalMillSec }");
                strBuilder.AppendLine($"{INI_KEY_POS_CHECK_MODE}={server.POSCheckMode }");
                strBuilder.AppendLine($"{INI_KEY_POS_CHECK_INTERVAL}={server.POSCheckIntervalSec }");
                strBuilder.AppendLine($"{INI_KEY_LIVE_RELAY_MODE}={server.LiveRelayMode }");
                strBuilder.AppendLine($"{INI_KEY_LIVE_RELAY_INTERVAL}={server.LiveRelayIntervalSec }");
                strBuilder.AppendLine($"{INI_KEY_USE_VIGIL_CONNECT}={server.UseVigilConnect }");
                strBuilder.AppendLine($"{INI_KEY_VIGIL_CONNECT_ALIAS}={server.VigilConnectAlias }");
                strBuilder.AppendLine($"{INI_KEY_USE_SITE_NAME_FOR_DESCRIPTION}={server.UseSiteNameForDescription }");
                strBuilder.AppendLine($"{INI_KEY_IS_REVIEW_STATION}={server.IsReviewStation }");
                strBuilder.AppendLine($"{INI_KEY_IS_UDP_SIMULATED_DVR}={server.IsUdpSimulatedDvr }");
                strBuilder.AppendLine($"{INI_KEY_IS_HIK_SIMULATED_DVR}={server.IsHikSimulatedDvr }");
                strBuilder.AppendLine($"{INI_KEY_SITE}={server.ServerGroupKey}");
                strBuilder.AppendLine($"{INI_KEY_PATH}={server.Path}");
                // The type is stored as its integer value.
                strBuilder.AppendLine($"{INI_KEY_SERVER_TYPE}={(int)server.Type}");
                strBuilder.AppendLine($"{INI_KEY_USE_ENCRYPTION}={server.UseEncryption}");  //always write this value
                
                // Credentials are written only for servers that save their logon or are review
                // stations. Other servers load back with an empty user name, so LoadFromLocal sets
                // UseAlias true and leaves SaveLogon unset.
                if (server.SaveLogon || server.IsReviewStation)
                {
                    // UseAlias is forced off while UserName and Password are read and written, and
                    // put back afterwards. The saved credentials are therefore taken with UseAlias
                    // off, whatever its current value.
                    var alias = server.UseAlias;
                    server.UseAlias = false;
                    // The override applies only when both the GUID and the user name are non-empty
                    // and the GUID matches case-insensitively. The new credentials are assigned to
                    // the server object itself and are not restored, so the in-memory server keeps
                    // them after saving.
                    if (!string.IsNullOrEmpty(sReviewStationGUID) && !string.IsNullOrEmpty(sReviewStationUserName) && string.Compare(sReviewStationGUID, server.GUID.ToString(), true) == 0)
                    {
                        server.UserName = sReviewStationUserName;
                        server.Password = sReviewStationPassword;
                    }

                   strBuilder.AppendLine($"{INI_KEY_USERNAME}={server.UserName}");
                   // The password is stored through SecurityHelper.EncryptPassword; LoadFromLocal
                   // reverses it with DecryptPassword.
                   strBuilder.AppendLine($"{INI_KEY_PASSWORD}={SecurityHelper.EncryptPassword(server.Password)}");
                   server.UseAlias = alias;
                }
            }

            // With a non-empty key, the whole INI text is encrypted with VigilCrypto, on top of
            // the per-password encryption. LoadFromLocal must then be given the same key.
            var iniContent = strBuilder.ToString();
            if (!string.IsNullOrEmpty(encryptionKey))
            {
                var crypto = new VigilCrypto();
                iniContent = crypto.EncryptUsingPassword(encryptionKey, iniContent);
            }

            // Written with Encoding.Default, the platform default encoding, replacing any existing
            // file.
            using (StreamWriter outfile = new StreamWriter(sFileName, false, Encoding.Default))
            outfile.Write(iniContent);


            return true;
        }

        /// <summary>
        /// Fills sites and servers from the file and returns false when it cannot be decrypted or
        /// has expired. The out lists are created empty first, so callers get valid, possibly
        /// empty, lists on every path. errorMessage is set only for a wrong key or an expired list.
        /// </summary>
        public bool LoadFromLocal(out List<ServerGroup> sites, out SortedList<string, CServer> servers, out string errorMessage, string sFileName, string encryptionKey)
        {
            sites = new List<ServerGroup>();
            servers = new SortedList<string, CServer>();
            errorMessage = "";

            // Migration runs against the default file before anything else, even when a different
            // file name is passed.
            MigrateSettings();

            if (sFileName.Length == 0)
            {
                sFileName = _settingsFileName;
            }

            // The real file name is kept because sFileName may be redirected to a decrypted
            // temporary copy. The expiry check must delete the real file, not just the copy.
            var originalFilename = sFileName;
            string tempFile = "";

            // IniFileAccessor reads by file path, so an encrypted file is decrypted and written to
            // a temporary file that the rest of the method reads instead.
            if (!string.IsNullOrEmpty(encryptionKey))
            {
                try
                {
                    using (StreamReader inFile = new StreamReader(sFileName))
                    {
                        var crypto = new VigilCrypto();
                        var content = crypto.DecryptUsingPassword(encryptionKey, inFile.ReadToEnd());

                        // Finding the MAIN section name in the decrypted text is the check that
                        // the key was right. Without it the method reports a credentials problem
                        // and returns false.
                        if (content.Contains(INI_SECTION_MAIN))
                        {
                            tempFile = Path.GetTempFileName();

                            using (StreamWriter outfile = new StreamWriter(tempFile))
                            {
                                outfile.Write(content);
                            }

                            sFileName = tempFile;

                        }
                        else
                        {
                            errorMessage = Languages.GetLanString("IDS_FAIL_LOAD_SERVER_LIST_CHECK_CREDS");
                            return false;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure while reading or decrypting, such as a missing file, returns
                    // false with errorMessage left empty.
                    return false;
                }
            }

            DateTime expiryDate;
            // An ExpiryDate that is empty or cannot be parsed means no expiry. A parsed date at or
            // before the current UTC time deletes the original file and any temporary copy, then
            // returns false with a localized message.
            if (DateTime.TryParse(IniFileAccessor.GetIniString(sFileName, INI_SECTION_MAIN, INI_KEY_EXPIRY_DATE, ""), out expiryDate) && expiryDate <= DateTime.UtcNow)
            {
                try
                {
                    File.Delete(originalFilename);
                    if(File.Exists(tempFile))
                        File.Delete(tempFile);
                }
                catch (Exception)
                { }

                errorMessage = Languages.GetLanString("IDS_SERVER_LIST_NO_LONGER_AVAILABLE");

                return false;
            }
            
            //Sites
            {
                    // A missing or non-numeric NumberSites yields 0, so no sites are read;
                    // sections are then SITE1..SITEn.
                    var iSite = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sFileName, INI_SECTION_MAIN, INI_KEY_NUMBER_SITE, string.Empty), 0);
                    for (int ii = 1; ii <= iSite; ii++)
                    {
                        var section = INI_SECTION_SITE + ii;

                        string name = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_SITENAME, "");
                        string key = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_SITEKEY, "");

                        var site = new ServerGroup() { Name = name, Key = key };
                        sites.Add(site);
                    }
                }
            
            //Servers
              var iServers = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sFileName, INI_SECTION_MAIN, INI_KEY_NUMBER_SERVER, string.Empty), 0);
              // Each SERVER section is read independently. A missing key comes back as the default
              // given to GetIniString, mostly an empty string.
              for (int ii = 1; ii <= iServers; ii++)
               {
                    string section = INI_SECTION_SERVERS + ii;
                    string sDescr = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_DESCRIPTION, "");
                    string sRemoteServer = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_REMOTE_SERVER, "");
                    string sUsername = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_USERNAME, "");
                    string sPassword = SecurityHelper.DecryptPassword(IniFileAccessor.GetIniString(sFileName, section, INI_KEY_PASSWORD, ""));
                    string sGUID = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_GUID, "");
                    string sIPPort_Data = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_DATA, "");
                    string sIPPort_Live = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_LIVE, "");
                    string sIPPort_Playback = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_PLAYBACK, "");
                    string sIPPort_RemoteUpdates = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_REMOTE_UPDATES, "");
                    string sIPPort_CameraControl = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_CAMERA_CONTROL, "");
                    string sIPPort_RemoteReg = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_REMOTE_REG, "");
                    string sIPPort_SmartSearch = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_SMART_SEARCH, "");
                    string sIPPort_HTTP = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_HTTP, "");
                    string sIPPort_WebBrowser = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IP_PORT_WEB_BROWSER, "");
                    string sServerType = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_SERVER_TYPE, "");
                    // A server section without UseEncryption reads as "True", so lists saved
                    // before that key existed load with encryption on.
                    string sUseEncryption = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_USE_ENCRYPTION, "True"); // by default, use encryption

                    // A section without a GUID gets a fresh random GUID. It changes on every load
                    // until the list is saved again.
                    string guid = string.IsNullOrEmpty(sGUID) ? Guid.NewGuid().ToString() : sGUID;

                    var serverType = NoneExceptionConvert.ToInt32WithDefault(sServerType, 0);
                    var server = new VigilServer();

                    // The text is converted with a false fallback. A missing key therefore gives
                    // true through the "True" default above, while an unrecognized value gives
                    // false.
                    server.UseEncryption = sUseEncryption.ToBooleanVerboseWithDefault<string>(false);
                    server.RemoteServerOriginal = sRemoteServer;
                    // RemoteServer receives the address returned by
                    // NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp, while the raw value
                    // stays in RemoteServerOriginal for SaveToLocal to write back.
                    server.RemoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(sRemoteServer);
                    server.Description = sDescr;
                    // An empty stored user name turns UseAlias on; any stored user name turns it
                    // off.
                    server.UseAlias = string.IsNullOrEmpty(sUsername);
                    server.UserName = sUsername;
                    server.Password = sPassword;
                    server.LoggedOn = false;
                    server.POSRunning = false;
                    server.AdjustableClientFeed = false;
                    server.LimitSearchToOneDay = true;
                    server.GUID = guid;

                    // Each port falls back to 22801 plus that port's IPPortOffset when the key is
                    // missing or not a number. For example, an empty IPPortLive gives 22801 +
                    // IPPortOffset(eLivePort).
                    server.SetIpport(CClientServer.EnumIPPortIndex.eDataPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_Data, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eDataPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eLivePort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_Live, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eLivePort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.ePlaybackPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_Playback, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.ePlaybackPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_RemoteUpdates, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eCameraControlPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_CameraControl, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eCameraControlPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eRemoteRegPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_RemoteReg, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eRemoteRegPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eSmartSearchPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_SmartSearch, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eSmartSearchPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eHTTPPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_HTTP, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eHTTPPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eWebBrowserPort, NoneExceptionConvert.ToInt32WithDefault(sIPPort_WebBrowser, 22801 + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eWebBrowserPort)));
                    server.SerialNumber = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_REMOTE_GUID, "");
                    server.UseVigilConnect = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_USE_VIGIL_CONNECT, "").ToBooleanVerboseWithDefault(false);
                    server.VigilConnectAlias = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_VIGIL_CONNECT_ALIAS, "");
                    server.AlarmPullMode = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_ALARM_PULL_MODE, "").ToBooleanVerboseWithDefault(false);
                    // The fallback interval is the value the new VigilServer already holds, so a
                    // missing key keeps the object's initial interval.
                    server.AlarmPullIntervalMillSec = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sFileName, section, INI_KEY_ALARM_PULL_INTERVAL, ""), server.AlarmPullIntervalMillSec);
                    server.POSCheckMode = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_POS_CHECK_MODE, "").ToBooleanVerboseWithDefault(false);
                    server.POSCheckIntervalSec = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sFileName, section, INI_KEY_POS_CHECK_INTERVAL, ""), Convert.ToInt32(server.POSCheckIntervalSec));
                    server.LiveRelayMode = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_LIVE_RELAY_MODE, "").ToBooleanVerboseWithDefault(false);
                    server.LiveRelayIntervalSec = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sFileName, section, INI_KEY_LIVE_RELAY_INTERVAL, ""), Convert.ToInt32(server.LiveRelayIntervalSec));
                    server.UseSiteNameForDescription = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_USE_SITE_NAME_FOR_DESCRIPTION, "").ToBooleanVerboseWithDefault(false);
                    server.IsReviewStation = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IS_REVIEW_STATION, "").ToBooleanVerboseWithDefault(false);
                    server.IsUdpSimulatedDvr =  IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IS_UDP_SIMULATED_DVR, "").ToBooleanVerboseWithDefault(false);
                    server.IsHikSimulatedDvr = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_IS_HIK_SIMULATED_DVR, "").ToBooleanVerboseWithDefault(false);
                    server.ServerGroupKey = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_SITE, "");
                    server.Path = IniFileAccessor.GetIniString(sFileName, section, INI_KEY_PATH, "");

                    //for review station, always display sitename as description
                    if (server.IsReviewStation)
                    {
                        // Whatever the file says, a review station always ends up with
                        // UseSiteNameForDescription true.
                        server.UseSiteNameForDescription = true;
                    }

                    // SaveLogon is set only when a user name was stored; it is never cleared here.
                    if (!string.IsNullOrEmpty(sUsername))
                        server.SaveLogon = true;

                    // Servers are keyed by lower-case GUID. A later section with the same GUID is
                    // dropped, and the first one read wins.
                    if(!servers.ContainsKey(server.GUID.ToLower()))
                    {
                        servers.Add(server.GUID.ToLower(), server);
                    }

                }
            
            // On success the decrypted temporary copy is removed; failures to delete are ignored.
            if (File.Exists(tempFile))
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch (Exception)
                {}
            }
            return true;
        }

        /// <summary>
        /// Builds VigilServer entries from a VCM reply and returns true on every path. With
        /// appendServers false the caller's list is replaced by a new one; otherwise new servers
        /// are added to it. The given user name and password are applied to every server built.
        /// With persist set, the result is also saved through LocalServices.DvrServers.
        /// </summary>
        public bool LoadFromVCM(ref SortedList<string, CServer> servers, Parser pars, string sUsername, string sPassword, bool appendServers, bool persist, string encryptionKey)
        {
            var xml = new XmlDocument();
            bool isXml = false;
            try
            {
                // If the "xml" field is empty or not valid XML, LoadXml throws, isXml stays false,
                // and the reply is read as parser rows instead.
                xml.LoadXml(pars.Field("xml", ""));
                isXml = true;
            }
            catch
            {
                // ignored
            }

            var info = isXml ? LoadFromVCMXML(xml) : LoadFromVCMParser(pars);

            // Maps each Mapping's serverID attribute to its serverGUID. It is loaded only when the
            // reply has entries. Any error, such as a missing settings file, leaves the map empty,
            // and GUIDs are then derived from ServerID below.
            var groupIDToGUID = new Dictionary<string, string>();
            if (info.Count > 0)
            {
                try
                {
                    var virtualptr = new XmlDocument();
                    virtualptr.Load(GetVCMVirtualSwitchSettingsFileName());
                    var map = virtualptr.SelectNodes("VirtualSwitchSettings/VirtualInputMappings/Mapping");
                    if (map != null)
                        for (var i = 0; i < map.Count; i++)
                            groupIDToGUID[map.Item(i).Attributes.GetNamedItem("serverID").InnerText] =
                                map.Item(i).Attributes.GetNamedItem("serverGUID").InnerText;
                }
                catch
                {
                    // ignored
                }
            }

            // The ref parameter is reassigned, so the caller's variable points to a new empty list
            // when not appending.
            if (!appendServers)
                servers = new SortedList<string, CServer>();
            foreach (var s in info)
            {
                // Type "2" entries pass this filter, but only Type "0" builds a server below.
                if (s.Type != "0" && s.Type != "2")
                    continue;

                // Only an explicit "0" marks an entry as unauthenticated; an empty or other value
                // is kept.
                if (s.Authenticated == "0")
                    continue;

                string guid;
                // ServerID is IP and Port joined by a dash, the same form the virtual switch
                // mapping uses as serverID.
                groupIDToGUID.TryGetValue(s.ServerID, out guid);

                if (string.IsNullOrEmpty(guid))
                {
                    var isMultisite = SettingsManager.GetSettingInstance<StartupSettings>().VCMMultiSite;
                    if (isMultisite)
                    {
                        guid = LocalServices.VCM.VCMServerIP + "-" + LocalServices.VCM.VCMServerPort + "/" + s.ServerID;
                    }
                    else
                    {
                        guid = s.ServerID;
                    }
                }

                // Read per entry; decides whether a server's Path keeps its DVRGroupKey.
                var preserveVCMServerListHierarchy = SettingsManager.GetSettingInstance<StartupSettings>().PreserveVCMServerListHierarchy;

                if (s.Type == "0")
                {
                    var server = new VigilServer();

                    // Encryption is on when the field is blank or whitespace, or when it converts
                    // to true.
                    server.UseEncryption = string.IsNullOrWhiteSpace(s.UseEncryption) || s.UseEncryption.ToBooleanVerboseWithDefault<string>(false);
                    server.RemoteServerOriginal = s.IP;
                    server.RemoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(s.IP);
                    // Any value other than an empty string or "0" turns VigilConnect on.
                    server.UseVigilConnect = s.UseVigilConnect != "" && s.UseVigilConnect != "0";
                    server.VigilConnectAlias = s.VigilDvrAliasName;
                    server.Description = s.Name;
                    server.UseAlias = string.IsNullOrEmpty(sUsername);
                    server.UserName = sUsername;
                    server.Password = sPassword;
                    server.LoggedOn = false;
                    server.POSRunning = false;
                    server.AdjustableClientFeed = false;
                    server.LimitSearchToOneDay = true;
                    server.GUID = string.IsNullOrEmpty(guid) ? Guid.NewGuid().ToString() : guid;
                    // Without hierarchy preservation, Path is empty, so the VCM group structure is
                    // not kept.
                    server.Path = preserveVCMServerListHierarchy ? s.DVRGroupKey : "";

                    // Unlike LoadFromLocal, the other ports default to this server's data port
                    // plus each offset. For example, Port "30000" with no LivePort gives 30000 +
                    // IPPortOffset(eLivePort). The XML path never fills the per-port fields.
                    var serverPort = NoneExceptionConvert.ToInt32WithDefault(s.Port, 22801);
                    server.SetIpport(CClientServer.EnumIPPortIndex.eDataPort, serverPort);
                    server.SetIpport(CClientServer.EnumIPPortIndex.eLivePort, NoneExceptionConvert.ToInt32WithDefault(s.LivePort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eLivePort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.ePlaybackPort, NoneExceptionConvert.ToInt32WithDefault(s.PlaybackPort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.ePlaybackPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort, NoneExceptionConvert.ToInt32WithDefault(s.RemoteUpdatesPort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eCameraControlPort, NoneExceptionConvert.ToInt32WithDefault(s.CameraControlPort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eCameraControlPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eRemoteRegPort, NoneExceptionConvert.ToInt32WithDefault(s.RemoteRegPort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eRemoteRegPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eSmartSearchPort, NoneExceptionConvert.ToInt32WithDefault(s.SmartSearchPort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eSmartSearchPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eHTTPPort, NoneExceptionConvert.ToInt32WithDefault(s.HTTPPort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eHTTPPort)));
                    server.SetIpport(CClientServer.EnumIPPortIndex.eWebBrowserPort, NoneExceptionConvert.ToInt32WithDefault(s.WebBrowserPort, serverPort + CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eWebBrowserPort)));
                    server.CounterfourceId = s.CounterfourceId;
                    // As in LoadFromLocal, servers are keyed by lower-case GUID. When appending, a
                    // server already in the list is kept and the new duplicate dropped.
                    if (!servers.ContainsKey(server.GUID.ToLower()))
                    {
                        servers.Add(server.GUID.ToLower(), server);
                    }
                }
            }
            //Save data from VCM to local server list for caching
            if (persist)
            {
                // The parser is rewound so ServerListExpiry is read from the first row. That value
                // is handed to SaveSettings along with the encryption key and the VCM server list
                // file name.
                pars.MoveFirst();
                LocalServices.DvrServers.SaveSettings(LocalServices.DvrServers.GetVCMServerListFileName(), null, null, null, encryptionKey, pars.Field("ServerListExpiry", ""));
            }
            return true;
        }

        /// <summary>
        /// Walks every parser row from the first until EOF, turning each row into one
        /// VCMServerInfo. Each field is read with an empty-string second argument.
        /// </summary>
        private List<VCMServerInfo> LoadFromVCMParser(Parser pars)
        {
            var info = new List<VCMServerInfo>();
            pars.MoveFirst();
            while (!pars.IsEOF())
            {
                 info.Add(new VCMServerInfo
                    {
                        Type = pars.Field("Type", ""),
                        Authenticated = pars.Field("Authenticated", ""),
                        Name = pars.Field("Name", ""),
                        IP = pars.Field("IP", ""),
                        Port = pars.Field("Port", ""),
                        UseVigilConnect = pars.Field(INI_KEY_USE_VIGIL_CONNECT, ""),
                        VigilDvrAliasName = pars.Field("VigilDvrAliasName", ""),
                        CounterfourceId = pars.Field("CounterfourceId", ""),
                        DVRGroupKey = pars.Field("DVRGroupKey", ""),
                        LivePort = pars.Field("LivePort", ""),
                        PlaybackPort = pars.Field("PlaybackPort", ""),
                        RemoteUpdatesPort = pars.Field("RemoteUpdatesPort", ""),
                        CameraControlPort = pars.Field("CameraControlPort", ""),
                        RemoteRegPort= pars.Field("RemoteRegPort", ""),
                        SmartSearchPort = pars.Field("SmartSearchPort", ""),
                         HTTPPort = pars.Field("HTTPPort", ""),
                         WebBrowserPort = pars.Field("WebBrowserPort", ""),
                         UseEncryption = pars.Field(INI_KEY_USE_ENCRYPTION, "")
                    });
                 pars.MoveNext();
            }
            return info;
        }

        /// <summary>
        /// Reads only DVR elements under DVRGroup children of the root element. A DVR missing any
        /// of its ten attributes makes GetNamedItem return null and .Value throw; the catch then
        /// skips that DVR alone. The per-port fields are not read here.
        /// </summary>
        private List<VCMServerInfo> LoadFromVCMXML(XmlDocument xml)
        {
            var info = new List<VCMServerInfo>();
            var root = xml.DocumentElement;
            if (root != null)
                foreach (var group in root.SelectNodes("DVRGroup"))
                    foreach (XmlNode dvrNode in ((XmlNode)group).SelectNodes("DVR"))
                    {
                        try
                        {
                            info.Add(new VCMServerInfo
                            {
                                Type = dvrNode.Attributes.GetNamedItem("Type").Value,
                                Authenticated = dvrNode.Attributes.GetNamedItem("Authenticated").Value,
                                Name = dvrNode.Attributes.GetNamedItem("Name").Value,
                                IP = dvrNode.Attributes.GetNamedItem("IP").Value,
                                Port = dvrNode.Attributes.GetNamedItem("Port").Value,
                                UseVigilConnect =
                                    dvrNode.Attributes.GetNamedItem(INI_KEY_USE_VIGIL_CONNECT).Value,
                                VigilDvrAliasName = dvrNode.Attributes.GetNamedItem("VigilDvrAliasName").Value,
                                CounterfourceId = dvrNode.Attributes.GetNamedItem("CounterfourceId").Value,
                                DVRGroupKey = dvrNode.Attributes.GetNamedItem("DVRGroupKey").Value,
                                UseEncryption = dvrNode.Attributes.GetNamedItem(INI_KEY_USE_ENCRYPTION).Value,

                            });
                        }
                        catch (Exception)
                        {
                        }
                    }
            return info;
        }
       

        #region Helpers

        /// <summary>
        /// Raw application data path given to the constructor, resolved through SpecialFolderHelper
        /// when needed.
        /// </summary>
        private string AppDataPath { get; set; }

        /// <summary>
        /// Combines the program's local app data folder with the file name supplied by
        /// LocalServices.VCM.
        /// </summary>
        private string GetVCMVirtualSwitchSettingsFileName()
        {
            var folder = SpecialFolderHelper.GetProgramLocalAppDataPath(AppDataPath);
            var file = LocalServices.VCM.VCMVirtualSwitchSettingsFileName;
            return Path.Combine(folder, file);
        }

        /// <summary>
        /// Upgrades the default file in place. When its Version is missing or below 1, every
        /// Password key in SERVER1..NumberServers is run through EncryptPassword and written back
        /// with SetIniString. Files written by SaveToLocal carry Version 1 and are left alone. A
        /// missing file is skipped.
        /// </summary>
        private void MigrateSettings()
        {         
            var sFileName = _settingsFileName;
            //migrate old settings to new one
            if (File.Exists(sFileName))
            {
                // A missing Version reads as "0", so an older file without the key counts as
                // version 0 and is migrated.
                var existingVersion = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sFileName, INI_SECTION_MAIN, INI_KEY_SETTINGS_VERSION, "0"), 0);
                if (existingVersion < NoneExceptionConvert.ToInt32WithDefault("1", 0))
                {
                    var iNum = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sFileName, INI_SECTION_MAIN, INI_KEY_NUMBER_SERVER, ""), 0);

                    for (var ii = 1; ii <= iNum; ii++)
                    {
                        var section = INI_SECTION_SERVERS + ii;
                        IniFileAccessor.SetIniString(sFileName, section, INI_KEY_PASSWORD, SecurityHelper.EncryptPassword(IniFileAccessor.GetIniString(sFileName, section, INI_KEY_PASSWORD, "")));
                    }
                 }
             }
        }
        #endregion

        #region Private class

        /// <summary>
        /// Raw string values from one VCM entry, filled by either the parser or the XML reader,
        /// with no conversion. LoadFromVCM interprets them.
        /// </summary>
        class VCMServerInfo
        {
            public string Type;
            public string Authenticated;
            public string Name;
            public string IP;
            public string Port;
            public string UseVigilConnect;
            public string VigilDvrAliasName;
            public string CounterfourceId;
            public string DVRGroupKey;
            public string LivePort;
            public string PlaybackPort;
            public string RemoteUpdatesPort;
            public string CameraControlPort;
            public string RemoteRegPort;
            public string SmartSearchPort;
            public string HTTPPort;
            public string WebBrowserPort;
            public string UseEncryption;

            public string ServerID { get { return IP + "-" + Port; } }
        }
        #endregion
    }
}
