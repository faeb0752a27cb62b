/*
 * Shows a topmost acknowledgement dialog for one server that lists its critical error messages in
 * a group box, with the server description in the localized title. The messages are laid out on
 * Load, and the form is then centered again because its auto-sizing layout has grown to fit the
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerHealth
{
    public class ServerCriticalErrorForm : FormVigilBase
    {
        private readonly CServer server;
        private readonly List<string> errors;

        private IContainer components = null;
        private Button btnOK;
        private GroupBox gbErrors;
        private Label lblErrors;
        private TableLayoutPanel tableLayoutMain;

        public ServerCriticalErrorForm(CServer server, List<string> errors)
        {
            this.server = server;
            this.errors = errors;

            InitializeComponent();
            InitializeVigilForm(false, 120);
            CenterToParent();
        }
    
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            Text = Languages.GetLanString("IDS_CRITICALWARNING") + " [" + server.Description + "]";
            btnOK.Text = Languages.GetLanString("IDS_ACKNOWLEDGE");
        }

        private void LoadErrors()
        {
            // Caps the label width at the group box width minus twice its left padding. A height
            // of 0 leaves the height unlimited, so the auto-sized label wraps long messages and
            // grows downward.
            lblErrors.MaximumSize = new Size(gbErrors.Width - gbErrors.Padding.Left * 2, 0);

            // A blank line separates the entries and another follows the last one, e.g. ["A", "B"]
            // gives A, blank, B, blank; an empty list leaves only the trailing line breaks.
            lblErrors.Text = String.Join(Environment.NewLine + Environment.NewLine, errors) + Environment.NewLine + Environment.NewLine;
            CenterToParent();
        }

        private void SystemHealthCheckErrorForm_Load(object sender, EventArgs e)
        {
            LoadErrors();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerCriticalErrorForm));
            this.btnOK = new System.Windows.Forms.Button();
            this.gbErrors = new System.Windows.Forms.GroupBox();
            this.lblErrors = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbErrors.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(256, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "_Acknowledge";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // gbErrors
            // 
            this.gbErrors.AutoSize = true;
            this.gbErrors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbErrors.Controls.Add(this.lblErrors);
            this.gbErrors.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbErrors.Location = new System.Drawing.Point(3, 3);
            this.gbErrors.Name = "gbErrors";
            this.gbErrors.Size = new System.Drawing.Size(341, 65);
            this.gbErrors.TabIndex = 1;
            this.gbErrors.TabStop = false;
            // 
            // lblErrors
            // 
            this.lblErrors.AutoSize = true;
            this.lblErrors.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblErrors.Location = new System.Drawing.Point(3, 17);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(98, 13);
            this.lblErrors.TabIndex = 0;
            this.lblErrors.Tag = "DONT_REDRAW";
            this.lblErrors.Text = "CRITICAL ERRORS";
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.btnOK, 0, 1);
            this.tableLayoutMain.Controls.Add(this.gbErrors, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(347, 100);
            this.tableLayoutMain.TabIndex = 2;
            // 
            // ServerCriticalErrorForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(359, 112);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerCriticalErrorForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "SystemHealthCheckErrorForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SystemHealthCheckErrorForm_Load);
            this.gbErrors.ResumeLayout(false);
            this.gbErrors.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
