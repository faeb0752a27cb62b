/*
 * Provides a modal dialog for adding or editing one CVCMInfo server entry, checking it against a
 * shared list of entries and optionally test-connecting to it. The constructor copies the entry
 * into the controls while Loading is set, so those writes do not enable OK. After that, every edit
 * calls SetDirty. OK runs three checks in turn: required fields, a unique name, then a duplicate
 * address, port and login combination. Only when they pass does it copy the controls back into
 * EditingVCM and close with DialogResult.OK. Test Connection sends an encrypted request with
 * either the VIGIL server credentials or the VCM credentials, and turns the server's ACK field
 * into a message.
 */
using ATLPARSERLib;

namespace VIGILClient.ClientSettings.UI;

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Helpers;

using Vigil.Gui.Ctrl;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Theme;

using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using GroupBox = System.Windows.Forms.GroupBox;
using RadioButton = System.Windows.Forms.RadioButton;
using Vigil.Localization;
using Vigil.Utils;
using CheckBox = System.Windows.Forms.CheckBox;
using ATLSOCKETLib;

internal class frmVCMSettings : FormVigilBase {
	/// <summary>
	/// The list the caller passes in, used only for the name and duplicate checks. It may hold the
	/// entry being edited, so both checks exclude EditingVCM, one by Equals and the other by its
	/// current name.
	/// </summary>
	private readonly List<CVCMInfo> _allVCMInfos;
	public Button cmdTestIP;
	public Button cmdOK;
	public Button cmdCancel;
	public VigilTextBox txtUsername;
	public VigilTextBox txtPassword;
	public VigilTextBox txtVcmName;
	public VigilTextBox txtPort;
	public VigilTextBox txtIPAddress;
	public Label lblUsername;
	public Label lblPassword;
	public Label lblName;
	public Label lblPort;
	public Label lblIPAddress;
	public GroupBox fraVCMSettings;
	CheckBox chkPromptLogin;
	public Label lblDVRGroup;
	public VigilTextBox txtVCMDVRGroup;
	RadioButton optDVRAuth;
	RadioButton optVCMAuth;
	private TableLayoutPanel tableLayoutPanelSettings;
	private FlowLayoutPanel flowLayoutPanel1;
	private TableLayoutPanel tableLayoutPanelForm;
	private FlowLayoutPanel flowLayoutPanel2;

	/// <summary>
	/// InitializeComponent must run first, because InitializeVCMInfo2UI writes into controls that
	/// it creates.
	/// </summary>
	public frmVCMSettings(CVCMInfo editingVCM, List<CVCMInfo> allVCMInfos)
    {

		InitializeComponent();
		_allVCMInfos = allVCMInfos;
		InitializeVCMInfo2UI(editingVCM);
	}

	/// <summary>
	/// The object that receives the edited values on OK. If the caller passes null, it is a fresh
	/// CVCMInfo, so the caller should read the result from here.
	/// </summary>
	public CVCMInfo EditingVCM { get; private set; }

	/// <summary>
	/// True only while InitializeVCMInfo2UI fills the controls, so the TextChanged and
	/// CheckedChanged events raised by those writes do not enable OK.
	/// </summary>
	private bool Loading { get; set; }

	private void SetDirty()
	{
		if (!Loading)
			cmdOK.Enabled = true;
	}

	private void InitializeVCMInfo2UI(CVCMInfo oVCM)
	{
		Loading = true;

		EditingVCM = oVCM ?? new CVCMInfo();

		// An entry with an empty IPAddress is treated as new and gets the add title; any other
		// entry gets the edit title.
		this.Text = string.IsNullOrEmpty(EditingVCM.IPAddress)
			? Languages.GetLanString("IDS_ADD_VCM_SERVER")
			: Languages.GetLanString("IDS_EDIT_VCM_SERVER");

		txtVcmName.Text = EditingVCM.Name;
		txtIPAddress.Text = EditingVCM.IPAddress;
		txtPort.Text = EditingVCM.Port;
		// Tag keeps the loaded port, which TxtPort_Validating passes to
		// UIHelper.ValidateNumericTextBox together with the 1–65535 range.
		txtPort.Tag = EditingVCM.Port;
		optVCMAuth.Checked = !EditingVCM.UseDVRAuth;
		optDVRAuth.Checked = EditingVCM.UseDVRAuth;
		txtUsername.Text = EditingVCM.Username;
		txtPassword.Text = EditingVCM.Password;
		txtVCMDVRGroup.Text = EditingVCM.VCMDVRGroup;
		chkPromptLogin.Checked = EditingVCM.PromptLogin;
		this.cmdOK.Enabled = false;

		// CheckInputValue uses these Enabled flags to decide whether a username is required, so
		// they must follow the prompt checkbox.
		this.txtPassword.Enabled = this.txtUsername.Enabled = !chkPromptLogin.Checked;
		this.lblUsername.Enabled = this.lblPassword.Enabled = !chkPromptLogin.Checked;

		InitializeVigilForm(false, 120);

		// Sets the credential label texts and enables the group field according to the auth
		// choice. Without this call, the group field would keep its designer default of disabled
		// even for DVR-auth entries.
		UpdateUI();

		Loading = false;
    }

    /// <summary>
    /// The checks run in order, and DialogResult is set only on success, so any failure or a Cancel
    /// on the duplicate prompt leaves the dialog open.
    /// </summary>
    private void CmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
    {
        if (CheckInputValue())
        {
            if (CheckUniqueVCMName(txtVcmName.Text))
            {
                if (CheckDupe(out var dupeInfo))
                {
                    if (VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_SERVER_X_CONNECTION_EXISTS").Replace("[XXX]", dupeInfo.Name), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        // Don't accept input.
                        return;
                    }
                }
                EditingVCM.Name = txtVcmName.Text;
                EditingVCM.IPAddress = txtIPAddress.Text;
                EditingVCM.Port = txtPort.Text;
                EditingVCM.UseDVRAuth = optDVRAuth.Checked;
                // The group is stored only under DVR auth, and the credentials are stored only
                // when not prompting, so stale values from hidden fields are not saved.
                EditingVCM.VCMDVRGroup = optDVRAuth.Checked ? txtVCMDVRGroup.Text : "";
                EditingVCM.Username = (chkPromptLogin.Checked ? "" : txtUsername.Text);
                EditingVCM.Password = (chkPromptLogin.Checked ? "" : txtPassword.Text);
                EditingVCM.PromptLogin = chkPromptLogin.Checked;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
	            _ = VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_SERVER_NAME_X_ALREADY_EXISTS").Replace("[XXX]", txtVcmName.Text), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtVcmName.Focus();
            }
        }
    }

    private bool CheckDupe(out CVCMInfo dupeInfo)
    {
        dupeInfo = null;

        foreach (var info in _allVCMInfos)
        {
            var dupe = false;
            if ((info.IPAddress.ToLower() == txtIPAddress.Text.ToLower()) &&
                (info.Port == txtPort.Text) &&
                (info.UseDVRAuth == optDVRAuth.Checked))
            {
                if (info.PromptLogin == chkPromptLogin.Checked)
                {
                    dupe = (!info.UseDVRAuth || (info.VCMDVRGroup.ToLower() == txtVCMDVRGroup.Text.ToLower()));
                }
                else
                {
                    dupe = (info.Username.ToLower() == txtUsername.Text.ToLower());
                    if (info.UseDVRAuth)
                    {
                        dupe = dupe && (info.VCMDVRGroup.ToLower() == txtVCMDVRGroup.Text.ToLower());
                    }
                }

                // Skips the edited entry itself, so saving an unchanged entry is not reported as
                // its own duplicate.
                if (dupe && !(info.Equals(EditingVCM)))
                {
                    dupeInfo = info;
                    return true;
                }
            }
        }

        return false;

    }

    /// <summary>
    /// Find uses String.CompareTo, which is case-sensitive. The second clause lets the entry keep
    /// its own name ignoring case. For example, when editing "Lobby" and leaving the name as
    /// "Lobby", Find returns the entry itself but the method still returns true. A new entry whose
    /// Name is null can only pass when Find finds no match.
    /// </summary>
    private bool CheckUniqueVCMName(string name)
    {
        var nResult = _allVCMInfos.Find(delegate (CVCMInfo x)
                                        {
                                            return x.Name.CompareTo(name) == 0;
                                        });

		return (nResult == null) || ((EditingVCM.Name != null) && EditingVCM.Name.ToLower() == name.ToLower());
    }

    /// <summary>
    /// Shows a warning and focuses the first failing field. The password may be empty, and the port
    /// is not checked here; its range is enforced by TxtPort_Validating.
    /// </summary>
    private bool CheckInputValue()
    {
        if (txtVcmName.Text.Length == 0)
        {
	        _ = VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_NAME_CANNOT_BE_EMPTY"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtVcmName.Focus();
            return false;
        }

        if (txtIPAddress.Text.Length == 0)
        {
	        _ = VigilMessageBox.Show(Languages.GetLanString("IDS_IP_ADDR_INVALID"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtIPAddress.Focus();
            return false;
        }

        if ((txtUsername.Enabled)
            && (txtUsername.Text.Length == 0))
        {
	        _ = VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_USERNAME_CANNOT_BE_EMPTY"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtUsername.Focus();
            return false;
        }

        if ((txtVCMDVRGroup.Enabled)
            && (txtVCMDVRGroup.Text.Length == 0))
        {
	        _ = VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_SERVER_GROUP_CANNOT_BE_EMPTY"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtVCMDVRGroup.Focus();
            return false;
        }

        return true;
    }

    /// <summary>
    /// Turns the stored credential fields off when the user is to be prompted at connect time.
    /// </summary>
    private void ChkPromptLogin_Click(System.Object sender, EventArgs eventArgs)
    {
	    var auth = !chkPromptLogin.Checked;
	    lblUsername.Enabled = auth;
	    txtUsername.Enabled = auth;
	    lblPassword.Enabled = auth;
	    txtPassword.Enabled = auth;
	    SetDirty();
    }

    private void CmdTestIP_Click(System.Object eventSender, System.EventArgs eventArgs)
    {
        // The port goes through double and then Convert.ToInt32, which rounds; for example, "5000"
        // becomes 5000.
        if (CheckInputValue())
            TestVCMConnection(txtIPAddress.Text, Convert.ToInt32(double.Parse(txtPort.Text)));
    }

    /// <summary>
    /// Sends nothing when no username is obtained, either because the login dialog was cancelled or
    /// because the stored username is empty.
    /// </summary>
    private void TestVCMConnection(string RemoteServer, int nPort)
    {
        string Username = "";
        string Password = "";

        if (chkPromptLogin.Checked)
        {
            var rc = DialogResult.OK;
            // Shows the login dialog again after a warning each time it returns OK with an empty
            // username, and stops on a non-empty username or any other result.
            do
            {
                var loginParams = new frmLogin.LoginParams
                {
                    IsShowServer = false
                };
                using var frm = new frmLogin(loginParams);
				frm.Text = Languages.GetLanString(optDVRAuth.Checked ? "IDS_VIGIL_SERVER_LOGIN" : "IDS_VCM_LOGIN");
                frm.lblUserName.Text = Languages.GetLanString("IDS_USERNAME_ONE_WORD");

                rc = frm.ShowDialog();
                if (rc == DialogResult.OK)
                {
                    Username = frm.UserName;
                    if (!string.IsNullOrEmpty(Username))
                    {
                        Password = frm.Password;
                        break;
                    }

	                _ = VigilMessageBox.Show(Languages.GetLanString("IDS_PLEASE_SPECIFY_USERNAME"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (rc != DialogResult.OK)
					break;

			} while (string.IsNullOrEmpty(Username));
        }
        else
        {
            Username = txtUsername.Text;
            Password = txtPassword.Text;
        }


        if (Username.Length > 0)
        {
            Cursor = Cursors.WaitCursor;

            // Uses the DVR credential parameters and the group under VIGIL server login; otherwise
            // uses the VCM credentials and also asks for basic info.
            var oRequest = new CRequest
			{
				ServerCommand = ATLREQUESTLib.eCommand.eVCMCommand,
				EncryptData = true
			};

	        if (optDVRAuth.Checked)
	        {
		        oRequest.AddParam("DVRUserAuth", "1");
		        oRequest.AddParam("DVRUsername", Username);
		        oRequest.AddParam("DVRPassword", Password);
		        oRequest.AddParam("DVRGroup", txtVCMDVRGroup.Text);
	        }
	        else
	        {
				oRequest.AddParam("VCMUserAuth", "1");
				oRequest.AddParam("VCMUsername", Username);
				oRequest.AddParam("VCMPassword", Password);
				oRequest.AddParam("GetBasicInfo", "1");
	        }

            var oParser = new ParserClass();
            var oConn = new IPSocketClass
            {
                Timeout = Program.ServerConnectionTimeoutSeconds,
                ShowProgressWnd = true,
                STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == VigilTheme.Dark
            };
            // The reply is read back through oParser, whose ACK field decides the message shown
            // below.
            NetworkHelper.ConnectSocket(oConn, oParser, RemoteServer, RemoteServer, oRequest.DataEx(), nPort, true, true, true, null, true, false, true, "", false);
            var sAcknowledge = oParser.Field("ACK", "").ToLower();
            // The ACK is compared in lowercase. An empty ACK shows no message at all.
            if (sAcknowledge == "ok")
            {
	            _ = VigilMessageBox.Show(Languages.GetLanString("IDS_IP_TEST_OK"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (sAcknowledge == "invalidusernameorpassword")
            {
	            _ = VigilMessageBox.Show(Languages.GetLanString(optDVRAuth.Checked ? "IDS_BAD_VIGIL_SERVER_USERNAME_PASSWORD" : "IDS_INCRT_NAME_PASSWRD_CHECK_SETTINGS"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (sAcknowledge == "dvrgroupnotfound")
            {
	            _ = VigilMessageBox.Show(Languages.GetLanString("IDS_VCM_SERVER_GROUP_NOT_FOUND"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!string.IsNullOrEmpty(sAcknowledge))
            {
	            _ = VigilMessageBox.Show(Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Restores the cursor set to WaitCursor before the request.
            Cursor = Cursors.Default;
        }
    }


    private void TxtBOX_Enter(Object eventSender, System.EventArgs eventArgs)
    {
        ((VigilTextBox)eventSender).SelectAll();
    }

    /// <summary>
    /// Runs when focus leaves the port field, so an out-of-range port is handled before OK or Test
    /// can read it.
    /// </summary>
    private void TxtPort_Validating(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
    {
        UIHelper.ValidateNumericTextBox(txtPort, 1, 65535, txtPort.Tag.ToString());
    }

    /// <summary>
    /// Trims names, credentials and the group before they reach the checks, so leading or trailing
    /// spaces do not defeat the empty tests or the duplicate comparisons.
    /// </summary>
    private void TxtBOX_Validating_Trim(Object eventSender, CancelEventArgs eventArgs)
    {
        var ctrl = (Control)(VigilTextBox)eventSender;
        ctrl.Text = ctrl.Text.Trim();
    }

    /// <summary>
    /// The credential labels set here use the VCM wording; UpdateUI overwrites them whenever DVR
    /// auth is selected.
    /// </summary>
    protected override void LoadResourceStrings()
    {
		fraVCMSettings.Text = Languages.GetLanString("IDS_VCM_SETTINGS");

		lblName.Text = Languages.GetLanString("IDS_VCM_NAME") + ":";
		lblIPAddress.Text = Languages.GetLanString("IDS_IPADDRESS") + ":";
		lblPort.Text = Languages.GetLanString("IDS_PORT") + ":";
		optVCMAuth.Text = Languages.GetLanString("IDS_USE_VCM_LOGIN");
		optDVRAuth.Text = Languages.GetLanString("IDS_USE_VIGIL_SERVER_LOGIN");
		lblUsername.Text = Languages.GetLanString("IDS_VCM_USERNAME") + ":";
		lblPassword.Text = Languages.GetLanString("IDS_VCM_PASSWORD") + ":";
		lblDVRGroup.Text = Languages.GetLanString("IDS_VCM_SERVER_GROUP") + ":";
		chkPromptLogin.Text = Languages.GetLanString("IDS_ALWAYS_PROMPT_LOG_ON");
		cmdTestIP.Text = Languages.GetLanString("IDS_TEST_CONNECTION");
		cmdOK.Text = Languages.GetLanString("IDS_OK");
		cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
	}

    private void TxtBOX_TextChanged(object sender, System.EventArgs e)
    {
	    SetDirty();
    }
	/// <summary>
	/// Keeps the credential labels and the group field consistent with the selected auth mode. The
	/// group field's Enabled state also drives CheckInputValue's group requirement.
	/// </summary>
	private void UpdateUI()
	{
		if (optDVRAuth.Checked)
		{
			lblUsername.Text = Languages.GetLanString("IDS_VIGIL_SERVER_USERNAME") + ":";
			lblPassword.Text = Languages.GetLanString("IDS_VIGIL_SERVER_PASSWORD") + ":";
			lblDVRGroup.Enabled = true;
			txtVCMDVRGroup.Enabled = true;
		}
		else
		{
			lblUsername.Text = Languages.GetLanString("IDS_VCM_USERNAME") + ":";
			lblPassword.Text = Languages.GetLanString("IDS_VCM_PASSWORD") + ":";
			lblDVRGroup.Enabled = false;
			txtVCMDVRGroup.Enabled = false;
		}
	}
	/// <summary>
	/// Switching the radio pair raises CheckedChanged on both buttons, so UpdateUI runs twice with
	/// the same final state.
	/// </summary>
	private void OptVCMAuth_CheckedChanged(object sender, EventArgs e)
	{
		UpdateUI();
		SetDirty();
	}

	private void OptDVRAuth_CheckedChanged(object sender, EventArgs e)
	{
		UpdateUI();
		SetDirty();
	}

	/// <summary>
	/// Only trims the text; the address format is not validated here.
	/// </summary>
	private void TxtIPAddress_Validating(object sender, CancelEventArgs e)
	{
		TxtBOX_Validating_Trim(sender, e);
	}

	/// <summary>
	/// Builds an eight-row settings table holding name, address, port, the auth radio pair,
	/// username, password, group and the prompt checkbox. OK starts disabled, and Cancel returns
	/// DialogResult.Cancel through CancelButton. The button strip flows right to left, so Cancel,
	/// which is added first, appears rightmost.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVCMSettings));
		this.cmdTestIP = new Button();
		this.cmdOK = new Button();
		this.cmdCancel = new Button();
		this.fraVCMSettings = new GroupBox();
		this.tableLayoutPanelSettings = new TableLayoutPanel();
		this.chkPromptLogin = new CheckBox();
		this.txtVcmName = new VigilTextBox();
		this.lblDVRGroup = new Label();
		this.lblName = new Label();
		this.txtIPAddress = new VigilTextBox();
		this.lblIPAddress = new Label();
		this.txtPort = new VigilTextBox();
		this.txtVCMDVRGroup = new VigilTextBox();
		this.txtUsername = new VigilTextBox();
		this.lblPassword = new Label();
		this.txtPassword = new VigilTextBox();
		this.lblUsername = new Label();
		this.flowLayoutPanel1 = new FlowLayoutPanel();
		this.optVCMAuth = new RadioButton();
		this.optDVRAuth = new RadioButton();
		this.lblPort = new Label();
		this.tableLayoutPanelForm = new TableLayoutPanel();
		this.flowLayoutPanel2 = new FlowLayoutPanel();
		this.fraVCMSettings.SuspendLayout();
		this.tableLayoutPanelSettings.SuspendLayout();
		this.flowLayoutPanel1.SuspendLayout();
		this.tableLayoutPanelForm.SuspendLayout();
		this.flowLayoutPanel2.SuspendLayout();
		this.SuspendLayout();
		//
		// cmdTestIP
		//
		this.cmdTestIP.AutoSize = true;
		this.cmdTestIP.BackColor = SystemColors.Control;
		this.cmdTestIP.Cursor = Cursors.Default;
		this.cmdTestIP.FlatStyle = FlatStyle.System;
		this.cmdTestIP.ForeColor = SystemColors.ControlText;
		this.cmdTestIP.Location = new Point(39, 3);
		this.cmdTestIP.Name = "cmdTestIP";
		this.cmdTestIP.RightToLeft = RightToLeft.No;
		this.cmdTestIP.Size = new Size(121, 24);
		this.cmdTestIP.TabIndex = 0;
		this.cmdTestIP.Text = "_Test IP";
		this.cmdTestIP.TextImageRelation = TextImageRelation.Overlay;
		this.cmdTestIP.UseVisualStyleBackColor = false;
		this.cmdTestIP.Click += new EventHandler(this.CmdTestIP_Click);
		//
		// cmdOK
		//
		this.cmdOK.AutoSize = true;
		this.cmdOK.BackColor = SystemColors.Control;
		this.cmdOK.Cursor = Cursors.Default;
		this.cmdOK.Enabled = false;
		this.cmdOK.FlatStyle = FlatStyle.System;
		this.cmdOK.ForeColor = SystemColors.ControlText;
		this.cmdOK.Location = new Point(166, 3);
		this.cmdOK.Name = "cmdOK";
		this.cmdOK.RightToLeft = RightToLeft.No;
		this.cmdOK.Size = new Size(85, 24);
		this.cmdOK.TabIndex = 1;
		this.cmdOK.Text = "_OK";
		this.cmdOK.TextImageRelation = TextImageRelation.Overlay;
		this.cmdOK.UseVisualStyleBackColor = false;
		this.cmdOK.Click += new EventHandler(this.CmdOK_Click);
		//
		// cmdCancel
		//
		this.cmdCancel.AutoSize = true;
		this.cmdCancel.BackColor = SystemColors.Control;
		this.cmdCancel.Cursor = Cursors.Default;
		this.cmdCancel.DialogResult = DialogResult.Cancel;
		this.cmdCancel.FlatStyle = FlatStyle.System;
		this.cmdCancel.ForeColor = SystemColors.ControlText;
		this.cmdCancel.Location = new Point(257, 3);
		this.cmdCancel.Margin = new Padding(3, 3, 0, 3);
		this.cmdCancel.Name = "cmdCancel";
		this.cmdCancel.RightToLeft = RightToLeft.No;
		this.cmdCancel.Size = new Size(85, 24);
		this.cmdCancel.TabIndex = 2;
		this.cmdCancel.Text = "_Cancel";
		this.cmdCancel.TextImageRelation = TextImageRelation.Overlay;
		this.cmdCancel.UseVisualStyleBackColor = false;
		//
		// fraVCMSettings
		//
		this.fraVCMSettings.AutoSize = true;
		this.fraVCMSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.fraVCMSettings.Controls.Add(this.tableLayoutPanelSettings);
		this.fraVCMSettings.Dock = DockStyle.Fill;
		this.fraVCMSettings.Location = new Point(3, 3);
		this.fraVCMSettings.Name = "fraVCMSettings";
		this.fraVCMSettings.Size = new Size(342, 252);
		this.fraVCMSettings.TabIndex = 0;
		this.fraVCMSettings.TabStop = false;
		//
		// tableLayoutPanelSettings
		//
		this.tableLayoutPanelSettings.AutoSize = true;
		this.tableLayoutPanelSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.tableLayoutPanelSettings.ColumnCount = 2;
		this.tableLayoutPanelSettings.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanelSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.tableLayoutPanelSettings.Controls.Add(this.chkPromptLogin, 0, 7);
		this.tableLayoutPanelSettings.Controls.Add(this.txtVcmName, 1, 0);
		this.tableLayoutPanelSettings.Controls.Add(this.lblDVRGroup, 0, 6);
		this.tableLayoutPanelSettings.Controls.Add(this.lblName, 0, 0);
		this.tableLayoutPanelSettings.Controls.Add(this.txtIPAddress, 1, 1);
		this.tableLayoutPanelSettings.Controls.Add(this.lblIPAddress, 0, 1);
		this.tableLayoutPanelSettings.Controls.Add(this.txtPort, 1, 2);
		this.tableLayoutPanelSettings.Controls.Add(this.txtVCMDVRGroup, 1, 6);
		this.tableLayoutPanelSettings.Controls.Add(this.txtUsername, 1, 4);
		this.tableLayoutPanelSettings.Controls.Add(this.lblPassword, 0, 5);
		this.tableLayoutPanelSettings.Controls.Add(this.txtPassword, 1, 5);
		this.tableLayoutPanelSettings.Controls.Add(this.lblUsername, 0, 4);
		this.tableLayoutPanelSettings.Controls.Add(this.flowLayoutPanel1, 0, 3);
		this.tableLayoutPanelSettings.Controls.Add(this.lblPort, 0, 2);
		this.tableLayoutPanelSettings.Dock = DockStyle.Fill;
		this.tableLayoutPanelSettings.Location = new Point(3, 17);
		this.tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
		this.tableLayoutPanelSettings.RowCount = 8;
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
		this.tableLayoutPanelSettings.Size = new Size(336, 232);
		this.tableLayoutPanelSettings.TabIndex = 14;
		//
		// chkPromptLogin
		//
		this.chkPromptLogin.Anchor = AnchorStyles.Left;
		this.chkPromptLogin.AutoSize = true;
		this.tableLayoutPanelSettings.SetColumnSpan(this.chkPromptLogin, 2);
		this.chkPromptLogin.Location = new Point(3, 209);
		this.chkPromptLogin.Name = "chkPromptLogin";
		this.chkPromptLogin.Size = new Size(157, 17);
		this.chkPromptLogin.TabIndex = 7;
		this.chkPromptLogin.Text = "_Always Prompt for Log On";
		this.chkPromptLogin.UseVisualStyleBackColor = true;
		this.chkPromptLogin.Click += new EventHandler(this.ChkPromptLogin_Click);
		//
		// txtVcmName
		//
		this.txtVcmName.AcceptOnlyNumber = false;
		this.txtVcmName.AcceptsReturn = true;
		this.txtVcmName.AutoSelectAll = false;
		this.txtVcmName.BackColor = SystemColors.Window;
		this.txtVcmName.Cursor = Cursors.IBeam;
		this.txtVcmName.Dock = DockStyle.Fill;
		this.txtVcmName.ForeColor = SystemColors.WindowText;
		this.txtVcmName.ImeMode = ImeMode.Disable;
		this.txtVcmName.Location = new Point(134, 3);
		this.txtVcmName.MaxLength = 50;
		this.txtVcmName.Name = "txtVcmName";
		this.txtVcmName.RightToLeft = RightToLeft.No;
		this.txtVcmName.Size = new Size(199, 21);
		this.txtVcmName.TabIndex = 0;
		this.txtVcmName.TextChanged += new EventHandler(this.TxtBOX_TextChanged);
		this.txtVcmName.Enter += new EventHandler(this.TxtBOX_Enter);
		this.txtVcmName.Validating += new CancelEventHandler(this.TxtBOX_Validating_Trim);
		//
		// lblDVRGroup
		//
		this.lblDVRGroup.Anchor = AnchorStyles.Left;
		this.lblDVRGroup.AutoSize = true;
		this.lblDVRGroup.BackColor = SystemColors.Control;
		this.lblDVRGroup.Cursor = Cursors.Default;
		this.lblDVRGroup.Enabled = false;
		this.lblDVRGroup.FlatStyle = FlatStyle.System;
		this.lblDVRGroup.ForeColor = SystemColors.ControlText;
		this.lblDVRGroup.Location = new Point(3, 182);
		this.lblDVRGroup.Name = "lblDVRGroup";
		this.lblDVRGroup.RightToLeft = RightToLeft.No;
		this.lblDVRGroup.Size = new Size(101, 13);
		this.lblDVRGroup.TabIndex = 4;
		this.lblDVRGroup.Text = "_VCM Server Group";
		//
		// lblName
		//
		this.lblName.Anchor = AnchorStyles.Left;
		this.lblName.AutoSize = true;
		this.lblName.BackColor = SystemColors.Control;
		this.lblName.Cursor = Cursors.Default;
		this.lblName.FlatStyle = FlatStyle.System;
		this.lblName.ForeColor = SystemColors.ControlText;
		this.lblName.Location = new Point(3, 8);
		this.lblName.Name = "lblName";
		this.lblName.RightToLeft = RightToLeft.No;
		this.lblName.Size = new Size(64, 13);
		this.lblName.TabIndex = 3;
		this.lblName.Text = "_VCM Name";
		//
		// txtIPAddress
		//
		this.txtIPAddress.AcceptOnlyNumber = false;
		this.txtIPAddress.AcceptsReturn = true;
		this.txtIPAddress.AutoSelectAll = false;
		this.txtIPAddress.BackColor = SystemColors.Window;
		this.txtIPAddress.Cursor = Cursors.IBeam;
		this.txtIPAddress.Dock = DockStyle.Fill;
		this.txtIPAddress.ForeColor = SystemColors.WindowText;
		this.txtIPAddress.ImeMode = ImeMode.Disable;
		this.txtIPAddress.Location = new Point(134, 32);
		this.txtIPAddress.MaxLength = 256;
		this.txtIPAddress.Name = "txtIPAddress";
		this.txtIPAddress.RightToLeft = RightToLeft.No;
		this.txtIPAddress.Size = new Size(199, 21);
		this.txtIPAddress.TabIndex = 1;
		this.txtIPAddress.TextChanged += new EventHandler(this.TxtBOX_TextChanged);
		this.txtIPAddress.Enter += new EventHandler(this.TxtBOX_Enter);
		this.txtIPAddress.Validating += new CancelEventHandler(this.TxtIPAddress_Validating);
		//
		// lblIPAddress
		//
		this.lblIPAddress.Anchor = AnchorStyles.Left;
		this.lblIPAddress.AutoSize = true;
		this.lblIPAddress.BackColor = SystemColors.Control;
		this.lblIPAddress.Cursor = Cursors.Default;
		this.lblIPAddress.FlatStyle = FlatStyle.System;
		this.lblIPAddress.ForeColor = SystemColors.ControlText;
		this.lblIPAddress.Location = new Point(3, 37);
		this.lblIPAddress.Name = "lblIPAddress";
		this.lblIPAddress.RightToLeft = RightToLeft.No;
		this.lblIPAddress.Size = new Size(65, 13);
		this.lblIPAddress.TabIndex = 5;
		this.lblIPAddress.Text = "_IP Address";
		//
		// txtPort
		//
		this.txtPort.AcceptOnlyNumber = true;
		this.txtPort.AcceptsReturn = true;
		this.txtPort.AutoSelectAll = false;
		this.txtPort.BackColor = SystemColors.Window;
		this.txtPort.Cursor = Cursors.IBeam;
		this.txtPort.Dock = DockStyle.Fill;
		this.txtPort.ForeColor = SystemColors.WindowText;
		this.txtPort.ImeMode = ImeMode.Disable;
		this.txtPort.Location = new Point(134, 61);
		this.txtPort.MaxLength = 5;
		this.txtPort.Name = "txtPort";
		this.txtPort.RightToLeft = RightToLeft.No;
		this.txtPort.Size = new Size(199, 21);
		this.txtPort.TabIndex = 2;
		this.txtPort.TextChanged += new EventHandler(this.TxtBOX_TextChanged);
		this.txtPort.Enter += new EventHandler(this.TxtBOX_Enter);
		this.txtPort.Validating += new CancelEventHandler(this.TxtPort_Validating);
		//
		// txtVCMDVRGroup
		//
		this.txtVCMDVRGroup.AcceptOnlyNumber = false;
		this.txtVCMDVRGroup.AcceptsReturn = true;
		this.txtVCMDVRGroup.AutoSelectAll = false;
		this.txtVCMDVRGroup.BackColor = SystemColors.Window;
		this.txtVCMDVRGroup.Cursor = Cursors.IBeam;
		this.txtVCMDVRGroup.Dock = DockStyle.Fill;
		this.txtVCMDVRGroup.Enabled = false;
		this.txtVCMDVRGroup.ForeColor = SystemColors.WindowText;
		this.txtVCMDVRGroup.ImeMode = ImeMode.Disable;
		this.txtVCMDVRGroup.Location = new Point(134, 177);
		this.txtVCMDVRGroup.MaxLength = 256;
		this.txtVCMDVRGroup.Name = "txtVCMDVRGroup";
		this.txtVCMDVRGroup.RightToLeft = RightToLeft.No;
		this.txtVCMDVRGroup.Size = new Size(199, 21);
		this.txtVCMDVRGroup.TabIndex = 6;
		this.txtVCMDVRGroup.TextChanged += new EventHandler(this.TxtBOX_TextChanged);
		this.txtVCMDVRGroup.Validating += new CancelEventHandler(this.TxtBOX_Validating_Trim);
		//
		// txtUsername
		//
		this.txtUsername.AcceptOnlyNumber = false;
		this.txtUsername.AcceptsReturn = true;
		this.txtUsername.AutoSelectAll = false;
		this.txtUsername.BackColor = SystemColors.Window;
		this.txtUsername.Cursor = Cursors.IBeam;
		this.txtUsername.Dock = DockStyle.Fill;
		this.txtUsername.ForeColor = SystemColors.WindowText;
		this.txtUsername.Location = new Point(134, 119);
		this.txtUsername.MaxLength = 30;
		this.txtUsername.Name = "txtUsername";
		this.txtUsername.RightToLeft = RightToLeft.No;
		this.txtUsername.Size = new Size(199, 21);
		this.txtUsername.TabIndex = 4;
		this.txtUsername.TextChanged += new EventHandler(this.TxtBOX_TextChanged);
		this.txtUsername.Enter += new EventHandler(this.TxtBOX_Enter);
		this.txtUsername.Validating += new CancelEventHandler(this.TxtBOX_Validating_Trim);
		//
		// lblPassword
		//
		this.lblPassword.Anchor = AnchorStyles.Left;
		this.lblPassword.AutoSize = true;
		this.lblPassword.BackColor = SystemColors.Control;
		this.lblPassword.Cursor = Cursors.Default;
		this.lblPassword.FlatStyle = FlatStyle.System;
		this.lblPassword.ForeColor = SystemColors.ControlText;
		this.lblPassword.Location = new Point(3, 153);
		this.lblPassword.Name = "lblPassword";
		this.lblPassword.RightToLeft = RightToLeft.No;
		this.lblPassword.Size = new Size(123, 13);
		this.lblPassword.TabIndex = 12;
		this.lblPassword.Text = "_VIGIL Server Password";
		//
		// txtPassword
		//
		this.txtPassword.AcceptOnlyNumber = false;
		this.txtPassword.AcceptsReturn = true;
		this.txtPassword.AutoSelectAll = false;
		this.txtPassword.BackColor = SystemColors.Window;
		this.txtPassword.Cursor = Cursors.IBeam;
		this.txtPassword.Dock = DockStyle.Fill;
		this.txtPassword.ForeColor = SystemColors.WindowText;
		this.txtPassword.ImeMode = ImeMode.Disable;
		this.txtPassword.Location = new Point(134, 148);
		this.txtPassword.MaxLength = 30;
		this.txtPassword.Name = "txtPassword";
		this.txtPassword.PasswordChar = '*';
		this.txtPassword.RightToLeft = RightToLeft.No;
		this.txtPassword.Size = new Size(199, 21);
		this.txtPassword.TabIndex = 5;
		this.txtPassword.TextChanged += new EventHandler(this.TxtBOX_TextChanged);
		this.txtPassword.Enter += new EventHandler(this.TxtBOX_Enter);
		this.txtPassword.Validating += new CancelEventHandler(this.TxtBOX_Validating_Trim);
		//
		// lblUsername
		//
		this.lblUsername.Anchor = AnchorStyles.Left;
		this.lblUsername.AutoSize = true;
		this.lblUsername.BackColor = SystemColors.Control;
		this.lblUsername.Cursor = Cursors.Default;
		this.lblUsername.FlatStyle = FlatStyle.System;
		this.lblUsername.ForeColor = SystemColors.ControlText;
		this.lblUsername.Location = new Point(3, 124);
		this.lblUsername.Name = "lblUsername";
		this.lblUsername.RightToLeft = RightToLeft.No;
		this.lblUsername.Size = new Size(125, 13);
		this.lblUsername.TabIndex = 10;
		this.lblUsername.Text = "_VIGIL Server Username";
		//
		// flowLayoutPanel1
		//
		this.flowLayoutPanel1.Anchor = AnchorStyles.Left;
		this.flowLayoutPanel1.AutoSize = true;
		this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.tableLayoutPanelSettings.SetColumnSpan(this.flowLayoutPanel1, 2);
		this.flowLayoutPanel1.Controls.Add(this.optVCMAuth);
		this.flowLayoutPanel1.Controls.Add(this.optDVRAuth);
		this.flowLayoutPanel1.Location = new Point(3, 90);
		this.flowLayoutPanel1.Name = "flowLayoutPanel1";
		this.flowLayoutPanel1.Size = new Size(254, 23);
		this.flowLayoutPanel1.TabIndex = 15;
		this.flowLayoutPanel1.WrapContents = false;
		//
		// optVCMAuth
		//
		this.optVCMAuth.Anchor = AnchorStyles.Left;
		this.optVCMAuth.AutoSize = true;
		this.optVCMAuth.Location = new Point(3, 3);
		this.optVCMAuth.Name = "optVCMAuth";
		this.optVCMAuth.Size = new Size(101, 17);
		this.optVCMAuth.TabIndex = 13;
		this.optVCMAuth.TabStop = true;
		this.optVCMAuth.Text = "_Use VCM Login";
		this.optVCMAuth.UseVisualStyleBackColor = true;
		this.optVCMAuth.CheckedChanged += new EventHandler(this.OptVCMAuth_CheckedChanged);
		//
		// optDVRAuth
		//
		this.optDVRAuth.Anchor = AnchorStyles.Left;
		this.optDVRAuth.AutoSize = true;
		this.optDVRAuth.Location = new Point(110, 3);
		this.optDVRAuth.Name = "optDVRAuth";
		this.optDVRAuth.Size = new Size(141, 17);
		this.optDVRAuth.TabIndex = 13;
		this.optDVRAuth.TabStop = true;
		this.optDVRAuth.Text = "_Use VIGIL Server Login";
		this.optDVRAuth.UseVisualStyleBackColor = true;
		this.optDVRAuth.CheckedChanged += new EventHandler(this.OptDVRAuth_CheckedChanged);
		//
		// lblPort
		//
		this.lblPort.Anchor = AnchorStyles.Left;
		this.lblPort.AutoSize = true;
		this.lblPort.BackColor = SystemColors.Control;
		this.lblPort.Cursor = Cursors.Default;
		this.lblPort.FlatStyle = FlatStyle.System;
		this.lblPort.ForeColor = SystemColors.ControlText;
		this.lblPort.Location = new Point(3, 66);
		this.lblPort.Name = "lblPort";
		this.lblPort.RightToLeft = RightToLeft.No;
		this.lblPort.Size = new Size(33, 13);
		this.lblPort.TabIndex = 7;
		this.lblPort.Text = "_Port";
		//
		// tableLayoutPanelForm
		//
		this.tableLayoutPanelForm.AutoSize = true;
		this.tableLayoutPanelForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.tableLayoutPanelForm.ColumnCount = 1;
		this.tableLayoutPanelForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.tableLayoutPanelForm.Controls.Add(this.flowLayoutPanel2, 0, 1);
		this.tableLayoutPanelForm.Controls.Add(this.fraVCMSettings, 0, 0);
		this.tableLayoutPanelForm.Dock = DockStyle.Fill;
		this.tableLayoutPanelForm.Location = new Point(8, 8);
		this.tableLayoutPanelForm.Name = "tableLayoutPanelForm";
		this.tableLayoutPanelForm.RowCount = 2;
		this.tableLayoutPanelForm.RowStyles.Add(new RowStyle());
		this.tableLayoutPanelForm.RowStyles.Add(new RowStyle());
		this.tableLayoutPanelForm.Size = new Size(348, 287);
		this.tableLayoutPanelForm.TabIndex = 3;
		//
		// flowLayoutPanel2
		//
		this.flowLayoutPanel2.AutoSize = true;
		this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.flowLayoutPanel2.Controls.Add(this.cmdCancel);
		this.flowLayoutPanel2.Controls.Add(this.cmdOK);
		this.flowLayoutPanel2.Controls.Add(this.cmdTestIP);
		this.flowLayoutPanel2.Dock = DockStyle.Fill;
		this.flowLayoutPanel2.FlowDirection = FlowDirection.RightToLeft;
		this.flowLayoutPanel2.Location = new Point(3, 261);
		this.flowLayoutPanel2.Name = "flowLayoutPanel2";
		this.flowLayoutPanel2.Size = new Size(342, 30);
		this.flowLayoutPanel2.TabIndex = 4;
		//
		// frmVCMSettings
		//
		this.AcceptButton = this.cmdOK;
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.BackColor = SystemColors.Control;
		this.CancelButton = this.cmdCancel;
		this.ClientSize = new Size(364, 303);
		this.Controls.Add(this.tableLayoutPanelForm);
		this.Cursor = Cursors.Default;
		this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
		this.Location = new Point(189, 232);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmVCMSettings";
		this.Padding = new Padding(8);
		this.RightToLeft = RightToLeft.No;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "_VCM Settings";
		this.fraVCMSettings.ResumeLayout(false);
		this.fraVCMSettings.PerformLayout();
		this.tableLayoutPanelSettings.ResumeLayout(false);
		this.tableLayoutPanelSettings.PerformLayout();
		this.flowLayoutPanel1.ResumeLayout(false);
		this.flowLayoutPanel1.PerformLayout();
		this.tableLayoutPanelForm.ResumeLayout(false);
		this.tableLayoutPanelForm.PerformLayout();
		this.flowLayoutPanel2.ResumeLayout(false);
		this.flowLayoutPanel2.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
