/*
 * A fixed modal dialog that shows hardware details supplied by its caller. The constructor builds
 * the controls, then copies the eight values into fields without changing them.
 * LoadResourceStrings later fills each caption with a localized string and each value label with
 * the trimmed, formatted field. Blank text values leave their value label empty, and a channel
 * count that is not positive shows a localized not-applicable text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.ServerSettings
{
	internal class frmHardwareInfo : FormVigilBase
	{
		
		private string m_strHardwareId = string.Empty;
		private string m_strBoardRevision = string.Empty;
		/// <summary>
		/// The only numeric value. Anything above zero is shown as a number; zero or a negative
		/// count is shown as not applicable.
		/// </summary>
		private readonly int m_nMaxVideoChannels;
		private string m_strCPUInfo = string.Empty;
		private string m_strRam = string.Empty;
		private string m_strSerialNo = string.Empty;
		private string m_sOSInfo = string.Empty;
		private string m_strModelNo = string.Empty;

		#region Windows Form Designer generated code
		
		/// <summary>
		/// InitializeComponent must run before any label exists, and the values are stored as
		/// passed, so all trimming happens later at display time.
		/// </summary>
		public frmHardwareInfo(string hardwareId
		                       , string boardRevision
		                       , string cpuInfo
		                       , string ram
		                       , int maxVideoChannels
		                       ,string serialNo
		                       ,string winver
		                       ,string modelNo) : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			//Add any initialization after the InitializeComponent() call
			m_strHardwareId = hardwareId;
			m_strBoardRevision = boardRevision;
			m_nMaxVideoChannels = maxVideoChannels;
			m_strCPUInfo = cpuInfo;
			m_strRam = ram;
			m_strSerialNo = serialNo;
			m_sOSInfo = winver;
			m_strModelNo = modelNo;
			
			InitializeVigilForm(false, 120);
		}
		public PictureBox Image1;
		public Label lblHardwareInfo;
		public Button cmdOK;
		public Label lblMaxChannels;
		public Label lblMaxCameras;
		public Label lblCPUInfo;
		public Label lblCPU;
		public Label lblHardwareIdInfo;
		public Label lblBoardRevisionInfo;
		public Label lblRamInfo;
		public Label lblBoxSNInfo;
		public Label lblOSInfo;
		public Label lblModelNoInfo;
		public Label lblWinver;
		public Label lblBoxSN;
		public Label lblRam;
		public Label lblBoardRevision;
		public Label lblHardwareId;
		private TableLayoutPanel tableLayoutPanel1;
		private FlowLayoutPanel flowLayoutPanel1;
		public Label lblModelNo;

		#endregion
		
		protected override void LoadResourceStrings()
		{
			lblHardwareId.Text = Languages.GetLanString("IDS_HARDWAREID");
			// One-character IDs get a leading zero, so " 5" becomes "05". "12" and an empty ID are
			// shown unchanged. The board revision below follows the same rule.
			if (m_strHardwareId.Trim().Length == 1)
			{
				lblHardwareIdInfo.Text = "0" + m_strHardwareId.Trim();
			}
			else
			{
				lblHardwareIdInfo.Text = m_strHardwareId.Trim();
			}
	
			lblBoardRevision.Text = Languages.GetLanString("IDS_BOARDREVISIONID");
			if (m_strBoardRevision.Trim().Length == 1)
			{
				lblBoardRevisionInfo.Text = "0" + m_strBoardRevision.Trim();
			}
			else
			{
				lblBoardRevisionInfo.Text = m_strBoardRevision.Trim();
			}
	
			lblRam.Text = Languages.GetLanString("IDS_RAM") + ":";
			// A blank value skips the assignment, so the label keeps its empty designer text
			// rather than showing " GB". An input of "8" shows as "8 GB".
			if (m_strRam.Trim().Length > 0)
			{
				lblRamInfo.Text = m_strRam.Trim()+" GB";
			}

			lblBoxSN.Text = Languages.GetLanString("IDS_BOXSERIALNUMBER") + ":";
			if (m_strSerialNo.Trim().Length > 0)
			{
				lblBoxSNInfo.Text = m_strSerialNo.Trim();
			}

			lblWinver.Text = Languages.GetLanString("IDS_OPERATING_SYSTEM") + ":";
			if (m_sOSInfo.Trim().Length > 0)
			{
				lblOSInfo.Text = m_sOSInfo.Trim();
			}

			lblCPU.Text = Languages.GetLanString("IDS_CPUMODELDETAILS")+":";
			if (m_strCPUInfo.Trim().Length > 0)
			{
				lblCPUInfo.Text = m_strCPUInfo.Trim();
			}
			lblModelNo.Text = Languages.GetLanString("IDS_MODEL_NUMBER") + ":";
			if (m_strModelNo.Trim().Length > 0)
			{
				lblModelNoInfo.Text = m_strModelNo.Trim();
			}
			
			lblMaxCameras.Text = Languages.GetLanString("IDS_MAX_ANALOG_CHANNELS") + ":";
			if (m_nMaxVideoChannels > 0)
			{
				lblMaxChannels.Text = m_nMaxVideoChannels.ToString();
			}
			else
			{
				lblMaxChannels.Text = Languages.GetLanString("IDS_NOT_APPLICIABLE");
			}
			
			// The same localized string sets both the window title and the banner heading.
			Text = Languages.GetLanString("IDS_HARDWAREINFO");
			lblHardwareInfo.Text = Languages.GetLanString("IDS_HARDWAREINFO");

			cmdOK.Text = Languages.GetLanString("IDS_OK");
		}

		#region Designer
		
		/// <summary>
		/// Lays out a two-column, ten-row table. Row 0 holds the icon-and-heading banner across
		/// both columns, rows 1 to 8 pair bold captions with value labels, and row 9 holds the OK
		/// button. That button is the AcceptButton and returns DialogResult.OK.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHardwareInfo));
			this.Image1 = new PictureBox();
			this.lblHardwareInfo = new Label();
			this.cmdOK = new Button();
			this.lblMaxChannels = new Label();
			this.lblMaxCameras = new Label();
			this.lblCPUInfo = new Label();
			this.lblCPU = new Label();
			this.lblHardwareIdInfo = new Label();
			this.lblBoardRevisionInfo = new Label();
			this.lblRamInfo = new Label();
			this.lblBoxSNInfo = new Label();
			this.lblOSInfo = new Label();
			this.lblModelNoInfo = new Label();
			this.lblWinver = new Label();
			this.lblBoxSN = new Label();
			this.lblRam = new Label();
			this.lblBoardRevision = new Label();
			this.lblHardwareId = new Label();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.lblModelNo = new Label();
			((System.ComponentModel.ISupportInitialize)this.Image1).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Image1
			// 
			this.Image1.Anchor = AnchorStyles.Left;
			this.Image1.Cursor = Cursors.Default;
			this.Image1.Image = (Image)resources.GetObject("Image1.Image");
			this.Image1.Location = new Point(3, 3);
			this.Image1.Name = "Image1";
			this.Image1.Size = new Size(32, 34);
			this.Image1.TabIndex = 0;
			this.Image1.TabStop = false;
			// 
			// lblHardwareInfo
			// 
			this.lblHardwareInfo.Anchor = AnchorStyles.Left;
			this.lblHardwareInfo.AutoSize = true;
			this.lblHardwareInfo.BackColor = Color.White;
			this.lblHardwareInfo.Cursor = Cursors.Default;
			this.lblHardwareInfo.FlatStyle = FlatStyle.System;
			this.lblHardwareInfo.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblHardwareInfo.ForeColor = SystemColors.ControlText;
			this.lblHardwareInfo.Location = new Point(41, 10);
			this.lblHardwareInfo.Name = "lblHardwareInfo";
			this.lblHardwareInfo.RightToLeft = RightToLeft.No;
			this.lblHardwareInfo.Size = new Size(63, 19);
			this.lblHardwareInfo.TabIndex = 1;
			this.lblHardwareInfo.Text = "Label1";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = AnchorStyles.Right;
			this.cmdOK.AutoSize = true;
			this.cmdOK.BackColor = SystemColors.Control;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.FlatStyle = FlatStyle.System;
			this.cmdOK.ForeColor = SystemColors.ControlText;
			this.cmdOK.Location = new Point(220, 203);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = RightToLeft.No;
			this.cmdOK.Size = new Size(84, 22);
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "&OK";
			this.cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
			this.cmdOK.UseVisualStyleBackColor = false;
			// 
			// lblMaxChannels
			// 
			this.lblMaxChannels.Anchor = AnchorStyles.Left;
			this.lblMaxChannels.AutoSize = true;
			this.lblMaxChannels.BackColor = SystemColors.Control;
			this.lblMaxChannels.Cursor = Cursors.Default;
			this.lblMaxChannels.FlatStyle = FlatStyle.System;
			this.lblMaxChannels.ForeColor = SystemColors.ControlText;
			this.lblMaxChannels.Location = new Point(144, 163);
			this.lblMaxChannels.Name = "lblMaxChannels";
			this.lblMaxChannels.RightToLeft = RightToLeft.No;
			this.lblMaxChannels.Size = new Size(0, 13);
			this.lblMaxChannels.TabIndex = 15;
			// 
			// lblMaxCameras
			// 
			this.lblMaxCameras.Anchor = AnchorStyles.Left;
			this.lblMaxCameras.AutoSize = true;
			this.lblMaxCameras.BackColor = SystemColors.Control;
			this.lblMaxCameras.Cursor = Cursors.Default;
			this.lblMaxCameras.FlatStyle = FlatStyle.System;
			this.lblMaxCameras.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblMaxCameras.ForeColor = SystemColors.ControlText;
			this.lblMaxCameras.Location = new Point(3, 163);
			this.lblMaxCameras.Margin = new Padding(3);
			this.lblMaxCameras.Name = "lblMaxCameras";
			this.lblMaxCameras.RightToLeft = RightToLeft.No;
			this.lblMaxCameras.Size = new Size(119, 13);
			this.lblMaxCameras.TabIndex = 14;
			this.lblMaxCameras.Text = "Max Video Channels";
			// 
			// lblCPUInfo
			// 
			this.lblCPUInfo.Anchor = AnchorStyles.Left;
			this.lblCPUInfo.AutoSize = true;
			this.lblCPUInfo.BackColor = SystemColors.Control;
			this.lblCPUInfo.Cursor = Cursors.Default;
			this.lblCPUInfo.FlatStyle = FlatStyle.System;
			this.lblCPUInfo.ForeColor = SystemColors.ControlText;
			this.lblCPUInfo.Location = new Point(144, 87);
			this.lblCPUInfo.Name = "lblCPUInfo";
			this.lblCPUInfo.RightToLeft = RightToLeft.No;
			this.lblCPUInfo.Size = new Size(0, 13);
			this.lblCPUInfo.TabIndex = 7;
			// 
			// lblCPU
			// 
			this.lblCPU.Anchor = AnchorStyles.Left;
			this.lblCPU.AutoSize = true;
			this.lblCPU.BackColor = SystemColors.Control;
			this.lblCPU.Cursor = Cursors.Default;
			this.lblCPU.FlatStyle = FlatStyle.System;
			this.lblCPU.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblCPU.ForeColor = SystemColors.ControlText;
			this.lblCPU.Location = new Point(3, 87);
			this.lblCPU.Margin = new Padding(3);
			this.lblCPU.Name = "lblCPU";
			this.lblCPU.RightToLeft = RightToLeft.No;
			this.lblCPU.Size = new Size(135, 13);
			this.lblCPU.TabIndex = 6;
			this.lblCPU.Text = "CPU Model and Details:";
			// 
			// lblHardwareIdInfo
			// 
			this.lblHardwareIdInfo.Anchor = AnchorStyles.Left;
			this.lblHardwareIdInfo.AutoSize = true;
			this.lblHardwareIdInfo.BackColor = SystemColors.Control;
			this.lblHardwareIdInfo.Cursor = Cursors.Default;
			this.lblHardwareIdInfo.FlatStyle = FlatStyle.System;
			this.lblHardwareIdInfo.ForeColor = SystemColors.ControlText;
			this.lblHardwareIdInfo.Location = new Point(144, 49);
			this.lblHardwareIdInfo.Name = "lblHardwareIdInfo";
			this.lblHardwareIdInfo.RightToLeft = RightToLeft.No;
			this.lblHardwareIdInfo.Size = new Size(0, 13);
			this.lblHardwareIdInfo.TabIndex = 3;
			// 
			// lblBoardRevisionInfo
			// 
			this.lblBoardRevisionInfo.Anchor = AnchorStyles.Left;
			this.lblBoardRevisionInfo.AutoSize = true;
			this.lblBoardRevisionInfo.BackColor = SystemColors.Control;
			this.lblBoardRevisionInfo.Cursor = Cursors.Default;
			this.lblBoardRevisionInfo.FlatStyle = FlatStyle.System;
			this.lblBoardRevisionInfo.ForeColor = SystemColors.ControlText;
			this.lblBoardRevisionInfo.Location = new Point(144, 68);
			this.lblBoardRevisionInfo.Name = "lblBoardRevisionInfo";
			this.lblBoardRevisionInfo.RightToLeft = RightToLeft.No;
			this.lblBoardRevisionInfo.Size = new Size(0, 13);
			this.lblBoardRevisionInfo.TabIndex = 5;
			// 
			// lblRamInfo
			// 
			this.lblRamInfo.Anchor = AnchorStyles.Left;
			this.lblRamInfo.AutoSize = true;
			this.lblRamInfo.BackColor = SystemColors.Control;
			this.lblRamInfo.Cursor = Cursors.Default;
			this.lblRamInfo.FlatStyle = FlatStyle.System;
			this.lblRamInfo.ForeColor = SystemColors.ControlText;
			this.lblRamInfo.Location = new Point(144, 106);
			this.lblRamInfo.Name = "lblRamInfo";
			this.lblRamInfo.RightToLeft = RightToLeft.No;
			this.lblRamInfo.Size = new Size(0, 13);
			this.lblRamInfo.TabIndex = 8;
			// 
			// lblBoxSNInfo
			// 
			this.lblBoxSNInfo.Anchor = AnchorStyles.Left;
			this.lblBoxSNInfo.AutoSize = true;
			this.lblBoxSNInfo.BackColor = SystemColors.Control;
			this.lblBoxSNInfo.Cursor = Cursors.Default;
			this.lblBoxSNInfo.FlatStyle = FlatStyle.System;
			this.lblBoxSNInfo.ForeColor = SystemColors.ControlText;
			this.lblBoxSNInfo.Location = new Point(144, 125);
			this.lblBoxSNInfo.Name = "lblBoxSNInfo";
			this.lblBoxSNInfo.RightToLeft = RightToLeft.No;
			this.lblBoxSNInfo.Size = new Size(0, 13);
			this.lblBoxSNInfo.TabIndex = 11;
			// 
			// lblOSInfo
			// 
			this.lblOSInfo.Anchor = AnchorStyles.Left;
			this.lblOSInfo.AutoSize = true;
			this.lblOSInfo.BackColor = SystemColors.Control;
			this.lblOSInfo.Cursor = Cursors.Default;
			this.lblOSInfo.FlatStyle = FlatStyle.System;
			this.lblOSInfo.ForeColor = SystemColors.ControlText;
			this.lblOSInfo.Location = new Point(144, 144);
			this.lblOSInfo.Name = "lblWinverInfo";
			this.lblOSInfo.RightToLeft = RightToLeft.No;
			this.lblOSInfo.Size = new Size(0, 13);
			this.lblOSInfo.TabIndex = 13;
			// 
			// lblWinver
			// 
			this.lblWinver.Anchor = AnchorStyles.Left;
			this.lblWinver.AutoSize = true;
			this.lblWinver.BackColor = SystemColors.Control;
			this.lblWinver.Cursor = Cursors.Default;
			this.lblWinver.FlatStyle = FlatStyle.System;
			this.lblWinver.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblWinver.ForeColor = SystemColors.ControlText;
			this.lblWinver.Location = new Point(3, 144);
			this.lblWinver.Margin = new Padding(3);
			this.lblWinver.Name = "lblWinver";
			this.lblWinver.RightToLeft = RightToLeft.No;
			this.lblWinver.Size = new Size(108, 13);
			this.lblWinver.TabIndex = 12;
			this.lblWinver.Text = "Windows Version: ";
			// 
			// lblBoxSN
			// 
			this.lblBoxSN.Anchor = AnchorStyles.Left;
			this.lblBoxSN.AutoSize = true;
			this.lblBoxSN.BackColor = SystemColors.Control;
			this.lblBoxSN.Cursor = Cursors.Default;
			this.lblBoxSN.FlatStyle = FlatStyle.System;
			this.lblBoxSN.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblBoxSN.ForeColor = SystemColors.ControlText;
			this.lblBoxSN.Location = new Point(3, 125);
			this.lblBoxSN.Margin = new Padding(3);
			this.lblBoxSN.Name = "lblBoxSN";
			this.lblBoxSN.RightToLeft = RightToLeft.No;
			this.lblBoxSN.Size = new Size(89, 13);
			this.lblBoxSN.TabIndex = 10;
			this.lblBoxSN.Text = "Box Serial No.: ";
			// 
			// lblRam
			// 
			this.lblRam.Anchor = AnchorStyles.Left;
			this.lblRam.AutoSize = true;
			this.lblRam.BackColor = SystemColors.Control;
			this.lblRam.Cursor = Cursors.Default;
			this.lblRam.FlatStyle = FlatStyle.System;
			this.lblRam.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblRam.ForeColor = SystemColors.ControlText;
			this.lblRam.Location = new Point(3, 106);
			this.lblRam.Margin = new Padding(3);
			this.lblRam.Name = "lblRam";
			this.lblRam.RightToLeft = RightToLeft.No;
			this.lblRam.Size = new Size(39, 13);
			this.lblRam.TabIndex = 9;
			this.lblRam.Text = "Ram: ";
			// 
			// lblBoardRevision
			// 
			this.lblBoardRevision.Anchor = AnchorStyles.Left;
			this.lblBoardRevision.AutoSize = true;
			this.lblBoardRevision.BackColor = SystemColors.Control;
			this.lblBoardRevision.Cursor = Cursors.Default;
			this.lblBoardRevision.FlatStyle = FlatStyle.System;
			this.lblBoardRevision.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblBoardRevision.ForeColor = SystemColors.ControlText;
			this.lblBoardRevision.Location = new Point(3, 68);
			this.lblBoardRevision.Margin = new Padding(3);
			this.lblBoardRevision.Name = "lblBoardRevision";
			this.lblBoardRevision.RightToLeft = RightToLeft.No;
			this.lblBoardRevision.Size = new Size(74, 13);
			this.lblBoardRevision.TabIndex = 4;
			this.lblBoardRevision.Text = "Revision ID:";
			// 
			// lblHardwareId
			// 
			this.lblHardwareId.Anchor = AnchorStyles.Left;
			this.lblHardwareId.AutoSize = true;
			this.lblHardwareId.BackColor = SystemColors.Control;
			this.lblHardwareId.Cursor = Cursors.Default;
			this.lblHardwareId.FlatStyle = FlatStyle.System;
			this.lblHardwareId.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblHardwareId.ForeColor = SystemColors.ControlText;
			this.lblHardwareId.Location = new Point(3, 49);
			this.lblHardwareId.Margin = new Padding(3);
			this.lblHardwareId.Name = "lblHardwareId";
			this.lblHardwareId.RightToLeft = RightToLeft.No;
			this.lblHardwareId.Size = new Size(81, 13);
			this.lblHardwareId.TabIndex = 2;
			this.lblHardwareId.Text = "Hardware ID:";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cmdOK, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblMaxCameras, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblRamInfo, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblBoardRevisionInfo, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblCPUInfo, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblMaxChannels, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblHardwareIdInfo, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblCPU, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblWinver, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblBoxSN, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblRam, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblBoxSNInfo, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblOSInfo, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblHardwareId, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblBoardRevision, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblModelNo, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblModelNoInfo, 1, 8);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(8, 8);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 10;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(307, 231);
			this.tableLayoutPanel1.TabIndex = 17;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.BackColor = Color.White;
			this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
			this.flowLayoutPanel1.Controls.Add(this.Image1);
			this.flowLayoutPanel1.Controls.Add(this.lblHardwareInfo);
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Location = new Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(301, 40);
			this.flowLayoutPanel1.TabIndex = 18;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// lblModelNo
			// 
			this.lblModelNo.Anchor = AnchorStyles.Left;
			this.lblModelNo.AutoSize = true;
			this.lblModelNo.FlatStyle = FlatStyle.System;
			this.lblModelNo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblModelNo.Location = new Point(3, 182);
			this.lblModelNo.Margin = new Padding(3);
			this.lblModelNo.Name = "lblModelNo";
			this.lblModelNo.Size = new Size(61, 13);
			this.lblModelNo.TabIndex = 19;
			this.lblModelNo.Text = "Model No.";
			// 
			// lblModelNoInfo
			// 
			this.lblModelNoInfo.Anchor = AnchorStyles.Left;
			this.lblModelNoInfo.AutoSize = true;
			this.lblModelNoInfo.BackColor = SystemColors.Control;
			this.lblModelNoInfo.Cursor = Cursors.Default;
			this.lblModelNoInfo.FlatStyle = FlatStyle.System;
			this.lblModelNoInfo.ForeColor = SystemColors.ControlText;
			this.lblModelNoInfo.Location = new Point(144, 182);
			this.lblModelNoInfo.Name = "lblModelNoInfo";
			this.lblModelNoInfo.RightToLeft = RightToLeft.No;
			this.lblModelNoInfo.Size = new Size(0, 13);
			this.lblModelNoInfo.TabIndex = 20;
			// 
			// frmHardwareInfo
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(323, 247);
			this.ControlBox = false;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Cursor = Cursors.Default;
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Location = new Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHardwareInfo";
			this.Padding = new Padding(8);
			this.RightToLeft = RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "frmHardwareInfo";
			((System.ComponentModel.ISupportInitialize)this.Image1).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
	}
}
