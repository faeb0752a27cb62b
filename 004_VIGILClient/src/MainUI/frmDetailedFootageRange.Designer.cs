using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace VIGILClient.MainUI
{
    partial class frmDetailedFootageRange
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailedFootageRange));
            tableLayoutMain = new TableLayoutPanel();
            lvwFootageRange = new VigilListView();
            colChannel = new ColumnHeader();
            colOldest = new ColumnHeader();
            colNewest = new ColumnHeader();
            cmdOK = new Button();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(lvwFootageRange, 0, 0);
            tableLayoutMain.Controls.Add(cmdOK, 1, 1);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new Point(6, 6);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 2;
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(512, 249);
            tableLayoutMain.TabIndex = 4;
            // 
            // lvwFootageRange
            // 
            lvwFootageRange.BorderStyle = BorderStyle.FixedSingle;
            lvwFootageRange.Columns.AddRange(new ColumnHeader[] { colChannel, colOldest, colNewest });
            tableLayoutMain.SetColumnSpan(lvwFootageRange, 2);
            lvwFootageRange.Dock = DockStyle.Fill;
            lvwFootageRange.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lvwFootageRange.FullRowSelect = true;
            lvwFootageRange.GridLines = true;
            lvwFootageRange.HideSelection = false;
            lvwFootageRange.Location = new Point(3, 3);
            lvwFootageRange.Name = "lvwFootageRange";
            lvwFootageRange.OwnerDraw = true;
            lvwFootageRange.Size = new Size(506, 214);
            lvwFootageRange.TabIndex = 0;
            lvwFootageRange.Tag = "SearchForm";
            lvwFootageRange.UseCompatibleStateImageBehavior = false;
            lvwFootageRange.View = View.Details;
            // 
            // colChannel
            // 
            colChannel.Text = "_Channel";
            colChannel.Width = 81;
            // 
            // colOldest
            // 
            colOldest.Text = "_Oldest";
            colOldest.Width = 50;
            // 
            // colNewest
            // 
            colNewest.Text = "_Newest";
            colNewest.Width = 373;
            // 
            // cmdOK
            // 
            cmdOK.Anchor = AnchorStyles.Left;
            cmdOK.AutoSize = true;
            cmdOK.BackColor = SystemColors.Control;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.DialogResult = DialogResult.Cancel;
            cmdOK.FlatStyle = FlatStyle.System;
            cmdOK.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdOK.ForeColor = SystemColors.ControlText;
            cmdOK.Location = new Point(434, 223);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 2;
            cmdOK.Text = "_OK";
            cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdOK.UseVisualStyleBackColor = false;
            // 
            // frmDetailedFootageRange
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdOK;
            ClientSize = new Size(524, 261);
            Controls.Add(tableLayoutMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(540, 300);
            Name = "frmDetailedFootageRange";
            Padding = new Padding(6);
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmDetailedFootageRange";
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private TableLayoutPanel tableLayoutMain;
        public VigilListView lvwFootageRange;
        private ColumnHeader colChannel;
        private ColumnHeader colOldest;
        private ColumnHeader colNewest;
        public Button cmdOK;
    }
}
