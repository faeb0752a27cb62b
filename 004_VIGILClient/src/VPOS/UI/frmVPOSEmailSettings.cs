/*
 * A modal dialog that collects a subject, body, format and recipient list, then emails the body
 * plus an optional text or HTML report, and any queued attachments, to each recipient in turn.
 * Callers may queue files with SetAttachment, then call Display, which fills the fields, blocks
 * until the dialog closes and then drops the queue. Sending goes either through a request to the
 * connected server or through a local socket mailer, depending on a server setting. Failed
 * recipients are gathered and reported in one message, and Send deletes the attachment files
 * afterwards.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Gui.Forms;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui;
using Vigil.Utils;

#endregion

namespace VIGILClient.VPOS.UI
{
    internal class frmVPOSEmailSettings : FormVigilBase
    {
        /// <summary>
        /// Supplies the SMTP values and the server connection used by Send; it is set by Display,
        /// so Send must not run before Display.
        /// </summary>
        private CVPOSSettings m_oSettings;
        /// <summary>
        /// Holds the address dialog most recently opened by AddEmail; that dialog is disposed when
        /// AddEmail's using block ends.
        /// </summary>
        private frmEmailAddress _frmVPOSEmailAddress;

        /// <summary>
        /// Read separately for each recipient while sending, so all recipients get the text in the
        /// box at click time.
        /// </summary>
        private string EmailSubject
        {
            get { return txtSubject.Text; }
        }

        /// <summary>
        /// Queued attachments as (content id, file name, full path). The field is null when nothing
        /// is queued. SetAttachment creates and fills it, and ClearAttachment resets it to null.
        /// </summary>
        private List<Tuple<string, string, string>> m_cAttachment;
        /// <summary>
        /// Appended to the HTML body when the HTML option is checked; ignored in plain text mode.
        /// </summary>
        private string m_sHTMLReport;
        /// <summary>
        /// Appended after the typed body in plain text mode; ignored in HTML mode.
        /// </summary>
        private string m_sTextReport;

        private System.ComponentModel.IContainer components;
        public RadioButton optHTML;
        public RadioButton optPlainText;
        private ColumnHeader _lvwEmailRecipients_ColumnHeader_1;
        public VigilListView lvwEmailRecipients;
        private ToolStripButton _tbrEmailRecipients_Add;
        private ToolStripButton _tbrEmailRecipients_Delete;
        public VigilToolStrip tbrEmailRecipients;
        public TextBox txtEmailBody;
        public TextBox txtSubject;
        public Label lblEmailBody;
        public Label lblSubject;
        public Button cmdCancel;
        public Button cmdSendEmail;
        public ImageList ilsIcons;
        private GroupBox fraHeader;
        private GroupBox fraEmailType;
        private GroupBox fraEmailRecipients;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBoxMail;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;

        public frmVPOSEmailSettings()
            : base()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Every optional argument defaults to empty. An empty caption keeps the current title, and
        /// hideEmailType only ever hides the format group, never shows it again. The report strings
        /// are stored for Send to use. ShowDialog blocks until the form closes.
        /// </summary>
        public void Display(CVPOSSettings settings, string textReport = "", string htmlReport = "",
            bool hideEmailType = false, string subject = "", string body = "", string caption = "")
        {
            if (!string.IsNullOrEmpty(caption))
            {
                Text = caption;
            }

            if (hideEmailType)
            {
                fraEmailType.Visible = false;
            }
            
            m_oSettings = settings;
            // Brings the Delete button in line with the recipient list, which may still hold
            // entries from an earlier showing.
            UpdateToolbarButtons();
            m_sTextReport = textReport;
            m_sHTMLReport = htmlReport;
            txtSubject.Text = subject;
            txtEmailBody.Text = body;
            ShowDialog();

            // Runs after the dialog closes, so files queued for this showing are not sent again by
            // a later Display.
            ClearAttachment();
        }

        /// <summary>
        /// Replaces the designer's English texts with localized strings. The recipient list has a
        /// single column, which is index 0.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            //Buttons
            cmdSendEmail.Text = Languages.GetLanString("IDS_SEND");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");

            //Form Captions
            Text = Languages.GetLanString("IDS_EMAILSETTINGS");

            //Labels
            fraHeader.Text = Languages.GetLanString("IDS_EMAIL_HEADER_OPTIONS");
            lblSubject.Text = Languages.GetLanString("IDS_SUBJECT_LBL") + ":";
            lblEmailBody.Text = Languages.GetLanString("IDS_BODY") + ":";

            fraEmailType.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT_TYPE");
            optPlainText.Text = Languages.GetLanString("IDS_PR_PLAIN_TEXT_EMAIL");
            optHTML.Text = Languages.GetLanString("IDS_PR_HTML_EMAIL");

            fraEmailRecipients.Text = Languages.GetLanString("IDS_RECIPIENT");
            _tbrEmailRecipients_Add.Text = Languages.GetLanString("IDS_ADD");
            _tbrEmailRecipients_Add.ToolTipText = Languages.GetLanString("IDS_EMAILADD");
            _tbrEmailRecipients_Delete.Text = Languages.GetLanString("IDS_DELETE");
            _tbrEmailRecipients_Delete.ToolTipText = Languages.GetLanString("IDS_EMAILDELETE");
            lvwEmailRecipients.Columns[0].Text = Languages.GetLanString("IDS_EMAILADDRESS");
        }

        /// <summary>
        /// Skips the call when the id or path is empty; the file name may be empty, and duplicates
        /// are kept. For example, SetAttachment("img1", "a.jpg", path) queues one entry, which Send
        /// reads as bytes and later deletes.
        /// </summary>
        public void SetAttachment(string fileId, string fileName, string fileFullPath)
        {
            if (string.IsNullOrEmpty(fileId) || string.IsNullOrEmpty(fileFullPath)) return;

            if (m_cAttachment == null)
            {
                m_cAttachment = new List<Tuple<string, string, string>>();
            }
            
            m_cAttachment.Add(new Tuple<string, string, string>(fileId, fileName, fileFullPath));
        }

        /// <summary>
        /// Adds the trimmed address from the address dialog unless it is already listed. The
        /// address is used as both the item key and the item text, and the column is then resized
        /// to fit.
        /// </summary>
        private void AddEmail()
        {
            using (var frmAddEmailAdress = _frmVPOSEmailAddress = new frmEmailAddress())
            {
                if (_frmVPOSEmailAddress.ShowDialog() == DialogResult.OK)
                {
                    var emailString = _frmVPOSEmailAddress.txtAddress.Text.Trim();
                    if (!IsEmailUnique(emailString))
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_EMAILALREADYEXISTS"), Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    lvwEmailRecipients.Items.Add(emailString, emailString, "");
                    lvwEmailRecipients.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
        }

        private void ClearAttachment()
        {
            m_cAttachment = null;
        }

        /// <summary>
        /// Only empties the queue; the button's Cancel dialog result is what closes the form.
        /// Queued files are not deleted on this path.
        /// </summary>
        private void CmdCancel_Click(Object eventSender, System.EventArgs eventArgs)
        {
            ClearAttachment();
        }

        #region Send Email
        /// <summary>
        /// Sends to each listed recipient in turn, building the body, the transport call and the
        /// attachments anew for each one. An error for one recipient marks that recipient failed
        /// and the loop goes on. The form closes afterwards whatever the outcome.
        /// </summary>
        private void CmdSendEmail_Click(Object eventSender, System.EventArgs eventArgs)
        {
            if (lvwEmailRecipients.Items.Count < 1)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ENTER_VALID_EMAIL_ADDRESS"), Text, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            Cursor = Cursors.WaitCursor;
            // This collects one display line per recipient whose send returned false or threw. An
            // empty list at the end means every send reported success.
            var arrFailedRecipients = new List<string>();
            try
            {
                foreach (ListViewItem userEmail in lvwEmailRecipients.Items)
                {
                    string emailBody = "";
                    string htmlBody = "";
                    string emailRecipient = userEmail.Text;
                    try
                    {

                    // In HTML mode, "Hi\r\nAll" becomes "<html> <p
                    // color=white>Hi<br>All</p></html>", followed by a newline and the HTML report
                    // if one was given; emailBody stays empty. In plain text mode the HTML body
                    // stays empty instead.
                    if (!optPlainText.Checked)
                    {
                        //Html format the email body
                        htmlBody = "<html> <p color=white>" + txtEmailBody.Text.Replace("\r\n", "<br>") + "</p></html>";
                        if (!string.IsNullOrEmpty(m_sHTMLReport))
                        {
                            htmlBody += Environment.NewLine + m_sHTMLReport;
                        }
                    }
                    else
                    {
                        //Plain text email format
                        emailBody = txtEmailBody.Text + Environment.NewLine + m_sTextReport;
                    }

                    var result = false;
                    int errorCode = 0;

                    // When this server flag is set, the mail is built as a request and sent by the
                    // server; otherwise the client sends it itself.
                    if (m_oSettings.Server.VPOSUserServerMailer)
                    {
                        // If version of the connected server is above 8.80, then we do not need to pass the smtp settings
                        // since we will use the smtp settings from server
                        var updateUSPlusRequest = new CRequest
                        {
                            ServerCommand = ATLREQUESTLib.eCommand.eEmailCommand
                        };
                        updateUSPlusRequest.AddParam("Operation", "SendMail");
                        // Only servers older than 8.80.0000 receive the client's SMTP server,
                        // port, SSL and credential values.
                        if (m_oSettings.Server.Version.CompareTo(new CVersion("8.80.0000")) < 0)
                        {
                            updateUSPlusRequest.AddParam("Server", m_oSettings.SMTPServer);
                            updateUSPlusRequest.AddParam("Port", m_oSettings.SMTPPort.ToString());
                            updateUSPlusRequest.AddParam("SSL", m_oSettings.EmailRequiresSSL.ToString());
                            updateUSPlusRequest.AddParam("AuthRequired", m_oSettings.EmailRequiresAuth.ToString());
                            updateUSPlusRequest.AddParam("User", m_oSettings.EmailUsername);
                            updateUSPlusRequest.AddParam("Password", m_oSettings.EmailPassword);
                        }

                        updateUSPlusRequest.AddParam("From", m_oSettings.EmailFromAddress);
                        updateUSPlusRequest.AddParam("FromFriendly", m_oSettings.EmailFromName);
                        updateUSPlusRequest.AddParam("To", emailRecipient);
                        updateUSPlusRequest.AddParam("Subject", EmailSubject);
                        updateUSPlusRequest.AddParam("Body", emailBody);
                        updateUSPlusRequest.AddParam("HtmlBody", htmlBody);
                        updateUSPlusRequest.AddParam("Charset", m_oSettings.EmailCharset);
                        // Quoted-printable encoding is always requested.
                        updateUSPlusRequest.AddParam("QuotedPrintable", true.ToString());

                        // Each file adds the same three parameter names once more, in queue order.
                        // The files are read and base64 encoded again for every recipient.
                        if (m_cAttachment != null)
                        {
                            foreach (var attachment in m_cAttachment)
                            {
                                byte[] buffer = System.IO.File.ReadAllBytes(attachment.Item3);
                                string attachmentName = attachment.Item2;
                                string attachmentContentId = attachment.Item1;
                                updateUSPlusRequest.AddParam("AttachmentBytes", Convert.ToBase64String(buffer));
                                updateUSPlusRequest.AddParam("AttachmentName", attachmentName);
                                updateUSPlusRequest.AddParam("AttachmentContentId", attachmentContentId);
                            }
                        }

                        var usPlusResponse = m_oSettings.Server.SendRequest(
                            m_oSettings.Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort),
                            updateUSPlusRequest
                        );
                        // A null response leaves result false, so the recipient is reported as
                        // failed.
                        if (usPlusResponse != null)
                        {
                            result = usPlusResponse.Field("Result", "") == "OK";
                            // An empty or non-numeric ErrorCode is parsed with ToInt32WithDefault.
                            errorCode = usPlusResponse.Field("ErrorCode", "").ToInt32WithDefault();
                        }
                    }
                    else
                    {
                        // The local mailer takes the raw attachment bytes and the SMTP values from
                        // the settings, with the sender address wrapped in angle brackets.
                        var email = new ATLSOCKETLib.Email();
                        if (m_cAttachment != null)
                        {
                            foreach (var attachment in m_cAttachment)
                            {
                                byte[] buffer = System.IO.File.ReadAllBytes(attachment.Item3);
                                string attachmentName = attachment.Item2;
                                string attachmentContentId = attachment.Item1;

                                email.AddAttachment(buffer, buffer.Length, attachmentName, attachmentContentId);
                            }
                        }

                        result = email.SendMail(m_oSettings.SMTPServer,
                            m_oSettings.EmailRequiresAuth,
                            m_oSettings.EmailUsername,
                            m_oSettings.EmailPassword,
                            "<" + m_oSettings.EmailFromAddress + ">",
                            m_oSettings.EmailFromName,
                            emailRecipient,
                            "",
                            "",
                            EmailSubject,
                            emailBody,
                            htmlBody,
                            m_oSettings.EmailCharset,
                            true,
                            (int)m_oSettings.SMTPPort,
                            m_oSettings.EmailRequiresSSL);
                        // Read after SendMail so that the size check below can inspect the
                        // mailer's error code.
                        errorCode = email.SendMailReturnError;
                    }

                    if (!result)
                    {
                        // Codes 451 and 552 add the recipient with a size notice; any other
                        // failure adds the bare address.
                        if (errorCode == 451 || errorCode == 552)
                        {
                            // "The SMTP server rejetected the message because its size exceeded the maximum allowed size".
                            arrFailedRecipients.Add(emailRecipient + " (" + Languages.GetLanString("IDS_IMAGE_FILE_SIZE_IS_TOO_LARGE") + ")");
                        }                            
                        else
                            arrFailedRecipients.Add(emailRecipient);
                    }
                    }
                    catch (Exception)
                    {
                        // Any error for this recipient, such as an unreadable attachment path,
                        // counts as that recipient's failure.
                        arrFailedRecipients.Add(emailRecipient);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs once after every recipient has been tried, whether or not they failed, so
                // all recipients get the same files before those files are deleted. Entries whose
                // file no longer exists are skipped, and the list itself is cleared later by
                // Display.
                if (m_cAttachment != null)
                {
                    foreach (var attachment in m_cAttachment)
                    {
                        if (attachment != null && System.IO.File.Exists(attachment.Item3))
                        {
                            System.IO.File.Delete(attachment.Item3);
                        }
                    }
                }

                Cursor = Cursors.Default;
            }

            // Joins the failure lines with newlines; for example, "a@x" and "b@y (size notice)"
            // give two lines under the localized heading.
            if (arrFailedRecipients.Count > 0)
            {
                string failedEmails = "";
                failedEmails = arrFailedRecipients[0];
                if (arrFailedRecipients.Count > 1)
                {
                    for (int i = 1; i < arrFailedRecipients.Count; i++)
                    {
                        failedEmails += Environment.NewLine + arrFailedRecipients[i];
                    }
                }

                var failedRecipients = Languages.GetLanString("IDS_FAILED_EMAIL_TO_RECIPIENTS") +
                                       Environment.NewLine + Environment.NewLine + failedEmails;
                // Adds a hint to check the server's SMTP settings whenever the server is 8.80.0000
                // or newer; this check does not look at the mailer flag.
                if (m_oSettings.Server.Version.CompareTo(new CVersion("8.80.0000")) >= 0)
                {
                    // Since we are using server version above 8.80, we are no longer using the smtp settings from client, 
                    // so we need to inform the user to go to server and review their smtp settings.
                    failedRecipients = failedRecipients + Environment.NewLine + Environment.NewLine +
                                       Languages.GetLanString("IDS_REVIEW_SERVER_SMTP_SETTINGS");
                }

                VigilMessageBox.Show(failedRecipients, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EMAIL_SENT_SUCCESSFULLY"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            // Closes the form after the result message, whether the sends succeeded or not.
            Close();
        }

        #endregion

        /// <summary>
        /// Removes the focused item, which may not be the selected one, and does nothing when no
        /// item has focus.
        /// </summary>
        private void DeleteEmail()
        {
            ListViewItem user = lvwEmailRecipients.FocusedItem;
            if (user == null)
                return;

            lvwEmailRecipients.Items.RemoveAt(user.Index);
        }

        /// <summary>
        /// Compares the addresses exactly and case-sensitively, so "A@x" and "a@x" both get in. An
        /// empty list always returns true.
        /// </summary>
        private bool IsEmailUnique(string sEmail)
        {
            return lvwEmailRecipients.Items.Cast<ListViewItem>().All(item => item.Text != sEmail);
        }

        /// <summary>
        /// Chooses the action by the Tag string ("Add" or "Delete") set in InitializeComponent. Any
        /// other tag only refreshes the buttons, which are refreshed after either action.
        /// </summary>
        private void TbrEmailRecipients_ButtonClick(Object eventSender, System.EventArgs eventArgs)
        {
            var sTag = ((ToolStripItem)eventSender).Tag.ToString();

            switch (sTag)
            {
                case "Add":
                    AddEmail();
                    break;
                case "Delete":
                    DeleteEmail();
                    break;
            }

            UpdateToolbarButtons();
        }

        /// <summary>
        /// Delete is enabled only while at least one recipient is listed; Add is left enabled.
        /// </summary>
        private void UpdateToolbarButtons()
        {
            _tbrEmailRecipients_Delete.Enabled = lvwEmailRecipients.Items.Count > 0;
        }

        /// <summary>
        /// Designer layout. optHTML starts checked, so HTML is the default format, and Delete
        /// starts disabled until UpdateToolbarButtons runs.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSEmailSettings));
            optHTML = new RadioButton();
            optPlainText = new RadioButton();
            lvwEmailRecipients = new VigilListView();
            _lvwEmailRecipients_ColumnHeader_1 = new ColumnHeader();
            tbrEmailRecipients = new VigilToolStrip();
            ilsIcons = new ImageList(components);
            _tbrEmailRecipients_Add = new ToolStripButton();
            _tbrEmailRecipients_Delete = new ToolStripButton();
            txtEmailBody = new TextBox();
            txtSubject = new TextBox();
            lblEmailBody = new Label();
            lblSubject = new Label();
            cmdCancel = new Button();
            cmdSendEmail = new Button();
            fraHeader = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            fraEmailType = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            fraEmailRecipients = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            groupBoxMail = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            tbrEmailRecipients.SuspendLayout();
            fraHeader.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            fraEmailType.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            fraEmailRecipients.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            groupBoxMail.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // optHTML
            // 
            optHTML.Anchor = AnchorStyles.Top;
            optHTML.AutoSize = true;
            optHTML.BackColor = SystemColors.Control;
            optHTML.Checked = true;
            optHTML.Cursor = Cursors.Default;
            optHTML.FlatStyle = FlatStyle.System;
            optHTML.ForeColor = SystemColors.ControlText;
            optHTML.Location = new Point(254, 3);
            optHTML.Name = "optHTML";
            optHTML.RightToLeft = RightToLeft.No;
            optHTML.Size = new Size(57, 18);
            optHTML.TabIndex = 3;
            optHTML.TabStop = true;
            optHTML.Text = "HTML";
            optHTML.UseVisualStyleBackColor = false;
            // 
            // optPlainText
            // 
            optPlainText.Anchor = AnchorStyles.Top;
            optPlainText.AutoSize = true;
            optPlainText.BackColor = SystemColors.Control;
            optPlainText.Cursor = Cursors.Default;
            optPlainText.FlatStyle = FlatStyle.System;
            optPlainText.ForeColor = SystemColors.ControlText;
            optPlainText.Location = new Point(55, 3);
            optPlainText.Name = "optPlainText";
            optPlainText.RightToLeft = RightToLeft.No;
            optPlainText.Size = new Size(78, 18);
            optPlainText.TabIndex = 2;
            optPlainText.TabStop = true;
            optPlainText.Text = "Plain Text";
            optPlainText.UseVisualStyleBackColor = false;
            // 
            // lvwEmailRecipients
            // 
            lvwEmailRecipients.BackColor = SystemColors.Window;
            lvwEmailRecipients.Columns.AddRange(new ColumnHeader[] { _lvwEmailRecipients_ColumnHeader_1 });
            lvwEmailRecipients.Dock = DockStyle.Fill;
            lvwEmailRecipients.ForeColor = SystemColors.WindowText;
            lvwEmailRecipients.Location = new Point(3, 52);
            lvwEmailRecipients.Name = "lvwEmailRecipients";
            lvwEmailRecipients.Size = new Size(371, 92);
            lvwEmailRecipients.TabIndex = 4;
            lvwEmailRecipients.UseCompatibleStateImageBehavior = false;
            lvwEmailRecipients.View = View.Details;
            // 
            // _lvwEmailRecipients_ColumnHeader_1
            // 
            _lvwEmailRecipients_ColumnHeader_1.Text = "Recipient Address";
            _lvwEmailRecipients_ColumnHeader_1.Width = 172;
            // 
            // tbrEmailRecipients
            // 
            tbrEmailRecipients.GripStyle = ToolStripGripStyle.Hidden;
            tbrEmailRecipients.ImageList = ilsIcons;
            tbrEmailRecipients.Items.AddRange(new ToolStripItem[] { _tbrEmailRecipients_Add, _tbrEmailRecipients_Delete });
            tbrEmailRecipients.LayoutStyle = ToolStripLayoutStyle.Flow;
            tbrEmailRecipients.Location = new Point(3, 14);
            tbrEmailRecipients.Name = "tbrEmailRecipients";
            tbrEmailRecipients.Padding = new Padding(0, 0, 0, 3);
            tbrEmailRecipients.ShowItemToolTips = false;
            tbrEmailRecipients.Size = new Size(365, 26);
            tbrEmailRecipients.TabIndex = 7;
            // 
            // ilsIcons
            // 
            ilsIcons.ImageStream = (ImageListStreamer)resources.GetObject("ilsIcons.ImageStream");
            ilsIcons.TransparentColor = Color.Silver;
            ilsIcons.Images.SetKeyName(0, "Add");
            ilsIcons.Images.SetKeyName(1, "Edit");
            ilsIcons.Images.SetKeyName(2, "Delete");
            // 
            // _tbrEmailRecipients_Add
            // 
            _tbrEmailRecipients_Add.Image = App.Resources.Resources.add_16;
            _tbrEmailRecipients_Add.ImageScaling = ToolStripItemImageScaling.None;
            _tbrEmailRecipients_Add.Name = "_tbrEmailRecipients_Add";
            _tbrEmailRecipients_Add.Size = new Size(49, 20);
            _tbrEmailRecipients_Add.Tag = "Add";
            _tbrEmailRecipients_Add.Text = "Add";
            _tbrEmailRecipients_Add.Click += new EventHandler(TbrEmailRecipients_ButtonClick);
            // 
            // _tbrEmailRecipients_Delete
            // 
            _tbrEmailRecipients_Delete.Enabled = false;
            _tbrEmailRecipients_Delete.Image = App.Resources.Resources.delete;
            _tbrEmailRecipients_Delete.ImageScaling = ToolStripItemImageScaling.None;
            _tbrEmailRecipients_Delete.Name = "_tbrEmailRecipients_Delete";
            _tbrEmailRecipients_Delete.Size = new Size(60, 20);
            _tbrEmailRecipients_Delete.Tag = "Delete";
            _tbrEmailRecipients_Delete.Text = "Delete";
            _tbrEmailRecipients_Delete.ToolTipText = "Delete Selected User";
            _tbrEmailRecipients_Delete.Click += new EventHandler(TbrEmailRecipients_ButtonClick);
            // 
            // txtEmailBody
            // 
            txtEmailBody.AcceptsReturn = true;
            txtEmailBody.BackColor = SystemColors.Window;
            txtEmailBody.Cursor = Cursors.IBeam;
            txtEmailBody.Dock = DockStyle.Fill;
            txtEmailBody.ForeColor = SystemColors.WindowText;
            txtEmailBody.Location = new Point(71, 30);
            txtEmailBody.MaxLength = 1000;
            txtEmailBody.Multiline = true;
            txtEmailBody.Name = "txtEmailBody";
            txtEmailBody.RightToLeft = RightToLeft.No;
            txtEmailBody.ScrollBars = ScrollBars.Vertical;
            txtEmailBody.Size = new Size(303, 53);
            txtEmailBody.TabIndex = 1;
            // 
            // txtSubject
            // 
            txtSubject.AcceptsReturn = true;
            txtSubject.BackColor = SystemColors.Window;
            txtSubject.Cursor = Cursors.IBeam;
            txtSubject.Dock = DockStyle.Fill;
            txtSubject.ForeColor = SystemColors.WindowText;
            txtSubject.Location = new Point(71, 3);
            txtSubject.MaxLength = 300;
            txtSubject.Name = "txtSubject";
            txtSubject.RightToLeft = RightToLeft.No;
            txtSubject.Size = new Size(303, 21);
            txtSubject.TabIndex = 0;
            // 
            // lblEmailBody
            // 
            lblEmailBody.AutoSize = true;
            lblEmailBody.BackColor = SystemColors.Control;
            lblEmailBody.Cursor = Cursors.Default;
            lblEmailBody.FlatStyle = FlatStyle.System;
            lblEmailBody.ForeColor = SystemColors.ControlText;
            lblEmailBody.Location = new Point(3, 27);
            lblEmailBody.Name = "lblEmailBody";
            lblEmailBody.RightToLeft = RightToLeft.No;
            lblEmailBody.Size = new Size(62, 13);
            lblEmailBody.TabIndex = 9;
            lblEmailBody.Text = "Email Body:";
            // 
            // lblSubject
            // 
            lblSubject.AutoSize = true;
            lblSubject.BackColor = SystemColors.Control;
            lblSubject.Cursor = Cursors.Default;
            lblSubject.FlatStyle = FlatStyle.System;
            lblSubject.ForeColor = SystemColors.ControlText;
            lblSubject.Location = new Point(3, 0);
            lblSubject.Name = "lblSubject";
            lblSubject.RightToLeft = RightToLeft.No;
            lblSubject.Size = new Size(47, 13);
            lblSubject.TabIndex = 8;
            lblSubject.Text = "Subject:";
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdCancel.AutoSize = true;
            cmdCancel.BackColor = SystemColors.Control;
            cmdCancel.Cursor = Cursors.Default;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.FlatStyle = FlatStyle.System;
            cmdCancel.ForeColor = SystemColors.ControlText;
            cmdCancel.Location = new Point(302, 3);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = RightToLeft.No;
            cmdCancel.Size = new Size(84, 23);
            cmdCancel.TabIndex = 6;
            cmdCancel.Text = "&Cancel";
            cmdCancel.TextImageRelation = TextImageRelation.Overlay;
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += new EventHandler(CmdCancel_Click);
            // 
            // cmdSendEmail
            // 
            cmdSendEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdSendEmail.AutoSize = true;
            cmdSendEmail.BackColor = SystemColors.Control;
            cmdSendEmail.Cursor = Cursors.Default;
            cmdSendEmail.FlatStyle = FlatStyle.System;
            cmdSendEmail.ForeColor = SystemColors.ControlText;
            cmdSendEmail.Location = new Point(212, 3);
            cmdSendEmail.Name = "cmdSendEmail";
            cmdSendEmail.RightToLeft = RightToLeft.No;
            cmdSendEmail.Size = new Size(84, 23);
            cmdSendEmail.TabIndex = 5;
            cmdSendEmail.Text = "Send Email";
            cmdSendEmail.TextImageRelation = TextImageRelation.Overlay;
            cmdSendEmail.UseVisualStyleBackColor = false;
            cmdSendEmail.Click += new EventHandler(CmdSendEmail_Click);
            // 
            // fraHeader
            // 
            fraHeader.AutoSize = true;
            fraHeader.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraHeader.Controls.Add(tableLayoutPanel3);
            fraHeader.Dock = DockStyle.Fill;
            fraHeader.Location = new Point(3, 3);
            fraHeader.Name = "fraHeader";
            fraHeader.Size = new Size(383, 106);
            fraHeader.TabIndex = 7;
            fraHeader.TabStop = false;
            fraHeader.Text = "Email Header";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(txtEmailBody, 1, 1);
            tableLayoutPanel3.Controls.Add(lblSubject, 0, 0);
            tableLayoutPanel3.Controls.Add(lblEmailBody, 0, 1);
            tableLayoutPanel3.Controls.Add(txtSubject, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 17);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(377, 86);
            tableLayoutPanel3.TabIndex = 13;
            // 
            // fraEmailType
            // 
            fraEmailType.AutoSize = true;
            fraEmailType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraEmailType.Controls.Add(tableLayoutPanel4);
            fraEmailType.Dock = DockStyle.Fill;
            fraEmailType.Location = new Point(3, 115);
            fraEmailType.Name = "fraEmailType";
            fraEmailType.Size = new Size(383, 44);
            fraEmailType.TabIndex = 8;
            fraEmailType.TabStop = false;
            fraEmailType.Text = "Report Email Type";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(optHTML, 1, 0);
            tableLayoutPanel4.Controls.Add(optPlainText, 0, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 17);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Size = new Size(377, 24);
            tableLayoutPanel4.TabIndex = 13;
            // 
            // fraEmailRecipients
            // 
            fraEmailRecipients.Controls.Add(tableLayoutPanel5);
            fraEmailRecipients.Dock = DockStyle.Fill;
            fraEmailRecipients.Location = new Point(3, 165);
            fraEmailRecipients.Name = "fraEmailRecipients";
            fraEmailRecipients.Size = new Size(383, 167);
            fraEmailRecipients.TabIndex = 9;
            fraEmailRecipients.TabStop = false;
            fraEmailRecipients.Text = "Recipients";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(lvwEmailRecipients, 0, 1);
            tableLayoutPanel5.Controls.Add(groupBoxMail, 0, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(3, 17);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new RowStyle());
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new Size(377, 147);
            tableLayoutPanel5.TabIndex = 13;
            // 
            // groupBoxMail
            // 
            groupBoxMail.AutoSize = true;
            groupBoxMail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxMail.Controls.Add(tbrEmailRecipients);
            groupBoxMail.Dock = DockStyle.Fill;
            groupBoxMail.Location = new Point(3, 3);
            groupBoxMail.Name = "groupBoxMail";
            groupBoxMail.Padding = new Padding(3, 0, 3, 3);
            groupBoxMail.Size = new Size(371, 43);
            groupBoxMail.TabIndex = 8;
            groupBoxMail.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(cmdSendEmail, 1, 0);
            tableLayoutPanel2.Controls.Add(cmdCancel, 2, 0);
            tableLayoutPanel2.Location = new Point(0, 335);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(389, 29);
            tableLayoutPanel2.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(fraHeader, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel1.Controls.Add(fraEmailType, 0, 1);
            tableLayoutPanel1.Controls.Add(fraEmailRecipients, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(8, 8);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(389, 354);
            tableLayoutPanel1.TabIndex = 12;
            // 
            // frmVPOSEmailSettings
            // 
            AcceptButton = cmdSendEmail;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Control;
            CancelButton = cmdCancel;
            ClientSize = new Size(405, 370);
            Controls.Add(tableLayoutPanel1);
            Cursor = Cursors.Default;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(3, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmVPOSEmailSettings";
            Padding = new Padding(8);
            RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Email Settings";
            tbrEmailRecipients.ResumeLayout(false);
            tbrEmailRecipients.PerformLayout();
            fraHeader.ResumeLayout(false);
            fraHeader.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            fraEmailType.ResumeLayout(false);
            fraEmailType.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            fraEmailRecipients.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            groupBoxMail.ResumeLayout(false);
            groupBoxMail.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
