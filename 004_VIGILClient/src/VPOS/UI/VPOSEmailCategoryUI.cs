/*
 * Email settings page for the VPOS settings dialog: it copies values from a CVPOSSettings object
 * into its controls, validates them and writes them back, and can send a test message. SetSettings
 * must run before LoadSettings, SaveSettings or the test button, since all of them read the stored
 * settings object. The Validated handlers, CmdTestEmail_Click and SaveSettings share two flags.
 * The first records whether the current values have passed a test. The second tells the caller
 * whether the save stopped. A test goes out either as a request to the server or directly through
 * a socket email object, chosen by the server's VPOSUserServerMailer setting.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VPOS;

namespace VIGILClient.VPOS.UI
{
    public partial class VPOSEmailCategoryUI : UserControl
    {
        /// <summary>
        /// Supplied by SetSettings; dereferenced without a null check by the load, save and test
        /// paths.
        /// </summary>
        private CVPOSSettings m_oSettings;
        /// <summary>
        /// Set by SaveSettings when validation fails or the user asks to test first; cleared only
        /// by a successful test.
        /// </summary>
        private bool m_bErrorDuringSave;
        /// <summary>
        /// True after a test succeeds; each tracked field's Validated handler sets it back to false
        /// when that field was edited.
        /// </summary>
        private bool m_bTestedChanges;

        public VPOSEmailCategoryUI()
        {
            InitializeComponent();
        }

        internal frmVPOSSettings ParentForm { get; set; }

        public void SetSettings(ref CVPOSSettings oSettings)
        {
            m_oSettings = oSettings;
        }

        /// <summary>
        /// Read by the caller after SaveSettings; true means nothing was written to the settings
        /// object.
        /// </summary>
        public bool ErrorDuringSave => m_bErrorDuringSave;

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings; several labels get a
        /// trailing colon added here.
        /// </summary>
        public void LoadResourceStrings()
        {
            fraEmailSettings.Text = Languages.GetLanString("IDS_EMAILSETTINGS");
            lblSMTPServer.Text = $"{Languages.GetLanString("IDS_SMTP_SERVER_LOCATION")}:";
            lblSMTPPort.Text = Languages.GetLanString("IDS_VM_TCP_PORT_NUM");
            lblFromName.Text = $"{Languages.GetLanString("IDS_FROM_NAME")}:";
            lblFromAddress.Text = $"{Languages.GetLanString("IDS_FROM_ADDRESS")}:";
            cmdTestEmail.Text = Languages.GetLanString("IDS_TEST_EMAIL");

            // Authentication
            fraAuthentication.Text = Languages.GetLanString("IDS_AUTHENTICATION");
            chkRequiresAuthentication.Text = Languages.GetLanString("IDS_REQUIRES_AUTHENTICATION");
            lblUserName.Text = $"{Languages.GetLanString("IDS_USERNAME")}:";
            lblPassword.Text = $"{Languages.GetLanString("IDS_PASSWORD")}:";
            chkSSL.Text = Languages.GetLanString("IDS_REQUIRES_SSL");

            //Attachment Image Quality
            fraAttachmentImageQuality.Text = Languages.GetLanString("IDS_ATTACHMENT_IMAGE_QUALITY");
            optImageQualityCif.Text = Languages.GetLanString("IDS_REDUCED_QUALITY");
            optImageQualityFullResolution.Text = Languages.GetLanString("IDS_FULL_RESOLUTION");

            lblSMTPSettingsNote.Text = Languages.GetLanString("IDS_VPOS_SMTP_SETTINGS_NOTE");
        }

        /// <summary>
        /// Used when the server holds the SMTP configuration: server, port, SSL and authentication
        /// controls are hidden and the note label is shown. CmdTestEmail_Click checks
        /// txtSMTP.Visible, so after this call the test request carries no server or credential
        /// parameters.
        /// </summary>
        public void HideSMTPSettings()
        {
            // Hide SMTP Server settings 
            lblSMTPServer.Visible = false;
            txtSMTP.Visible = false;
            lblSMTPPort.Visible = false;
            txtSMTPPort.Visible = false;
            chkSSL.Visible = false;
            fraAuthentication.Visible = false;

            // Move opitons to new place
            lblFromName.Top = lblSMTPServer.Top;
            txtFromName.Top = txtSMTP.Top;

            lblFromAddress.Top = lblSMTPPort.Top;
            txtFromAddress.Top = txtSMTPPort.Top;

            fraAttachmentImageQuality.Top = txtFromAddress.Top + txtFromAddress.Height + 8;
            lblSMTPSettingsNote.Top = fraAttachmentImageQuality.Top + fraAttachmentImageQuality.Height + 8;
            lblSMTPSettingsNote.Visible = true;

            // Removing and re-adding moves the test button from row 0 to row 2, column 2, beside
            // the From name box.
            tableLayoutSmtp.Controls.Remove(cmdTestEmail);
            tableLayoutSmtp.Controls.Add(cmdTestEmail, 2, 2);
        }

        /// <summary>
        /// Checks run in order: port, then user name, then password. The first failure shows a
        /// message, focuses the field, sets the error flag and returns before any value is written.
        /// </summary>
        public void SaveSettings()
        {
            m_bErrorDuringSave = false;

            // Verify port is between 0 and 65535 and is numeric
            if(!Int32.TryParse(txtSMTPPort.Text, out int iSMTPPort) || iSMTPPort > 65535)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ENTER_VALID_PORT_BETWEEN"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSMTPPort.SelectAll();
                txtSMTPPort.Focus();
                m_bErrorDuringSave = true;
                return;
            }

            // Validate User Name if Authentication is required
            if(chkRequiresAuthentication.Checked)
            {
                if(txtAuthUserName.TextLength == 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_REQUIRE_AUTH_BLANK_USER_NAME"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAuthUserName.Focus();
                    m_bErrorDuringSave = true;
                    return;
                }
                if(txtAuthPassword.TextLength == 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_REQUIRE_AUTH_BLANK_PASSWORD"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAuthPassword.Focus();
                    m_bErrorDuringSave = true;
                    return;
                }
            }

            // If any data changed prompt for test email
            if(!m_bTestedChanges)
            {
                // The prompt appears only if no test has succeeded since the last tracked edit. It
                // also needs one of these five boxes to be Modified; a change to the From name
                // alone never triggers it.
                if(txtSMTP.Modified || txtSMTPPort.Modified || txtFromAddress.Modified || txtAuthUserName.Modified || txtAuthPassword.Modified)
                {
                    DialogResult eRes = VigilMessageBox.Show(Languages.GetLanString("IDS_TEST_EMAIL_CHANGES"), Languages.GetLanString("IDS_EMAIL_SETTINGS_CHANGED"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if(eRes == DialogResult.Yes)
                    {
                        // The flag is raised before the test so the save stops unless the test
                        // succeeds, which clears it. Answering No leaves the flag false and the
                        // save continues untested.
                        m_bErrorDuringSave = true;
                        CmdTestEmail_Click(null, EventArgs.Empty);
                    }
                }
            }
            if(!m_bErrorDuringSave)
            {
                m_oSettings.SMTPServer = txtSMTP.Text;
                // Falls back to 25 if conversion fails, although the parse above has already
                // accepted this text.
                m_oSettings.SMTPPort = NoneExceptionConvert.ToInt32WithDefault(txtSMTPPort.Text, 25);
                m_oSettings.EmailFromAddress = txtFromAddress.Text;
                m_oSettings.EmailFromName = txtFromName.Text;
                m_oSettings.EmailPassword = txtAuthPassword.Text;
                m_oSettings.EmailRequiresAuth = chkRequiresAuthentication.Checked;
                m_oSettings.EmailRequiresSSL = chkSSL.Checked;
                m_oSettings.EmailUsername = txtAuthUserName.Text;
                m_oSettings.EmailAttachmentImagesFullResolution = optImageQualityFullResolution.Checked;
            }
        }

        /// <summary>
        /// Assigning Text to these boxes resets their Modified flags, so loaded values alone do not
        /// cause the test prompt in SaveSettings.
        /// </summary>
        public void LoadSettings()
        {
            // SMTP
            txtSMTP.Text = m_oSettings.SMTPServer;
            txtSMTPPort.Text = m_oSettings.SMTPPort.ToString();
            txtFromName.Text = m_oSettings.EmailFromName;
            txtFromAddress.Text = m_oSettings.EmailFromAddress;
            chkSSL.Checked = m_oSettings.EmailRequiresSSL;

            // Authentication
            chkRequiresAuthentication.Checked = m_oSettings.EmailRequiresAuth;
            txtAuthUserName.Text = m_oSettings.EmailUsername;
            txtAuthPassword.Text = m_oSettings.EmailPassword;
            optImageQualityFullResolution.Checked = m_oSettings.EmailAttachmentImagesFullResolution;
            // Setting the reduced option to the opposite keeps exactly one radio button checked.
            optImageQualityCif.Checked = !optImageQualityFullResolution.Checked;

            EnableSMTPAuthUI(m_oSettings.EmailRequiresAuth);
        }

        /// <summary>
        /// The authentication checkbox stays enabled so the user can turn the fields back on.
        /// </summary>
        private void EnableSMTPAuthUI(bool bEnable)
        {
            lblUserName.Enabled = bEnable;
            lblPassword.Enabled = bEnable;
            txtAuthPassword.Enabled = bEnable;
            txtAuthUserName.Enabled = bEnable;
        }

        /// <summary>
        /// Also called from SaveSettings with a null sender. It validates the From address, asks
        /// for a recipient, sends the message, and on success marks the values as tested.
        /// </summary>
        private void CmdTestEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // Check if email is valid
                _ = new MailAddress(txtFromAddress.Text.Trim(), txtFromName.Text.Trim());

            }
            catch
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EMAILADDRESSERROR"), Languages.GetLanString("IDS_EMAILADDRESSINVALID"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtFromAddress.Focus();
                return;
            }

            // The recipient dialog is disposed when the method returns.
            using var testEmail = new frmEmailAddress();
            testEmail.Text = Languages.GetLanString("IDS_TEST_EMAIL_RECIPIENT");
            DialogResult eRes = testEmail.ShowDialog();
            if(eRes == DialogResult.OK)
            {
                LocalServices.BusyAnimation.Show(this.ParentForm, false);
                Cursor = Cursors.WaitCursor;
                bool bEmailRes;

                if (m_oSettings.Server.VPOSUserServerMailer)
                {
                    var oReq = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eEmailCommand };
                    oReq.AddParam("Operation", "SendMail");

                    // Server and credential parameters are only sent while the SMTP fields are
                    // shown.
                    if (txtSMTP.Visible)
                    {
                        oReq.AddParam("Server", txtSMTP.Text);
                        oReq.AddParam("Port", txtSMTPPort.Text);
                        oReq.AddParam("SSL", chkSSL.Checked.ToString());
                        oReq.AddParam("AuthRequired", chkRequiresAuthentication.Checked.ToString());
                        oReq.AddParam("User", txtAuthUserName.Text);
                        oReq.AddParam("Password", txtAuthPassword.Text);
                    }

                    oReq.AddParam("From", txtFromAddress.Text);
                    oReq.AddParam("FromFriendly", txtFromName.Text);
                    oReq.AddParam("To", testEmail.txtAddress.Text);
                    oReq.AddParam("Subject", Languages.GetLanString("IDS_TEST_EMAIL"));
                    oReq.AddParam("Body", Languages.GetLanString("IDS_PR_TEST_EMAIL_BODY"));

                    // A null reply, or a reply whose Result field is anything but "OK", counts as
                    // a failed send.
                    var reply = m_oSettings.Server.SendRequest(m_oSettings.Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), oReq, false, 0, false);
                    bEmailRes = reply != null && reply.Field("Result", "") == "OK";
                }
                else
                {
                    // Send test email
                    var oEmail = new ATLSOCKETLib.Email();
                    // The From address is wrapped in angle brackets, the charset is fixed to
                    // iso-8859-1, and an unconvertible port falls back to 25.
                    bEmailRes = oEmail.SendMail(
                        txtSMTP.Text,
                        chkRequiresAuthentication.Checked,
                        txtAuthUserName.Text,
                        txtAuthPassword.Text,
                        $"<{txtFromAddress.Text.Trim()}>", // From - address
                        txtFromName.Text.Trim(),           // From - Friendly name
                        testEmail.txtAddress.Text.Trim(),  // To 
                        "",                                // No CC
                        "",                                // No BCC
                        Languages.GetLanString("IDS_TEST_EMAIL"),
                        Languages.GetLanString("IDS_PR_TEST_EMAIL_BODY"),
                        "",                                // No attachments
                        "iso-8859-1",
                        false,                             // No HTML formatting
                        NoneExceptionConvert.ToInt32WithDefault(txtSMTPPort.Text, 25),
                        chkSSL.Checked);                   // Use SSL
                }

                LocalServices.BusyAnimation.Hide();

                // Success clears the error flag, so a SaveSettings call that started this test
                // goes on to write the values. Failure leaves the flag set and that save stops.
                if(bEmailRes)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_TEST_EMAIL_SENT"), Languages.GetLanString("IDS_EMAIL_SENT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_bErrorDuringSave = false;
                    m_bTestedChanges = true;
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_TEST_EMAIL_SEND_ERROR"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The cursor is only changed inside the OK branch, so it is reset there too.
                Cursor = Cursors.Default;
            }
            // Reached after a send or a cancelled recipient dialog, but not after an invalid From
            // address. ParentForm must be assigned or this throws.
            ParentForm.cmdOK.Focus();
        }

        private void ChkRequiresAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            EnableSMTPAuthUI(chkRequiresAuthentication.Checked);
        }

        /// <summary>
        /// Selects the server text so typing replaces it.
        /// </summary>
        internal void SetFocus()
        {
            txtSMTP.SelectAll();
            txtSMTP.Focus();
        }

        /// <summary>
        /// Validated fires after focus leaves the box and validation passes. Any edit clears the
        /// tested flag, so the next save asks again; the other four handlers below follow the same
        /// rule.
        /// </summary>
        private void TxtSMTP_Validated(object sender, EventArgs e)
        {
            if(txtSMTP.Modified)
            {
                m_bTestedChanges = false;
            }
        }

        private void TxtSMTPPort_Validated(object sender, EventArgs e)
        {
            if(txtSMTPPort.Modified)
            {
                m_bTestedChanges = false;
            }
        }

        private void TxtFromAddress_Validated(object sender, EventArgs e)
        {
            if(txtFromAddress.Modified)
            {
                m_bTestedChanges = false;
            }
        }

        private void TxtAuthUserName_Validated(object sender, EventArgs e)
        {
            if(txtAuthUserName.Modified)
            {
                m_bTestedChanges = false;
            }
        }

        private void TxtAuthPassword_Validated(object sender, EventArgs e)
        {
            if(txtAuthPassword.Modified)
            {
                m_bTestedChanges = false;
            }
        }
    }
}
