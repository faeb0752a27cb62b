using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.VirtualSwitch
{
	internal partial class frmVirtualSwitchControl
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip toolTipMain;
		private System.Windows.Forms.Button _cmdLayout_0;
		private System.Windows.Forms.Button _cmdLayout_1;
		private System.Windows.Forms.Button _cmdLayout_2;
		private System.Windows.Forms.Button _cmdLayout_3;
		public System.Windows.Forms.ToolStripStatusLabel Status;
		public System.Windows.Forms.StatusStrip sb;
		public System.Windows.Forms.Timer tmrMouseWheel;
		public System.Windows.Forms.Label lblPTZ;
		public System.Windows.Forms.Label lblInput;
		public System.Windows.Forms.Label lblKeypad;
		public System.Windows.Forms.Label lblCamNum;
		public System.Windows.Forms.Label lblMon;
		public System.Windows.Forms.Label lblCamera;
		public System.Windows.Forms.Label lblMonNum;
		public System.Windows.Forms.GroupBox fraStatus;
		public System.Windows.Forms.Button cmdClose;
		public System.Windows.Forms.Button cmdOpen;
		public System.Windows.Forms.Button cmdFar;
		public System.Windows.Forms.Button cmdNear;
		public System.Windows.Forms.Button cmdOut;
		public System.Windows.Forms.Button cmdIn;
		public System.Windows.Forms.GroupBox fraCamControl;
		public System.Windows.Forms.Button cmdEsc;
		private System.Windows.Forms.Button _cmdNumber_0;
		private System.Windows.Forms.Button _cmdNumber_1;
		private System.Windows.Forms.Button _cmdNumber_2;
		private System.Windows.Forms.Button _cmdNumber_3;
		private System.Windows.Forms.Button _cmdNumber_4;
		private System.Windows.Forms.Button _cmdNumber_5;
		private System.Windows.Forms.Button _cmdNumber_6;
		private System.Windows.Forms.Button _cmdNumber_7;
		private System.Windows.Forms.Button _cmdNumber_8;
		private System.Windows.Forms.Button _cmdNumber_9;
		public System.Windows.Forms.Button cmdCam;
		public System.Windows.Forms.GroupBox fraKeypad;
		public System.Windows.Forms.Button cmdExit;
		public System.Windows.Forms.Button cmdPreset;
		public System.Windows.Forms.Button cmdNext;
		public System.Windows.Forms.Button cmdPrev;
		public System.Windows.Forms.Button cmdMon;
		public System.Windows.Forms.GroupBox fraMenu;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMainForm;
		private System.Windows.Forms.Integration.ElementHost padHost;
		private BriraZo.NET.Joypad joypad;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutMenu;
		private System.Windows.Forms.TableLayoutPanel tableLayoutCamControl;
		private System.Windows.Forms.TableLayoutPanel tableLayoutStatus;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutStatusLeft;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutStatusRight;
		private System.Windows.Forms.TableLayoutPanel tableLayoutKeypad;
		public System.Windows.Forms.Button[] cmdLayout = new System.Windows.Forms.Button[4];
		public System.Windows.Forms.Button[] cmdNumber = new System.Windows.Forms.Button[10];
		private string[] visualControls = new string[] { "components", "ToolTipMain", "_cmdLayout_0", "_cmdLayout_1", "_cmdLayout_2", "_cmdLayout_3", "Status", "sb", "tmrMouseWheel", "ws", "lblPTZ", "lblInput", "lblKeypad", "lblCamNum", "lblMon", "lblCamera", "lblMonNum", "fraStatus", "cmdClose", "cmdOpen", "cmdFar", "cmdNear", "cmdOut", "cmdIn", "Joypad1", "fraCamControl", "cmdEsc", "_cmdNumber_0", "_cmdNumber_1", "_cmdNumber_2", "_cmdNumber_3", "_cmdNumber_4", "_cmdNumber_5", "_cmdNumber_6", "_cmdNumber_7", "_cmdNumber_8", "_cmdNumber_9", "cmdCam", "fraKeypad", "cmdExit", "cmdPreset", "cmdNext", "cmdPrev", "cmdMon", "fraMenu", "cmdLayout", "cmdNumber", "commandButtonHelper1" };

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVirtualSwitchControl));
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this._cmdLayout_0 = new System.Windows.Forms.Button();
			this._cmdLayout_1 = new System.Windows.Forms.Button();
			this._cmdLayout_2 = new System.Windows.Forms.Button();
			this._cmdLayout_3 = new System.Windows.Forms.Button();
			this.sb = new System.Windows.Forms.StatusStrip();
			this.Status = new System.Windows.Forms.ToolStripStatusLabel();
			this.tmrMouseWheel = new System.Windows.Forms.Timer(this.components);
			this.fraStatus = new System.Windows.Forms.GroupBox();
			this.tableLayoutStatus = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutStatusLeft = new System.Windows.Forms.FlowLayoutPanel();
			this.lblMon = new System.Windows.Forms.Label();
			this.lblMonNum = new System.Windows.Forms.Label();
			this.lblCamera = new System.Windows.Forms.Label();
			this.lblCamNum = new System.Windows.Forms.Label();
			this.flowLayoutStatusRight = new System.Windows.Forms.FlowLayoutPanel();
			this.lblKeypad = new System.Windows.Forms.Label();
			this.lblInput = new System.Windows.Forms.Label();
			this.lblPTZ = new System.Windows.Forms.Label();
			this.fraCamControl = new System.Windows.Forms.GroupBox();
			this.tableLayoutCamControl = new System.Windows.Forms.TableLayoutPanel();
			this.padHost = new System.Windows.Forms.Integration.ElementHost();
			this.joypad = new BriraZo.NET.Joypad();
			this.cmdIn = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdNear = new System.Windows.Forms.Button();
			this.cmdFar = new System.Windows.Forms.Button();
			this.cmdOpen = new System.Windows.Forms.Button();
			this.cmdOut = new System.Windows.Forms.Button();
			this.fraKeypad = new System.Windows.Forms.GroupBox();
			this.tableLayoutKeypad = new System.Windows.Forms.TableLayoutPanel();
			this.cmdEsc = new System.Windows.Forms.Button();
			this._cmdNumber_1 = new System.Windows.Forms.Button();
			this._cmdNumber_0 = new System.Windows.Forms.Button();
			this._cmdNumber_2 = new System.Windows.Forms.Button();
			this.cmdCam = new System.Windows.Forms.Button();
			this._cmdNumber_9 = new System.Windows.Forms.Button();
			this._cmdNumber_8 = new System.Windows.Forms.Button();
			this._cmdNumber_7 = new System.Windows.Forms.Button();
			this._cmdNumber_6 = new System.Windows.Forms.Button();
			this._cmdNumber_5 = new System.Windows.Forms.Button();
			this._cmdNumber_4 = new System.Windows.Forms.Button();
			this._cmdNumber_3 = new System.Windows.Forms.Button();
			this.cmdExit = new System.Windows.Forms.Button();
			this.fraMenu = new System.Windows.Forms.GroupBox();
			this.flowLayoutMenu = new System.Windows.Forms.FlowLayoutPanel();
			this.cmdMon = new System.Windows.Forms.Button();
			this.cmdPrev = new System.Windows.Forms.Button();
			this.cmdNext = new System.Windows.Forms.Button();
			this.cmdPreset = new System.Windows.Forms.Button();
			this.tableLayoutPanelMainForm = new System.Windows.Forms.TableLayoutPanel();
			this.sb.SuspendLayout();
			this.fraStatus.SuspendLayout();
			this.tableLayoutStatus.SuspendLayout();
			this.flowLayoutStatusLeft.SuspendLayout();
			this.flowLayoutStatusRight.SuspendLayout();
			this.fraCamControl.SuspendLayout();
			this.tableLayoutCamControl.SuspendLayout();
			this.fraKeypad.SuspendLayout();
			this.tableLayoutKeypad.SuspendLayout();
			this.fraMenu.SuspendLayout();
			this.flowLayoutMenu.SuspendLayout();
			this.tableLayoutPanelMainForm.SuspendLayout();
			this.SuspendLayout();
			// 
			// _cmdLayout_0
			// 
			this._cmdLayout_0.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._cmdLayout_0.AutoSize = true;
			this._cmdLayout_0.BackColor = System.Drawing.Color.Transparent;
			this._cmdLayout_0.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdLayout_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdLayout_0.Image = ((System.Drawing.Image)(resources.GetObject("_cmdLayout_0.Image")));
			this._cmdLayout_0.Location = new System.Drawing.Point(428, 134);
			this._cmdLayout_0.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._cmdLayout_0.Name = "_cmdLayout_0";
			this._cmdLayout_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdLayout_0.Size = new System.Drawing.Size(40, 50);
			this._cmdLayout_0.TabIndex = 33;
			this._cmdLayout_0.TabStop = false;
			this._cmdLayout_0.Text = "1x1";
			this._cmdLayout_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdLayout_0.UseVisualStyleBackColor = false;
			this._cmdLayout_0.Click += new System.EventHandler(this.CmdLayout_Click);
			// 
			// _cmdLayout_1
			// 
			this._cmdLayout_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._cmdLayout_1.AutoSize = true;
			this._cmdLayout_1.BackColor = System.Drawing.Color.Transparent;
			this._cmdLayout_1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdLayout_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdLayout_1.Image = ((System.Drawing.Image)(resources.GetObject("_cmdLayout_1.Image")));
			this._cmdLayout_1.Location = new System.Drawing.Point(428, 190);
			this._cmdLayout_1.Name = "_cmdLayout_1";
			this._cmdLayout_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdLayout_1.Size = new System.Drawing.Size(40, 50);
			this._cmdLayout_1.TabIndex = 32;
			this._cmdLayout_1.TabStop = false;
			this._cmdLayout_1.Text = "2x2";
			this._cmdLayout_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdLayout_1.UseVisualStyleBackColor = false;
			this._cmdLayout_1.Click += new System.EventHandler(this.CmdLayout_Click);
			// 
			// _cmdLayout_2
			// 
			this._cmdLayout_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._cmdLayout_2.AutoSize = true;
			this._cmdLayout_2.BackColor = System.Drawing.Color.Transparent;
			this._cmdLayout_2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdLayout_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdLayout_2.Image = ((System.Drawing.Image)(resources.GetObject("_cmdLayout_2.Image")));
			this._cmdLayout_2.Location = new System.Drawing.Point(428, 246);
			this._cmdLayout_2.Name = "_cmdLayout_2";
			this._cmdLayout_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdLayout_2.Size = new System.Drawing.Size(40, 50);
			this._cmdLayout_2.TabIndex = 31;
			this._cmdLayout_2.TabStop = false;
			this._cmdLayout_2.Text = "3x3";
			this._cmdLayout_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdLayout_2.UseVisualStyleBackColor = false;
			this._cmdLayout_2.Click += new System.EventHandler(this.CmdLayout_Click);
			// 
			// _cmdLayout_3
			// 
			this._cmdLayout_3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._cmdLayout_3.AutoSize = true;
			this._cmdLayout_3.BackColor = System.Drawing.Color.Transparent;
			this._cmdLayout_3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdLayout_3.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdLayout_3.Image = ((System.Drawing.Image)(resources.GetObject("_cmdLayout_3.Image")));
			this._cmdLayout_3.Location = new System.Drawing.Point(428, 302);
			this._cmdLayout_3.Name = "_cmdLayout_3";
			this._cmdLayout_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdLayout_3.Size = new System.Drawing.Size(40, 50);
			this._cmdLayout_3.TabIndex = 30;
			this._cmdLayout_3.TabStop = false;
			this._cmdLayout_3.Text = "4x4";
			this._cmdLayout_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdLayout_3.UseVisualStyleBackColor = false;
			this._cmdLayout_3.Click += new System.EventHandler(this.CmdLayout_Click);
			// 
			// sb
			// 
			this.sb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.Status});
			this.sb.Location = new System.Drawing.Point(0, 408);
			this.sb.Margin = new System.Windows.Forms.Padding(3);
			this.sb.Name = "sb";
			this.sb.ShowItemToolTips = true;
			this.sb.Size = new System.Drawing.Size(476, 22);
			this.sb.TabIndex = 27;
			// 
			// Status
			// 
			this.Status.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.Status.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.Status.DoubleClickEnabled = true;
			this.Status.Margin = new System.Windows.Forms.Padding(0);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(4, 22);
			this.Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tmrMouseWheel
			// 
			this.tmrMouseWheel.Interval = 250;
			this.tmrMouseWheel.Tick += new System.EventHandler(this.TmrMouseWheel_Tick);
			// 
			// fraStatus
			// 
			this.fraStatus.AutoSize = true;
			this.tableLayoutPanelMainForm.SetColumnSpan(this.fraStatus, 3);
			this.fraStatus.Controls.Add(this.tableLayoutStatus);
			this.fraStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fraStatus.Location = new System.Drawing.Point(8, 3);
			this.fraStatus.Name = "fraStatus";
			this.fraStatus.Size = new System.Drawing.Size(460, 49);
			this.fraStatus.TabIndex = 35;
			this.fraStatus.TabStop = false;
			// 
			// tableLayoutStatus
			// 
			this.tableLayoutStatus.AutoSize = true;
			this.tableLayoutStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutStatus.ColumnCount = 2;
			this.tableLayoutStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutStatus.Controls.Add(this.flowLayoutStatusLeft, 0, 0);
			this.tableLayoutStatus.Controls.Add(this.flowLayoutStatusRight, 1, 0);
			this.tableLayoutStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutStatus.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutStatus.Name = "tableLayoutStatus";
			this.tableLayoutStatus.RowCount = 1;
			this.tableLayoutStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutStatus.Size = new System.Drawing.Size(454, 29);
			this.tableLayoutStatus.TabIndex = 40;
			// 
			// flowLayoutStatusLeft
			// 
			this.flowLayoutStatusLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.flowLayoutStatusLeft.AutoSize = true;
			this.flowLayoutStatusLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutStatusLeft.Controls.Add(this.lblMon);
			this.flowLayoutStatusLeft.Controls.Add(this.lblMonNum);
			this.flowLayoutStatusLeft.Controls.Add(this.lblCamera);
			this.flowLayoutStatusLeft.Controls.Add(this.lblCamNum);
			this.flowLayoutStatusLeft.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutStatusLeft.Name = "flowLayoutStatusLeft";
			this.flowLayoutStatusLeft.Size = new System.Drawing.Size(275, 23);
			this.flowLayoutStatusLeft.TabIndex = 40;
			this.flowLayoutStatusLeft.WrapContents = false;
			// 
			// lblMon
			// 
			this.lblMon.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMon.AutoSize = true;
			this.lblMon.BackColor = System.Drawing.SystemColors.Control;
			this.lblMon.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMon.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMon.ForeColor = System.Drawing.Color.Black;
			this.lblMon.Location = new System.Drawing.Point(3, 3);
			this.lblMon.Name = "lblMon";
			this.lblMon.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblMon.Size = new System.Drawing.Size(62, 16);
			this.lblMon.TabIndex = 15;
			this.lblMon.Text = "Monitor:";
			// 
			// lblMonNum
			// 
			this.lblMonNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMonNum.AutoSize = true;
			this.lblMonNum.BackColor = System.Drawing.SystemColors.Control;
			this.lblMonNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMonNum.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMonNum.ForeColor = System.Drawing.Color.Blue;
			this.lblMonNum.Location = new System.Drawing.Point(71, 0);
			this.lblMonNum.Name = "lblMonNum";
			this.lblMonNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblMonNum.Size = new System.Drawing.Size(46, 23);
			this.lblMonNum.TabIndex = 13;
			this.lblMonNum.Text = "999";
			// 
			// lblCamera
			// 
			this.lblCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCamera.AutoSize = true;
			this.lblCamera.BackColor = System.Drawing.SystemColors.Control;
			this.lblCamera.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCamera.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCamera.ForeColor = System.Drawing.Color.Black;
			this.lblCamera.Location = new System.Drawing.Point(123, 3);
			this.lblCamera.Name = "lblCamera";
			this.lblCamera.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCamera.Size = new System.Drawing.Size(61, 16);
			this.lblCamera.TabIndex = 14;
			this.lblCamera.Text = "Camera:";
			// 
			// lblCamNum
			// 
			this.lblCamNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCamNum.AutoSize = true;
			this.lblCamNum.BackColor = System.Drawing.SystemColors.Control;
			this.lblCamNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCamNum.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCamNum.ForeColor = System.Drawing.Color.Blue;
			this.lblCamNum.Location = new System.Drawing.Point(190, 0);
			this.lblCamNum.Name = "lblCamNum";
			this.lblCamNum.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCamNum.Size = new System.Drawing.Size(82, 23);
			this.lblCamNum.TabIndex = 12;
			this.lblCamNum.Text = "999999";
			// 
			// flowLayoutStatusRight
			// 
			this.flowLayoutStatusRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.flowLayoutStatusRight.AutoSize = true;
			this.flowLayoutStatusRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutStatusRight.Controls.Add(this.lblKeypad);
			this.flowLayoutStatusRight.Controls.Add(this.lblInput);
			this.flowLayoutStatusRight.Controls.Add(this.lblPTZ);
			this.flowLayoutStatusRight.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutStatusRight.Location = new System.Drawing.Point(284, 4);
			this.flowLayoutStatusRight.Name = "flowLayoutStatusRight";
			this.flowLayoutStatusRight.Size = new System.Drawing.Size(167, 21);
			this.flowLayoutStatusRight.TabIndex = 40;
			this.flowLayoutStatusRight.WrapContents = false;
			// 
			// lblKeypad
			// 
			this.lblKeypad.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblKeypad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblKeypad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblKeypad.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblKeypad.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKeypad.ForeColor = System.Drawing.Color.Red;
			this.lblKeypad.Location = new System.Drawing.Point(93, 0);
			this.lblKeypad.Name = "lblKeypad";
			this.lblKeypad.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblKeypad.Size = new System.Drawing.Size(71, 21);
			this.lblKeypad.TabIndex = 28;
			this.lblKeypad.Text = "123456";
			// 
			// lblInput
			// 
			this.lblInput.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblInput.AutoSize = true;
			this.lblInput.BackColor = System.Drawing.SystemColors.Control;
			this.lblInput.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblInput.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInput.ForeColor = System.Drawing.Color.Black;
			this.lblInput.Location = new System.Drawing.Point(40, 2);
			this.lblInput.Name = "lblInput";
			this.lblInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInput.Size = new System.Drawing.Size(47, 16);
			this.lblInput.TabIndex = 29;
			this.lblInput.Text = "Input:";
			// 
			// lblPTZ
			// 
			this.lblPTZ.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPTZ.AutoSize = true;
			this.lblPTZ.BackColor = System.Drawing.SystemColors.Control;
			this.lblPTZ.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPTZ.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPTZ.ForeColor = System.Drawing.Color.Blue;
			this.lblPTZ.Location = new System.Drawing.Point(-39, 2);
			this.lblPTZ.Name = "lblPTZ";
			this.lblPTZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblPTZ.Size = new System.Drawing.Size(73, 16);
			this.lblPTZ.TabIndex = 36;
			this.lblPTZ.Text = "Digital PTZ";
			this.lblPTZ.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fraCamControl
			// 
			this.fraCamControl.AutoSize = true;
			this.fraCamControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraCamControl.Controls.Add(this.tableLayoutCamControl);
			this.fraCamControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fraCamControl.Location = new System.Drawing.Point(206, 128);
			this.fraCamControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
			this.fraCamControl.Name = "fraCamControl";
			this.fraCamControl.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.tableLayoutPanelMainForm.SetRowSpan(this.fraCamControl, 5);
			this.fraCamControl.Size = new System.Drawing.Size(216, 286);
			this.fraCamControl.TabIndex = 36;
			this.fraCamControl.TabStop = false;
			// 
			// tableLayoutCamControl
			// 
			this.tableLayoutCamControl.AutoSize = true;
			this.tableLayoutCamControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutCamControl.ColumnCount = 3;
			this.tableLayoutCamControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutCamControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutCamControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutCamControl.Controls.Add(this.padHost, 0, 0);
			this.tableLayoutCamControl.Controls.Add(this.cmdIn, 0, 1);
			this.tableLayoutCamControl.Controls.Add(this.cmdClose, 2, 2);
			this.tableLayoutCamControl.Controls.Add(this.cmdNear, 1, 1);
			this.tableLayoutCamControl.Controls.Add(this.cmdFar, 1, 2);
			this.tableLayoutCamControl.Controls.Add(this.cmdOpen, 2, 1);
			this.tableLayoutCamControl.Controls.Add(this.cmdOut, 0, 2);
			this.tableLayoutCamControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutCamControl.Location = new System.Drawing.Point(3, 14);
			this.tableLayoutCamControl.Name = "tableLayoutCamControl";
			this.tableLayoutCamControl.RowCount = 3;
			this.tableLayoutCamControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutCamControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutCamControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutCamControl.Size = new System.Drawing.Size(210, 269);
			this.tableLayoutCamControl.TabIndex = 40;
			// 
			// padHost
			// 
			this.padHost.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableLayoutCamControl.SetColumnSpan(this.padHost, 3);
			this.padHost.Location = new System.Drawing.Point(9, 7);
			this.padHost.Name = "padHost";
			this.padHost.Size = new System.Drawing.Size(192, 179);
			this.padHost.TabIndex = 27;
			this.padHost.Text = "elementHost1";
			this.padHost.Child = this.joypad;
			// 
			// cmdIn
			// 
			this.cmdIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdIn.AutoSize = true;
			this.cmdIn.BackColor = System.Drawing.SystemColors.Control;
			this.cmdIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdIn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdIn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdIn.Location = new System.Drawing.Point(3, 196);
			this.cmdIn.Name = "cmdIn";
			this.cmdIn.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdIn.Size = new System.Drawing.Size(58, 32);
			this.cmdIn.TabIndex = 21;
			this.cmdIn.TabStop = false;
			this.cmdIn.Text = "In";
			this.cmdIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdIn.UseVisualStyleBackColor = false;
			this.cmdIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdIn_MouseDown);
			this.cmdIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdIn_MouseUp);
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cmdClose.AutoSize = true;
			this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdClose.Location = new System.Drawing.Point(149, 234);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdClose.Size = new System.Drawing.Size(58, 32);
			this.cmdClose.TabIndex = 26;
			this.cmdClose.TabStop = false;
			this.cmdClose.Text = "Close";
			this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdClose.UseVisualStyleBackColor = false;
			this.cmdClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdClose_MouseDown);
			this.cmdClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdClose_MouseUp);
			// 
			// cmdNear
			// 
			this.cmdNear.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmdNear.AutoSize = true;
			this.cmdNear.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdNear.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdNear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdNear.Location = new System.Drawing.Point(75, 196);
			this.cmdNear.Name = "cmdNear";
			this.cmdNear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNear.Size = new System.Drawing.Size(58, 32);
			this.cmdNear.TabIndex = 23;
			this.cmdNear.TabStop = false;
			this.cmdNear.Text = "Near";
			this.cmdNear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdNear.UseVisualStyleBackColor = false;
			this.cmdNear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdNear_MouseDown);
			this.cmdNear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdNear_MouseUp);
			// 
			// cmdFar
			// 
			this.cmdFar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmdFar.AutoSize = true;
			this.cmdFar.BackColor = System.Drawing.SystemColors.Control;
			this.cmdFar.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdFar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdFar.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdFar.Location = new System.Drawing.Point(75, 234);
			this.cmdFar.Name = "cmdFar";
			this.cmdFar.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdFar.Size = new System.Drawing.Size(58, 32);
			this.cmdFar.TabIndex = 24;
			this.cmdFar.TabStop = false;
			this.cmdFar.Text = "Far";
			this.cmdFar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdFar.UseVisualStyleBackColor = false;
			this.cmdFar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdFar_MouseDown);
			this.cmdFar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdFar_MouseUp);
			// 
			// cmdOpen
			// 
			this.cmdOpen.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cmdOpen.AutoSize = true;
			this.cmdOpen.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOpen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdOpen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOpen.Location = new System.Drawing.Point(149, 196);
			this.cmdOpen.Name = "cmdOpen";
			this.cmdOpen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOpen.Size = new System.Drawing.Size(58, 32);
			this.cmdOpen.TabIndex = 25;
			this.cmdOpen.TabStop = false;
			this.cmdOpen.Text = "Open";
			this.cmdOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdOpen.UseVisualStyleBackColor = false;
			this.cmdOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdOpen_MouseDown);
			this.cmdOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdOpen_MouseUp);
			// 
			// cmdOut
			// 
			this.cmdOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdOut.AutoSize = true;
			this.cmdOut.BackColor = System.Drawing.SystemColors.Control;
			this.cmdOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdOut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdOut.Location = new System.Drawing.Point(3, 234);
			this.cmdOut.Name = "cmdOut";
			this.cmdOut.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOut.Size = new System.Drawing.Size(58, 32);
			this.cmdOut.TabIndex = 22;
			this.cmdOut.TabStop = false;
			this.cmdOut.Text = "Out";
			this.cmdOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdOut.UseVisualStyleBackColor = false;
			this.cmdOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CmdOut_MouseDown);
			this.cmdOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CmdOut_MouseUp);
			// 
			// fraKeypad
			// 
			this.fraKeypad.AutoSize = true;
			this.fraKeypad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraKeypad.Controls.Add(this.tableLayoutKeypad);
			this.fraKeypad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fraKeypad.Location = new System.Drawing.Point(8, 131);
			this.fraKeypad.Name = "fraKeypad";
			this.fraKeypad.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.tableLayoutPanelMainForm.SetRowSpan(this.fraKeypad, 5);
			this.fraKeypad.Size = new System.Drawing.Size(192, 285);
			this.fraKeypad.TabIndex = 37;
			this.fraKeypad.TabStop = false;
			// 
			// tableLayoutKeypad
			// 
			this.tableLayoutKeypad.AutoSize = true;
			this.tableLayoutKeypad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutKeypad.ColumnCount = 3;
			this.tableLayoutKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutKeypad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutKeypad.Controls.Add(this.cmdEsc, 2, 3);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_1, 0, 0);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_0, 1, 3);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_2, 1, 0);
			this.tableLayoutKeypad.Controls.Add(this.cmdCam, 0, 3);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_9, 2, 2);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_8, 1, 2);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_7, 0, 2);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_6, 2, 1);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_5, 1, 1);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_4, 0, 1);
			this.tableLayoutKeypad.Controls.Add(this._cmdNumber_3, 2, 0);
			this.tableLayoutKeypad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutKeypad.Location = new System.Drawing.Point(3, 14);
			this.tableLayoutKeypad.Name = "tableLayoutKeypad";
			this.tableLayoutKeypad.RowCount = 4;
			this.tableLayoutKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutKeypad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutKeypad.Size = new System.Drawing.Size(186, 268);
			this.tableLayoutKeypad.TabIndex = 40;
			// 
			// cmdEsc
			// 
			this.cmdEsc.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cmdEsc.AutoSize = true;
			this.cmdEsc.BackColor = System.Drawing.SystemColors.Control;
			this.cmdEsc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdEsc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdEsc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdEsc.Location = new System.Drawing.Point(127, 205);
			this.cmdEsc.Name = "cmdEsc";
			this.cmdEsc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdEsc.Size = new System.Drawing.Size(56, 58);
			this.cmdEsc.TabIndex = 16;
			this.cmdEsc.TabStop = false;
			this.cmdEsc.Text = "CLR";
			this.cmdEsc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdEsc.UseVisualStyleBackColor = false;
			this.cmdEsc.Click += new System.EventHandler(this.CmdEsc_Click);
			// 
			// _cmdNumber_1
			// 
			this._cmdNumber_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._cmdNumber_1.AutoSize = true;
			this._cmdNumber_1.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_1.Location = new System.Drawing.Point(3, 4);
			this._cmdNumber_1.Name = "_cmdNumber_1";
			this._cmdNumber_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_1.Size = new System.Drawing.Size(55, 58);
			this._cmdNumber_1.TabIndex = 10;
			this._cmdNumber_1.TabStop = false;
			this._cmdNumber_1.Text = "1";
			this._cmdNumber_1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_1.UseVisualStyleBackColor = false;
			this._cmdNumber_1.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_0
			// 
			this._cmdNumber_0.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._cmdNumber_0.AutoSize = true;
			this._cmdNumber_0.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_0.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_0.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_0.Location = new System.Drawing.Point(65, 205);
			this._cmdNumber_0.Name = "_cmdNumber_0";
			this._cmdNumber_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_0.Size = new System.Drawing.Size(55, 58);
			this._cmdNumber_0.TabIndex = 11;
			this._cmdNumber_0.TabStop = false;
			this._cmdNumber_0.Text = "0";
			this._cmdNumber_0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_0.UseVisualStyleBackColor = false;
			this._cmdNumber_0.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_2
			// 
			this._cmdNumber_2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._cmdNumber_2.AutoSize = true;
			this._cmdNumber_2.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_2.Location = new System.Drawing.Point(65, 4);
			this._cmdNumber_2.Name = "_cmdNumber_2";
			this._cmdNumber_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_2.Size = new System.Drawing.Size(55, 58);
			this._cmdNumber_2.TabIndex = 9;
			this._cmdNumber_2.TabStop = false;
			this._cmdNumber_2.Text = "2";
			this._cmdNumber_2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_2.UseVisualStyleBackColor = false;
			this._cmdNumber_2.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// cmdCam
			// 
			this.cmdCam.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdCam.AutoSize = true;
			this.cmdCam.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCam.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCam.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCam.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdCam.Location = new System.Drawing.Point(3, 205);
			this.cmdCam.Name = "cmdCam";
			this.cmdCam.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCam.Size = new System.Drawing.Size(55, 58);
			this.cmdCam.TabIndex = 1;
			this.cmdCam.TabStop = false;
			this.cmdCam.Text = "CAM";
			this.cmdCam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdCam.UseVisualStyleBackColor = false;
			this.cmdCam.Click += new System.EventHandler(this.CmdCam_Click);
			// 
			// _cmdNumber_9
			// 
			this._cmdNumber_9.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this._cmdNumber_9.AutoSize = true;
			this._cmdNumber_9.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_9.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_9.Location = new System.Drawing.Point(127, 138);
			this._cmdNumber_9.Name = "_cmdNumber_9";
			this._cmdNumber_9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_9.Size = new System.Drawing.Size(56, 58);
			this._cmdNumber_9.TabIndex = 2;
			this._cmdNumber_9.TabStop = false;
			this._cmdNumber_9.Text = "9";
			this._cmdNumber_9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_9.UseVisualStyleBackColor = false;
			this._cmdNumber_9.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_8
			// 
			this._cmdNumber_8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._cmdNumber_8.AutoSize = true;
			this._cmdNumber_8.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_8.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_8.Location = new System.Drawing.Point(65, 138);
			this._cmdNumber_8.Name = "_cmdNumber_8";
			this._cmdNumber_8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_8.Size = new System.Drawing.Size(55, 58);
			this._cmdNumber_8.TabIndex = 3;
			this._cmdNumber_8.TabStop = false;
			this._cmdNumber_8.Text = "8";
			this._cmdNumber_8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_8.UseVisualStyleBackColor = false;
			this._cmdNumber_8.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_7
			// 
			this._cmdNumber_7.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._cmdNumber_7.AutoSize = true;
			this._cmdNumber_7.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_7.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_7.Location = new System.Drawing.Point(3, 138);
			this._cmdNumber_7.Name = "_cmdNumber_7";
			this._cmdNumber_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_7.Size = new System.Drawing.Size(55, 58);
			this._cmdNumber_7.TabIndex = 4;
			this._cmdNumber_7.TabStop = false;
			this._cmdNumber_7.Text = "7";
			this._cmdNumber_7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_7.UseVisualStyleBackColor = false;
			this._cmdNumber_7.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_6
			// 
			this._cmdNumber_6.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this._cmdNumber_6.AutoSize = true;
			this._cmdNumber_6.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_6.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_6.Location = new System.Drawing.Point(127, 71);
			this._cmdNumber_6.Name = "_cmdNumber_6";
			this._cmdNumber_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_6.Size = new System.Drawing.Size(56, 58);
			this._cmdNumber_6.TabIndex = 5;
			this._cmdNumber_6.TabStop = false;
			this._cmdNumber_6.Text = "6";
			this._cmdNumber_6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_6.UseVisualStyleBackColor = false;
			this._cmdNumber_6.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_5
			// 
			this._cmdNumber_5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._cmdNumber_5.AutoSize = true;
			this._cmdNumber_5.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_5.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_5.Location = new System.Drawing.Point(65, 71);
			this._cmdNumber_5.Name = "_cmdNumber_5";
			this._cmdNumber_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_5.Size = new System.Drawing.Size(55, 58);
			this._cmdNumber_5.TabIndex = 6;
			this._cmdNumber_5.TabStop = false;
			this._cmdNumber_5.Text = "5";
			this._cmdNumber_5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_5.UseVisualStyleBackColor = false;
			this._cmdNumber_5.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_4
			// 
			this._cmdNumber_4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._cmdNumber_4.AutoSize = true;
			this._cmdNumber_4.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_4.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_4.Location = new System.Drawing.Point(3, 71);
			this._cmdNumber_4.Name = "_cmdNumber_4";
			this._cmdNumber_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_4.Size = new System.Drawing.Size(55, 58);
			this._cmdNumber_4.TabIndex = 7;
			this._cmdNumber_4.TabStop = false;
			this._cmdNumber_4.Text = "4";
			this._cmdNumber_4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_4.UseVisualStyleBackColor = false;
			this._cmdNumber_4.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// _cmdNumber_3
			// 
			this._cmdNumber_3.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this._cmdNumber_3.AutoSize = true;
			this._cmdNumber_3.BackColor = System.Drawing.SystemColors.Control;
			this._cmdNumber_3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._cmdNumber_3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cmdNumber_3.ForeColor = System.Drawing.SystemColors.ControlText;
			this._cmdNumber_3.Location = new System.Drawing.Point(127, 4);
			this._cmdNumber_3.Name = "_cmdNumber_3";
			this._cmdNumber_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._cmdNumber_3.Size = new System.Drawing.Size(56, 58);
			this._cmdNumber_3.TabIndex = 8;
			this._cmdNumber_3.TabStop = false;
			this._cmdNumber_3.Text = "3";
			this._cmdNumber_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdNumber_3.UseVisualStyleBackColor = false;
			this._cmdNumber_3.Click += new System.EventHandler(this.CmdNumber_Click);
			// 
			// cmdExit
			// 
			this.cmdExit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdExit.AutoSize = true;
			this.cmdExit.BackColor = System.Drawing.Color.Transparent;
			this.cmdExit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdExit.Image = ((System.Drawing.Image)(resources.GetObject("cmdExit.Image")));
			this.cmdExit.Location = new System.Drawing.Point(428, 358);
			this.cmdExit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdExit.Size = new System.Drawing.Size(38, 55);
			this.cmdExit.TabIndex = 0;
			this.cmdExit.TabStop = false;
			this.cmdExit.Text = "Exit";
			this.cmdExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdExit.UseVisualStyleBackColor = false;
			this.cmdExit.Click += new System.EventHandler(this.CmdExit_Click);
			// 
			// fraMenu
			// 
			this.fraMenu.AutoSize = true;
			this.fraMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMainForm.SetColumnSpan(this.fraMenu, 3);
			this.fraMenu.Controls.Add(this.flowLayoutMenu);
			this.fraMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fraMenu.Location = new System.Drawing.Point(8, 55);
			this.fraMenu.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.fraMenu.Name = "fraMenu";
			this.fraMenu.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.fraMenu.Size = new System.Drawing.Size(460, 73);
			this.fraMenu.TabIndex = 38;
			this.fraMenu.TabStop = false;
			// 
			// flowLayoutMenu
			// 
			this.flowLayoutMenu.AutoSize = true;
			this.flowLayoutMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutMenu.Controls.Add(this.cmdMon);
			this.flowLayoutMenu.Controls.Add(this.cmdPrev);
			this.flowLayoutMenu.Controls.Add(this.cmdNext);
			this.flowLayoutMenu.Controls.Add(this.cmdPreset);
			this.flowLayoutMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutMenu.Location = new System.Drawing.Point(3, 14);
			this.flowLayoutMenu.Name = "flowLayoutMenu";
			this.flowLayoutMenu.Size = new System.Drawing.Size(454, 56);
			this.flowLayoutMenu.TabIndex = 40;
			this.flowLayoutMenu.WrapContents = false;
			// 
			// cmdMon
			// 
			this.cmdMon.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdMon.AutoSize = true;
			this.cmdMon.BackColor = System.Drawing.SystemColors.Control;
			this.cmdMon.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdMon.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdMon.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdMon.Location = new System.Drawing.Point(3, 3);
			this.cmdMon.Name = "cmdMon";
			this.cmdMon.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdMon.Size = new System.Drawing.Size(58, 50);
			this.cmdMon.TabIndex = 17;
			this.cmdMon.TabStop = false;
			this.cmdMon.Text = "MON";
			this.cmdMon.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdMon.UseVisualStyleBackColor = false;
			this.cmdMon.Click += new System.EventHandler(this.CmdMon_Click);
			// 
			// cmdPrev
			// 
			this.cmdPrev.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdPrev.AutoSize = true;
			this.cmdPrev.BackColor = System.Drawing.SystemColors.Control;
			this.cmdPrev.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdPrev.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdPrev.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdPrev.Location = new System.Drawing.Point(67, 3);
			this.cmdPrev.Name = "cmdPrev";
			this.cmdPrev.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPrev.Size = new System.Drawing.Size(58, 50);
			this.cmdPrev.TabIndex = 18;
			this.cmdPrev.TabStop = false;
			this.cmdPrev.Text = "PREV";
			this.cmdPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdPrev.UseVisualStyleBackColor = false;
			this.cmdPrev.Click += new System.EventHandler(this.CmdPrev_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdNext.AutoSize = true;
			this.cmdNext.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdNext.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdNext.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdNext.Location = new System.Drawing.Point(131, 3);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdNext.Size = new System.Drawing.Size(58, 50);
			this.cmdNext.TabIndex = 19;
			this.cmdNext.TabStop = false;
			this.cmdNext.Text = "NEXT";
			this.cmdNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdNext.UseVisualStyleBackColor = false;
			this.cmdNext.Click += new System.EventHandler(this.CmdNext_Click);
			// 
			// cmdPreset
			// 
			this.cmdPreset.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdPreset.AutoSize = true;
			this.cmdPreset.BackColor = System.Drawing.SystemColors.Control;
			this.cmdPreset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdPreset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdPreset.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdPreset.Location = new System.Drawing.Point(195, 3);
			this.cmdPreset.Name = "cmdPreset";
			this.cmdPreset.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPreset.Size = new System.Drawing.Size(65, 50);
			this.cmdPreset.TabIndex = 34;
			this.cmdPreset.TabStop = false;
			this.cmdPreset.Text = "Preset";
			this.cmdPreset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdPreset.UseVisualStyleBackColor = false;
			this.cmdPreset.Click += new System.EventHandler(this.CmdPreset_Click);
			// 
			// tableLayoutPanelMainForm
			// 
			this.tableLayoutPanelMainForm.AutoSize = true;
			this.tableLayoutPanelMainForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMainForm.ColumnCount = 3;
			this.tableLayoutPanelMainForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMainForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMainForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMainForm.Controls.Add(this.fraStatus, 0, 0);
			this.tableLayoutPanelMainForm.Controls.Add(this._cmdLayout_0, 2, 2);
			this.tableLayoutPanelMainForm.Controls.Add(this.fraMenu, 0, 1);
			this.tableLayoutPanelMainForm.Controls.Add(this.fraKeypad, 0, 2);
			this.tableLayoutPanelMainForm.Controls.Add(this._cmdLayout_1, 2, 3);
			this.tableLayoutPanelMainForm.Controls.Add(this.cmdExit, 2, 6);
			this.tableLayoutPanelMainForm.Controls.Add(this._cmdLayout_3, 2, 5);
			this.tableLayoutPanelMainForm.Controls.Add(this._cmdLayout_2, 2, 4);
			this.tableLayoutPanelMainForm.Controls.Add(this.fraCamControl, 1, 2);
			this.tableLayoutPanelMainForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMainForm.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMainForm.Name = "tableLayoutPanelMainForm";
			this.tableLayoutPanelMainForm.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.tableLayoutPanelMainForm.RowCount = 7;
			this.tableLayoutPanelMainForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMainForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMainForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMainForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMainForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMainForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMainForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMainForm.Size = new System.Drawing.Size(476, 408);
			this.tableLayoutPanelMainForm.TabIndex = 39;
			// 
			// frmVirtualSwitchControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(476, 430);
			this.Controls.Add(this.tableLayoutPanelMainForm);
			this.Controls.Add(this.sb);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(4, 23);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVirtualSwitchControl";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.Text = "_Virtual Keyboard";
			this.Closed += new System.EventHandler(this.FrmVirtualSwitchControl_Closed);
			this.Load += new System.EventHandler(this.FrmVirtualSwitchControl_Load);
			this.sb.ResumeLayout(false);
			this.sb.PerformLayout();
			this.fraStatus.ResumeLayout(false);
			this.fraStatus.PerformLayout();
			this.tableLayoutStatus.ResumeLayout(false);
			this.tableLayoutStatus.PerformLayout();
			this.flowLayoutStatusLeft.ResumeLayout(false);
			this.flowLayoutStatusLeft.PerformLayout();
			this.flowLayoutStatusRight.ResumeLayout(false);
			this.flowLayoutStatusRight.PerformLayout();
			this.fraCamControl.ResumeLayout(false);
			this.fraCamControl.PerformLayout();
			this.tableLayoutCamControl.ResumeLayout(false);
			this.tableLayoutCamControl.PerformLayout();
			this.fraKeypad.ResumeLayout(false);
			this.fraKeypad.PerformLayout();
			this.tableLayoutKeypad.ResumeLayout(false);
			this.tableLayoutKeypad.PerformLayout();
			this.fraMenu.ResumeLayout(false);
			this.fraMenu.PerformLayout();
			this.flowLayoutMenu.ResumeLayout(false);
			this.flowLayoutMenu.PerformLayout();
			this.tableLayoutPanelMainForm.ResumeLayout(false);
			this.tableLayoutPanelMainForm.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
