/*
 * Handles the main window's local-server logon, registers this machine's server in the server
 * list, and loads camera names and POS priority and mapping data into the currently selected DVR.
 * It also runs the full-screen toolbar, side-panel, minimize and site-search behaviour. Logon goes
 * through HandleLocalServerLogon, which either logs an already logged-on local server off and
 * re-enters itself for a manual logon, or loops over DoLogin with stored credentials before a
 * prompt. Each loader reads the parser it is given or fetches one over a data-port socket, then
 * overwrites collections on Program.CurrentSelectedDVR; the POS loaders only ever switch
 * per-camera POS flags on, so ClearPOSPriorityCameras is what resets them. Layout changes are
 * bracketed by CSnapLayout lock and unlock calls, and site-search typing is debounced by
 * restarting a timer.
 */
using ATLPARSERLib;
using ATLSOCKETLib;
using BriraZo.NET;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using VIGILClient.ClientSettings.UI;
using VIGILClient.Garbenia.UI;
using VIGILClient.Requests2Dvr;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Theme;
using Vigil.Utils;
using LanguageClass = Vigil.Localization.Languages;
namespace VIGILClient.MainUI
{
	internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
	{
        /// <summary>
        /// Runs once per enable, because the timer switches itself off first. Logon is attempted
        /// only when the local server is not already logged on, since HandleLocalServerLogon would
        /// otherwise log it off.
        /// </summary>
        private void TmrLocalServerAutoLogon_Tick(object sender, EventArgs e)
        {
            this.tmrLocalServerAutoLogon.Enabled = false;
            if (!modLocalServer.GetLocalServer().LoggedOn)
            {
                this.HandleLocalServerLogon(true);
            }
        }
        /// <summary>
        /// Returns eLoginGeneralFail and does nothing unless the client is set as the main
        /// interface. It works as a toggle. A logged-on local server is logged off, and once the
        /// logoff has taken, the method calls itself with bCheckAutoLogon false for a manual
        /// attempt. Otherwise it tries to log on: up to three stored-credential attempts per round
        /// when bCheckAutoLogon is true, and one attempt otherwise.
        /// </summary>
        private LoginResult HandleLocalServerLogon(bool bCheckAutoLogon)
        {
            LoginResult loginResult = LoginResult.eLoginGeneralFail;
            if (SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                CServer localServer = modLocalServer.GetLocalServer();
                if (localServer.LoggedOn)
                {
                    localServer.Logoff(true, true, true);
                    this.UpdateToolbarsAndMenus();
                    // Logoff may leave the server logged on. Only a confirmed logoff tears down
                    // the Garbenia service and starts the fresh logon, whose result is returned.
                    if (!localServer.LoggedOn)
                    {
                        LocalServices.Garbenia.Deinitialize();
                        loginResult = this.HandleLocalServerLogon(false);
                    }
                }
                else
                {
                    // argCount is the attempt limit for the current round. The loop also stops
                    // once DoLogin reports serverEnabled as zero or less.
                    int argCount = bCheckAutoLogon ? 3 : 1;
                    int autoLoginCount = 0;
                    int serverEnabled = 1;
                    while (autoLoginCount < argCount && serverEnabled > 0)
                    {
                        // The user name is cleared on every pass, so a manual attempt starts
                        // without the name set by an earlier stored-credential pass.
                        localServer.UserName = "";
                        if (bCheckAutoLogon)
                        {
                            modLocalServer.CheckLocalServerAutoLogon(out string username, out string password);
                            if (username.Length > 0)
                            {
                                localServer.UseAlias = false;
                                localServer.UserName = username;
                                localServer.Password = password;
                            }
                            else
                            {
                                // With no stored user name the method drops to a single manual
                                // attempt. Because autoLoginCount is incremented below, the loop
                                // ends after this pass whatever DoLogin returns.
                                bCheckAutoLogon = false;
                                argCount = 1;
                            }
                        }

                        autoLoginCount++;
                        // The fifth argument is true exactly when stored credentials are not in
                        // use. serverEnabled is refreshed by every call and feeds the loop
                        // condition.
                        loginResult = this.DoLogin(localServer.GUID, false, false, false, !bCheckAutoLogon, out bool codeLoginCanceled, out bool revLoginCanceled, out serverEnabled);

                        // Login success or code login canceled. we get out here
                        if (codeLoginCanceled || loginResult == LoginResult.eLoginSuccess)
                        {
                            break;
                        }

                        // show auto login failed dialog
                        if (bCheckAutoLogon && autoLoginCount >= argCount)
                        {
                            if (VigilMessageBox.Show(this, LanguageClass.GetLanString("IDS_LOCAL_SERVER_LOGON_FAILED"), LanguageClass.GetLanString("IDS_LOGONFAILED"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) != DialogResult.Cancel)
                            {
                                autoLoginCount = 0;
                            }
                        }
                    }

                    // On success the local server's node in the side tree is expanded. The node
                    // may be missing, hence the null check.
                    if (loginResult == LoginResult.eLoginSuccess)
                    {
                        Dvr svrNode = this.GetDvrFromSideTree(localServer);
                        if (svrNode != null)
                        {
                            svrNode.IsExpanded = true;
                        }
                    }

                    // Toolbars and menus are refreshed after the logon attempts whether they
                    // succeeded or not.
                    this.UpdateToolbarsAndMenus();
                }
            }
            return loginResult;
        }
        /// <summary>
        /// Builds the server entry for this machine: a loopback address, the fixed GUID
        /// "localserver", the stored local auto-logon credentials, and settings read from the local
        /// machine's DVR registry keys. It then registers the entry with the server list, the alarm
        /// module, the POS live engine when one exists, the side tree and the alarms view, in that
        /// order. Any exception is logged, and the entry, possibly only partly set up or
        /// registered, is still returned.
        /// </summary>
        private CServer AddLocalServerToList(string dvrSerailNumber)
        {
            // Reads one port from the IPPorts registry key. A missing or non-numeric value falls
            // back to 22801 plus the offset CClientServer.IPPortOffset gives for that port index.
            int ReadRegHelper(string portType, CClientServer.EnumIPPortIndex portIndex)
            {
                return NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\IPPorts", portType, ""), 22801 + CClientServer.IPPortOffset(portIndex));
            }

            // Get Local Server Credential
            modLocalServer.CheckLocalServerAutoLogon(out string username, out string password);

            VigilServer vigilServer = new VigilServer();
            try
            {
                _myLogger.InfoFormat("enter AddLocalServerToList");

                // Both the original and the current remote address are loopback, because the
                // server runs on this machine.
                vigilServer.RemoteServerOriginal = "127.0.0.1";

                vigilServer.RemoteServer = "127.0.0.1";

                vigilServer.Description = CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "SiteName", "VIGIL Server");
                vigilServer.LoggedOn = false;
                vigilServer.POSRunning = false;
                vigilServer.AdjustableClientFeed = false;
                // The search limit defaults to the text "1" when the registry value is absent, and
                // that text is turned into a bool by ToBooleanVerboseWithDefault.
                vigilServer.LimitSearchToOneDay = NoneExceptionConvert.ToBooleanVerboseWithDefault(
                    CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "LimitSearchToOneDay", "1"));

                vigilServer.GUID = "localserver";
                vigilServer.UserName = username;
                vigilServer.Password = password;

                // The EasyLink flag read here is later handed to AddAlarmPullModeServer together
                // with the serial number.
                vigilServer.UseVigilConnect = NoneExceptionConvert.ToBooleanVerboseWithDefault(
                    CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\EasyLink", "EasyLinkEnabled", ""));

                vigilServer.VigilConnectAlias = CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\EasyLink", "EasyLinkAlias", "");

                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.eDataPort, ReadRegHelper("Data", CClientServer.EnumIPPortIndex.eDataPort));

                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.eLivePort, ReadRegHelper("Live", CClientServer.EnumIPPortIndex.eLivePort));
                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.ePlaybackPort, ReadRegHelper("Playback", CClientServer.EnumIPPortIndex.ePlaybackPort));
                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort, ReadRegHelper("RemoteUpdates", CClientServer.EnumIPPortIndex.eRemoteUpdatesPort));
                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.eCameraControlPort, ReadRegHelper("CameraControl", CClientServer.EnumIPPortIndex.eCameraControlPort));
                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.eRemoteRegPort, ReadRegHelper("RemoteRegistration", CClientServer.EnumIPPortIndex.eRemoteRegPort));
                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.eSmartSearchPort, ReadRegHelper("SmartSearch", CClientServer.EnumIPPortIndex.eSmartSearchPort));
                vigilServer.SetIpport(CClientServer.EnumIPPortIndex.eHTTPPort, ReadRegHelper("HTTP", CClientServer.EnumIPPortIndex.eHTTPPort));
                vigilServer.SerialNumber = dvrSerailNumber;

                // The alarm poll interval of 1000 ms and the POS check interval of 1 s are fixed
                // here rather than read from the registry.
                vigilServer.AlarmPullMode = true;

                vigilServer.AlarmPullIntervalMillSec = 1000;

                vigilServer.POSCheckMode = true;

                vigilServer.POSCheckIntervalSec = 1;

                _myLogger.InfoFormat("finish setting server properties.");

                LocalServices.DvrServers.AddServer(vigilServer);
                // Any pull-mode entry for this serial number is removed before it is added again
                // with the current UseVigilConnect value.
                LocalServices.AlarmsModule.RemoveAlarmPullModeServer(vigilServer.SerialNumber);
                LocalServices.AlarmsModule.AddAlarmPullModeServer(vigilServer.SerialNumber, vigilServer.UseVigilConnect);

                _myLogger.InfoFormat("finish refresh alarm settings.");

                // The POS live engine may not exist yet. Only an existing one is told the new
                // server's check interval and mode.
                if (LocalServices.PosModule.POSLiveEngine.NotNull())
                {
                    LocalServices.PosModule.POSLiveEngine.ChangePOSLiveServerSettings(vigilServer, Convert.ToInt32(vigilServer.POSCheckIntervalSec), vigilServer.POSCheckMode);
                }
                _myLogger.InfoFormat("finish ChangePOSLiveServerSettings.");


                this.AddDvrToSideTree(vigilServer);

                _myLogger.InfoFormat("finish updating tvwCameras.");

                LocalServices.AlarmsModule.UpdateSettings2AlarmsView();

                _myLogger.InfoFormat("finish UpdateSettings2AlarmsView.");
            }
            catch (Exception ex)
            {
                // The message, stack trace and failing method are joined into one log entry, and
                // the exception is not rethrown.
                string errMessage = ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.TargetSite?.ToString();

                _myLogger.InfoFormat("AddLocalServerToList() exception : {0}", errMessage);
            }

            _myLogger.InfoFormat("leave AddLocalServerToList");

            // Returned even after an exception, so callers always receive the object, whichever
            // step failed.
            return vigilServer;
        }
        /// <summary>
        /// Loads per-channel names, display order, capture state and IP-camera flag for
        /// Program.CurrentSelectedDVR, then replaces its collections. A non-null parser is read as
        /// given. With null, a new parser is filled by a data-port request to that DVR, which shows
        /// a progress window styled for the dark theme when that theme is active.
        /// </summary>
        public void SetServerCamNames(Parser getCameraNamesForSearchParser)
        {
            Parser parser = getCameraNamesForSearchParser ?? new ParserClass();

            if (null == getCameraNamesForSearchParser)
            {
                #region Notes
                /*
                 * In case the client server doesn't support this feature and empty result set is under data result set,
                 * the camera names list in Client Setttings would appear as a list of empty names
                 * */
                #endregion
                CRequest requestGetCameraNames = GetCameraNamesForSearchRequest.CreateGetCameraNamesForSearchRequest(Program.CurrentSelectedDVR.UserName, Program.CurrentSelectedDVR.Password, Program.CurrentSelectedDVR.UseEncryption);
                IPSocketClass socket = new IPSocketClass();
                socket.Timeout = Program.ServerConnectionTimeoutSeconds;
                socket.ShowProgressWnd = true;
                socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
                NetworkHelper.ConnectSocket(socket, parser, Program.CurrentSelectedDVR, requestGetCameraNames, CClientServer.EnumIPPortIndex.eDataPort, false, false, false, null, true, false, true, "", false);
            }

            // Camera name from Data result set
            var CameraNameList = new Dictionary<int, string>();

            // Display order from Data result set
            var DisplayOrder = new Dictionary<int, int>();

            // Camera name from Data result set without the camera index. For example, the camera name of Camera 1 is '1 - Cam'. it obtains 'Cam'.
            var OriginalCameraNameList = new Dictionary<int, string>();

            List<bool> CameraActive = new List<bool>();
            List<bool> IPCameraActive = new List<bool>();
            bool addCamNumInFrontOfcamName = SettingsManager.GetSettingInstance<StartupSettings>().ShowCameraNumber;
            // Channels run from 0 to MaxCameras - 1. Only channels with a non-empty name enter the
            // three dictionaries, keyed by 0-based channel. The two flag lists get one entry for
            // every channel, so a list position equals the channel number.
            for (int i = 0; i < Program.CurrentSelectedDVR.MaxCameras; i++)
            {
                string camName = parser.Field($"Channel{i}Name");
                // A missing Capturing field counts as active, through the "true" default.
                bool camActive = NoneExceptionConvert.ToBooleanVerboseWithDefault(parser.Field($"Channel{i}Capturing", "true"));
                bool camIpEnable = NoneExceptionConvert.ToBooleanVerboseWithDefault(parser.Field($"Channel{i}IPCameraEnabled", ""));
                if (camName != string.Empty)
                {
                    // Example: with ShowCameraNumber on and Channel0Name "Lobby", the display name
                    // is "1 - Lobby" while OriginalCameraNames keeps "Lobby". The prefix is the
                    // 1-based channel number.
                    CameraNameList[i] = (addCamNumInFrontOfcamName ? (i + 1).ToString() + " - " : string.Empty) + camName;
                    OriginalCameraNameList[i] = camName;
                    // Display order falls back to 0 when the field is missing or is not a number.
                    DisplayOrder[i] = NoneExceptionConvert.ToInt32WithDefault(parser.Field($"Channel{i}DisplayOrder", ""), 0);
                }
                CameraActive.Add(camActive);
                IPCameraActive.Add(camIpEnable);
            }

            // New collections replace the old ones, so channels absent from this response lose
            // their names.
            Program.CurrentSelectedDVR.CameraNames = CameraNameList;
            Program.CurrentSelectedDVR.ChannelDisplayOrder = DisplayOrder;
            Program.CurrentSelectedDVR.OriginalCameraNames = OriginalCameraNameList;
            Program.CurrentSelectedDVR.CameraActive = CameraActive;
            Program.CurrentSelectedDVR.IPCameraEnabled = IPCameraActive;
        }
        /// <summary>
        /// Switches the POS flag off for camera indexes 0 to 255. The two POS loaders only switch
        /// flags on, so this is the only step here that removes flags left over from an earlier
        /// load.
        /// </summary>
        private void ClearPOSPriorityCameras()
        {
            for (int i = 0; i < 256; i++)
            {
                Program.CurrentSelectedDVR.SetCameraPOSEnabled(i, false);
            }
        }
        /// <summary>
        /// Reads POSPriorityCamera0 to POSPriorityCamera255, from the given parser or, when that is
        /// null, from a new data-port request. It enables POS on each named camera and stores all
        /// 256 slots as POSPriorityCams.
        /// </summary>
        private void SetPOSPriorityChannels(Parser getPOSPriorityCamerasParser)
        {
            Parser parser = getPOSPriorityCamerasParser ?? new ParserClass();
            if (null == getPOSPriorityCamerasParser)
            {
                #region Notes
                /*
                 * In case the client server doesn't support this feature and empty result set is in data result set,
                 * the POS Mapping should appear as greyed out
                 * */
                #endregion

                CRequest requestGetPOSPriorityCameras = GetPOSPriorityCamerasRequest.CreateGetPOSPriorityCamerasRequest(Program.CurrentSelectedDVR.UseEncryption);
                IPSocketClass socket = new IPSocketClass();
                socket.Timeout = Program.ServerConnectionTimeoutSeconds;
                socket.ShowProgressWnd = true;
                socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
                NetworkHelper.ConnectSocket(socket, parser, Program.CurrentSelectedDVR, requestGetPOSPriorityCameras, CClientServer.EnumIPPortIndex.eDataPort, false, false, false, null, true, false, true, "", false);
            }

            List<Int32> CameraList = new List<int>();

            for (int i = 0; i < 256; i++)
            {
                // A missing or non-numeric slot becomes -1. It enables nothing but is still added,
                // so a list position matches its slot number. Example: POSPriorityCamera0 = "4"
                // enables camera 4 and puts 4 at position 0.
                int cameraIndex = NoneExceptionConvert.ToInt32WithDefault(parser.Field("POSPriorityCamera" + i.ToString(), string.Empty), -1);
                if (cameraIndex >= 0)
                {
                    Program.CurrentSelectedDVR.SetCameraPOSEnabled(cameraIndex, true);
                }
                CameraList.Add(cameraIndex);
            }

            Program.CurrentSelectedDVR.POSPriorityCams = CameraList;
        }
        /// <summary>
        /// Loads POS mapping strings for Program.CurrentSelectedDVR. It enables POS on each mapped
        /// camera and, where a preset is named, stamps that preset with a 1-based POS number. Data
        /// comes from the given parser or, when that is null, from a new data-port request. When
        /// Result is not "OK", nothing is read and POSMappings is set to an empty list.
        /// </summary>
        private void SetPOSMappings(Parser getPOSMappingsParser)
        {
            #region POSIndexConv
            /*
             * The Data Engine method and the Client Server Method are dealing with two different group of POS mapping index. In short, 
             * the Client Server uses these two type of POS mapping index:
             * 1) POSIndex - it's not "List" index; it should refer to "Line ID" in DVR General Setup.
             *    This index goes to DVRs and CLients.
             * 2) POSDeviceIndex - it's but a "0-based List index" or "mathimatical index";
             *    This index only goes to clients; it's never go to DVRs. 
             *    
             * However, the so called Mapping [POS index : Camera index : PTZ preset index] String used by
             * Client Server Method is using POS index (Line ID) 
             * 
             * The corresponding MZs code: 
             * in 
             * CGeneralInfoJsonSerializImp.LoadPOSMappingList() 
             * CSerializeModule.sNotifyRemoteUIofNewPOSEnabledCameras
             * 
             * Both examples stated that Mapping [POS index : Camera index : PTZ preset index] String used by
             * Client Server Method is using POS index (Line ID)
             * */
            #endregion
            Parser parser = getPOSMappingsParser ?? new ParserClass();

            if (null == getPOSMappingsParser)
            {
                #region Notes
                /*
                 * In case the client server doesn't support this feature and empty result set is in data result set,
                 * the POS Mapping should appear as greyed out
                 * */
                #endregion
                CRequest requestGetPOSMappings = GetPOSMappingsRequest.CreateGetPOSMappingsRequest(Program.CurrentSelectedDVR.UseEncryption);             
                IPSocketClass socket = new IPSocketClass();
                socket.Timeout = Program.ServerConnectionTimeoutSeconds;
                socket.ShowProgressWnd = true;
                socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
                NetworkHelper.ConnectSocket(socket, parser, Program.CurrentSelectedDVR, requestGetPOSMappings, CClientServer.EnumIPPortIndex.eDataPort, false, false, false, null, true, false, true, "", false);
            }

            List<String> posMappingsList = new List<string>();

            if (parser.Field("Result", string.Empty) == "OK")
            {
                // Each record carries its own numbered run of fields, POSMapping0, POSMapping1 and
                // so on, read up to the first empty one. The counter restarts at 0 for every
                // record, and MoveNext advances to the next record.
                while (parser.CurrentRecord < parser.RecordCount && !parser.IsEOF())
                {
                    // Go through each record
                    int POSMappingCounter = 0;
                    String posMapping = parser.Field("POSMapping" + POSMappingCounter.ToString(), string.Empty).Trim();
                    while (posMapping != string.Empty)
                    {
                        // The raw mapping string is kept unchanged in POSMappings, whatever the
                        // parsing below makes of it.
                        posMappingsList.Add(posMapping);

                        // Get POS info
                        string[] posInfo = posMapping.Split(':');
                        // Fields are colon-separated. Field 2 is read as the camera index and
                        // field 3, when present, as the preset index. Example: "7:0:5:2" enables
                        // POS on camera 5 and gives preset 2 of camera 5 the POS number 0 + 1 = 1.
                        Int32 cameraIndex = NoneExceptionConvert.ToInt32WithDefault(posInfo[2], -1);

                        // Update POS priority camera
                        Program.CurrentSelectedDVR.SetCameraPOSEnabled(cameraIndex, true);

                        if (posInfo.Length > 3)
                        {
                            // Get POS device index         
                            Int32 presetIndex = NoneExceptionConvert.ToInt32WithDefault(posInfo[3], -1);
                            CDigitalPTZ presetInfo = Program.CurrentSelectedDVR.GetDigitalPTZPreset(cameraIndex, presetIndex);
                            if (presetInfo != null)
                            {
                                // Field 1 is 0-based, so adding 1 makes POSNO 1-based; a
                                // non-numeric field 1 gives -1 + 1 = 0. Nothing is stored when
                                // GetDigitalPTZPreset returned null.
                                Int32 posDeviceIndex = NoneExceptionConvert.ToInt32WithDefault(posInfo[1], -1) + 1;
                                presetInfo.POSNO = posDeviceIndex;
                            }
                        }

                        POSMappingCounter++;
                        posMapping = parser.Field("POSMapping" + POSMappingCounter.ToString(), string.Empty);
                    }
                    parser.MoveNext();
                }
            }

            Program.CurrentSelectedDVR.POSMappings = posMappingsList;
        }
        /// <summary>
        /// Shows the VCM selection dialog, returns whether to connect to VCM, and sets
        /// _areServersManagedByLocal. OK stores the chosen VCM info and returns true with local
        /// management off. Any other result returns true with local management off only when the
        /// multi-site option was selected; otherwise local mode is on and the method returns false.
        /// </summary>
        private bool SelectVCMServer()
        {
            bool connectToVCM = false;

            frmVCMSelect vcmSelect = new frmVCMSelect();


            // Show Dialog
            if (vcmSelect.ShowDialog(this) == DialogResult.OK)
            {
                // Connect to VCM
                LocalServices.VCM.SetVCMInfo(vcmSelect.VCMInfo);

                _areServersManagedByLocal = false;
                connectToVCM = true;
            }
            else
            {
                // VCM Not Connected... enter/exit local mode
                _areServersManagedByLocal = !vcmSelect.VCMMultiSiteSelected;
                connectToVCM = vcmSelect.VCMMultiSiteSelected;
            }
            // The dialog is disposed only after VCMInfo and VCMMultiSiteSelected have been read
            // from it.
            vcmSelect.Dispose();

            return connectToVCM;
        }
        /// <summary>
        /// Shows or hides the bottom toolbar and the full-screen panel according to the pointer
        /// position. This happens only in full-screen mode with no mouse button held, so a drag
        /// does not make the toolbar appear or vanish.
        /// </summary>
        public void UpdateMousePosition()
        {
            if (this.FullScreen && MouseButtons == MouseButtons.None)
            {
                Point pt = base.PointToClient(Cursor.Position);
                bool showToolbar;
                if (SettingsManager.GetSettingInstance<StartupSettings>().AutoHideFullScreenToolbar)
                {
                    if (this.pnlFullScreen.Visible)
                    {
                        // While the toolbar is shown, it stays visible as long as the pointer is
                        // over the toolbar, the panel or a 15-pixel margin above them. Example: a
                        // height of 1080, a toolbar of 30 and a panel of 40 give a threshold of
                        // 1080 - 30 - 40 - 15 = 995.
                        showToolbar = (pt.X >= 0 && pt.X <= Width && pt.Y >= Height - this.toolStripPanelBottom.Height - this.pnlFullScreen.Height - 15);
                    }
                    else
                    {
                        // While hidden, it reappears only when the pointer comes within 15 pixels
                        // of the bottom edge, Y >= 1065 for a height of 1080. The bar therefore
                        // shows within a narrow band but hides only after the pointer leaves the
                        // wider one.
                        showToolbar = (pt.X >= 0 && pt.X <= Width && pt.Y >= Height - 15);
                    }
                }
                else
                {
                    showToolbar = true;
                }

                // Visibility is touched only when it actually changes. Snap-layout updates are
                // locked during the two visibility changes and the repaint, then unlocked with
                // true.
                if (this.pnlFullScreen.Visible != showToolbar)
                {
                    CSnapLayout.LockSnapLayoutUpdates();
                    this.toolStripPanelBottom.Visible = showToolbar;
                    this.pnlFullScreen.Visible = showToolbar;
                    Refresh();
                    CSnapLayout.UnlockSnapLayoutUpdates(true);
                }
            }
        }
        private void TmrMousePosition_Tick(object sender, EventArgs e)
        {
            this.UpdateMousePosition();
        }
        /// <summary>
        /// A fixed lower limit of 150 for the side splitter width.
        /// </summary>
        public int GetMinSplitterWidth()
        {
            return 150;
        }
        /// <summary>
        /// When the side splitter moves, snap-layout updates are locked while the form is
        /// repainted, the docked controls are resized explicitly and the camera panel settings are
        /// saved for the current full-screen state; updates are then unlocked.
        /// </summary>
        private void SplitterSide_SplitterMoved(object sender, SplitterEventArgs e)
        {
            CSnapLayout.LockSnapLayoutUpdates();
            this.Refresh();
            // Optimization - when SplitterSize changes, DoSizeChange and OnSizeChanged will be called internally.
            // In order to update more efficiently, we aggregate them. We update the size of the docked controls here explictly
            DockController.UpdateDockBounds();
            SaveCamerasPanelSettings(this.FullScreen);
            CSnapLayout.UnlockSnapLayoutUpdates(true);
        }
        private void MDIForm1_LocationChanged(object sender, EventArgs e)
        {
            // Avoid internal size change being called at DoSizeChange()
            DockController.UpdateDockBounds();
        }
        /// <summary>
        /// Shrinks the side panel when the splitter sits beyond the maximum width. This is skipped
        /// while the form is minimized or the sidebar is hidden. The delta is negative: a Left of
        /// 500 and a maximum of 400 pass -100 to SplitterSizeChange.
        /// </summary>
        private void AdjustSidePanelWidth()
        {
            if (base.WindowState != FormWindowState.Minimized && this.IsSidebarShowing && this.splitterSide.Left > this.GetMaxSplitterWidth())
            {
                this.SplitterSizeChange(this.GetMaxSplitterWidth() - this.splitterSide.Left);
                return;
            }
        }
        /// <summary>
        /// Shift+Alt+F3 leaves full-screen mode. Other keys, or that key outside full screen, do
        /// nothing here.
        /// </summary>
        private void MDIForm1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.m_bFullScreen && e.KeyCode == Keys.F3 && e.Modifiers == (Keys.Shift | Keys.Alt))
            {
                this.FullScreen = false;
                return;
            }
        }
        /// <summary>
        /// The side-panel width is checked on every resize. When the main form is minimized, the
        /// search form's window state is saved inside a try, so a failure there is logged and does
        /// not stop the live-feed handling below.
        /// </summary>
        private void MDIForm1_SizeChanged(object sender, EventArgs e)
        {
            this.AdjustSidePanelWidth();

            try
            {
                if (LocalServices.SearchUi != null && LocalServices.SearchUi.IsLoaded && base.WindowState == FormWindowState.Minimized)
                {
                    this.searchFormState = LocalServices.SearchUi.SearchForm.WindowState;
                    this.IsMinimized = true;
                }
            }
            catch (Exception ex)
            {
                _myLogger.FatalFormat("{0}", ex);
            }
            // Minimizing suspends all live feeds after recording whether they were already
            // suspended. The first resize after that restores exactly that state, so feeds
            // suspended before minimizing stay suspended. wasMinimized makes the restore run only
            // once.
            if (base.WindowState == FormWindowState.Minimized)
            {
                this.wasMinimized = true;
                this.wasLiveSuspendedBeforeMinimized = LocalServices.LiveProvider.SuspendAll;
                LocalServices.LiveProvider.SuspendAllLiveFeed(true);
            }
            else if (this.wasMinimized)
            {
                this.wasMinimized = false;
                LocalServices.LiveProvider.SuspendAllLiveFeed(this.wasLiveSuspendedBeforeMinimized);
            }
        }
        /// <summary>
        /// Jumps from a site-search hit to the matching node in the sites tree. For channel hits on
        /// a logged-on server it also acts on the channel: cameras open live, audio is switched and
        /// relays are toggled.
        /// </summary>
        private void TvwSearchResults_DoubleClick(object sender, EventArgs e)
        {
            Node oNode = null;
            CServer oServer = null;
            bool found = false;
            bool searchServers = false;
            string hitText = string.Empty;
            string errMsg = string.Empty;
            TreeNode oSearchNode = this.tvwSearchResults.SelectedNode;
            if (oSearchNode != null)
            {
                oSearchNode.Expand();
                // For door hits, the first door node whose Id equals the search node's Name is
                // revealed, with the Garbenia root and the door expanded. DoEvents lets the
                // expansion be processed before the node is scrolled into view.
                if (oSearchNode.ImageKey == "GarbeniaDoor")
                {
                    foreach (GarbeniaDoorNode node in this.sites.GetNodes<GarbeniaDoorNode>().Where(n => n.Id == oSearchNode.Name))
                    {
                        this.sites.GetGarbeniaNode().IsExpanded = true;
                        node.IsExpanded = true;
                        Application.DoEvents();
                        this.sites.BringSelectedItemToView(node);
                        break;
                    }
                    return;
                }
                else
                {
                    // Hit names have the form serial|text. Example: "ABC123|Front" gives the
                    // serial "ABC123" and the text "Front". A name without '|' is taken whole as
                    // the serial number.
                    int sepPos = oSearchNode.Name.IndexOf("|");
                    string svrSerialNumber = sepPos >= 0 ? oSearchNode.Name.Substring(0, sepPos) : oSearchNode.Name;
                    if (!string.IsNullOrEmpty(oSearchNode.Name))
                    {
                        searchServers = optSearchServers.Checked;
                        if (searchServers)
                        {
                            oServer = LocalServices.DvrServers[svrSerialNumber];
                        }
                        else
                        {
                            oServer = LocalServices.DvrServers[svrSerialNumber];
                            // For channel hits, the text after '|' is the channel header matched
                            // below. With no '|', sepPos is -1 and the whole name is used.
                            hitText = oSearchNode.Name.Substring(sepPos + 1);
                        }
                    }
                    if (oServer != null)
                    {
                        Dvr dvrNode = this.GetDvrFromSideTree(oServer);
                        this.Sites.BringSelectedItemToView(dvrNode);
                        dvrNode.IsExpanded = true;
                        // Server hits stop once the server has been revealed. Channel hits act
                        // only when that server is logged on.
                        if (!searchServers && oServer.LoggedOn)
                        {
                            // search channels of the logged on server
                            if (optSearchCameras.Checked)
                            {
                                // The message key is chosen before searching, so it matches the
                                // active option if the channel is not found.
                                errMsg = "IDS_CAM_NO_LONGER_EXISTS_ON_X";
                            }
                            else if (optSearchAudio.Checked)
                            {
                                errMsg = "IDS_AUDIO_NO_LONGER_EXISTS_ON_X";
                            }
                            else if (optSearchRelays.Checked)
                            {
                                errMsg = "IDS_RELAY_NO_LONGER_EXISTS_ON_X";
                            }
                            // Only children of camera, audio and relay groups are compared by
                            // header with the hit text.
                            foreach (Node camGroup in dvrNode.Children.Where(s => (s is CameraGroup) || (s is AudioGroup) || (s is RelayGroup)))
                            {
                                foreach (Node child in camGroup.Children)
                                {
                                    if (child.Header == hitText)
                                    {
                                        oNode = child;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                            if (found)
                            {
                                if (optSearchCameras.Checked)
                                {
                                    this.ShowLive(oNode);
                                }
                                else if (optSearchAudio.Checked)
                                {
                                    this.SwitchAudio(oNode);
                                    // The search hit's icon is set from the tree node's icon after
                                    // the switch, choosing between the two audio image keys.
                                    oSearchNode.ImageKey = oNode.Icon == "AudioStarted" ? "audioselected" : "AudioStarted";
                                    oSearchNode.SelectedImageKey = oSearchNode.ImageKey;
                                }
                                else
                                {
                                    this.ToggleRelay(oServer, oNode);
                                    oSearchNode.ImageKey = oNode.Icon;
                                    oSearchNode.SelectedImageKey = oNode.Icon;
                                }
                            }
                            else
                            {
                                // The [XXX] placeholder in the localized text is replaced by the
                                // server description.
                                VigilMessageBox.Show(this, LanguageClass.GetLanString(errMsg).Replace("[XXX]", oServer.Description), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Toggles the site-search pane. Collapsing fixes Panel1, stores the splitter distance in
        /// Tag, shrinks the pane to the search box height and remembers the control height.
        /// Expanding restores both, which relies on Tag holding the int stored by an earlier
        /// collapse.
        /// </summary>
        private void BtnCollapse_Click(object sender, EventArgs e)
        {
            if (this.splitSites.IsSplitterFixed)
            {
                this.splitSites.IsSplitterFixed = false;
                this.splitSites.FixedPanel = FixedPanel.None;
                this.splitSites.SplitterDistance = (int)this.splitSites.Tag;
                this.btnCollapse.ImageIndex = 0;
                this.splitSites.Height = this.m_nLastSitesSplitterPOS;
                return;
            }
            this.splitSites.IsSplitterFixed = true;
            this.splitSites.FixedPanel = FixedPanel.Panel1;
            this.splitSites.Tag = this.splitSites.SplitterDistance;
            this.splitSites.SplitterDistance = this.cfSiteSearch.Height;
            this.btnCollapse.ImageIndex = 1;
            this.m_nLastSitesSplitterPOS = this.splitSites.Height;
        }
        private void TxtSiteSearch_TextChanged(object sender, EventArgs e)
        {
            this.RefreshSiteSearch();
        }
        /// <summary>
        /// Changing any search option reruns the search at once, without the timer delay that
        /// typing gets.
        /// </summary>
        private void OptSearchServers_CheckedChanged(object sender, EventArgs e)
        {
            this.DoServerListSearch();
        }
        private void OptSearchCameras_CheckedChanged(object sender, EventArgs e)
        {
            this.DoServerListSearch();
        }
        private void OptSearchAudio_CheckedChanged(object sender, EventArgs e)
        {
            this.DoServerListSearch();
        }
        private void OptSearchRelays_CheckedChanged(object sender, EventArgs e)
        {
            this.DoServerListSearch();
        }
        /// <summary>
        /// Clearing the text raises TextChanged, which starts a search through the timer.
        /// </summary>
        private void CmdClearSiteSearch_Click(object sender, EventArgs e)
        {
            this.txtSiteSearch.Clear();
        }
        /// <summary>
        /// Turning the timer off and on again restarts its interval, so during a burst of typing
        /// the tick comes one full interval after the last call.
        /// </summary>
        private void RefreshSiteSearch()
        {
            this.tmrSiteSearch.Enabled = false;
            this.tmrSiteSearch.Enabled = true;
        }
    }
}
