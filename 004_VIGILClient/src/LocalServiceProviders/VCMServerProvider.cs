/*
 * Holds the connection details of one server in a shared CVCMInfo and logs the client on to it by
 * sending encrypted eVCMCommand requests through an IPSocket. It also builds the file names and
 * name roots that keep each server's saved data apart. A logon runs in a fixed order: SetVCMInfo
 * picks the server, VCMVersionCheck may stop the logon, GetDVRs fetches the server list,
 * LoadVCMUserSettings sets the DVR credentials and auto-logoff values, and the parsed reply goes
 * to LocalServices.DvrServers.LoadVCMDVRSettings. LogonVCM does this for the current server;
 * LogonVCMMultisite repeats it for every configured server. Network errors are swallowed, so
 * callers judge the outcome from the reply fields and from sock.Cancelled.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Vigil.Core;
using Vigil.Gui;
using VIGILClient.MainUI;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VirtualSwitch;
using ATLMACLib;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSECURELib;
using ATLSOCKETLib;
using Microsoft.Win32;
using Vigil.General;
using VIGILClient.ClientSettings;
using VIGILClient.ClientSettings.UI;
using Vigil.Localization;
using Vigil.Settings;
using Vigil.PInvoke;
using Vigil.Utils;

namespace VIGILClient.LocalServiceProviders
{
    internal class VCMServerProvider : ILocalServiceProvider
    {
        /// <summary>
        /// Set only at the end of LogonVCM and LogonVCMMultisite; the virtual switch provider reads
        /// it to decide whether its settings come from the server-specific file.
        /// </summary>
        public bool UsingVCMSettings { get; set; }
        /// <summary>
        /// Filled by LoadVCMUserSettings: a copy of Username/Password under DVR auth, otherwise the
        /// DVRUserName/DVRPassword reply fields, which are empty when missing.
        /// </summary>
        public string VCMDVRUserName { get; private set; }
        public string VCMDVRPassword { get; private set; }

        /// <summary>
        /// These pass-through properties read ServerInfo on each access, so they change as soon as
        /// SetVCMInfo swaps the server.
        /// </summary>
        public string VCMServerIP => ServerInfo.IPAddress;

        public string VCMServerPort => ServerInfo.Port;

        public string Username => ServerInfo.Username;

        public string Password => ServerInfo.Password;
        public bool UseDVRAuth => ServerInfo.UseDVRAuth;

        public string VCMDVRGroup => ServerInfo.VCMDVRGroup;

        /// <summary>
        /// Never null: the constructor creates an empty instance and SetVCMInfo replaces a null
        /// argument with a new one.
        /// </summary>
        public CVCMInfo ServerInfo { get; private set; }

        public string VirtualSwitchSettingsFileName
        {
            get
            {
                if (SettingsManager.GetSettingInstance<StartupSettings>().VCMMultiSite)
                    return "VCMVirtualSwitchSettings-VCMMultiSite.dat";
                else
                    return "VCMVirtualSwitchSettings-" + VCMServerIP + "-" + VCMServerPort + ".dat";
            }
        }

        /// <summary>
        /// Unlike the other names this one has no multi-site branch and includes the username, so
        /// each account on a server gets its own list file.
        /// </summary>
        public string VCMServerListFileName
        {
            get
            {
                return $"VCMServerList-{VCMServerIP}-{VCMServerPort}-{Username}.dat";
            }
        }
        public string InputStateRegNodePathRootName
        {
            get
            {               
                if(SettingsManager.GetSettingInstance<StartupSettings>().VCMMultiSite)
                    return "VCMInputState-VCMMultiSite";
                else
                    return "VCMInputState-" + VCMServerIP + "-" + VCMServerPort;
            }
        }

        /// <summary>
        /// Only the IP is part of the name, so two servers on one IP with different ports share a
        /// group settings file.
        /// </summary>
        public string GroupSettingsFileName
        {
            get
            {
                if (SettingsManager.GetSettingInstance<StartupSettings>().VCMMultiSite)
                    return "GroupSettings_VCMMultiSite.dat";
                else
                    return "GroupSettings_" + VCMServerIP + ".dat";
            }
        }

        public string VCMVirtualSwitchSettingsFileName
        {
            get
            {
                if (SettingsManager.GetSettingInstance<StartupSettings>().VCMMultiSite)
                    return "VCMVirtualSwitchSettings-VCMMultiSite.dat";
                else
                    return "VCMVirtualSwitchSettings-" + VCMServerIP + "-" + VCMServerPort + ".dat";
            }
        }

        private readonly LocalServiceStartOption _startOption;

        /// <summary>
        /// Each construction also deletes old ServerSettingsVCM-*.dat files from the data folder.
        /// </summary>
        public VCMServerProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
            ServerInfo = new CVCMInfo();
            DeleteLegacyDataFiles();
        }
        /// <summary>
        /// Always returns a Parser: when ConnectSocket throws, the exception is swallowed and the
        /// parser stays empty, which LogonVCM treats as "no reply" by checking ACK and Data length.
        /// </summary>
        public Parser GetDVRs(IPSocket sock)
        {
            Parser pars = new Parser();
            try
            {
                CRequest req = new CRequest();
                req.EncryptData = true;
                req.ServerCommand = ATLREQUESTLib.eCommand.eVCMCommand;
                // DVR auth sends the DVR credentials plus group, and a missing group comes back as
                // status "dvrgroupnotfound"; server-user auth instead asks for basic info.
                if (UseDVRAuth)
                {
                    req.AddParam("DVRUserAuth", "1");
                    req.AddParam("DVRUsername", Username);
                    req.AddParam("DVRPassword", Password);
                    req.AddParam("DVRGroup", VCMDVRGroup);
                }
                else
                {
                    req.AddParam("VCMUserAuth", "1");
                    req.AddParam("VCMUsername", Username);
                    req.AddParam("VCMPassword", Password);
                    req.AddParam("GetBasicInfo", "1");
                }
                sock.Timeout = Program.ServerConnectionTimeoutSeconds;
                sock.ShowProgressWnd = true;
                sock.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;
                // The port is a string; a non-numeric value becomes port 0.
                NetworkHelper.ConnectSocket(sock, pars, "", VCMServerIP, req.DataEx(), VCMServerPort.ToInt32WithDefault(0), false, false, false, null, true);
            }
            catch (Exception) { }

            return pars;
        }

        /// <summary>
        /// Must run after a successful GetDVRs, because LoadVCMDVRSettings then uses the
        /// credentials it sets. Under DVR auth it makes no request and turns auto-logoff off with a
        /// timeout of 0.
        /// </summary>
        public void LoadVCMUserSettings(IPSocket sock)
        {
            if (UseDVRAuth)
            {
                VCMDVRUserName = Username;
                VCMDVRPassword = Password;
                Program.AutoLogoffEnabled = false;
                Program.AutoLogoffTimeoutMinutes = 0;
                return;
            }

            try
            {
                CRequest req = new CRequest();
                req.ServerCommand = eCommand.eVCMCommand;
                req.EncryptData = true;
                req.AddParam("Operation", "GetVCMUserInfo");
                req.AddParam("Username", Username);
                req.AddParam("Password", Password);
                Parser pars = new Parser();
                NetworkHelper.ConnectSocket(sock, pars, "", VCMServerIP, req.DataEx(), VCMServerPort.ToInt32WithDefault(0), false, false, false, null, true);
                VCMDVRUserName = pars.Field("DVRUserName", "");
                VCMDVRPassword = pars.Field("DVRPassword", "");
                // In multi-site mode only AutoLogoffEnabled is cleared; AutoLogoffTimeoutMinutes
                // keeps whatever value it had.
                if (SettingsManager.GetSettingInstance<StartupSettings>().VCMMultiSite)
                {
                    //ignore VCM login timeout policy during a multi-site VCM session
                    Program.AutoLogoffEnabled = false;
                }
                else
                {
                    Program.AutoLogoffEnabled = pars.Field("ClientLogoffEnabled", "").ToBooleanVerboseWithDefault(false);
                    // A missing or non-numeric field gives 1 minute; for example "abc" becomes 1.
                    Program.AutoLogoffTimeoutMinutes = pars.Field("ClientLogoffTimeoutMinutes", "").ToInt32WithDefault(1);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Call this before any other logon method, since every request reads IP, port and
        /// credentials through ServerInfo.
        /// </summary>
        public void SetVCMInfo(CVCMInfo info)
        {
            ServerInfo = info ?? new CVCMInfo();
        }

        /// <summary>
        /// Returns false when the socket is cancelled, when a request throws, or when the user or
        /// server refuses access. A reply without ACK "OK" returns true, so the logon carries on.
        /// </summary>
        public bool VCMVersionCheck(IPSocket sock)
        {
            try
            {
                if (sock.Cancelled) return false;
                CRequest req = new CRequest();
                req.ServerCommand = eCommand.eVCMCommand;
                req.EncryptData = true;
                req.AddParam("Operation", "VersionCheck");
                req.AddParam("ClientType", "vigilclient");
                // A string value under the current user's registry key overrides the version sent
                // to the server; without it the running executable's version is sent.
                string clientVersion = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "OverrideVersion", VigilClientExeFileVersion.VersionStringRaw);
                req.AddParam("ClientVersion", clientVersion);
                Parser pars = new Parser();
                NetworkHelper.ConnectSocket(sock, pars, "", VCMServerIP, req.DataEx(), VCMServerPort.ToInt32WithDefault(0), false, false, false, null, true);
                if (sock.Cancelled) return false;
                if (pars.Field("ACK", "") == "OK")
                {
                    string serverVersion = pars.Field("ServerVersion", "");
                    bool accessAllowed = pars.Field("AccessAllowed", "").ToBooleanVerboseWithDefault(false);
                    string msg = pars.Field("MessageHTML", "").Trim();
                    bool ignore = false;
                    // The saved "ignore" choice is checked only when access is allowed, so a
                    // message that refuses access is always shown.
                    if (accessAllowed && msg.Length > 0)
                        ignore = GetIgnoreVersionWarning(VCMServerIP, VCMServerPort, serverVersion);
                    if (!ignore && msg.Length > 0)
                    {
                        using (frmVCMVersionCheck frm = new frmVCMVersionCheck())
                        {
                            bool enableIgnore;
                            var dr = frm.Display(msg, serverVersion, clientVersion, ServerInfo.Name, accessAllowed, Program.MainForm, out enableIgnore);
                            // The ignore flag is stored only for this exact server version; it is
                            // compared for equality, so any other version shows the message again.
                            if (dr == DialogResult.OK && enableIgnore)
                                SetIgnoreVersionWarning(VCMServerIP, VCMServerPort, serverVersion);
                            return (dr == DialogResult.OK);
                        }
                    }

                    // With no message, the server's AccessAllowed flag alone decides.
                    return accessAllowed;
                }

                return true;
            }
            catch (Exception) { }

            return false;
        }
        /// <summary>
        /// Matching is case-insensitive through ToLower. Any other status gives an empty string,
        /// which the logon methods take as the cue for the generic connection-failed message.
        /// </summary>
        public string GetErrorMessage(string status)
        {
            switch (status.ToLower())
            {
                case "invalidusernameorpassword":
                    return Languages.GetLanString(UseDVRAuth ? "IDS_BAD_VIGIL_SERVER_USERNAME_PASSWORD" : "IDS_INCRT_NAME_PASSWRD_CHECK_SETTINGS");
                case "dvrgroupnotfound":
                    return Languages.GetLanString("IDS_VCM_SERVER_GROUP_NOT_FOUND");
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true at once when the server does not require a login prompt. Otherwise the
        /// entered username and password are written into info, so the later requests use them.
        /// </summary>
        public static bool VerifyLoginCredentials(CVCMInfo info)
        {
            bool validated = !info.PromptLogin;
            if (!validated)
            {
                LocalServices.BusyAnimation.Suppress();
                using (frmLogin frm = new frmLogin(new frmLogin.LoginParams()))
                {
                    frm.Text = Languages.GetLanString(info.UseDVRAuth ? "IDS_VIGIL_SERVER_LOGIN" : "IDS_VCM_LOGIN");
                    frm.Text += " - " + info.Name;
                    DialogResult dr = DialogResult.OK;
                    // Pressing OK with an empty username shows a warning and opens the dialog
                    // again; Cancel ends the loop with validated still false.
                    do
                    {
                        dr = frm.ShowDialog(Program.MainForm);
                        if (dr == DialogResult.OK)
                        {
                            if (!String.IsNullOrEmpty(frm.UserName))
                            {
                                info.Username = frm.UserName;
                                info.Password = frm.Password;
                                validated = true;
                            }
                            else
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_ENTER_USERNAME"), frm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    } while (dr == DialogResult.OK && !validated);
                }
                LocalServices.BusyAnimation.UnSuppress();
            }
            return validated;
        }

        /// <summary>
        /// Connects to every server from VCMSettings in turn, one shared socket per attempt, and
        /// merges each server's DVR list. Returns true if at least one server connected.
        /// </summary>
        public bool LogonVCMMultisite()
        {
            LocalServices.BusyAnimation.Show(Program.MainForm, true);

            bool success = true;
            bool usingVCM = false;
            int count = 0;
            var servers = VCMSettings.GetAllVCMInfo();
            int totalCount = servers.Count;
            int successCount = 0;
            foreach (CVCMInfo info in servers)
            {
                count++;
                // For the second of three servers the text ends in "2/3...".
                string connectingStr = $"{Languages.GetLanString("IDS_CONNECTING_TO_VCM_SERVER")} {count}/{totalCount}...";
                LocalServices.BusyAnimation.UpdateString(connectingStr);

                bool keepTrying = true;
                bool skipped = false;
                // The loop repeats only when the server returned a known error and the server has
                // PromptLogin set, so the user can enter new credentials.
                while (keepTrying)
                {
                    if (!VerifyLoginCredentials(info))
                    {
                        skipped = true;
                        break;
                    }

                    IPSocket sock = new IPSocketClass();
                    sock.Timeout = Program.ServerConnectionTimeoutSeconds;
                    sock.ShowProgressWnd = true;
                    sock.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;
                    sock.PumpMessages = true;
                    sock.SilentProgress = true;
                    LocalServices.BusyAnimation.Socket = sock;

                    // Switches the shared ServerInfo, so every following call talks to this
                    // server.
                    SetVCMInfo(info);

                    if (!VCMVersionCheck(sock))
                    {
                        // A server that refuses the version counts as skipped only if the user
                        // cancelled, so no "continue with the rest?" question is asked for a plain
                        // refusal.
                        skipped = sock.Cancelled;
                        break;
                    }

                    Parser pars = GetDVRs(sock);
                    if (sock.Cancelled)
                    {
                        skipped = true;
                        break;
                    }
                    string status = pars.Field("ACK", "").ToLower();
                    if (status == "ok")
                    {
                        LoadVCMUserSettings(sock);
                        if (sock.Cancelled)
                        {
                            skipped = true;
                            break;
                        }
                        // success is true only until the first server has been processed (it is
                        // cleared after each server), so !success passes false for the first
                        // server and true for every later one.
                        LocalServices.DvrServers.LoadVCMDVRSettings(pars, VCMDVRUserName, VCMDVRPassword, !success, false, "");
                        usingVCM = true;
                        keepTrying = false;
                        successCount++;
                    }
                    else
                    {
                        LocalServices.BusyAnimation.Suppress();
                        string msg = GetErrorMessage(status);
                        string title = Languages.GetLanString("IDS_ERRNOTCONNECTED") + " [" + info.Name + "]";
                        if (!String.IsNullOrEmpty(msg))
                        {
                            VigilMessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            keepTrying = info.PromptLogin;
                        }
                        else
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_CONNECTION_FAILED"), title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            keepTrying = false;
                        }
                        LocalServices.BusyAnimation.UnSuppress();
                    }
                }
                // Cleared after every server, whatever its outcome.
                success = false;

                // The question appears only for a skipped server that is not the last; any answer
                // but OK stops the loop. For example, skipping server 1 of 3 asks whether to try
                // servers 2 and 3.
                if(skipped && count < totalCount && VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_CONNECT_REMAINING_SERVERS"), Languages.GetLanString("IDS_MULTISITE_MODE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    break;
                }
            }

            LocalServices.BusyAnimation.Hide();
            LocalServices.BusyAnimation.Socket = null;

            UsingVCMSettings = usingVCM;

            // Warns when some servers connected but not all, for example 2 of 3.
            if(usingVCM && totalCount != successCount)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_PARTIAL_VCM_MULTISITE_WARNING"), Languages.GetLanString("IDS_MULTISITE_MODE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return usingVCM;
        }

        /// <summary>
        /// Single-server logon using the current ServerInfo. On no reply at all it can fall back to
        /// the server list saved on an earlier logon.
        /// </summary>
        public bool LogonVCM()
        {
            IPSocket sock = new IPSocketClass();
            sock.Timeout = Program.ServerConnectionTimeoutSeconds;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;
            sock.PumpMessages = true;
            sock.SilentProgress = true;
            LocalServices.BusyAnimation.Socket = sock;

            LocalServices.BusyAnimation.Show(Program.MainForm, true);

            // A failed or refused version check ends the logon before the server list is
            // requested.
            if (!VCMVersionCheck(sock))
            {
                LocalServices.BusyAnimation.Hide();
                UsingVCMSettings = false;
                return false;
            }

            bool connected = true;
            Parser pars = GetDVRs(sock);
            if (pars.NotNull("pars"))
            {
                string status = pars.Field("ACK", "").ToLower();
                if (status == "ok")
                {
                    LoadVCMUserSettings(sock);
                    if (!sock.Cancelled)
                    {
                        // The Username + Password string passed here is also passed to
                        // LoadSettings for the saved list below, so both calls receive the same
                        // value.
                        LocalServices.DvrServers.LoadVCMDVRSettings(pars, VCMDVRUserName, VCMDVRPassword, false, true, Username + Password);
                    }
                    else
                    {
                        connected = false;
                    }
                }
                else if (!String.IsNullOrEmpty(status))
                {
                    // Non-empty status other than "ok" means the server answered with an error;
                    // unknown statuses are not shown but still fail the logon.
                    LocalServices.BusyAnimation.Hide();
                    string msg = GetErrorMessage(status);
                    if (!String.IsNullOrEmpty(msg))
                    {
                        VigilMessageBox.Show(msg, Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    connected = false;
                }
                else if (pars.Data.Length == 0)
                {
                    // Reached when the reply has no ACK and no data at all. A reply with data but
                    // no ACK matches none of these branches and leaves connected true.
                    string fileName = LocalServices.DvrServers.GetVCMServerListFileName();
                    if (File.Exists(fileName))
                    {
                        LocalServices.BusyAnimation.Hide();
                        if (VigilMessageBox.Show(Languages.GetLanString("IDS_LOAD_LAST_KNOWN_VCM_DVR_LIST"),
                            Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            string err = "";
                            if (!LocalServices.DvrServers.LoadSettings(out err, fileName, Username + Password))
                            {
                                if (!String.IsNullOrEmpty(err))
                                {
                                    VigilMessageBox.Show(err, Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                connected = false;
                            }
                        }
                        else
                        {
                            connected = false;
                        }
                    }
                    else
                    {
                        LocalServices.BusyAnimation.Hide();
                        VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_CONNECTION_FAILED"),
                            Languages.GetLanString("IDS_ERRNOTCONNECTED"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        connected = false;
                    }
                }

            }
            // Runs on every path, even where a branch has already hidden the animation, and
            // releases the socket from the busy animation.
            LocalServices.BusyAnimation.Hide();
            LocalServices.BusyAnimation.Socket = null;

            UsingVCMSettings = connected;

            return connected;
        }

        private bool GetIgnoreVersionWarning(string vcmIP, string vcmPort, string vcmVersion)
        {
            string key = vcmIP + ":" + vcmPort;
            string ignore = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\VCMIgnoreVersion", key, "");
            return vcmVersion == ignore;
        }

        /// <summary>
        /// Writes to the same value name that GetIgnoreVersionWarning reads, overwriting any
        /// earlier version.
        /// </summary>
        private void SetIgnoreVersionWarning(string vcmIP, string vcmPort, string vcmVersion)
        {
            string key = vcmIP + ":" + vcmPort;
            CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\VCMIgnoreVersion", key, vcmVersion);
        }

        /// <summary>
        /// Cleanup legacy data files.
        /// </summary>
        private void DeleteLegacyDataFiles()
        {
            try
            {
                // Any error, including a missing data folder or a locked file, is swallowed, and
                // the remaining files are then left in place.
                string dataFolder = Path.Combine(SpecialFolderHelper.GetLocalAppDataRootPath(), VigilClientDataPath.VigilClientRelativeDataPath);
                string[] files = Directory.GetFiles(dataFolder, "ServerSettingsVCM-*.dat");
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The provider has nothing to start or stop; all work happens through the logon calls.
        /// </summary>
        void ILocalServiceProvider.Run()
        {
            
        }

        void ILocalServiceProvider.Destroy()
        {
            
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption => _startOption;
    }
}
