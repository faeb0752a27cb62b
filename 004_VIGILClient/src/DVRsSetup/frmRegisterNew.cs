/*
 * Shows the installed products and registered license modules of the currently selected recorder,
 * and registers or unregisters modules by sending requests to it over the remote-registration
 * port. When the form is shown, RefreshProductList fills the installed list and sets
 * m_serverRebootSupported from the server product's version. RefreshList rebuilds the registered
 * list, the combo of unregistered modules and m_registerInfoList, which the key request dialog
 * exports. Registering a key, typed in or imported from XML, goes through RegisterModule, which
 * calls CheckRebootRequired on success. That sets m_serverRebootRequired, which PromptServerReboot
 * and the closing handler act on. Reboot support is known only after RefreshProductList has
 * succeeded, so registrations made before that never flag a reboot.
 */
#pragma warning disable CA1863 // String.Format has conflict, not available for enterprise

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using System.Diagnostics;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.VigilConnect;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;
using static Vigil.General.LanguagesHelper;

namespace VIGILClient.DVRsSetup
{
    public class frmRegisterNew : FormVigilBase
    {
        /// <summary>
        /// A MaxCameras value at or above this, or zero, or one that does not parse, is not shown
        /// as a count. RefreshList shows 1 or the localized unlimited text instead.
        /// </summary>
        public const long UNLIMITED_LICENSE_COUNT = 99999;

        /// <summary>
        /// Compared through CVersion against the installed server product's version in
        /// RefreshProductList. At or above it, registering certain modules can trigger a reboot.
        /// </summary>
        private const string VERSION_REMOTE_REG_REBOOT_SUPPORT = "8.10.0048";
        /// <summary>
        /// If the connected recorder's version is below this, the zone operator module counts as a
        /// standalone panel license. RefreshList then lists it as registered whatever its
        /// Registered field says.
        /// </summary>
        private const string VERSION_REMOTE_REG_STANDALONE_PANEL_SUPPORT = "10.10.0017";
        /// <summary>
        /// Set by CheckRebootRequired and cleared only by a RebootServer call that completes
        /// without an exception. PromptServerReboot and FrmRegisterNew_FormClosing read it.
        /// </summary>
        private bool m_serverRebootRequired = false;
        /// <summary>
        /// Stays false unless RefreshProductList finds the server entry at or above the reboot
        /// threshold. If the product list never loads, no registration can require a reboot.
        /// </summary>
        private bool m_serverRebootSupported = false;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tableLayoutMain;
        public PictureBox Image1;
        public Label lblTitle;
        public Label lblSerial;
        /// <summary>
        /// Items are keyed by product name, which RefreshProductList uses to skip duplicate names.
        /// </summary>
        public VigilListView lvwInstalled;
        private ColumnHeader colProduct;
        private ColumnHeader colVersion;
        /// <summary>
        /// Each row is keyed "K" plus the module ID, and its text is the module description that
        /// the delete handler maps back to an ID.
        /// </summary>
        public VigilListView lvwRegistered;
        private ColumnHeader colModule;
        private ColumnHeader colLicense;
        private GroupBox gpRegister;
        public Label lblModule;
        public TextBox txtKey;
        public Label lblKey;
        public Button cmdRegister;
        public Label labelContact;
        private TableLayoutPanel tableLayoutPanel2;

        public Button btnExport;
        public Button cmdExit;
        #endregion

        private GroupBox gpInstalled;
        private GroupBox gpRegistered;
        private Button btnImport;
        private OpenFileDialog dlgOpen;
        /// <summary>
        /// Rebuilt by each RefreshList whose reply matches. It holds one entry per module that
        /// passed the filters, registered or not, and is passed to the export dialog.
        /// </summary>
        private readonly List<RegisterInfo> m_registerInfoList = [];
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtSerialNumber;
        /// <summary>
        /// Filled by RefreshList with modules that passed the filters but are not registered. Its
        /// text is what CmdRegister_Click turns into a module ID.
        /// </summary>
        public VigilComboBox cboModule;

        /// <summary>
        /// Changed only by RefreshList when the recorder is simulated. The delete handler reads it
        /// to ignore the CSVR license on Sn models.
        /// </summary>
        private CamModel CurrentCamModel { get; set; }
        private enum CamModel
        {
            Unknown,
            Sn,
            Vx
        }

        private enum EnumProductType 
        {
            eServer, 
            eClient,
			eVRM,
            eGatekeeper,
            eHMClient,
			eHDViewer,
            eVCMClient,
            eVPOS,
            eGatekeeperVS,
            eVFS,
            eMVRLCD,
            eEasyView,
            eVDMClient,
            eVDM,
            eSVCVDM,
            eSweepLog,
            eMediaServer,
            eAnalyticsBridge,
            eInstallWizard,
            eDVRLink,
            eANPR,
            eUnknown,
        }
        public frmRegisterNew()
		{
            CurrentCamModel = CamModel.Unknown;
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            InitializeVigilForm(true);
        }

        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Takes the module ID from the combo text and the trimmed key. On success it clears the
        /// key, refreshes the lists so the module moves from the combo to the registered list, and
        /// may prompt for a reboot. An invalid key has already been reported inside RegisterModule,
        /// since bShowMsg is true here. Only a connection failure is reported in this method, and
        /// focus returns to the key box only on failure.
        /// </summary>
        private void CmdRegister_Click(object sender, System.EventArgs e)
        {
            int nModuleID = modRegister.GetRegisterModuleID(cboModule.Text);

            if (RegisterModule(txtKey.Text.Trim(), nModuleID, true, out bool connectError))
            {
                txtKey.Text = "";

                RefreshList();
                PromptServerReboot();
                return;
            }
            else
            {
                if (connectError)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_SEND_REG_INFO", false), Languages.GetLanString("IDS_REGISTRATION", false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }


            txtKey.Focus();
        }

        /// <summary>
        /// Returns true only when the reply echoes the set-register command and has Registered
        /// equal to "TRUE". The local bUnregister holds that success flag despite its name. A reply
        /// whose Command does not match, or an exception, returns false with connectError false and
        /// no message.
        /// </summary>
        private bool RegisterModule(String sKey, long nModuleID, bool bShowMsg, out bool connectError)
        {
            CRequest oRequest = new();
            IPSocket oSocket = new IPSocketClass();
            Parser oParser = new ParserClass();
            bool bUnregister = false;
            connectError = false;

            try
            {
                oRequest.ServerCommand = eCommand.eSetRegisterInfo;
                oRequest.AddParam("ModuleID", nModuleID.ToString());
                oRequest.AddParam("Key", sKey);

                oSocket.Timeout = Program.ServerConnectionTimeoutSeconds;
                oSocket.ShowProgressWnd = true;
                oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

                // Any result other than IP_SUCCESS sets connectError and returns false without a
                // message. Callers choose whether to show the send-failure text.
                if(NetworkHelper.ConnectSocket(oSocket, oParser, Program.CurrentSelectedDVR, oRequest, CClientServer.EnumIPPortIndex.eRemoteRegPort, true, true, false, null, true, false, true, "", false) != (int)eSocketErrors.IP_SUCCESS)
                {
                    connectError = true;
                    return bUnregister;
                }

                if (oParser.Field("Command", "") == oRequest.CommandString(eCommand.eSetRegisterInfo))
                {
                    if (oParser.Field("Registered", "") == "TRUE")
                    {
                        bUnregister = true;
                        // The reboot check runs only after a confirmed registration, so a rejected
                        // key never flags a reboot.
                        CheckRebootRequired(nModuleID);
                    }
                    else
                    {
                        if (bShowMsg)
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_INFINVALIDKEY", false).Replace("[XXX]", VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMCompanyName()),
                                                 Languages.GetLanString("IDS_REGISTRATION", false),
                                                 MessageBoxButtons.OK,
                                                 MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Assert(false, "frmRegisterNew.cs RegisterModule Exception occurred.", ex.Message);
            }

            return bUnregister;
        }

        /// <summary>
        /// Pressing Delete on a focused row unregisters that module, after a confirmation. This is
        /// allowed only for a logged-on user in the Administrators group. Other users get an
        /// information message, and nothing happens when no row has focus.
        /// </summary>
        private void LvwRegistered_KeyDown(object sender, KeyEventArgs eventArgs)
        {
            if (eventArgs.KeyCode == Keys.Delete && lvwRegistered.Items.Count > 0)
            {
                ListViewItem item = lvwRegistered.FocusedItem;

                if (item != null)
                {
                    if (Program.CurrentSelectedDVR.LoggedOnUser != null &&
                        Program.CurrentSelectedDVR.LoggedOnUser.BelongsToGroup("Administrators"))
                    {
                        String message = item.Text;

                        // A simulated recorder with an Sn camera returns here for the CSVR row
                        // without any prompt. Every other combination reaches the confirmation.
                        if (Program.CurrentSelectedDVR.IsSimulatedDvr && modRegister.GetRegisterModuleID(message) == (int)EnterpriseGlobal.EModuleID.eCSVR && CurrentCamModel == CamModel.Sn)
                        {
                            // This CSVR license technically exists, but since this is a simulated dvr there is no point allowing the user to unregister. 
                            // The license wont be removed anyway
                            return;
                        }

                        if (DialogResult.Yes == VigilMessageBox.Show(Languages.GetLanString("IDS_UNREGISTER_PROMPT", false) + " '" + message + "' ?",
                                                                     Languages.GetLanString("IDS_REGISTRATION", false),
                                                                     MessageBoxButtons.YesNo,
                                                                     MessageBoxIcon.Question))
                        {
                            // The row text is the module description, so it is mapped back to the
                            // numeric ID before sending.
                            UnRegister(modRegister.GetRegisterModuleID(message));
                        }
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NEED_ADMIN_DELETE_REGISTRATION", false), Text,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the module ID with the recorder's stored user name and password. The result of
        /// ConnectSocket is not checked, so what is shown depends only on the parsed reply: a
        /// matching reply with ACK true refreshes the lists, and a matching reply without it shows
        /// a warning. Any other reply shows nothing. This path never flags or prompts a reboot.
        /// </summary>
        private void UnRegister(int nModuleID)
        {
            try
            {
                CRequest oRequest = new();
                IPSocketClass oSocket = new IPSocketClass();
                Parser oParser = new ParserClass();

                oRequest.ServerCommand = eCommand.eUnRegisterModule;
                oRequest.AddParam("ModuleID", nModuleID.ToString());
                oRequest.AddParam("UserName", Program.CurrentSelectedDVR.UserName);
                oRequest.AddParam("Password", Program.CurrentSelectedDVR.Password);
                oSocket.Timeout = Program.ServerConnectionTimeoutSeconds;
                oSocket.ShowProgressWnd = true;
                oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

                NetworkHelper.ConnectSocket(oSocket, oParser, Program.CurrentSelectedDVR, oRequest, CClientServer.EnumIPPortIndex.eRemoteRegPort, true, true, false, null, true, false, true, "", false);

                if (oParser.Field("Command", "") == oRequest.CommandString(eCommand.eUnRegisterModule))
                {
                    // A missing or unparseable ACK falls back to false and is treated as a
                    // failure. The warning gains an invalid-credentials line when LoginFailed
                    // parses as true.
                    if (oParser.Field("ACK", "").ToBooleanWithDefault(false))
                    {
                        RefreshList();
                    }
                    else
                    {
                        //request failed
                        VigilMessageBox.Show(Languages.GetLanString("IDS_UNREGISTER_FAILED", false) + " '" + modRegister.GetRegisterModuleString(nModuleID) + "'."
                                                + (oParser.Field("LoginFailed", "").ToBooleanWithDefault(false) ? Environment.NewLine + Environment.NewLine + Languages.GetLanString("IDS_VM_MSG_CREDENTIALS_INV", false) : ""),
                                             Languages.GetLanString("IDS_REGISTRATION", false),
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Assert(false, "frmRegisterNew.cs UnRegister Exception occurred.", ex.Message);
            }
        }

        /// <summary>
        /// Asks the recorder for hardware info on the data port and classifies it by the first two
        /// characters of Cam1Model, ignoring case. For example, "sn1234" gives Sn and "Vx10" gives
        /// Vx. An empty model, a model of two characters or fewer such as "SN", any other prefix,
        /// or a failed connection gives Unknown. Unlike the other requests, this one sets no socket
        /// timeout.
        /// </summary>
        private CamModel GetSimulatedDvrCamModel()
        {
            CamModel camModel = CamModel.Unknown;
            CRequest oRequest = new();
            IPSocketClass oSocket = new IPSocketClass();
            Parser oParser = new ParserClass();
            oRequest.ServerCommand = eCommand.eHardwareInfo;
            oSocket.ShowProgressWnd = true;
            oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
#pragma warning disable CA1806 // It does return a value
            if (NetworkHelper.ConnectSocket(oSocket, oParser, Program.CurrentSelectedDVR, oRequest, CClientServer.EnumIPPortIndex.eDataPort, true, true, false, null, true, false, true, "", false) == (int)eSocketErrors.IP_SUCCESS)
            {
                string cameraModel = oParser.Field("Cam1Model", "").Trim();
                if (!string.IsNullOrEmpty(cameraModel) && cameraModel.Length > 2)
                {
                    if (cameraModel.Substring(0, 2).ToUpper() == "SN")
                    {
                        camModel = CamModel.Sn;
                    }
                    else if (cameraModel.Substring(0, 2).ToUpper() == "VX") 
                    {
                        camModel = CamModel.Vx;
                    }
                }

            }
#pragma warning restore CA1806

            return camModel;
        }

        /// <summary>
        /// Fills the installed product list from the recorder's reply and returns true only if the
        /// connection succeeds and the reply echoes the command. Otherwise it shows a warning owned
        /// by this form and leaves the old rows in place. An exception returns false without a
        /// message.
        /// </summary>
        public bool RefreshProductList()
        {
            CRequest oRequest = new();
            IPSocket oSocket = new IPSocketClass();
            Parser oParser = new ParserClass();
            bool bVal = false;

            try
            {
                oRequest.ServerCommand = eCommand.eGetInstalledProductList;
                oSocket.Timeout = Program.ServerConnectionTimeoutSeconds;
                oSocket.ShowProgressWnd = true;
                oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

                if (NetworkHelper.ConnectSocket(oSocket, oParser, Program.CurrentSelectedDVR, oRequest, CClientServer.EnumIPPortIndex.eRemoteRegPort, true, true, false, null, true, false, true, "", false) == (int)eSocketErrors.IP_SUCCESS
                    && oParser.Field("Command", "") == oRequest.CommandString(eCommand.eGetInstalledProductList))
                {
                    // Populate the list
                    lvwInstalled.Items.Clear();
                    // The reply holds one record per product, walked with MoveFirst, IsEOF and
                    // MoveNext.
                    oParser.MoveFirst();
                    while (!oParser.IsEOF())
                    {
                        // Records whose AppName is the literal "NULL" are skipped, as are records
                        // with an empty version or name, and any name already listed.
                        if (oParser.Field("AppName", "") != "NULL")
                        {
                            string version = oParser.Field("Version", "");
                            string productName = oParser.Field("AppName", "").Replace("VIGIL Edge Device", "VIGIL All-in-One Software");

                            if (!string.IsNullOrEmpty(version) && !string.IsNullOrEmpty(productName) && !lvwInstalled.Items.ContainsKey(productName))
                            {
                                lvwInstalled.Items.Add(productName, productName, productName).SubItems.Add(version);

                                if (productName == "VIGIL Server")
                                {
                                    // Recomputed only when the server product entry appears.
                                    // CompareTo returning 0 or more means the version is at or
                                    // above the threshold, so the flag becomes true.
                                    m_serverRebootSupported = new CVersion(version).CompareTo(VERSION_REMOTE_REG_REBOOT_SUPPORT) >= 0;
                                }
                            }
                        }

                        oParser.MoveNext();
                    }

                    bVal = true;
                }
                else
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_UNABLE_TO_GET_INSTALLED_PRODUCT_INFO", false), Languages.GetLanString("IDS_REGISTRATION", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Debug.Assert(false, "frmRegisterNew.cs RefreshProductList Exception occurred.", ex.Message);
            }
            return bVal;
        }

        /// <summary>
        /// Requests registration info for every known module. The request sends ModuleCount first
        /// and then one ModuleID parameter per description, in the same order. On a matching reply
        /// it rebuilds the registered list, the combo and m_registerInfoList, then sets the serial
        /// box and the enabled state of the register controls. It returns true only when the reply
        /// matched.
        /// </summary>
        public bool RefreshList()
        {
            CRequest oRequest = new();
            IPSocket oSocket = new IPSocketClass();
            Parser oParser = new ParserClass();
            bool bVal = false;
            String macAddress = string.Empty;
            try
            {
                string[] desc = modRegister.GetRegisterModuleDescritions();

                oRequest.ServerCommand = eCommand.eGetRegisterInfo;
                oRequest.AddParam("ModuleCount", desc.Length.ToString());

                for (int i = 0; i < desc.Length; i++)
                {
                    int modid = modRegister.GetRegisterModuleID(desc[i]);
                    oRequest.AddParam("ModuleID", modid.ToString());
                }

                oSocket.Timeout = Program.ServerConnectionTimeoutSeconds;
                oSocket.ShowProgressWnd = true;
                oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

                // When not logged on and the recorder is reached through the connect relay, the
                // relay information is resolved first. If that fails, the method returns false
                // before sending anything and leaves all lists untouched.
                if (!Program.CurrentSelectedDVR.LoggedOn)
                {
                    if (Program.CurrentSelectedDVR.UseVigilConnect)
                    {
                        bool bConnectOK;
                        bool bAllowInfoDialog;
                        bool bAllowRetry;
                        bool bShutdown;
                        bool bUserExit;

                        if (!CVigilConnect.GetVigilConnectInformationEx(Program.CurrentSelectedDVR.VigilConnectAlias, false, out bConnectOK, out bAllowInfoDialog, out bAllowRetry, out bShutdown, out bUserExit, string.Empty, Program.CurrentSelectedDVR))
                        {
                            return false;
                        }
                    }
                }

                if (NetworkHelper.ConnectSocket(oSocket, oParser, Program.CurrentSelectedDVR, oRequest, CClientServer.EnumIPPortIndex.eRemoteRegPort, true, true, false, null, true, false, true, "", false) == (int)eSocketErrors.IP_SUCCESS)
                {
                    if ( oParser.Field("Command", "") == oRequest.CommandString(eCommand.eGetRegisterInfo))
                    {
                        // The camera model is fetched before populating, so the delete handler
                        // sees the current model for the simulated CSVR case.
                        if (Program.CurrentSelectedDVR.IsSimulatedDvr)
                        {
                            // We are connecting to a simulated dvr, so get the camera model first
                            CurrentCamModel = GetSimulatedDvrCamModel();
                        }

                        // Populate the list
                        lvwRegistered.Items.Clear();
                        cboModule.Items.Clear();
                        m_registerInfoList.Clear();
                        // Read from the reply's current record before the per-module loops move
                        // the cursor. If the reply's command does not match, the serial box is
                        // still set below, to the empty string.
                        macAddress = oParser.Field("MacAddress", "");

                        // For each known module, every record in the reply is scanned again from
                        // the first, so the work grows with modules times records. Rows come out
                        // in description order.
                        foreach (String str in desc)
                        {
                            int modid = modRegister.GetRegisterModuleID(str);
                            oParser.MoveFirst();
                            while (!oParser.IsEOF())
                            {
                                // The rechargeable license module is never listed. A ModuleID
                                // field that does not parse reads as 0 and matches only a module
                                // whose ID is 0.
                                if ((int)EnterpriseGlobal.EModuleID.eRechargeableLicense != modid && modid == oParser.Field("ModuleID", "").ToInt32WithDefault(0))
                                {
                                    // True for the zone operator module when logged on to a
                                    // recorder older than the standalone panel threshold. Such a
                                    // module is always kept and always shown as registered.
                                    bool isStandalonePanelLicense = modid == (int)EnterpriseGlobal.EModuleID.eZoneOperator && Program.CurrentSelectedDVR.LoggedOn && Program.CurrentSelectedDVR.Version.CompareTo(VERSION_REMOTE_REG_STANDALONE_PANEL_SUPPORT) < 0;
                                    bool useModule = false;
                                    // On a simulated recorder, CSVR and standalone panel licenses
                                    // are always kept, and CPS, CSVR sessions and zone operator
                                    // are kept only when InUse is "TRUE". Every other module is
                                    // dropped. On a real recorder, any module is kept when InUse
                                    // is "TRUE".
                                    if (Program.CurrentSelectedDVR.IsSimulatedDvr)
                                    {
                                        // VIGIL simulated dvr, only use licenses 7000 to 7003 if available
                                        if (modid == (int)EnterpriseGlobal.EModuleID.eCSVR || isStandalonePanelLicense)
                                        {
                                            useModule = true;
                                        }
                                        else if (modid == (int)EnterpriseGlobal.EModuleID.eCPS ||
                                            modid == (int)EnterpriseGlobal.EModuleID.eCSVRSessions ||
                                            modid == (int)EnterpriseGlobal.EModuleID.eZoneOperator)
                                        {
                                            useModule = oParser.Field("InUse", "") == "TRUE";
                                        }
                                    }
                                    else
                                    {
                                        useModule = oParser.Field("InUse", "") == "TRUE";
                                    }

                                    // The DM module is kept even when the rules above dropped it.
                                    if (useModule || modid == (int)EnterpriseGlobal.EModuleID.eDM)
                                    {
                                        // Get interested only in registered modules on DVR(InUse), ignoring all other
                                        if (isStandalonePanelLicense || oParser.Field("Registered", "") == "TRUE")
                                        {
                                            ListViewItem listViewItem = lvwRegistered.Items.Add("K" + modid.ToString(),
                                                                                                 str,
                                                                                                 "");
                                            // For example, MaxCameras "16" shows the raw field
                                            // "16". "0", an empty field, or "99999" shows 1 for
                                            // CSVR sessions, UVC, zone operator and CSVR, and the
                                            // localized unlimited text for other modules.
                                            long maxCameras = oParser.Field("MaxCameras", "").ToLongWithDefault(0);
                                            if (maxCameras > 0 && maxCameras < UNLIMITED_LICENSE_COUNT)
                                            {
                                                listViewItem.SubItems.Add(oParser.Field("MaxCameras", ""));
                                            }
                                            else
                                            {
                                                switch (modid)
                                                {
                                                    case (int)EnterpriseGlobal.EModuleID.eCSVRSessions:
                                                    case (int)EnterpriseGlobal.EModuleID.eUVC:
                                                    case (int)EnterpriseGlobal.EModuleID.eZoneOperator:
                                                    case (int)EnterpriseGlobal.EModuleID.eCSVR:
                                                        listViewItem.SubItems.Add(((long)1).ToString());
                                                        break;
                                                    default:
                                                        listViewItem.SubItems.Add(Languages.GetLanString("IDS_UNLIMITED", false));
                                                        break;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // A kept but unregistered module becomes a
                                            // registration choice in the combo instead of a list
                                            // row.
                                            cboModule.Items.Add(str);
                                        }

                                        // Added for registered and unregistered modules alike.
                                        // LicenseKey is not set here, so the export dialog gets
                                        // IDs, flags, counts and descriptions only.
                                        var info = new RegisterInfo { ModuleID = modid, 
                                                                        Registed = oParser.Field("Registered", "") == "TRUE",
                                                                        LicenseCount = oParser.Field("MaxCameras", "").ToLongWithDefault(0),
                                                                        ModuleDescription = str
                                                                    };
                                        m_registerInfoList.Add(info);
                                    }
                                }
                                oParser.MoveNext();
                            }
                        }
                        bVal = true;
                    }
                    txtSerialNumber.Text = macAddress;

                    // With choices available, the first is selected and the key box enabled. The
                    // register button is left to TxtKey_TextChanged. With no choices, all three
                    // controls are disabled.
                    if (cboModule.Items.Count > 0)
                    {
                        cboModule.Enabled = true;
                        cboModule.SelectedIndex = 0;
                        txtKey.Enabled = true;
                    }
                    else
                    {
                        cboModule.Enabled = false;
                        cmdRegister.Enabled = false;
                        txtKey.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Assert(false, "frmRegisterNew.cs RefreshList Exception occurred.", ex.Message);
            }

            return bVal;
        }

        private void TxtKey_TextChanged(object sender, System.EventArgs e)
        {
            string keyString = txtKey.Text.Trim();
            // For example, a key of only spaces trims to length 0 and keeps the button disabled.
            cmdRegister.Enabled = (keyString.Length > 0 && cboModule.Items.Count > 0) ? true : false;
        }

        /// <summary>
        /// Replaces the designer captions with localized text. The window title and header combine
        /// the OEM company and server product names.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            cmdRegister.Text = Languages.GetLanString("IDS_REGISTER", false);
            cmdExit.Text = Languages.GetLanString("IDS_MDIMNUEXIT", false);
            lblModule.Text = Languages.GetLanString("IDS_UNREGISTEREDMODULES", false) + ":";
            labelContact.Text = Languages.GetLanString("IDS_CONTACTINFO", false) + COEM.GetOEMEMailAddress(COEM.EnumOEMProductType.eOEMServer);
            lblKey.Text = Languages.GetLanString("IDS_REGISTRATIONKEY", false) + ":";
            gpRegistered.Text = Languages.GetLanString("IDS_REGISTEREDMODULES", false);
            lblSerial.Text = Languages.GetLanString("IDS_SERIALNUMBER", false) + ":";

            string companyName = COEM.GetOEMCompanyName();
            string serverProductName = COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMServer);
            Text = companyName + " " + serverProductName + " - " + Languages.GetLanString("IDS_REGISTRATION", false);
            lblTitle.Text = serverProductName + " " + Languages.GetLanString("IDS_REGISTRATION", false);
            gpInstalled.Text = Languages.GetLanString("IDS_INSTALLED_PRODUCTS", false);
            btnImport.Text = "&" + Languages.GetLanString("IDS_IMPORT", false) + "...";
            btnExport.Text = "&" + Languages.GetLanString("IDS_KEY_REQUEST_FORM", false) + "...";
            colProduct.Text = Languages.GetLanString("IDS_PRODUCT", false);
            colVersion.Text = Languages.GetLanString("IDS_VERSION", false);
            colModule.Text = Languages.GetLanString("IDS_REGMODULE", false);
            colLicense.Text = Languages.GetLanString("IDS_LICENSE_LIMIT", false);
        }

        /// <summary>
        /// Loads registration entries from a chosen XML file and sends them through
        /// RegisterModules. Nothing happens if the dialog is cancelled or Import returns false. A
        /// false result from RegisterModules shows the invalid-key message, and only success
        /// refreshes the lists and offers a reboot.
        /// </summary>
        private void BtnImport_Click(object sender, System.EventArgs e)
        {
            List<RegisterInfo> registerInfoList;

            dlgOpen.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            dlgOpen.DefaultExt = ".xml";
            dlgOpen.Filter = "Settings Files (*.xml)|*.xml|All Files (*.*)|*.*";
            dlgOpen.FileName = "";
            dlgOpen.Title = Languages.GetLanString("IDS_IMPORTINGFROM", false).AppendEllipses();

            if (dlgOpen.ShowDialog(this) == DialogResult.OK && RegistrationFormTransfer.Import(dlgOpen.FileName, out registerInfoList))
            {
                if (RegisterModules(registerInfoList))
                {
                    RefreshList();
                    PromptServerReboot();
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_INFINVALIDKEY", false).Replace("[XXX]", COEM.GetOEMCompanyName()),
                                         Languages.GetLanString("IDS_REGISTRATION", false),
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Processes the entries in file order with per-key messages suppressed. An entry with
        /// LicenseCount zero or less is unregistered instead, without a connection check. The
        /// result is true if any registration succeeded. For example, entries [count 5 rejected,
        /// count 0, count 2 accepted] give false, then an unregister, then true, so the method
        /// returns true. A connection error shows one message and stops the loop, leaving later
        /// entries unprocessed.
        /// </summary>
        private bool RegisterModules(List<RegisterInfo> registerInfoList)
        {
            bool bVal = false;
            bool connectError = false;

            foreach (var registerInfo in registerInfoList)
            {
                if (registerInfo.LicenseCount <= 0)
                {
                    UnRegister((int)registerInfo.ModuleID);
                    continue;
                }

                if (bVal)
                {
                    RegisterModule(registerInfo.LicenseKey, registerInfo.ModuleID, false, out connectError);
                }
                else
                {
                    bVal = RegisterModule(registerInfo.LicenseKey, registerInfo.ModuleID, false, out connectError);
                }

                if (connectError)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_SEND_REG_INFO", false), Languages.GetLanString("IDS_REGISTRATION", false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break; // No point in continuing if the key failed to send to the server
                }
            }

            return bVal;
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // The dialog gets the module list and serial text as of the last successful
            // RefreshList.
            using (var frm = new frmModuleSelect(m_registerInfoList, txtSerialNumber.Text))
            {
                frm.ShowDialog(this);
            }
        }

        private void FrmRegisterNew_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible. Its result also decides whether any later
            // registration can require a reboot.
            RefreshProductList();
        }

        /// <summary>
        /// If a reboot is pending when the user closes the form, they are told and the recorder is
        /// rebooted with no choice. Other close reasons skip this. After a Yes in
        /// PromptServerReboot the flag is already cleared, so its Close does not reboot a second
        /// time.
        /// </summary>
        private void FrmRegisterNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_serverRebootRequired && e.CloseReason == CloseReason.UserClosing)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_REMOTE_REG_REBOOT_NOW", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RebootServer();
            }
        }

        /// <summary>
        /// Only the MVR, CSVR, CPS and CSVR sessions modules copy the support flag into the
        /// required flag. Other modules leave any earlier pending value unchanged rather than
        /// resetting it.
        /// </summary>
        private void CheckRebootRequired(long moduleID)
        {
            if (moduleID == (int)EnterpriseGlobal.EModuleID.eMVR || 
                moduleID == (int)EnterpriseGlobal.EModuleID.eCSVR ||
                moduleID == (int)EnterpriseGlobal.EModuleID.eCPS ||
                moduleID == (int)EnterpriseGlobal.EModuleID.eCSVRSessions)
            {
                m_serverRebootRequired = m_serverRebootSupported;
            }
        }

        /// <summary>
        /// Yes reboots and closes the form. No leaves the flag set, so closing the form later still
        /// reboots through FrmRegisterNew_FormClosing.
        /// </summary>
        private void PromptServerReboot()
        {
            if (m_serverRebootRequired && 
                (VigilMessageBox.Show(Languages.GetLanString("IDS_REMOTE_REG_REBOOT_PROMPT", false), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                RebootServer();
                Close();
            }
        }

        /// <summary>
        /// Logs off first, then sends the reboot request with the login session ID on the
        /// remote-registration port. The reply is not read, so the flag is cleared whatever the
        /// result. An exception before that line leaves the flag set.
        /// </summary>
        private void RebootServer()
        {
            try
            {
                Program.CurrentSelectedDVR.Logoff(false, true, true);

                CRequest oRequest = new CRequest();

                oRequest.ServerCommand = eCommand.eSystemReboot;
                oRequest.AddParam("Source", "Client");
                oRequest.AddParam("LoginSessionID", Program.CurrentSelectedDVR.LoginSessionID);

                IPSocketClass oSocket = new IPSocketClass();

                oSocket.Timeout = Program.ServerConnectionTimeoutSeconds;
                oSocket.ShowProgressWnd = true;
                oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

                NetworkHelper.ConnectSocket(oSocket, new ParserClass(), Program.CurrentSelectedDVR, oRequest, CClientServer.EnumIPPortIndex.eRemoteRegPort, true, true, false, null, true, false, true, "", false);

                m_serverRebootRequired = false;
            }
            catch (Exception ex)
            {
                Debug.Assert(false, "frmRegisterNew.cs RebootServer Exception occurred.", ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires the Click, KeyDown, TextChanged, FormClosing and Shown
        /// handlers. The register button starts disabled until a key is typed. cmdExit is the
        /// CancelButton, so Escape routes through CmdExit_Click and the closing reboot check.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegisterNew));
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.Image1 = new System.Windows.Forms.PictureBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.gpRegistered = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnImport = new System.Windows.Forms.Button();
            this.lvwRegistered = new Vigil.Gui.Controls.VigilListView();
            this.colModule = new System.Windows.Forms.ColumnHeader();
            this.colLicense = new System.Windows.Forms.ColumnHeader();
            this.gpInstalled = new System.Windows.Forms.GroupBox();
            this.lvwInstalled = new Vigil.Gui.Controls.VigilListView();
            this.colProduct = new System.Windows.Forms.ColumnHeader();
            this.colVersion = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExport = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.gpRegister = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelContact = new System.Windows.Forms.Label();
            this.lblModule = new System.Windows.Forms.Label();
            this.cboModule = new Vigil.Gui.Ctrl.VigilComboBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.cmdRegister = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            this.gpRegistered.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gpInstalled.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gpRegister.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutMain
            //
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutMain.Controls.Add(this.gpRegistered, 0, 2);
            this.tableLayoutMain.Controls.Add(this.gpInstalled, 0, 1);
            this.tableLayoutMain.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutMain.Controls.Add(this.gpRegister, 0, 3);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 5;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.Size = new System.Drawing.Size(452, 626);
            this.tableLayoutMain.TabIndex = 0;
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.03449F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.96552F));
            this.tableLayoutPanel3.Controls.Add(this.Image1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblSerial, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTitle, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtSerialNumber, 2, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(446, 54);
            this.tableLayoutPanel3.TabIndex = 1;
            //
            // Image1
            //
            this.Image1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Image1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(29, 3);
            this.Image1.Name = "Image1";
            this.tableLayoutPanel3.SetRowSpan(this.Image1, 2);
            this.Image1.Size = new System.Drawing.Size(48, 48);
            this.Image1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Image1.TabIndex = 15;
            this.Image1.TabStop = false;
            //
            // lblSerial
            //
            this.lblSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSerial.AutoSize = true;
            this.lblSerial.BackColor = System.Drawing.SystemColors.Control;
            this.lblSerial.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSerial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSerial.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSerial.Location = new System.Drawing.Point(109, 28);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSerial.Size = new System.Drawing.Size(97, 16);
            this.lblSerial.TabIndex = 18;
            this.lblSerial.Text = "Serial Number";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblTitle
            //
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.SetColumnSpan(this.lblTitle, 2);
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(109, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(280, 18);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "Example Systems VIGIL DVR System";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtSerialNumber
            //
            this.txtSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSerialNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtSerialNumber.Location = new System.Drawing.Point(212, 28);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.Size = new System.Drawing.Size(231, 16);
            this.txtSerialNumber.TabIndex = 19;
            //
            // gpRegistered
            //
            this.gpRegistered.AutoSize = true;
            this.gpRegistered.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gpRegistered.Controls.Add(this.tableLayoutPanel4);
            this.gpRegistered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpRegistered.Location = new System.Drawing.Point(3, 289);
            this.gpRegistered.Name = "gpRegistered";
            this.gpRegistered.Size = new System.Drawing.Size(446, 224);
            this.gpRegistered.TabIndex = 1;
            this.gpRegistered.TabStop = false;
            this.gpRegistered.Text = "_Registered Modules";
            //
            // tableLayoutPanel4
            //
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.btnImport, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lvwRegistered, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(440, 204);
            this.tableLayoutPanel4.TabIndex = 1;
            //
            // btnImport
            //
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.AutoSize = true;
            this.btnImport.Location = new System.Drawing.Point(353, 178);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(84, 23);
            this.btnImport.TabIndex = 9;
            this.btnImport.Text = "_Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
            //
            // lvwRegistered
            //
            this.lvwRegistered.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwRegistered.BackColor = System.Drawing.SystemColors.Window;
            this.lvwRegistered.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colModule,
            this.colLicense});
            this.lvwRegistered.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwRegistered.FullRowSelect = true;
            this.lvwRegistered.GridLines = true;
            this.lvwRegistered.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwRegistered.Location = new System.Drawing.Point(3, 3);
            this.lvwRegistered.MultiSelect = false;
            this.lvwRegistered.Name = "lvwRegistered";
            this.lvwRegistered.OwnerDraw = true;
            this.lvwRegistered.Size = new System.Drawing.Size(434, 169);
            this.lvwRegistered.TabIndex = 8;
            this.lvwRegistered.UseCompatibleStateImageBehavior = false;
            this.lvwRegistered.View = System.Windows.Forms.View.Details;
            this.lvwRegistered.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvwRegistered_KeyDown);
            //
            // colModule
            //
            this.colModule.Text = "Module";
            this.colModule.Width = 260;
            //
            // colLicense
            //
            this.colLicense.Text = "License Limit";
            this.colLicense.Width = 170;
            //
            // gpInstalled
            //
            this.gpInstalled.Controls.Add(this.lvwInstalled);
            this.gpInstalled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpInstalled.Location = new System.Drawing.Point(3, 63);
            this.gpInstalled.Name = "gpInstalled";
            this.gpInstalled.Size = new System.Drawing.Size(446, 220);
            this.gpInstalled.TabIndex = 1;
            this.gpInstalled.TabStop = false;
            this.gpInstalled.Text = "_Installed Products";
            //
            // lvwInstalled
            //
            this.lvwInstalled.BackColor = System.Drawing.SystemColors.Window;
            this.lvwInstalled.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProduct,
            this.colVersion});
            this.lvwInstalled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwInstalled.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwInstalled.FullRowSelect = true;
            this.lvwInstalled.GridLines = true;
            this.lvwInstalled.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwInstalled.Location = new System.Drawing.Point(3, 17);
            this.lvwInstalled.MultiSelect = false;
            this.lvwInstalled.Name = "lvwInstalled";
            this.lvwInstalled.OwnerDraw = true;
            this.lvwInstalled.Size = new System.Drawing.Size(440, 200);
            this.lvwInstalled.TabIndex = 11;
            this.lvwInstalled.UseCompatibleStateImageBehavior = false;
            this.lvwInstalled.View = System.Windows.Forms.View.Details;
            //
            // colProduct
            //
            this.colProduct.Text = "Product";
            this.colProduct.Width = 260;
            //
            // colVersion
            //
            this.colVersion.Text = "Version";
            this.colVersion.Width = 176;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.btnExport, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmdExit, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 600);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(449, 23);
            this.tableLayoutPanel2.TabIndex = 1;
            //
            // btnExport
            //
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExport.AutoSize = true;
            this.btnExport.BackColor = System.Drawing.SystemColors.Control;
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExport.Location = new System.Drawing.Point(0, 0);
            this.btnExport.Margin = new System.Windows.Forms.Padding(0);
            this.btnExport.Name = "btnExport";
            this.btnExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnExport.Size = new System.Drawing.Size(187, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "_Key Request Form";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            //
            // cmdExit
            //
            this.cmdExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdExit.AutoSize = true;
            this.cmdExit.BackColor = System.Drawing.SystemColors.Control;
            this.cmdExit.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdExit.Location = new System.Drawing.Point(365, 0);
            this.cmdExit.Margin = new System.Windows.Forms.Padding(0);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExit.Size = new System.Drawing.Size(84, 23);
            this.cmdExit.TabIndex = 4;
            this.cmdExit.Text = "&Exit";
            this.cmdExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            //
            // gpRegister
            //
            this.gpRegister.AutoSize = true;
            this.gpRegister.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gpRegister.Controls.Add(this.tableLayoutPanel1);
            this.gpRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpRegister.Location = new System.Drawing.Point(3, 519);
            this.gpRegister.Name = "gpRegister";
            this.gpRegister.Size = new System.Drawing.Size(446, 75);
            this.gpRegister.TabIndex = 1;
            this.gpRegister.TabStop = false;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.labelContact, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblModule, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboModule, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblKey, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtKey, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmdRegister, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 55);
            this.tableLayoutPanel1.TabIndex = 1;
            //
            // labelContact
            //
            this.labelContact.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelContact.AutoSize = true;
            this.labelContact.BackColor = System.Drawing.SystemColors.Control;
            this.labelContact.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelContact.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelContact.Location = new System.Drawing.Point(3, 42);
            this.labelContact.Name = "labelContact";
            this.labelContact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelContact.Size = new System.Drawing.Size(146, 13);
            this.labelContact.TabIndex = 15;
            this.labelContact.Text = "Contact: sales@vendor.example";
            //
            // lblModule
            //
            this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblModule.AutoSize = true;
            this.lblModule.BackColor = System.Drawing.SystemColors.Control;
            this.lblModule.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblModule.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblModule.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblModule.Location = new System.Drawing.Point(3, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblModule.Size = new System.Drawing.Size(111, 13);
            this.lblModule.TabIndex = 11;
            this.lblModule.Text = "Unregistered Modules";
            //
            // cboModule
            //
            this.cboModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboModule.BackColor = System.Drawing.SystemColors.Window;
            this.cboModule.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboModule.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboModule.Location = new System.Drawing.Point(3, 17);
            this.cboModule.Name = "cboModule";
            this.cboModule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboModule.Size = new System.Drawing.Size(169, 22);
            this.cboModule.TabIndex = 10;
            //
            // lblKey
            //
            this.lblKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKey.AutoSize = true;
            this.lblKey.BackColor = System.Drawing.SystemColors.Control;
            this.lblKey.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblKey.Location = new System.Drawing.Point(178, 0);
            this.lblKey.Name = "lblKey";
            this.lblKey.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblKey.Size = new System.Drawing.Size(86, 13);
            this.lblKey.TabIndex = 13;
            this.lblKey.Text = "Registration Key";
            //
            // txtKey
            //
            this.txtKey.AcceptsReturn = true;
            this.txtKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKey.BackColor = System.Drawing.SystemColors.Window;
            this.txtKey.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtKey.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtKey.Location = new System.Drawing.Point(178, 17);
            this.txtKey.MaxLength = 100;
            this.txtKey.Name = "txtKey";
            this.txtKey.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtKey.Size = new System.Drawing.Size(169, 21);
            this.txtKey.TabIndex = 12;
            this.txtKey.TextChanged += new System.EventHandler(this.TxtKey_TextChanged);
            //
            // cmdRegister
            //
            this.cmdRegister.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdRegister.AutoSize = true;
            this.cmdRegister.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRegister.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRegister.Enabled = false;
            this.cmdRegister.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdRegister.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRegister.Location = new System.Drawing.Point(353, 16);
            this.cmdRegister.Name = "cmdRegister";
            this.cmdRegister.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRegister.Size = new System.Drawing.Size(84, 23);
            this.cmdRegister.TabIndex = 14;
            this.cmdRegister.Text = "&Register";
            this.cmdRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdRegister.UseVisualStyleBackColor = false;
            this.cmdRegister.Click += new System.EventHandler(this.CmdRegister_Click);
            //
            // dlgOpen
            //
            this.dlgOpen.FileName = "openFileDialog1";
            //
            // frmRegisterNew
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new System.Drawing.Size(462, 636);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegisterNew";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmRegisterNew";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRegisterNew_FormClosing);
            this.Shown += new System.EventHandler(this.FrmRegisterNew_Shown);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            this.gpRegistered.ResumeLayout(false);
            this.gpRegistered.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gpInstalled.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gpRegister.ResumeLayout(false);
            this.gpRegister.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

}
