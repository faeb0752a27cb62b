/*
 * A modal dialog that adds a new login or edits an existing one, validating the name and password
 * before it hands back a CLogin. The constructor first builds EditingLogins from Clone() results
 * keyed by lowercased user name. It then fills the default-view combo from the group settings file
 * and picks either a fresh CLogin or a clone of the one to edit. Finally it pushes that login's
 * values into the controls. Every change handler enables OK through SetDirty. OK runs CheckName,
 * writes the controls back into EditingLogin and sets DialogResult, so the caller reads
 * EditingLogin after a DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

using Vigil.General;
using Vigil.Utils;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.ClientSettings.UI
{
    internal class frmEditLogin : FormVigilBase
    {
        public Button cmdOK;
        public Button cmdCancel;
        private string[] visualControls = new string[] { "components", "ToolTipMain", "cmdOK", "cmdCancel", "txtUsername", "txtPassword", "txtConfirmPassword", "lblUsername", "lblPassword", "lblConfirmPassword", "fra", "fr" };
        public VigilTextBox txtUsername;
        public VigilTextBox txtPassword;
        public VigilTextBox txtConfirmPassword;
        public Label lblUsername;
        public Label lblPassword;
        public Label lblConfirmPassword;
        public GroupBox fra;
        private GroupBox fraAutoLogoff;
        private VigilNumericUpDown udTimeout;
        private Label lblMins;
        private Label lblTimeout;
        private CheckBox chkAutoLogoff;
        private GroupBox grpDefaultView;
        private Label lblGroupName;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel2;
        private VigilComboBox cmbDefaultView;

        /// <summary>
        /// LoadGroups must run before UpdateSettingsToUI, because the latter selects an entry in
        /// the combo that LoadGroups fills.
        /// </summary>
        public frmEditLogin(Dictionary<string, CLogin> logins, CLogin oLoginToEdit = null)
        {
            InitializeComponent();

            EditingLogins = new Dictionary<string, CLogin>();
            foreach (CLogin login in logins.Values)
            {
                // Keys are lowercased so the uniqueness check ignores case; two source logins
                // whose names differ only in case make Dictionary.Add throw ArgumentException.
                EditingLogins.Add(login.UserName.ToLower(), login.Clone());
            }

            LoadGroups();

            if (oLoginToEdit == null)
            {
                EditingLogin = new CLogin();
                EditMode = false;
            }
            else
            {
                this.EditingLogin = oLoginToEdit.Clone();
                this.EditMode = true;
            }

            UpdateSettingsToUI();
            InitializeVigilForm(false, 120);
        }

        #region Properties

        /// <summary>
        /// True when an existing login was passed in; it decides which branch UpdateSettingsToUI
        /// takes.
        /// </summary>
        public bool EditMode { get; set; }

        /// <summary>
        /// The other logins that a new or renamed user name must not collide with; in edit mode the
        /// edited login's own entry is removed.
        /// </summary>
        public Dictionary<string, CLogin> EditingLogins { get; private set; }

        /// <summary>
        /// The login being built or changed; CmdOK_Click writes the control values into it and the
        /// caller reads it after OK.
        /// </summary>
        public CLogin EditingLogin { get; private set; }

        #endregion

        #region Implementation

        /// <summary>
        /// In add mode the text boxes stay empty and the inactivity timeout is off. In edit mode
        /// every field is loaded from EditingLogin.
        /// </summary>
        private void UpdateSettingsToUI()
        {
            if (!EditMode)
            {
                Text = Languages.GetLanString("IDS_ADD_USER", false);
                chkAutoLogoff.Checked = false;
                udTimeout.Enabled = false;
                lblTimeout.Enabled = false;
                lblMins.Enabled = false;
                if (cmbDefaultView.Items.Count > 0)
                {
                    cmbDefaultView.SelectedIndex = 0;
                }
            }
            else
            {
                txtUsername.Text = EditingLogin.UserName;
                txtPassword.Text = EditingLogin.Password;
                txtConfirmPassword.Text = EditingLogin.Password;
                chkAutoLogoff.Checked = EditingLogin.AutoLogoffEnabled;
                lblTimeout.Enabled = EditingLogin.AutoLogoffEnabled;
                udTimeout.Enabled = EditingLogin.AutoLogoffEnabled;
                lblMins.Enabled = EditingLogin.AutoLogoffEnabled;
                // The stored minutes are clamped to the control's 1..999 range, because assigning
                // an out-of-range Value to a NumericUpDown throws; a stored 0 shows as 1 and 1500
                // shows as 999.
                udTimeout.Value = Math.Max(udTimeout.Minimum,
                    Math.Min(udTimeout.Maximum, Convert.ToDecimal(EditingLogin.AutoLogoffTimeoutMinutes)));

                // The login's current name is dropped from the collision set, so saving without
                // renaming does not fail the uniqueness check in CheckName.
                if (EditingLogins.ContainsKey(EditingLogin.UserName.ToLower()))
                {
                    EditingLogins.Remove(EditingLogin.UserName.ToLower());
                }

                Text = Languages.GetLanString("IDS_EDIT_USER", false);
                // Index 0 is the "no view selected" entry from LoadGroups; it stays selected when
                // DefaultView is empty or matches no group.
                if (cmbDefaultView.Items.Count > 0)
                {
                    cmbDefaultView.SelectedIndex = 0;
                }
                foreach (var item in cmbDefaultView.Items)
                {
                    if (item.ToString() == EditingLogin.DefaultView)
                    {
                        cmbDefaultView.SelectedIndex = cmbDefaultView.Items.IndexOf(item);
                        break;
                    }
                }
            }
            // This runs last because filling the text boxes and the checkbox fires their change
            // handlers, which call SetDirty; the dialog therefore opens with OK disabled until the
            // user changes something.
            cmdOK.Enabled = false;
        }
        #endregion
        /// <summary>
        /// If any check fails, DialogResult is left unset and the dialog stays open with focus on
        /// the offending field.
        /// </summary>
        private void CmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (CheckName())
            {
                if (EditingLogin != null)
                {
                    EditingLogin.UserName = txtUsername.Text;
                    EditingLogin.Password = txtPassword.Text;
                    EditingLogin.AutoLogoffEnabled = chkAutoLogoff.Checked;
                    // The conversion falls back to 0 if the value's text does not parse as an
                    // integer.
                    EditingLogin.AutoLogoffTimeoutMinutes = NoneExceptionConvert.ToInt32WithDefault(udTimeout.Value.ToString(), 0);
                    // The placeholder at index 0 is saved as an empty string, which
                    // UpdateSettingsToUI later maps back to index 0.
                    EditingLogin.DefaultView = cmbDefaultView.SelectedIndex == 0 ? string.Empty : cmbDefaultView.Text; 
                }

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// This replaces the designer's underscore-prefixed placeholder captions with localized
        /// text.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            this.fra.Text = Languages.GetLanString("IDS_LOG_ON_DETAILS", false);
            lblUsername.Text = Languages.GetLanString("IDS_USERNAME", false);
            lblPassword.Text = Languages.GetLanString("IDS_PASSWORD", false);
            lblConfirmPassword.Text = Languages.GetLanString("IDS_CONFIRM_PASSWORD", false);

            cmdOK.Text = Languages.GetLanString("IDS_OK", false);
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);

            fraAutoLogoff.Text = Languages.GetLanString("IDS_INACTIVITY_LOG_OFF", false);
            chkAutoLogoff.Text = Languages.GetLanString("IDS_ENABLED", false);
            lblTimeout.Text = Languages.GetLanString("IDS_TIMEOUT", false);
            lblMins.Text = Languages.GetLanString("IDS_MINS", false);

            grpDefaultView.Text = Languages.GetLanString("IDS_DEFAULT_VIEW", false);
            lblGroupName.Text = Languages.GetLanString("IDS_CLIENT_VIEW", false);
        }

        private void TxtConfirmPassword_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            SetDirty();
        }

        private void TxtPassword_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            SetDirty();
        }

        private void TxtUsername_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            SetDirty();
        }

        /// <summary>
        /// OK is only ever enabled here; nothing in the dialog disables it again after the initial
        /// load.
        /// </summary>
        private void SetDirty()
        {
            cmdOK.Enabled = true;
        }

        /// <summary>
        /// The checks run in order and the first failure shows a warning and returns false.
        /// Trimming writes back into the text box, which itself fires SetDirty.
        /// </summary>
        private bool CheckName()
        {
            txtUsername.Text = txtUsername.Text.Trim();
            if (txtUsername.Text.Length == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ENTER_USERNAME", false),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUsername.Focus();
                return false;
            }
            // The trimmed name is lowercased to match the keys built in the constructor, so
            // "Admin" collides with an existing "admin".
            if (EditingLogins.ContainsKey(txtUsername.Text.ToLower()))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ENTER_A_UNIQUE_USER_NAME", false),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUsername.Focus();
                return false;
            }
            // Answering Yes to the blank-password prompt does not end validation; the empty
            // password still goes through the strength check below.
            if (txtPassword.Text.Length == 0 && VigilMessageBox.Show(Languages.GetLanString("IDS_BLANKPASSWORDPROMPT", false), 
                this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                txtPassword.Focus();
                return false;
            }
            if (!StrongPasswordChecker.CheckStrength(txtPassword.Text))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_STRONG_PASSWORD_WARNING", false),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return false;
            }
            // A mismatch puts focus on the first password field, not the confirmation field.
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_CONFIRM_PWD_ERR", false),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return false;
            }
            return true;
        }

        private void ChkAutoLogoff_CheckedChanged(object sender, EventArgs e)
        {
            //enable / disable inactivity timeout
            bool enabled = chkAutoLogoff.Checked;
            lblTimeout.Enabled = enabled;
            udTimeout.Enabled = enabled;
            lblMins.Enabled = enabled;

            SetDirty();
        }

        /// <summary>
        /// Selecting all the text on entry lets a typed number replace the old value instead of
        /// adding to it.
        /// </summary>
        private void UdTimeout_Enter(object sender, EventArgs e)
        {
            ((VigilNumericUpDown)sender).SelectAll();
        }

        private void UdTimeout_ValueChanged(object sender, EventArgs e)
        {
            SetDirty();
        }

        /// <summary>
        /// Cleared text is reset to Minimum (1) and written back, so the display and Value agree
        /// when focus leaves.
        /// </summary>
        private void UdTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(udTimeout.Text))
            {
                udTimeout.Value = udTimeout.Minimum;
                udTimeout.Text = udTimeout.Value.ToString();
            }
        }

        /// <summary>
        /// The "_MainUI" variant of the file is read when the client is the main interface. If the
        /// file name is empty or the file is missing, the combo stays empty, and the Items.Count
        /// guards in UpdateSettingsToUI skip selection.
        /// </summary>
        private void LoadGroups()
        {
            string appendStr = "";
            if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                appendStr = "_MainUI";
            }
            string strIni = ConfigFiles.GetIniFileName("GroupSettings" + appendStr + ".dat");
            if (strIni == String.Empty)
            {
                return;
            }
            if (!System.IO.File.Exists(strIni))
            {
                return;
            }
            // A missing or unparsable GroupCount gives 0, leaving only the placeholder. With
            // GroupCount=2 the combo becomes placeholder, Group1 value, Group2 value, so group k
            // sits at index k, and empty values are still added.
            int iNoOfGroups = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(strIni, "Admin", "GroupCount", String.Empty), 0);
            this.cmbDefaultView.Items.Add(Languages.GetLanString("IDS_NO_VIEW_SELECTED", false));
            for (int ndx = 1; ndx <= iNoOfGroups; ndx++)
            {
                string strKeyName = "Group" + ndx.ToString();
                string strGrpName = IniFileAccessor.GetIniString(strIni, "Admin", strKeyName, String.Empty);
                this.cmbDefaultView.Items.Add(strGrpName);
            }
        }

        private void CmbDefaultView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDirty();
        }

        /// <summary>
        /// The designer layout also sets some behavior: OK starts disabled and is the AcceptButton,
        /// while Cancel is the CancelButton with DialogResult.Cancel, so it closes without
        /// validation. The timeout is limited to 1..999 and every text box to 30 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditLogin));
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.fra = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblConfirmPassword = new Label();
            this.lblPassword = new Label();
            this.lblUsername = new Label();
            this.txtConfirmPassword = new VigilTextBox();
            this.txtPassword = new VigilTextBox();
            this.txtUsername = new VigilTextBox();
            this.fraAutoLogoff = new GroupBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.chkAutoLogoff = new CheckBox();
            this.lblTimeout = new Label();
            this.udTimeout = new VigilNumericUpDown();
            this.lblMins = new Label();
            this.grpDefaultView = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.cmbDefaultView = new VigilComboBox();
            this.lblGroupName = new Label();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.fra.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.fraAutoLogoff.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
            this.grpDefaultView.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.AutoSize = true;
            this.cmdOK.BackColor = SystemColors.Control;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.Enabled = false;
            this.cmdOK.FlatStyle = FlatStyle.System;
            this.cmdOK.ForeColor = SystemColors.ControlText;
            this.cmdOK.Location = new Point(121, 3);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = RightToLeft.No;
            this.cmdOK.Size = new Size(84, 24);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "_&OK";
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
            this.cmdCancel.Location = new Point(211, 3);
            this.cmdCancel.Margin = new Padding(3, 3, 0, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = RightToLeft.No;
            this.cmdCancel.Size = new Size(84, 24);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "_&Cancel";
            this.cmdCancel.TextImageRelation = TextImageRelation.Overlay;
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // fra
            // 
            this.fra.AutoSize = true;
            this.fra.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fra.Controls.Add(this.tableLayoutPanel1);
            this.fra.Dock = DockStyle.Top;
            this.fra.Location = new Point(8, 8);
            this.fra.Name = "fra";
            this.fra.Size = new Size(295, 101);
            this.fra.TabIndex = 2;
            this.fra.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblConfirmPassword, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblUsername, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtConfirmPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtUsername, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new Size(289, 81);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.Anchor = AnchorStyles.Left;
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.BackColor = SystemColors.Control;
            this.lblConfirmPassword.Cursor = Cursors.Default;
            this.lblConfirmPassword.FlatStyle = FlatStyle.System;
            this.lblConfirmPassword.ForeColor = SystemColors.ControlText;
            this.lblConfirmPassword.Location = new Point(3, 60);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.RightToLeft = RightToLeft.No;
            this.lblConfirmPassword.Size = new Size(99, 13);
            this.lblConfirmPassword.TabIndex = 5;
            this.lblConfirmPassword.Text = "_Confirm Password";
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = AnchorStyles.Left;
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = SystemColors.Control;
            this.lblPassword.Cursor = Cursors.Default;
            this.lblPassword.FlatStyle = FlatStyle.System;
            this.lblPassword.ForeColor = SystemColors.ControlText;
            this.lblPassword.Location = new Point(3, 32);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.RightToLeft = RightToLeft.No;
            this.lblPassword.Size = new Size(59, 13);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "_Password";
            // 
            // lblUsername
            // 
            this.lblUsername.Anchor = AnchorStyles.Left;
            this.lblUsername.AutoSize = true;
            this.lblUsername.BackColor = SystemColors.Control;
            this.lblUsername.Cursor = Cursors.Default;
            this.lblUsername.FlatStyle = FlatStyle.System;
            this.lblUsername.ForeColor = SystemColors.ControlText;
            this.lblUsername.Location = new Point(3, 6);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.RightToLeft = RightToLeft.No;
            this.lblUsername.Size = new Size(65, 13);
            this.lblUsername.TabIndex = 7;
            this.lblUsername.Text = "_User Name";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.AcceptOnlyNumber = false;
            this.txtConfirmPassword.AcceptsReturn = true;
            this.txtConfirmPassword.AutoSelectAll = true;
            this.txtConfirmPassword.BackColor = SystemColors.Window;
            this.txtConfirmPassword.Cursor = Cursors.IBeam;
            this.txtConfirmPassword.Dock = DockStyle.Fill;
            this.txtConfirmPassword.ForeColor = SystemColors.WindowText;
            this.txtConfirmPassword.ImeMode = ImeMode.Disable;
            this.txtConfirmPassword.Location = new Point(108, 55);
            this.txtConfirmPassword.MaxLength = 30;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.RightToLeft = RightToLeft.No;
            this.txtConfirmPassword.Size = new Size(178, 21);
            this.txtConfirmPassword.TabIndex = 2;
            this.txtConfirmPassword.TextChanged += new EventHandler(this.TxtConfirmPassword_TextChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.AcceptOnlyNumber = false;
            this.txtPassword.AcceptsReturn = true;
            this.txtPassword.AutoSelectAll = true;
            this.txtPassword.BackColor = SystemColors.Window;
            this.txtPassword.Cursor = Cursors.IBeam;
            this.txtPassword.Dock = DockStyle.Fill;
            this.txtPassword.ForeColor = SystemColors.WindowText;
            this.txtPassword.ImeMode = ImeMode.Disable;
            this.txtPassword.Location = new Point(108, 29);
            this.txtPassword.MaxLength = 30;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RightToLeft = RightToLeft.No;
            this.txtPassword.Size = new Size(178, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.TextChanged += new EventHandler(this.TxtPassword_TextChanged);
            // 
            // txtUsername
            // 
            this.txtUsername.AcceptOnlyNumber = false;
            this.txtUsername.AcceptsReturn = true;
            this.txtUsername.AutoSelectAll = true;
            this.txtUsername.BackColor = SystemColors.Window;
            this.txtUsername.Cursor = Cursors.IBeam;
            this.txtUsername.Dock = DockStyle.Fill;
            this.txtUsername.ForeColor = SystemColors.WindowText;
            this.txtUsername.Location = new Point(108, 3);
            this.txtUsername.MaxLength = 30;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.RightToLeft = RightToLeft.No;
            this.txtUsername.Size = new Size(178, 21);
            this.txtUsername.TabIndex = 4;
            this.txtUsername.TextChanged += new EventHandler(this.TxtUsername_TextChanged);
            // 
            // fraAutoLogoff
            // 
            this.fraAutoLogoff.AutoSize = true;
            this.fraAutoLogoff.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fraAutoLogoff.Controls.Add(this.flowLayoutPanel1);
            this.fraAutoLogoff.Dock = DockStyle.Top;
            this.fraAutoLogoff.Location = new Point(8, 109);
            this.fraAutoLogoff.Name = "fraAutoLogoff";
            this.fraAutoLogoff.Size = new Size(295, 47);
            this.fraAutoLogoff.TabIndex = 3;
            this.fraAutoLogoff.TabStop = false;
            this.fraAutoLogoff.Text = "_Inactivity Log Off";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.chkAutoLogoff);
            this.flowLayoutPanel1.Controls.Add(this.lblTimeout);
            this.flowLayoutPanel1.Controls.Add(this.udTimeout);
            this.flowLayoutPanel1.Controls.Add(this.lblMins);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(289, 27);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // chkAutoLogoff
            // 
            this.chkAutoLogoff.Anchor = AnchorStyles.Left;
            this.chkAutoLogoff.AutoSize = true;
            this.chkAutoLogoff.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAutoLogoff.Location = new Point(3, 5);
            this.chkAutoLogoff.Name = "chkAutoLogoff";
            this.chkAutoLogoff.Size = new Size(70, 17);
            this.chkAutoLogoff.TabIndex = 0;
            this.chkAutoLogoff.Text = "_Enabled";
            this.chkAutoLogoff.UseVisualStyleBackColor = true;
            this.chkAutoLogoff.CheckedChanged += new EventHandler(this.ChkAutoLogoff_CheckedChanged);
            // 
            // lblTimeout
            // 
            this.lblTimeout.Anchor = AnchorStyles.Left;
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new Point(79, 7);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new Size(55, 13);
            this.lblTimeout.TabIndex = 1;
            this.lblTimeout.Text = "_Timeout:";
            // 
            // udTimeout
            // 
            this.udTimeout.Anchor = AnchorStyles.Left;
            this.udTimeout.Location = new Point(140, 3);
            this.udTimeout.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.udTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udTimeout.Name = "udTimeout";
            this.udTimeout.Size = new Size(41, 21);
            this.udTimeout.TabIndex = 2;
            this.udTimeout.TextAlign = HorizontalAlignment.Right;
            this.udTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udTimeout.ValueChanged += new EventHandler(this.UdTimeout_ValueChanged);
            this.udTimeout.Enter += new EventHandler(this.UdTimeout_Enter);
            this.udTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.UdTimeout_Validating);
            // 
            // lblMins
            // 
            this.lblMins.Anchor = AnchorStyles.Left;
            this.lblMins.AutoSize = true;
            this.lblMins.Location = new Point(187, 7);
            this.lblMins.Name = "lblMins";
            this.lblMins.Size = new Size(42, 13);
            this.lblMins.TabIndex = 1;
            this.lblMins.Text = "_Min(s)";
            // 
            // grpDefaultView
            // 
            this.grpDefaultView.AutoSize = true;
            this.grpDefaultView.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpDefaultView.Controls.Add(this.tableLayoutPanel2);
            this.grpDefaultView.Dock = DockStyle.Top;
            this.grpDefaultView.Location = new Point(8, 156);
            this.grpDefaultView.Name = "grpDefaultView";
            this.grpDefaultView.Size = new Size(295, 47);
            this.grpDefaultView.TabIndex = 3;
            this.grpDefaultView.TabStop = false;
            this.grpDefaultView.Text = "_DefaultView";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
            this.tableLayoutPanel2.Controls.Add(this.cmbDefaultView, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblGroupName, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(289, 27);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // cmbDefaultView
            // 
            this.cmbDefaultView.BackColor = SystemColors.Window;
            this.cmbDefaultView.Dock = DockStyle.Fill;
            this.cmbDefaultView.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDefaultView.FlatStyle = FlatStyle.System;
            this.cmbDefaultView.ForeColor = SystemColors.WindowText;
            this.cmbDefaultView.FormattingEnabled = true;
            this.cmbDefaultView.Location = new Point(98, 3);
            this.cmbDefaultView.Name = "cmbDefaultView";
            this.cmbDefaultView.Size = new Size(188, 21);
            this.cmbDefaultView.TabIndex = 2;
            this.cmbDefaultView.SelectedIndexChanged += new EventHandler(this.CmbDefaultView_SelectedIndexChanged);
            // 
            // lblGroupName
            // 
            this.lblGroupName.Anchor = AnchorStyles.Left;
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new Point(3, 7);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(29, 13);
            this.lblGroupName.TabIndex = 1;
            this.lblGroupName.Text = "View";
            this.lblGroupName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.cmdCancel);
            this.flowLayoutPanel2.Controls.Add(this.cmdOK);
            this.flowLayoutPanel2.Dock = DockStyle.Top;
            this.flowLayoutPanel2.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new Point(8, 203);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(295, 30);
            this.flowLayoutPanel2.TabIndex = 4;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // frmEditLogin
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(311, 250);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.grpDefaultView);
            this.Controls.Add(this.fraAutoLogoff);
            this.Controls.Add(this.fra);
            this.Cursor = Cursors.Default;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(3, 29);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditLogin";
            this.Padding = new Padding(8);
            this.RightToLeft = RightToLeft.No;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Edit Login";
            this.fra.ResumeLayout(false);
            this.fra.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.fraAutoLogoff.ResumeLayout(false);
            this.fraAutoLogoff.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
            this.grpDefaultView.ResumeLayout(false);
            this.grpDefaultView.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
