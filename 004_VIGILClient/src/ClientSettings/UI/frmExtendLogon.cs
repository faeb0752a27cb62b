/*
 * Edits the inactivity logoff settings in a modal dialog. The caller sets the five public
 * properties and calls SetUserAuthenticator before showing the form. On Load the properties are
 * copied into the controls. OK checks the credentials through AuthenticateUser and, only on
 * success, copies the controls back into the properties and closes with DialogResult.OK. Cancel
 * closes without touching the properties, so the caller should read them only after an OK result.
 */
#region "Included Files"

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;

#endregion

namespace VIGILClient.ClientSettings.UI;

internal class frmExtendLogon : FormVigilBase
{
    #region "Member Fields"

    /// <summary>
    /// Stays null until SetUserAuthenticator is called. While it is null, AuthenticateUser returns
    /// false, so OK can never succeed and only shows a message.
    /// </summary>
    private IUserAuthenticator m_oUserAuthenticator = null;

    private IContainer components;
    public ToolTip ToolTipMain;
    public VigilNumericUpDown udAutoLogoffTimeout;
    public Label lblLogoffTime;
    public Label lblMins;
    public GroupBox fraLogoff;
    public VigilTextBox txtUsername;
    public VigilTextBox txtPassword;
    public CheckBox chkExtendLogon;
    public Label lblUsername;
    public Label lblPassword;
    public GroupBox fraReLogon;
    public Button cmdOK;
    public Button cmdCancel;
    private TableLayoutPanel tableLayoutMain;
    private TableLayoutPanel tableLayoutPanel2;
    private TableLayoutPanel tableLayoutPanel1;
    private GroupBox gbOptions;
    private TableLayoutPanel tableLayoutPanel3;
    private CheckBox chkFullscreen;

    #endregion

    #region "Properties"

    /// <summary>
    /// Minutes. The up-down control holds 1 to 9999, and a stored value below 1 is shown as 1 when
    /// the form loads.
    /// </summary>
    public int AutoLogoffTimeout { get; set; }

    public bool ExtendLogonEnabled { get; set; }

    public string ExtendLogonUserName { get; set; }

    public string ExtendLogonPassword { get; set; }

    public bool EnterFullscreenMode { get; set; }

    #endregion

    #region "Constructors"

    /// <summary>
    /// Constructor
    /// </summary>
    public frmExtendLogon()
    {
        InitializeComponent();

        // Initialise default settings
        AutoLogoffTimeout = 0;
        ExtendLogonEnabled = false;
        ExtendLogonUserName = string.Empty;
        ExtendLogonPassword = string.Empty;

        InitializeVigilForm(false, 120);
    }

    #endregion

    #region "Methods"

    /// <summary>
    /// Initialise user authenticator
    /// </summary>
    /// <param name="oUserAuthenticator">User Authenticator Instance</param>
    public void SetUserAuthenticator(IUserAuthenticator oUserAuthenticator)
    {
        m_oUserAuthenticator = oUserAuthenticator;
    }

    #endregion

    #region "Event Handlers"

    private void ChkExtendLogon_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
    {
        UpdateUI();
    }

    private void CmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
    {
        // On failure the dialog stays open. The message depends on whether the username is empty,
        // and focus then moves back to the username box.
        if (AuthenticateUser())
        {
            // Save settings
            AutoLogoffTimeout = System.Convert.ToInt32(udAutoLogoffTimeout.Value);
            // Username and password are copied even when re-logon is unchecked, so earlier text in
            // the boxes is kept.
            ExtendLogonEnabled = chkExtendLogon.Checked;
            ExtendLogonUserName = txtUsername.Text;
            ExtendLogonPassword = txtPassword.Text;
            EnterFullscreenMode = chkFullscreen.Checked;

            DialogResult = DialogResult.OK;
            return;
        }
        else if (string.IsNullOrEmpty(txtUsername.Text) == true)
        {
            Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ENTER_USERNAME"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_VALIDATE_LOGON"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        txtUsername.Focus();
    }

    private void FrmExtendLogon_Load(System.Object eventSender, System.EventArgs eventArgs)
    {
        chkExtendLogon.Checked = ExtendLogonEnabled;
        // Clamped up to the control's minimum of 1. For example, the constructor default of 0
        // shows as 1, while 15 shows as 15.
        udAutoLogoffTimeout.Value = Math.Max(1.0M, System.Convert.ToDecimal(AutoLogoffTimeout));
        txtUsername.Text = ExtendLogonUserName;
        txtPassword.Text = ExtendLogonPassword;
        chkFullscreen.Checked = EnterFullscreenMode;

        // Setting Checked in code does not raise Click, so the enabled state of the credential
        // fields is synced here explicitly.
        UpdateUI();
    }

    #endregion

    #region "Controls Methods"

    protected override void LoadResourceStrings()
    {
        this.Text = Vigil.Localization.Languages.GetLanString("IDS_INACTIVITY_LOG_OFF");

        cmdOK.Text = Vigil.Localization.Languages.GetLanString("IDS_OK");
        cmdCancel.Text = Vigil.Localization.Languages.GetLanString("IDS_CANCEL");

        chkExtendLogon.Text = Vigil.Localization.Languages.GetLanString("IDS_RELOGON_ENABLED");
        lblMins.Text = Vigil.Localization.Languages.GetLanString("IDS_MINS");
        // The colon is appended after the localized text, not stored in the resource string.
        lblLogoffTime.Text = Vigil.Localization.Languages.GetLanString("IDS_TIMEOUT") + ':';
        fraLogoff.Text = Vigil.Localization.Languages.GetLanString("IDS_INACTIVITY_LOG_OFF");
        fraReLogon.Text = Vigil.Localization.Languages.GetLanString("IDS_AUTO_RELOGON");
        lblUsername.Text = Vigil.Localization.Languages.GetLanString("IDS_USERNAME") + ':';
        lblPassword.Text = Vigil.Localization.Languages.GetLanString("IDS_PASSWORD") + ':';

        gbOptions.Text = Vigil.Localization.Languages.GetLanString("IDS_OTHER");
        chkFullscreen.Text = Vigil.Localization.Languages.GetLanString("IDS_ENTER_FULL_SCREEN_MODE");
    }

    #endregion

    #region "Private Methods"

    private void UpdateUI()
    {
        // Only the username and password fields follow the check box. The timeout and fullscreen
        // options stay enabled.
        bool bEnableReLogon = chkExtendLogon.Checked;

        lblUsername.Enabled = bEnableReLogon;
        lblPassword.Enabled = bEnableReLogon;
        txtUsername.Enabled = bEnableReLogon;
        txtPassword.Enabled = bEnableReLogon;
    }

    /// <summary>
    /// Returns true without checking credentials when re-logon is unchecked. Otherwise it returns
    /// the authenticator's verdict for the typed username and password, and it returns false
    /// whenever no authenticator is set.
    /// </summary>
    private bool AuthenticateUser()
    {
        bool bAuthenticated = false;

        // Check the current user
        if (m_oUserAuthenticator != null)
        {
            if (chkExtendLogon.Checked == true)
            {
                bAuthenticated = m_oUserAuthenticator.AuthenticateUser(txtUsername.Text, txtPassword.Text);
            }
            else
            {
                bAuthenticated = true;
            }
        }

        return bAuthenticated;
    }

    #endregion

    /// <summary>
    /// Runs when focus leaves the box for a control that causes validation, so leading and trailing
    /// spaces are removed before the text is used.
    /// </summary>
    private void TxtUsername_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
    {
        //Trim the surrounding spaces
        txtUsername.Text = txtUsername.Text.Trim();
    }

    private void UdAutoLogoffTimeout_Enter(object sender, EventArgs e)
    {
        // Selects the whole number on entry so that typing replaces it instead of appending
        // digits.
        udAutoLogoffTimeout.SelectAll();
    }

    #region "Windows Form Designer generated code"

    /// <summary>
    /// Builds the layout. The Enter key fires OK through AcceptButton, and Cancel closes the form
    /// through its DialogResult without any handler.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmExtendLogon));
        ToolTipMain = new ToolTip(components);
        fraLogoff = new GroupBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        lblMins = new Label();
        udAutoLogoffTimeout = new VigilNumericUpDown();
        lblLogoffTime = new Label();
        fraReLogon = new GroupBox();
        tableLayoutPanel2 = new TableLayoutPanel();
        chkExtendLogon = new CheckBox();
        txtPassword = new VigilTextBox();
        lblPassword = new Label();
        txtUsername = new VigilTextBox();
        lblUsername = new Label();
        cmdOK = new Button();
        cmdCancel = new Button();
        tableLayoutMain = new TableLayoutPanel();
        gbOptions = new GroupBox();
        tableLayoutPanel3 = new TableLayoutPanel();
        chkFullscreen = new CheckBox();
        fraLogoff.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)udAutoLogoffTimeout).BeginInit();
        fraReLogon.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutMain.SuspendLayout();
        gbOptions.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        SuspendLayout();
        //
        // fraLogoff
        //
        fraLogoff.AutoSize = true;
        fraLogoff.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutMain.SetColumnSpan(fraLogoff, 2);
        fraLogoff.Controls.Add(tableLayoutPanel1);
        fraLogoff.Dock = DockStyle.Fill;
        fraLogoff.Location = new Point(3, 3);
        fraLogoff.Name = "fraLogoff";
        fraLogoff.Size = new Size(224, 47);
        fraLogoff.TabIndex = 0;
        fraLogoff.TabStop = false;
        //
        // tableLayoutPanel1
        //
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 3;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(lblMins, 2, 0);
        tableLayoutPanel1.Controls.Add(udAutoLogoffTimeout, 1, 0);
        tableLayoutPanel1.Controls.Add(lblLogoffTime, 0, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(3, 17);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
        tableLayoutPanel1.Size = new Size(218, 27);
        tableLayoutPanel1.TabIndex = 0;
        //
        // lblMins
        //
        lblMins.Anchor = AnchorStyles.Left;
        lblMins.AutoSize = true;
        lblMins.BackColor = SystemColors.Control;
        lblMins.Cursor = Cursors.Default;
        lblMins.FlatStyle = FlatStyle.System;
        lblMins.ForeColor = SystemColors.ControlText;
        lblMins.Location = new Point(185, 7);
        lblMins.Name = "lblMins";
        lblMins.RightToLeft = RightToLeft.No;
        lblMins.Size = new Size(34, 13);
        lblMins.TabIndex = 2;
        lblMins.Text = "_Mins";
        //
        // udAutoLogoffTimeout
        //
        udAutoLogoffTimeout.Anchor = AnchorStyles.Left;
        udAutoLogoffTimeout.Location = new Point(130, 3);
        udAutoLogoffTimeout.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        udAutoLogoffTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        udAutoLogoffTimeout.Name = "udAutoLogoffTimeout";
        udAutoLogoffTimeout.Size = new Size(49, 21);
        udAutoLogoffTimeout.TabIndex = 1;
        udAutoLogoffTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
        udAutoLogoffTimeout.Enter += new EventHandler(UdAutoLogoffTimeout_Enter);
        //
        // lblLogoffTime
        //
        lblLogoffTime.Anchor = AnchorStyles.Left;
        lblLogoffTime.BackColor = SystemColors.Control;
        lblLogoffTime.Cursor = Cursors.Default;
        lblLogoffTime.FlatStyle = FlatStyle.System;
        lblLogoffTime.ForeColor = SystemColors.ControlText;
        lblLogoffTime.Location = new Point(3, 7);
        lblLogoffTime.Name = "lblLogoffTime";
        lblLogoffTime.RightToLeft = RightToLeft.No;
        lblLogoffTime.Size = new Size(121, 13);
        lblLogoffTime.TabIndex = 0;
        lblLogoffTime.Text = "_lblLogoff Time";
        //
        // fraReLogon
        //
        fraReLogon.AutoSize = true;
        fraReLogon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutMain.SetColumnSpan(fraReLogon, 2);
        fraReLogon.Controls.Add(tableLayoutPanel2);
        fraReLogon.Dock = DockStyle.Fill;
        fraReLogon.Location = new Point(3, 56);
        fraReLogon.Name = "fraReLogon";
        fraReLogon.Size = new Size(224, 97);
        fraReLogon.TabIndex = 1;
        fraReLogon.TabStop = false;
        //
        // tableLayoutPanel2
        //
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.Controls.Add(chkExtendLogon, 0, 0);
        tableLayoutPanel2.Controls.Add(txtPassword, 1, 2);
        tableLayoutPanel2.Controls.Add(lblPassword, 0, 2);
        tableLayoutPanel2.Controls.Add(txtUsername, 1, 1);
        tableLayoutPanel2.Controls.Add(lblUsername, 0, 1);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(3, 17);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 3;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.Size = new Size(218, 77);
        tableLayoutPanel2.TabIndex = 0;
        //
        // chkExtendLogon
        //
        chkExtendLogon.Anchor = AnchorStyles.Left;
        chkExtendLogon.AutoSize = true;
        tableLayoutPanel2.SetColumnSpan(chkExtendLogon, 2);
        chkExtendLogon.Location = new Point(3, 3);
        chkExtendLogon.Name = "chkExtendLogon";
        chkExtendLogon.Size = new Size(119, 17);
        chkExtendLogon.TabIndex = 0;
        chkExtendLogon.Text = "_Re-Logon Enabled";
        chkExtendLogon.Click += new EventHandler(ChkExtendLogon_ClickEvent);
        //
        // txtPassword
        //
        txtPassword.AcceptOnlyNumber = false;
        txtPassword.AcceptsReturn = true;
        txtPassword.Anchor = AnchorStyles.Left;
        txtPassword.AutoSelectAll = true;
        txtPassword.BackColor = SystemColors.Window;
        txtPassword.Cursor = Cursors.IBeam;
        txtPassword.ForeColor = SystemColors.WindowText;
        txtPassword.ImeMode = ImeMode.Disable;
        txtPassword.Location = new Point(89, 53);
        txtPassword.MaxLength = 50;
        txtPassword.Name = "txtPassword";
        txtPassword.PasswordChar = '*';
        txtPassword.RightToLeft = RightToLeft.No;
        txtPassword.Size = new Size(138, 21);
        txtPassword.TabIndex = 4;
        //
        // lblPassword
        //
        lblPassword.Anchor = AnchorStyles.Left;
        lblPassword.BackColor = SystemColors.Control;
        lblPassword.Cursor = Cursors.Default;
        lblPassword.FlatStyle = FlatStyle.System;
        lblPassword.ForeColor = SystemColors.ControlText;
        lblPassword.Location = new Point(3, 57);
        lblPassword.Name = "lblPassword";
        lblPassword.RightToLeft = RightToLeft.No;
        lblPassword.Size = new Size(80, 13);
        lblPassword.TabIndex = 3;
        lblPassword.Text = "_Password";
        //
        // txtUsername
        //
        txtUsername.AcceptOnlyNumber = false;
        txtUsername.AcceptsReturn = true;
        txtUsername.Anchor = AnchorStyles.Left;
        txtUsername.AutoSelectAll = true;
        txtUsername.BackColor = SystemColors.Window;
        txtUsername.Cursor = Cursors.IBeam;
        txtUsername.ForeColor = SystemColors.WindowText;
        txtUsername.ImeMode = ImeMode.Disable;
        txtUsername.Location = new Point(89, 26);
        txtUsername.MaxLength = 50;
        txtUsername.Name = "txtUsername";
        txtUsername.RightToLeft = RightToLeft.No;
        txtUsername.Size = new Size(138, 21);
        txtUsername.TabIndex = 2;
        txtUsername.Validating += new CancelEventHandler(TxtUsername_Validating);
        //
        // lblUsername
        //
        lblUsername.Anchor = AnchorStyles.Left;
        lblUsername.BackColor = SystemColors.Control;
        lblUsername.Cursor = Cursors.Default;
        lblUsername.FlatStyle = FlatStyle.System;
        lblUsername.ForeColor = SystemColors.ControlText;
        lblUsername.Location = new Point(3, 30);
        lblUsername.Name = "lblUsername";
        lblUsername.RightToLeft = RightToLeft.No;
        lblUsername.Size = new Size(80, 13);
        lblUsername.TabIndex = 1;
        lblUsername.Text = "_Username";
        //
        // cmdOK
        //
        cmdOK.Anchor = AnchorStyles.Right;
        cmdOK.BackColor = SystemColors.Control;
        cmdOK.Cursor = Cursors.Default;
        cmdOK.FlatStyle = FlatStyle.System;
        cmdOK.ForeColor = SystemColors.ControlText;
        cmdOK.Location = new Point(53, 208);
        cmdOK.Name = "cmdOK";
        cmdOK.RightToLeft = RightToLeft.No;
        cmdOK.Size = new Size(84, 24);
        cmdOK.TabIndex = 3;
        cmdOK.Text = "&OK";
        cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
        cmdOK.UseVisualStyleBackColor = false;
        cmdOK.Click += new EventHandler(CmdOK_Click);
        //
        // cmdCancel
        //
        cmdCancel.Anchor = AnchorStyles.Right;
        cmdCancel.BackColor = SystemColors.Control;
        cmdCancel.Cursor = Cursors.Default;
        cmdCancel.DialogResult = DialogResult.Cancel;
        cmdCancel.FlatStyle = FlatStyle.System;
        cmdCancel.ForeColor = SystemColors.ControlText;
        cmdCancel.Location = new Point(143, 208);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.RightToLeft = RightToLeft.No;
        cmdCancel.Size = new Size(84, 24);
        cmdCancel.TabIndex = 4;
        cmdCancel.Text = "&Cancel";
        cmdCancel.TextImageRelation = TextImageRelation.ImageAboveText;
        cmdCancel.UseVisualStyleBackColor = false;
        //
        // tableLayoutMain
        //
        tableLayoutMain.AutoSize = true;
        tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutMain.ColumnCount = 2;
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.Controls.Add(fraLogoff, 0, 0);
        tableLayoutMain.Controls.Add(cmdOK, 0, 3);
        tableLayoutMain.Controls.Add(fraReLogon, 0, 1);
        tableLayoutMain.Controls.Add(cmdCancel, 1, 3);
        tableLayoutMain.Controls.Add(gbOptions, 0, 2);
        tableLayoutMain.Dock = DockStyle.Fill;
        tableLayoutMain.Location = new Point(6, 6);
        tableLayoutMain.Name = "tableLayoutMain";
        tableLayoutMain.RowCount = 4;
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.Size = new Size(230, 220);
        tableLayoutMain.TabIndex = 0;
        //
        // gbOptions
        //
        gbOptions.AutoSize = true;
        gbOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutMain.SetColumnSpan(gbOptions, 2);
        gbOptions.Controls.Add(tableLayoutPanel3);
        gbOptions.Dock = DockStyle.Fill;
        gbOptions.Location = new Point(3, 159);
        gbOptions.Name = "gbOptions";
        gbOptions.Size = new Size(224, 43);
        gbOptions.TabIndex = 2;
        gbOptions.TabStop = false;
        //
        // tableLayoutPanel3
        //
        tableLayoutPanel3.AutoSize = true;
        tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel3.ColumnCount = 1;
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tableLayoutPanel3.Controls.Add(chkFullscreen, 0, 0);
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Location = new Point(3, 17);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 1;
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
        tableLayoutPanel3.Size = new Size(218, 23);
        tableLayoutPanel3.TabIndex = 0;
        //
        // chkFullscreen
        //
        chkFullscreen.Anchor = AnchorStyles.Left;
        chkFullscreen.AutoSize = true;
        chkFullscreen.Location = new Point(3, 3);
        chkFullscreen.Name = "chkFullscreen";
        chkFullscreen.Size = new Size(138, 17);
        chkFullscreen.TabIndex = 0;
        chkFullscreen.Text = "_Enter Fullscreen Mode";
        chkFullscreen.UseVisualStyleBackColor = true;
        //
        // frmExtendLogon
        //
        AcceptButton = cmdOK;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        BackColor = SystemColors.Control;
        CancelButton = cmdCancel;
        ClientSize = new Size(242, 232);
        Controls.Add(tableLayoutMain);
        Cursor = Cursors.Default;
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Location = new Point(-1, 25);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmExtendLogon";
        Padding = new Padding(6);
        RightToLeft = RightToLeft.No;
        StartPosition = FormStartPosition.CenterParent;
        Text = "_Logoff Settings";
        Load += new EventHandler(FrmExtendLogon_Load);
        fraLogoff.ResumeLayout(false);
        fraLogoff.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((ISupportInitialize)udAutoLogoffTimeout).EndInit();
        fraReLogon.ResumeLayout(false);
        fraReLogon.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        tableLayoutMain.ResumeLayout(false);
        tableLayoutMain.PerformLayout();
        gbOptions.ResumeLayout(false);
        gbOptions.PerformLayout();
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
