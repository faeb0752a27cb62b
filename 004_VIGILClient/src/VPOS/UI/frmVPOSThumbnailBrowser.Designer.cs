using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.VPOS.UI
{
	partial class frmVPOSThumbnailBrowser
	{
		private System.ComponentModel.IContainer components;
		public Button cmdVA;
		public Button cmdPlayback;
		public SaveFileDialog dlgSave;
		public Button cmdExport;
		public Button cmdClose;
		public Vigil.Gui.Controls.VigilPager rnPage;
		private Panel panel2;
		private Panel panel3;
		private FlowLayoutPanel thumbnailsContainer;
		private ImageList ilsCollapse;
		private FlowLayoutPanel fraSize;
		private Label lblThumbnail;
		private Label lblReport;
		private Button btnCollapse;
		private Label lblImageSize;
		private Label lblRows;
		private Label lblCols;
		private Vigil.Gui.Controls.VigilListView lvwPOS;
		private FlowLayoutPanel flowLayoutPanel1;
		private TableLayoutPanel tableLayoutBottom;
		private TableLayoutPanel tableLayoutMain;
		private Vigil.Gui.Ctrl.VigilNumericUpDown udRows;
		private Vigil.Gui.Ctrl.VigilNumericUpDown udCols;

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSThumbnailBrowser));
			this.cmdVA = new Button();
			this.cmdPlayback = new Button();
			this.dlgSave = new SaveFileDialog();
			this.cmdExport = new Button();
			this.cmdClose = new Button();
			this.rnPage = new Vigil.Gui.Controls.VigilPager();
			this.panel3 = new Panel();
			this.btnCollapse = new Button();
			this.ilsCollapse = new ImageList(this.components);
			this.lblReport = new Label();
			this.panel2 = new Panel();
			this.lblThumbnail = new Label();
			this.thumbnailsContainer = new FlowLayoutPanel();
			this.fraSize = new FlowLayoutPanel();
			this.lblImageSize = new Label();
			this.lblRows = new Label();
			this.udRows = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.lblCols = new Label();
			this.udCols = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.lvwPOS = new Vigil.Gui.Controls.VigilListView();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.tableLayoutBottom = new TableLayoutPanel();
			this.tableLayoutMain = new TableLayoutPanel();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.fraSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udCols)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutBottom.SuspendLayout();
			this.tableLayoutMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdVA
			// 
			this.cmdVA.Anchor = AnchorStyles.Right;
			this.cmdVA.AutoSize = true;
			this.cmdVA.BackColor = SystemColors.Control;
			this.cmdVA.Cursor = Cursors.Default;
			this.cmdVA.FlatStyle = FlatStyle.System;
			this.cmdVA.ForeColor = SystemColors.ControlText;
			this.cmdVA.Location = new Point(3, 3);
			this.cmdVA.Name = "cmdVA";
			this.cmdVA.RightToLeft = RightToLeft.No;
			this.cmdVA.Size = new Size(109, 25);
			this.cmdVA.TabIndex = 0;
			this.cmdVA.Text = "Video Ananlytics";
			this.cmdVA.TextImageRelation = TextImageRelation.ImageAboveText;
			this.cmdVA.UseVisualStyleBackColor = false;
			this.cmdVA.Click += new System.EventHandler(this.CmdVA_Click);
			// 
			// cmdPlayback
			// 
			this.cmdPlayback.Anchor = AnchorStyles.Right;
			this.cmdPlayback.AutoSize = true;
			this.cmdPlayback.BackColor = SystemColors.Control;
			this.cmdPlayback.Cursor = Cursors.Default;
			this.cmdPlayback.FlatStyle = FlatStyle.System;
			this.cmdPlayback.ForeColor = SystemColors.ControlText;
			this.cmdPlayback.Location = new Point(118, 3);
			this.cmdPlayback.Name = "cmdPlayback";
			this.cmdPlayback.RightToLeft = RightToLeft.No;
			this.cmdPlayback.Size = new Size(84, 25);
			this.cmdPlayback.TabIndex = 1;
			this.cmdPlayback.Text = "Playback";
			this.cmdPlayback.TextImageRelation = TextImageRelation.ImageAboveText;
			this.cmdPlayback.UseVisualStyleBackColor = false;
			this.cmdPlayback.Click += new System.EventHandler(this.CmdPlayback_Click);
			// 
			// cmdExport
			// 
			this.cmdExport.Anchor = AnchorStyles.Right;
			this.cmdExport.AutoSize = true;
			this.cmdExport.BackColor = SystemColors.Control;
			this.cmdExport.Cursor = Cursors.Default;
			this.cmdExport.FlatStyle = FlatStyle.System;
			this.cmdExport.ForeColor = SystemColors.ControlText;
			this.cmdExport.Location = new Point(208, 3);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.RightToLeft = RightToLeft.No;
			this.cmdExport.Size = new Size(84, 25);
			this.cmdExport.TabIndex = 2;
			this.cmdExport.Text = "Export";
			this.cmdExport.TextImageRelation = TextImageRelation.ImageAboveText;
			this.cmdExport.UseVisualStyleBackColor = false;
			this.cmdExport.Click += new System.EventHandler(this.CmdExport_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = AnchorStyles.Right;
			this.cmdClose.AutoSize = true;
			this.cmdClose.BackColor = SystemColors.Control;
			this.cmdClose.Cursor = Cursors.Default;
			this.cmdClose.FlatStyle = FlatStyle.System;
			this.cmdClose.ForeColor = SystemColors.ControlText;
			this.cmdClose.Location = new Point(298, 3);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.RightToLeft = RightToLeft.No;
			this.cmdClose.Size = new Size(84, 25);
			this.cmdClose.TabIndex = 3;
			this.cmdClose.Text = "Close";
			this.cmdClose.TextImageRelation = TextImageRelation.ImageAboveText;
			this.cmdClose.UseVisualStyleBackColor = false;
			this.cmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// rnPage
			// 
			this.rnPage.Anchor = AnchorStyles.Left;
			this.rnPage.AutoSize = true;
			this.rnPage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.rnPage.HasPageLimit = false;
			this.rnPage.LastPageForLimit = 1;
			this.rnPage.Location = new Point(3, 8);
			this.rnPage.Name = "rnPage";
			this.rnPage.NumRecords = 1;
			this.rnPage.PageNum = 1;
			this.rnPage.PageSize = 1;
			this.rnPage.Size = new Size(151, 21);
			this.rnPage.TabIndex = 4;
			this.rnPage.Value = 1;
			this.rnPage.Change += new System.EventHandler(this.RnPage_Change);
			// 
			// panel3
			// 
			this.panel3.AutoSize = true;
			this.panel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.panel3.BackColor = Color.FromArgb(63, 65, 74);
			this.panel3.Controls.Add(this.btnCollapse);
			this.panel3.Controls.Add(this.lblReport);
			this.panel3.Cursor = Cursors.Hand;
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new Point(3, 326);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(926, 24);
			this.panel3.TabIndex = 1;
			this.panel3.Tag = "DONT_REDRAW";
			this.panel3.Click += new System.EventHandler(this.BtnCollapse_Click);
			// 
			// btnCollapse
			// 
			this.btnCollapse.AutoSize = true;
			this.btnCollapse.Dock = DockStyle.Right;
			this.btnCollapse.FlatAppearance.BorderSize = 0;
			this.btnCollapse.FlatStyle = FlatStyle.Flat;
			this.btnCollapse.ForeColor = Color.White;
			this.btnCollapse.ImageIndex = 1;
			this.btnCollapse.ImageList = this.ilsCollapse;
			this.btnCollapse.Location = new Point(904, 0);
			this.btnCollapse.Name = "btnCollapse";
			this.btnCollapse.Size = new Size(22, 24);
			this.btnCollapse.TabIndex = 1;
			this.btnCollapse.Tag = "DONT_REDRAW_ANY";
			this.btnCollapse.UseVisualStyleBackColor = true;
			this.btnCollapse.Click += new System.EventHandler(this.BtnCollapse_Click);
			// 
			// ilsCollapse
			// 
			this.ilsCollapse.ImageStream = ((ImageListStreamer)(resources.GetObject("ilsCollapse.ImageStream")));
			this.ilsCollapse.TransparentColor = Color.Transparent;
			this.ilsCollapse.Images.SetKeyName(0, "expand");
			this.ilsCollapse.Images.SetKeyName(1, "collapse");
			// 
			// lblReport
			// 
			this.lblReport.Anchor = AnchorStyles.Left;
			this.lblReport.AutoSize = true;
			this.lblReport.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblReport.Location = new Point(3, 2);
			this.lblReport.Margin = new Padding(3);
			this.lblReport.Name = "lblReport";
			this.lblReport.Padding = new Padding(3);
			this.lblReport.Size = new Size(84, 19);
			this.lblReport.TabIndex = 0;
			this.lblReport.Tag = "DONT_REDRAW";
			this.lblReport.Text = "POS/ATM Data";
			this.lblReport.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.AutoSize = true;
			this.panel2.BackColor = Color.FromArgb(63, 65, 74);
			this.panel2.Controls.Add(this.lblThumbnail);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(926, 20);
			this.panel2.TabIndex = 0;
			this.panel2.Tag = "DONT_REDRAW";
			// 
			// lblThumbnail
			// 
			this.lblThumbnail.Anchor = AnchorStyles.Left;
			this.lblThumbnail.AutoSize = true;
			this.lblThumbnail.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblThumbnail.Location = new Point(4, 4);
			this.lblThumbnail.Margin = new Padding(3);
			this.lblThumbnail.Name = "lblThumbnail";
			this.lblThumbnail.Size = new Size(55, 13);
			this.lblThumbnail.TabIndex = 0;
			this.lblThumbnail.Tag = "DONT_REDRAW";
			this.lblThumbnail.Text = "Thumbnail";
			this.lblThumbnail.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// thumbnailsContainer
			// 
			this.thumbnailsContainer.AutoScroll = true;
			this.thumbnailsContainer.BackColor = Color.Black;
			this.thumbnailsContainer.BorderStyle = BorderStyle.FixedSingle;
			this.thumbnailsContainer.Dock = DockStyle.Fill;
			this.thumbnailsContainer.Location = new Point(3, 29);
			this.thumbnailsContainer.Name = "thumbnailsContainer";
			this.thumbnailsContainer.Size = new Size(926, 291);
			this.thumbnailsContainer.TabIndex = 2;
			// 
			// fraSize
			// 
			this.fraSize.Anchor = AnchorStyles.Left;
			this.fraSize.AutoSize = true;
			this.fraSize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fraSize.Controls.Add(this.lblImageSize);
			this.fraSize.Controls.Add(this.lblRows);
			this.fraSize.Controls.Add(this.udRows);
			this.fraSize.Controls.Add(this.lblCols);
			this.fraSize.Controls.Add(this.udCols);
			this.fraSize.Location = new Point(160, 5);
			this.fraSize.Name = "fraSize";
			this.fraSize.Size = new Size(236, 27);
			this.fraSize.TabIndex = 11;
			this.fraSize.WrapContents = false;
			// 
			// lblImageSize
			// 
			this.lblImageSize.Anchor = AnchorStyles.Left;
			this.lblImageSize.AutoSize = true;
			this.lblImageSize.Location = new Point(3, 4);
			this.lblImageSize.Margin = new Padding(3);
			this.lblImageSize.Name = "lblImageSize";
			this.lblImageSize.Padding = new Padding(0, 5, 0, 0);
			this.lblImageSize.Size = new Size(59, 18);
			this.lblImageSize.TabIndex = 5;
			this.lblImageSize.Text = "Image Size";
			// 
			// lblRows
			// 
			this.lblRows.Anchor = AnchorStyles.Left;
			this.lblRows.AutoSize = true;
			this.lblRows.Location = new Point(68, 4);
			this.lblRows.Margin = new Padding(3);
			this.lblRows.Name = "lblRows";
			this.lblRows.Padding = new Padding(0, 5, 0, 0);
			this.lblRows.Size = new Size(33, 18);
			this.lblRows.TabIndex = 9;
			this.lblRows.Text = "Rows";
			// 
			// udRows
			// 
			this.udRows.Anchor = AnchorStyles.Left;
			this.udRows.Location = new Point(107, 3);
			this.udRows.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			this.udRows.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.udRows.Name = "udRows";
			this.udRows.Size = new Size(42, 21);
			this.udRows.TabIndex = 7;
			this.udRows.Value = new decimal(new int[] { 3, 0, 0, 0 });
			this.udRows.ValueChanged += new System.EventHandler(this.UdRows_ValueChanged);
			// 
			// lblCols
			// 
			this.lblCols.Anchor = AnchorStyles.Left;
			this.lblCols.AutoSize = true;
			this.lblCols.Location = new Point(155, 4);
			this.lblCols.Margin = new Padding(3);
			this.lblCols.Name = "lblCols";
			this.lblCols.Padding = new Padding(0, 5, 0, 0);
			this.lblCols.Size = new Size(27, 18);
			this.lblCols.TabIndex = 8;
			this.lblCols.Text = "Cols";
			// 
			// udCols
			// 
			this.udCols.Anchor = AnchorStyles.Left;
			this.udCols.Location = new Point(188, 3);
			this.udCols.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			this.udCols.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
			this.udCols.Name = "udCols";
			this.udCols.Size = new Size(45, 21);
			this.udCols.TabIndex = 6;
			this.udCols.Value = new decimal(new int[] { 4, 0, 0, 0 });
			this.udCols.ValueChanged += new System.EventHandler(this.UdCols_ValueChanged);
			// 
			// lvwPOS
			// 
			this.lvwPOS.BorderStyle = BorderStyle.FixedSingle;
			this.lvwPOS.Dock = DockStyle.Fill;
			this.lvwPOS.FullRowSelect = true;
			this.lvwPOS.GridLines = true;
			this.lvwPOS.HideSelection = false;
			this.lvwPOS.Location = new Point(3, 356);
			this.lvwPOS.Name = "lvwPOS";
			this.lvwPOS.OwnerDraw = true;
			this.lvwPOS.Size = new Size(926, 200);
			this.lvwPOS.TabIndex = 2;
			this.lvwPOS.UseCompatibleStateImageBehavior = false;
			this.lvwPOS.View = View.Details;
			this.lvwPOS.Visible = false;
			this.lvwPOS.SelectedIndexChanged += new System.EventHandler(this.LvwPOS_SelectedIndexChanged);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = AnchorStyles.Right;
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.cmdClose);
			this.flowLayoutPanel1.Controls.Add(this.cmdExport);
			this.flowLayoutPanel1.Controls.Add(this.cmdPlayback);
			this.flowLayoutPanel1.Controls.Add(this.cmdVA);
			this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new Point(538, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(385, 31);
			this.flowLayoutPanel1.TabIndex = 0;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// tableLayoutBottom
			// 
			this.tableLayoutBottom.AutoSize = true;
			this.tableLayoutBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutBottom.ColumnCount = 3;
			this.tableLayoutBottom.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutBottom.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutBottom.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutBottom.Controls.Add(this.flowLayoutPanel1, 2, 0);
			this.tableLayoutBottom.Controls.Add(this.fraSize, 1, 0);
			this.tableLayoutBottom.Controls.Add(this.rnPage, 0, 0);
			this.tableLayoutBottom.Dock = DockStyle.Fill;
			this.tableLayoutBottom.Location = new Point(3, 562);
			this.tableLayoutBottom.Name = "tableLayoutBottom";
			this.tableLayoutBottom.RowCount = 1;
			this.tableLayoutBottom.RowStyles.Add(new RowStyle());
			this.tableLayoutBottom.Size = new Size(926, 37);
			this.tableLayoutBottom.TabIndex = 0;
			// 
			// tableLayoutMain
			// 
			this.tableLayoutMain.AutoSize = true;
			this.tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutMain.ColumnCount = 1;
			this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutMain.Controls.Add(this.lvwPOS, 0, 3);
			this.tableLayoutMain.Controls.Add(this.tableLayoutBottom, 0, 4);
			this.tableLayoutMain.Controls.Add(this.panel3, 0, 2);
			this.tableLayoutMain.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutMain.Controls.Add(this.thumbnailsContainer, 0, 1);
			this.tableLayoutMain.Dock = DockStyle.Fill;
			this.tableLayoutMain.Location = new Point(8, 8);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 5;
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.Size = new Size(932, 602);
			this.tableLayoutMain.TabIndex = 9;
			// 
			// frmVPOSThumbnailBrowser
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(948, 618);
			this.Controls.Add(this.tableLayoutMain);
			this.Cursor = Cursors.Default;
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Location = new Point(4, 30);
			this.MinimumSize = new Size(600, 200);
			this.Name = "frmVPOSThumbnailBrowser";
			this.Padding = new Padding(8);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Thumbnail Browser";
			this.Closed += new System.EventHandler(this.FrmVPOSThumbnailBrower_Closed);
			this.Shown += new System.EventHandler(this.FrmVPOSThumbnailBrowser_Shown);
			this.SizeChanged += new System.EventHandler(this.FrmVPOSThumbnailBrowser_SizeChanged);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.fraSize.ResumeLayout(false);
			this.fraSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udCols)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.tableLayoutBottom.ResumeLayout(false);
			this.tableLayoutBottom.PerformLayout();
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
