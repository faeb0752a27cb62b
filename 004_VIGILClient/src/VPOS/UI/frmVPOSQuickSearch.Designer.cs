using System.Windows.Forms;

namespace VIGILClient.VPOS.UI
{
	internal partial class frmVPOSQuickSearch
	{
		public System.Windows.Forms.Button cmdOK;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.TextBox txtAlarmIdx;
		public System.Windows.Forms.TextBox txtPOSidx;
		public System.Windows.Forms.TextBox txtReceipt;
		public System.Windows.Forms.Label lblAlarmID;
		public System.Windows.Forms.Label lblPOSidx;
		public System.Windows.Forms.Label lblReceipt;
        private GroupBox fraSearchReceipt;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSQuickSearch));
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.txtAlarmIdx = new System.Windows.Forms.TextBox();
			this.txtPOSidx = new System.Windows.Forms.TextBox();
			this.txtReceipt = new System.Windows.Forms.TextBox();
			this.lblAlarmID = new System.Windows.Forms.Label();
			this.lblPOSidx = new System.Windows.Forms.Label();
			this.lblReceipt = new System.Windows.Forms.Label();
			this.fraSearchReceipt = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.fraSearchReceipt.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdOK.AutoSize = true;
			this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOK.Location = new System.Drawing.Point(98, 110);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(84, 23);
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "_&OK";
			this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdClose.AutoSize = true;
			this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
			this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdClose.Location = new System.Drawing.Point(188, 110);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdClose.Size = new System.Drawing.Size(84, 23);
			this.cmdClose.TabIndex = 4;
			this.cmdClose.Text = "_Close";
			this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdClose.UseVisualStyleBackColor = false;
			this.cmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// txtAlarmIdx
			// 
			this.txtAlarmIdx.AcceptsReturn = true;
			this.txtAlarmIdx.BackColor = System.Drawing.SystemColors.Window;
			this.txtAlarmIdx.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtAlarmIdx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAlarmIdx.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtAlarmIdx.Location = new System.Drawing.Point(68, 3);
			this.txtAlarmIdx.MaxLength = 19;
			this.txtAlarmIdx.Name = "txtAlarmIdx";
			this.txtAlarmIdx.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtAlarmIdx.Size = new System.Drawing.Size(192, 21);
			this.txtAlarmIdx.TabIndex = 6;
			this.txtAlarmIdx.TextChanged += new System.EventHandler(this.TxtAlarmIdx_TextChanged);
			this.txtAlarmIdx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtAlarmIdx_KeyPress);
			// 
			// txtPOSidx
			// 
			this.txtPOSidx.AcceptsReturn = true;
			this.txtPOSidx.BackColor = System.Drawing.SystemColors.Window;
			this.txtPOSidx.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPOSidx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPOSidx.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPOSidx.Location = new System.Drawing.Point(68, 57);
			this.txtPOSidx.MaxLength = 19;
			this.txtPOSidx.Name = "txtPOSidx";
			this.txtPOSidx.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPOSidx.Size = new System.Drawing.Size(192, 21);
			this.txtPOSidx.TabIndex = 1;
			this.txtPOSidx.TextChanged += new System.EventHandler(this.TxtPOSidx_TextChanged);
			this.txtPOSidx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPOSidx_KeyPress);
			// 
			// txtReceipt
			// 
			this.txtReceipt.AcceptsReturn = true;
			this.txtReceipt.BackColor = System.Drawing.SystemColors.Window;
			this.txtReceipt.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtReceipt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtReceipt.Location = new System.Drawing.Point(68, 30);
			this.txtReceipt.MaxLength = 20;
			this.txtReceipt.Name = "txtReceipt";
			this.txtReceipt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtReceipt.Size = new System.Drawing.Size(192, 21);
			this.txtReceipt.TabIndex = 0;
			this.txtReceipt.TextChanged += new System.EventHandler(this.TxtReceipt_TextChanged);
			// 
			// lblAlarmID
			// 
			this.lblAlarmID.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblAlarmID.AutoSize = true;
			this.lblAlarmID.BackColor = System.Drawing.SystemColors.Control;
			this.lblAlarmID.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAlarmID.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblAlarmID.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAlarmID.Location = new System.Drawing.Point(3, 7);
			this.lblAlarmID.Name = "lblAlarmID";
			this.lblAlarmID.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAlarmID.Size = new System.Drawing.Size(59, 13);
			this.lblAlarmID.TabIndex = 7;
			this.lblAlarmID.Text = "_Event ID:";
			// 
			// lblPOSidx
			// 
			this.lblPOSidx.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPOSidx.AutoSize = true;
			this.lblPOSidx.BackColor = System.Drawing.SystemColors.Control;
			this.lblPOSidx.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblPOSidx.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPOSidx.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPOSidx.Location = new System.Drawing.Point(3, 61);
			this.lblPOSidx.Name = "lblPOSidx";
			this.lblPOSidx.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPOSidx.Size = new System.Drawing.Size(33, 13);
			this.lblPOSidx.TabIndex = 3;
			this.lblPOSidx.Text = "_Idx:";
			// 
			// lblReceipt
			// 
			this.lblReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblReceipt.AutoSize = true;
			this.lblReceipt.BackColor = System.Drawing.SystemColors.Control;
			this.lblReceipt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblReceipt.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblReceipt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblReceipt.Location = new System.Drawing.Point(3, 34);
			this.lblReceipt.Name = "lblReceipt";
			this.lblReceipt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblReceipt.Size = new System.Drawing.Size(53, 13);
			this.lblReceipt.TabIndex = 2;
			this.lblReceipt.Text = "_Receipt:";
			// 
			// fraSearchReceipt
			// 
			this.fraSearchReceipt.AutoSize = true;
			this.fraSearchReceipt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.SetColumnSpan(this.fraSearchReceipt, 3);
			this.fraSearchReceipt.Controls.Add(this.tableLayoutPanel1);
			this.fraSearchReceipt.Dock = System.Windows.Forms.DockStyle.Top;
			this.fraSearchReceipt.Location = new System.Drawing.Point(3, 3);
			this.fraSearchReceipt.Name = "fraSearchReceipt";
			this.fraSearchReceipt.Size = new System.Drawing.Size(269, 101);
			this.fraSearchReceipt.TabIndex = 7;
			this.fraSearchReceipt.TabStop = false;
			this.fraSearchReceipt.Text = "Search Receipt";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.txtPOSidx, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtAlarmIdx, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtReceipt, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblAlarmID, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblReceipt, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblPOSidx, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(263, 81);
			this.tableLayoutPanel1.TabIndex = 8;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.cmdClose, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.fraSearchReceipt, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.cmdOK, 1, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 8);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(275, 125);
			this.tableLayoutPanel2.TabIndex = 8;
			// 
			// frmVPOSQuickSearch
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(291, 141);
			this.Controls.Add(this.tableLayoutPanel2);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVPOSQuickSearch";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_Quick Search";
			this.fraSearchReceipt.ResumeLayout(false);
			this.fraSearchReceipt.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
