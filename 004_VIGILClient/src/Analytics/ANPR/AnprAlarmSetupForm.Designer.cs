using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.Analytics.ANPR
{
    partial class AnprAlarmSetupForm
    {
        private IContainer components = null;

        private Button btnCancel;
        private GroupBox gbAlarms;
        private TableLayoutPanel tlpMain;
        private Button btnOK;
        private TableLayoutPanel tlpAlarms;
        private Label lblCamera;
        private Label lblEvent;
        private VigilComboBox cboEvents;
        private VigilComboBox cboCameras;
        private GroupBox gbParameters;
        private TableLayoutPanel tlpParameters;
        private Label lblMinConfidence;
        private VigilNumericUpDown udMinConfidence;
        private Label lblPercent;
        private GroupBox gbPlates;
        private VigilTextBox txtPlates;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) 
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AnprAlarmSetupForm));
            btnCancel = new Button();
            gbAlarms = new GroupBox();
            tlpAlarms = new TableLayoutPanel();
            cboEvents = new VigilComboBox();
            cboCameras = new VigilComboBox();
            lblCamera = new Label();
            lblEvent = new Label();
            gbParameters = new GroupBox();
            tlpParameters = new TableLayoutPanel();
            lblMinConfidence = new Label();
            udMinConfidence = new VigilNumericUpDown();
            lblPercent = new Label();
            tlpMain = new TableLayoutPanel();
            btnOK = new Button();
            gbPlates = new GroupBox();
            txtPlates = new VigilTextBox();
            gbAlarms.SuspendLayout();
            tlpAlarms.SuspendLayout();
            gbParameters.SuspendLayout();
            tlpParameters.SuspendLayout();
            udMinConfidence.BeginInit();
            tlpMain.SuspendLayout();
            gbPlates.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Left;
            btnCancel.AutoSize = true;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(178, 327);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // gbAlarms
            // 
            tlpMain.SetColumnSpan(gbAlarms, 2);
            gbAlarms.Controls.Add(tlpAlarms);
            gbAlarms.Dock = DockStyle.Fill;
            gbAlarms.Location = new Point(3, 3);
            gbAlarms.Name = "gbAlarms";
            gbAlarms.Size = new Size(250, 318);
            gbAlarms.TabIndex = 0;
            gbAlarms.TabStop = false;
            gbAlarms.Text = "_ Alarms";
            // 
            // tlpAlarms
            // 
            tlpAlarms.ColumnCount = 2;
            tlpAlarms.ColumnStyles.Add(new ColumnStyle());
            tlpAlarms.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpAlarms.Controls.Add(cboEvents, 1, 1);
            tlpAlarms.Controls.Add(cboCameras, 1, 0);
            tlpAlarms.Controls.Add(lblCamera, 0, 0);
            tlpAlarms.Controls.Add(lblEvent, 0, 1);
            tlpAlarms.Controls.Add(gbParameters, 0, 2);
            tlpAlarms.Dock = DockStyle.Fill;
            tlpAlarms.Location = new Point(3, 17);
            tlpAlarms.Name = "tlpAlarms";
            tlpAlarms.RowCount = 3;
            tlpAlarms.RowStyles.Add(new RowStyle());
            tlpAlarms.RowStyles.Add(new RowStyle());
            tlpAlarms.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpAlarms.Size = new Size(244, 298);
            tlpAlarms.TabIndex = 0;
            // 
            // cboEvents
            // 
            cboEvents.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboEvents.BackColor = SystemColors.Window;
            cboEvents.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEvents.ForeColor = SystemColors.WindowText;
            cboEvents.FormattingEnabled = true;
            cboEvents.Location = new Point(63, 30);
            cboEvents.Name = "cboEvents";
            cboEvents.Size = new Size(178, 21);
            cboEvents.TabIndex = 3;
            cboEvents.SelectedIndexChanged += CboEvents_SelectedIndexChanged;
            // 
            // cboCameras
            // 
            cboCameras.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboCameras.BackColor = SystemColors.Window;
            cboCameras.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCameras.ForeColor = SystemColors.WindowText;
            cboCameras.FormattingEnabled = true;
            cboCameras.Location = new Point(63, 3);
            cboCameras.Name = "cboCameras";
            cboCameras.Size = new Size(178, 21);
            cboCameras.TabIndex = 1;
            cboCameras.SelectedIndexChanged += CboCameras_SelectedIndexChanged;
            // 
            // lblCamera
            // 
            lblCamera.Anchor = AnchorStyles.Left;
            lblCamera.AutoSize = true;
            lblCamera.Location = new Point(3, 7);
            lblCamera.Name = "lblCamera";
            lblCamera.Size = new Size(54, 13);
            lblCamera.TabIndex = 0;
            lblCamera.Text = "_Camera:";
            // 
            // lblEvent
            // 
            lblEvent.Anchor = AnchorStyles.Left;
            lblEvent.AutoSize = true;
            lblEvent.Location = new Point(3, 34);
            lblEvent.Name = "lblEvent";
            lblEvent.Size = new Size(45, 13);
            lblEvent.TabIndex = 2;
            lblEvent.Text = "_Event:";
            // 
            // gbParameters
            // 
            tlpAlarms.SetColumnSpan(gbParameters, 2);
            gbParameters.Controls.Add(tlpParameters);
            gbParameters.Dock = DockStyle.Fill;
            gbParameters.Location = new Point(3, 57);
            gbParameters.Name = "gbParameters";
            gbParameters.Size = new Size(238, 238);
            gbParameters.TabIndex = 4;
            gbParameters.TabStop = false;
            gbParameters.Text = "_Parameters";
            // 
            // tlpParameters
            // 
            tlpParameters.ColumnCount = 3;
            tlpParameters.ColumnStyles.Add(new ColumnStyle());
            tlpParameters.ColumnStyles.Add(new ColumnStyle());
            tlpParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpParameters.Controls.Add(lblMinConfidence, 0, 1);
            tlpParameters.Controls.Add(udMinConfidence, 1, 1);
            tlpParameters.Controls.Add(lblPercent, 2, 1);
            tlpParameters.Controls.Add(gbPlates, 0, 0);
            tlpParameters.Dock = DockStyle.Fill;
            tlpParameters.Location = new Point(3, 17);
            tlpParameters.Name = "tlpParameters";
            tlpParameters.RowCount = 2;
            tlpParameters.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpParameters.RowStyles.Add(new RowStyle());
            tlpParameters.Size = new Size(232, 218);
            tlpParameters.TabIndex = 0;
            // 
            // lblMinConfidence
            // 
            lblMinConfidence.Anchor = AnchorStyles.Left;
            lblMinConfidence.AutoSize = true;
            lblMinConfidence.Location = new Point(3, 198);
            lblMinConfidence.Name = "lblMinConfidence";
            lblMinConfidence.Size = new Size(90, 13);
            lblMinConfidence.TabIndex = 1;
            lblMinConfidence.Text = "_Min Confidence:";
            // 
            // udMinConfidence
            // 
            udMinConfidence.Anchor = AnchorStyles.Left;
            udMinConfidence.Location = new Point(99, 194);
            udMinConfidence.Name = "udMinConfidence";
            udMinConfidence.Size = new Size(42, 21);
            udMinConfidence.TabIndex = 2;
            udMinConfidence.Value = new decimal(new int[] { 50, 0, 0, 0 });
            udMinConfidence.ValueChanged += UdMinConfidence_ValueChanged;
            // 
            // lblPercent
            // 
            lblPercent.Anchor = AnchorStyles.Left;
            lblPercent.AutoSize = true;
            lblPercent.Location = new Point(147, 198);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new Size(18, 13);
            lblPercent.TabIndex = 3;
            lblPercent.Text = "%";
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(btnCancel, 1, 1);
            tlpMain.Controls.Add(gbAlarms, 0, 0);
            tlpMain.Controls.Add(btnOK, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(6, 6);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.Size = new Size(256, 353);
            tlpMain.TabIndex = 0;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Right;
            btnOK.Location = new Point(97, 327);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "_OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += BtnOK_Click;
            // 
            // gbPlates
            // 
            tlpParameters.SetColumnSpan(gbPlates, 3);
            gbPlates.Controls.Add(txtPlates);
            gbPlates.Dock = DockStyle.Fill;
            gbPlates.Location = new Point(3, 3);
            gbPlates.Name = "gbPlates";
            gbPlates.Size = new Size(226, 185);
            gbPlates.TabIndex = 0;
            gbPlates.TabStop = false;
            gbPlates.Text = "_Plates";
            // 
            // txtPlates
            // 
            txtPlates.AcceptOnlyNumber = false;
            txtPlates.AcceptsReturn = true;
            txtPlates.AutoSelectAll = false;
            txtPlates.Dock = DockStyle.Fill;
            txtPlates.Location = new Point(3, 17);
            txtPlates.Multiline = true;
            txtPlates.Name = "txtPlates";
            txtPlates.ScrollBars = ScrollBars.Vertical;
            txtPlates.Size = new Size(220, 165);
            txtPlates.TabIndex = 0;
            txtPlates.Validating += TxtPlates_Validating;
            // 
            // AnprAlarmSetupForm
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new Size(268, 365);
            Controls.Add(tlpMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(270, 250);
            Name = "AnprAlarmSetupForm";
            Padding = new Padding(6);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ANPRAlarmSetupForm";
            Shown += ANPRAlarmSetupForm_Shown;
            gbAlarms.ResumeLayout(false);
            tlpAlarms.ResumeLayout(false);
            tlpAlarms.PerformLayout();
            gbParameters.ResumeLayout(false);
            tlpParameters.ResumeLayout(false);
            tlpParameters.PerformLayout();
            udMinConfidence.EndInit();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            gbPlates.ResumeLayout(false);
            gbPlates.PerformLayout();
            ResumeLayout(false);
        }

    }
}
