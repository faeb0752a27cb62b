namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
	partial class frmShiftAnalysisDataView
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShiftAnalysisDataView));
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuViewReceipt = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPlayback = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuVpos = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuVposAcknowledge = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuVposEditNotes = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuVposFlag = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuVposFlagClear = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuVposFlagSep = new System.Windows.Forms.ToolStripSeparator();
			this.btnClose = new System.Windows.Forms.Button();
			this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnReceipt = new System.Windows.Forms.Button();
			this.btnPlayback = new System.Windows.Forms.Button();
			this.btnAcknowledge = new System.Windows.Forms.Button();
			this.dgData = new Vigil.Gui.Controls.VigilDataGridView();
			this.colEventId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCashier = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colReceipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colConnection = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnEmail = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.contextMenu.SuspendLayout();
			this.tableLayoutMain.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuViewReceipt,
			this.contextMenuPlayback,
			this.contextMenuVpos});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(147, 70);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
			// 
			// contextMenuViewReceipt
			// 
			this.contextMenuViewReceipt.Name = "contextMenuViewReceipt";
			this.contextMenuViewReceipt.Size = new System.Drawing.Size(146, 22);
			this.contextMenuViewReceipt.Text = "_View Receipt";
			this.contextMenuViewReceipt.Click += new System.EventHandler(this.ContextMenuViewReceipt_Click);
			// 
			// contextMenuPlayback
			// 
			this.contextMenuPlayback.Name = "contextMenuPlayback";
			this.contextMenuPlayback.Size = new System.Drawing.Size(146, 22);
			this.contextMenuPlayback.Text = "_Playback";
			this.contextMenuPlayback.Click += new System.EventHandler(this.ContextMenuPlayback_Click);
			// 
			// contextMenuVpos
			// 
			this.contextMenuVpos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuVposAcknowledge,
			this.contextMenuVposEditNotes,
			this.contextMenuVposFlag});
			this.contextMenuVpos.Name = "contextMenuVpos";
			this.contextMenuVpos.Size = new System.Drawing.Size(146, 22);
			this.contextMenuVpos.Text = "_VPOS";
			this.contextMenuVpos.DropDownOpening += new System.EventHandler(this.ContextMenuVpos_DropDownOpening);
			// 
			// contextMenuVposAcknowledge
			// 
			this.contextMenuVposAcknowledge.Name = "contextMenuVposAcknowledge";
			this.contextMenuVposAcknowledge.Size = new System.Drawing.Size(186, 22);
			this.contextMenuVposAcknowledge.Text = "_Acknowledge";
			this.contextMenuVposAcknowledge.Click += new System.EventHandler(this.ContextMenuVposAcknowledge_Click);
			// 
			// contextMenuVposEditNotes
			// 
			this.contextMenuVposEditNotes.Name = "contextMenuVposEditNotes";
			this.contextMenuVposEditNotes.Size = new System.Drawing.Size(186, 22);
			this.contextMenuVposEditNotes.Text = "_Add/Edit Notes";
			this.contextMenuVposEditNotes.Click += new System.EventHandler(this.ContextMenuVposEditNotes_Click);
			// 
			// contextMenuVposFlag
			// 
			this.contextMenuVposFlag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuVposFlagClear,
			this.contextMenuVposFlagSep});
			this.contextMenuVposFlag.Name = "contextMenuVposFlag";
			this.contextMenuVposFlag.Size = new System.Drawing.Size(186, 22);
			this.contextMenuVposFlag.Text = "_Add/Edit Alarm Flag";
			this.contextMenuVposFlag.DropDownOpening += new System.EventHandler(this.ContextMenuVposFlag_DropDownOpening);
			this.contextMenuVposFlag.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuVposFlag_DropDownItemClicked);
			// 
			// contextMenuVposFlagClear
			// 
			this.contextMenuVposFlagClear.Name = "contextMenuVposFlagClear";
			this.contextMenuVposFlagClear.Size = new System.Drawing.Size(106, 22);
			this.contextMenuVposFlagClear.Text = "_Clear";
			// 
			// contextMenuVposFlagSep
			// 
			this.contextMenuVposFlagSep.Name = "contextMenuVposFlagSep";
			this.contextMenuVposFlagSep.Size = new System.Drawing.Size(103, 6);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.AutoSize = true;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(477, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "_Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// tableLayoutMain
			// 
			this.tableLayoutMain.ColumnCount = 2;
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutMain.Controls.Add(this.dgData, 0, 0);
			this.tableLayoutMain.Controls.Add(this.flowLayoutPanel2, 1, 1);
			this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 2;
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutMain.Size = new System.Drawing.Size(822, 449);
			this.tableLayoutMain.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.btnReceipt);
			this.flowLayoutPanel1.Controls.Add(this.btnPlayback);
			this.flowLayoutPanel1.Controls.Add(this.btnAcknowledge);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 420);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(267, 29);
			this.flowLayoutPanel1.TabIndex = 1;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// btnReceipt
			// 
			this.btnReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnReceipt.AutoSize = true;
			this.btnReceipt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnReceipt.Enabled = false;
			this.btnReceipt.Location = new System.Drawing.Point(3, 3);
			this.btnReceipt.Name = "btnReceipt";
			this.btnReceipt.Size = new System.Drawing.Size(86, 23);
			this.btnReceipt.TabIndex = 0;
			this.btnReceipt.Text = "_View Receipt";
			this.btnReceipt.UseVisualStyleBackColor = true;
			this.btnReceipt.Visible = false;
			this.btnReceipt.Click += new System.EventHandler(this.BtnReceipt_Click);
			// 
			// btnPlayback
			// 
			this.btnPlayback.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnPlayback.AutoSize = true;
			this.btnPlayback.Enabled = false;
			this.btnPlayback.Location = new System.Drawing.Point(95, 3);
			this.btnPlayback.Name = "btnPlayback";
			this.btnPlayback.Size = new System.Drawing.Size(75, 23);
			this.btnPlayback.TabIndex = 1;
			this.btnPlayback.Text = "_Playback";
			this.btnPlayback.UseVisualStyleBackColor = true;
			this.btnPlayback.Click += new System.EventHandler(this.BtnPlayback_Click);
			// 
			// btnAcknowledge
			// 
			this.btnAcknowledge.AutoSize = true;
			this.btnAcknowledge.Enabled = false;
			this.btnAcknowledge.Location = new System.Drawing.Point(176, 3);
			this.btnAcknowledge.Name = "btnAcknowledge";
			this.btnAcknowledge.Size = new System.Drawing.Size(88, 23);
			this.btnAcknowledge.TabIndex = 2;
			this.btnAcknowledge.Text = "_Acknowledge";
			this.btnAcknowledge.UseVisualStyleBackColor = true;
			this.btnAcknowledge.Click += new System.EventHandler(this.BtnAcknowledge_Click);
			// 
			// dgData
			// 
			this.dgData.AllowUserToAddRows = false;
			this.dgData.AllowUserToDeleteRows = false;
			this.dgData.AllowUserToResizeRows = false;
			this.dgData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colEventId,
			this.colTimestamp,
			this.colCashier,
			this.colItem,
			this.colCode,
			this.colValue,
			this.colQuantity,
			this.colReceipt,
			this.colRegister,
			this.colConnection,
			this.colIdx});
			this.tableLayoutMain.SetColumnSpan(this.dgData, 3);
			this.dgData.ContextMenuStrip = this.contextMenu;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgData.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
			this.dgData.Location = new System.Drawing.Point(3, 3);
			this.dgData.MultiSelect = false;
			this.dgData.Name = "dgData";
			this.dgData.ReadOnly = true;
			this.dgData.RowHeadersVisible = false;
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgData.Size = new System.Drawing.Size(816, 414);
			this.dgData.TabIndex = 0;
			this.dgData.VirtualMode = true;
			this.dgData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgData_CellDoubleClick);
			this.dgData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgData_CellPainting);
			this.dgData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DgData_CellValueNeeded);
			this.dgData.SelectionChanged += new System.EventHandler(this.DgData_SelectionChanged);
			this.dgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgData_KeyDown);
			this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgData_MouseDown);
			// 
			// colEventId
			// 
			this.colEventId.HeaderText = "_Event ID";
			this.colEventId.Name = "colEventId";
			this.colEventId.ReadOnly = true;
			this.colEventId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colEventId.Width = 80;
			// 
			// colTimestamp
			// 
			this.colTimestamp.HeaderText = "_Timestamp";
			this.colTimestamp.Name = "colTimestamp";
			this.colTimestamp.ReadOnly = true;
			this.colTimestamp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colTimestamp.Width = 89;
			// 
			// colCashier
			// 
			this.colCashier.HeaderText = "_Cashier";
			this.colCashier.Name = "colCashier";
			this.colCashier.ReadOnly = true;
			this.colCashier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colCashier.Width = 74;
			// 
			// colItem
			// 
			this.colItem.HeaderText = "_Item";
			this.colItem.Name = "colItem";
			this.colItem.ReadOnly = true;
			this.colItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colItem.Width = 60;
			// 
			// colCode
			// 
			this.colCode.HeaderText = "_Code";
			this.colCode.Name = "colCode";
			this.colCode.ReadOnly = true;
			this.colCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colCode.Width = 63;
			// 
			// colValue
			// 
			this.colValue.HeaderText = "_Value";
			this.colValue.Name = "colValue";
			this.colValue.ReadOnly = true;
			this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colValue.Width = 64;
			// 
			// colQuantity
			// 
			this.colQuantity.HeaderText = "_Quantity";
			this.colQuantity.Name = "colQuantity";
			this.colQuantity.ReadOnly = true;
			this.colQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colQuantity.Width = 80;
			// 
			// colReceipt
			// 
			this.colReceipt.HeaderText = "_Receipt";
			this.colReceipt.Name = "colReceipt";
			this.colReceipt.ReadOnly = true;
			this.colReceipt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colReceipt.Width = 74;
			// 
			// colRegister
			// 
			this.colRegister.HeaderText = "_Register";
			this.colRegister.Name = "colRegister";
			this.colRegister.ReadOnly = true;
			this.colRegister.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colRegister.Width = 78;
			// 
			// colConnection
			// 
			this.colConnection.HeaderText = "_Connection";
			this.colConnection.Name = "colConnection";
			this.colConnection.ReadOnly = true;
			this.colConnection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colConnection.Width = 92;
			// 
			// colIdx
			// 
			this.colIdx.HeaderText = "_Idx";
			this.colIdx.Name = "colIdx";
			this.colIdx.ReadOnly = true;
			this.colIdx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colIdx.Width = 54;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel2.Controls.Add(this.btnClose);
			this.flowLayoutPanel2.Controls.Add(this.btnEmail);
			this.flowLayoutPanel2.Controls.Add(this.btnExport);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(267, 420);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(555, 29);
			this.flowLayoutPanel2.TabIndex = 2;
			this.flowLayoutPanel2.WrapContents = false;
			// 
			// btnEmail
			// 
			this.btnEmail.AutoSize = true;
			this.btnEmail.Enabled = false;
			this.btnEmail.Location = new System.Drawing.Point(388, 3);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(83, 23);
			this.btnEmail.TabIndex = 1;
			this.btnEmail.Text = "_Email Report";
			this.btnEmail.UseVisualStyleBackColor = true;
			this.btnEmail.Click += new System.EventHandler(this.BtnEmail_Click);
			// 
			// btnExport
			// 
			this.btnExport.AutoSize = true;
			this.btnExport.Enabled = false;
			this.btnExport.Location = new System.Drawing.Point(291, 3);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(91, 23);
			this.btnExport.TabIndex = 0;
			this.btnExport.Text = "_Export Report";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
			// 
			// frmShiftAnalysisDataView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(834, 461);
			this.Controls.Add(this.tableLayoutMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(850, 400);
			this.Name = "frmShiftAnalysisDataView";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_Data View";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmShiftAnalysisDataView_FormClosed);
			this.VisibleChanged += new System.EventHandler(this.FrmShiftAnalysisDataView_VisibleChanged);
			this.contextMenu.ResumeLayout(false);
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private Vigil.Gui.Controls.VigilDataGridView dgData;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem contextMenuVpos;
		private System.Windows.Forms.ToolStripMenuItem contextMenuVposEditNotes;
		private System.Windows.Forms.ToolStripMenuItem contextMenuViewReceipt;
		private System.Windows.Forms.ToolStripMenuItem contextMenuPlayback;
		private System.Windows.Forms.ToolStripMenuItem contextMenuVposFlag;
		private System.Windows.Forms.ToolStripMenuItem contextMenuVposFlagClear;
		private System.Windows.Forms.ToolStripSeparator contextMenuVposFlagSep;
		private System.Windows.Forms.ToolStripMenuItem contextMenuVposAcknowledge;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Button btnEmail;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnReceipt;
		private System.Windows.Forms.Button btnPlayback;
		private System.Windows.Forms.Button btnAcknowledge;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEventId;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTimestamp;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCashier;
		private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn colReceipt;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRegister;
		private System.Windows.Forms.DataGridViewTextBoxColumn colConnection;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIdx;
	}
}
