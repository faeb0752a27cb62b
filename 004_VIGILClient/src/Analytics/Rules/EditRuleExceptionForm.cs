/*
 * Edits one rule exception by filling a fresh settings object instead of the one passed in. The
 * constructor copies Idx and Guid from the passed exception and loads its values into the
 * controls: camera checks by channel number, rule names as comma-separated text, and hours only
 * when both times parse. BtnOK_Click checks the description and then writes every field of the
 * copy from the controls. UpdateTimeFrame enables the time pickers only while the hours option is
 * checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.Rules
{
    /// <summary>
    /// Adds or edits one rule exception. A new one gets a new Guid; cancelling leaves the exception
    /// passed in untouched, OK gives the edited copy in Exception.
    /// </summary>
    internal class EditRuleExceptionForm : FormVigilBase
    {
        private readonly CServer server;
        private readonly bool newException;

        internal RuleExceptionSettings Exception { get; private set; }

        internal EditRuleExceptionForm(CServer server, RuleExceptionSettings exception = null)
        {
            this.server = server;
            // Decides between the add and edit titles in LoadResourceStrings.
            newException = exception == null;
            // The new Guid is kept only for a new exception; an edited one takes the passed Idx
            // and Guid, so the copy keeps the passed one's identity.
            Exception = new RuleExceptionSettings { Guid = Guid.NewGuid().ToString() };
            if (exception != null)
            {
                Exception.Idx = exception.Idx;
                Exception.Guid = exception.Guid;
            }

            InitializeComponent();
            InitializeVigilForm(false, 120);

            foreach (int channel in server.ChannelsByDisplayOrder)
            {
                string name = server.GetCameraName(channel);
                if (!string.IsNullOrEmpty(name))
                {
                    // Cameras match by channel number as a string, so channel 3 is checked when
                    // exception.Cameras holds "3". Channels without a name are not listed, so they
                    // cannot be among the cameras OK stores.
                    clbCameras.Items.Add(new CameraItem { Number = channel.ToString(), Name = name }, exception?.Cameras.Contains(channel.ToString()) ?? false);
                }
            }

            if (exception != null)
            {
                txtDescription.Text = exception.Description;
                // Shown comma-joined, so ["A", "B"] becomes "A, B"; BtnOK_Click splits it back.
                txtRules.Text = string.Join(", ", exception.RuleNames);
                // Hours mode is chosen only when both stored times parse; otherwise Always stays
                // checked, and OK then stores empty times.
                if (DateTime.TryParse(exception.StartTime, out DateTime from) && DateTime.TryParse(exception.EndTime, out DateTime to))
                {
                    optBetweenHours.Checked = true;
                    dtpFrom.Value = from;
                    dtpTo.Value = to;
                }
            }
            // Called directly because CheckedChanged fires only on a change, and with Always still
            // checked the pickers must start disabled.
            UpdateTimeFrame();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString(newException ? "IDS_ADD_RULE_EXCEPTION" : "IDS_EDIT_RULE_EXCEPTION") + $" [{server.Description}]";
            lblDescription.Text = Languages.GetLanString("IDS_DESCRIPTION") + ":";
            lblCameras.Text = Languages.GetLanString("IDS_CAMERAS") + ":";
            lblRules.Text = Languages.GetLanString("IDS_RULES") + ":";
            optAlways.Text = Languages.GetLanString("IDS_ALWAYS");
            optBetweenHours.Text = Languages.GetLanString("IDS_ONLY_DURING_SPECIFIED_HOURS");
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void UpdateTimeFrame()
        {
            dtpFrom.Enabled = optBetweenHours.Checked;
            dtpTo.Enabled = optBetweenHours.Checked;
        }

        private void OptBetweenHours_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTimeFrame();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            txtDescription.Text = txtDescription.Text.Trim();
            if (string.IsNullOrEmpty(txtDescription.Text))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_PLEASE_ENTER_A_DESCRIPTION"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returning leaves the dialog open, and Exception is not touched until the
                // description passes.
                return;
            }

            Exception.Description = txtDescription.Text;
            // No camera or rule checked means any.
            Exception.Cameras = clbCameras.CheckedItems.Cast<CameraItem>().Select(c => c.Number).ToList();
            // Blank entries are dropped, so "A, ,B," gives ["A", "B"]; an empty box gives an empty
            // list.
            Exception.RuleNames = txtRules.Text.Split(',').Select(r => r.Trim()).Where(r => r.Length > 0).ToList();
            // Only the time of day is stored, in 24-hour form: 2:05 PM gives 14:05:00 where the
            // time separator is a colon. With Always, both times are empty strings.
            Exception.StartTime = optBetweenHours.Checked ? dtpFrom.Value.ToString("HH:mm:ss") : "";
            Exception.EndTime = optBetweenHours.Checked ? dtpTo.Value.ToString("HH:mm:ss") : "";
            DialogResult = DialogResult.OK;
        }

        private class CameraItem
        {
            public string Number { get; set; } = "";
            public string Name { get; set; } = "";

            public override string ToString()
            {
                return Name;
            }
        }

        private TableLayoutPanel tlpMain;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblCameras;
        private CheckedListBox clbCameras;
        private Label lblRules;
        private TextBox txtRules;
        private RadioButton optAlways;
        private RadioButton optBetweenHours;
        private FlowLayoutPanel flpHours;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private FlowLayoutPanel flpButtons;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            lblDescription = new Label();
            txtDescription = new TextBox();
            lblCameras = new Label();
            clbCameras = new CheckedListBox();
            lblRules = new Label();
            txtRules = new TextBox();
            optAlways = new RadioButton();
            optBetweenHours = new RadioButton();
            flpHours = new FlowLayoutPanel();
            dtpFrom = new DateTimePicker();
            dtpTo = new DateTimePicker();
            flpButtons = new FlowLayoutPanel();
            btnOK = new Button();
            btnCancel = new Button();
            tlpMain.SuspendLayout();
            flpHours.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            //
            // tlpMain
            //
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(lblDescription, 0, 0);
            tlpMain.Controls.Add(txtDescription, 1, 0);
            tlpMain.Controls.Add(lblCameras, 0, 1);
            tlpMain.Controls.Add(clbCameras, 1, 1);
            tlpMain.Controls.Add(lblRules, 0, 2);
            tlpMain.Controls.Add(txtRules, 1, 2);
            tlpMain.Controls.Add(optAlways, 1, 3);
            tlpMain.Controls.Add(optBetweenHours, 1, 4);
            tlpMain.Controls.Add(flpHours, 1, 5);
            tlpMain.Controls.Add(flpButtons, 0, 6);
            tlpMain.SetColumnSpan(flpButtons, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.Padding = new Padding(6);
            tlpMain.RowCount = 7;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            //
            // labels
            //
            lblDescription.Anchor = AnchorStyles.Left;
            lblDescription.AutoSize = true;
            lblDescription.Name = "lblDescription";
            lblDescription.Text = "_Description:";
            lblCameras.AutoSize = true;
            lblCameras.Name = "lblCameras";
            lblCameras.Text = "_Cameras:";
            lblRules.Anchor = AnchorStyles.Left;
            lblRules.AutoSize = true;
            lblRules.Name = "lblRules";
            lblRules.Text = "_Rules:";
            //
            // txtDescription
            //
            txtDescription.Dock = DockStyle.Fill;
            txtDescription.Name = "txtDescription";
            txtDescription.TabIndex = 0;
            //
            // clbCameras
            //
            clbCameras.CheckOnClick = true;
            clbCameras.Dock = DockStyle.Fill;
            clbCameras.IntegralHeight = false;
            clbCameras.Name = "clbCameras";
            clbCameras.TabIndex = 1;
            //
            // txtRules
            //
            txtRules.Dock = DockStyle.Fill;
            txtRules.Name = "txtRules";
            txtRules.TabIndex = 2;
            //
            // optAlways
            //
            optAlways.AutoSize = true;
            optAlways.Checked = true;
            optAlways.Name = "optAlways";
            optAlways.TabIndex = 3;
            optAlways.TabStop = true;
            optAlways.Text = "_Always";
            //
            // optBetweenHours
            //
            optBetweenHours.AutoSize = true;
            optBetweenHours.Name = "optBetweenHours";
            optBetweenHours.TabIndex = 4;
            optBetweenHours.Text = "_Only during specified hours";
            optBetweenHours.CheckedChanged += OptBetweenHours_CheckedChanged;
            //
            // flpHours
            //
            flpHours.AutoSize = true;
            flpHours.Controls.Add(dtpFrom);
            flpHours.Controls.Add(dtpTo);
            flpHours.Name = "flpHours";
            //
            // dtpFrom, dtpTo
            //
            dtpFrom.Format = DateTimePickerFormat.Time;
            dtpFrom.Name = "dtpFrom";
            dtpFrom.ShowUpDown = true;
            dtpFrom.TabIndex = 5;
            dtpFrom.Width = 100;
            dtpTo.Format = DateTimePickerFormat.Time;
            dtpTo.Name = "dtpTo";
            dtpTo.ShowUpDown = true;
            dtpTo.TabIndex = 6;
            dtpTo.Width = 100;
            //
            // flpButtons
            //
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(btnCancel);
            flpButtons.Controls.Add(btnOK);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Name = "flpButtons";
            //
            // btnOK
            //
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 7;
            btnOK.Text = "_OK";
            btnOK.Click += BtnOK_Click;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.TabIndex = 8;
            btnCancel.Text = "_Cancel";
            //
            // EditRuleExceptionForm
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(420, 360);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditRuleExceptionForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Rule Exception";
            flpHours.ResumeLayout(false);
            flpButtons.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
