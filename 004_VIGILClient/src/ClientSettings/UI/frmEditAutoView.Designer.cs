using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using VIGILClient.AutoView;

namespace VIGILClient.ClientSettings.UI
{
	public class frmEditAutoView : Vigil.Gui.Forms.FormVigilBase
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditAutoView));
			this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.gbSettings = new System.Windows.Forms.GroupBox();
			this.tableLayoutSettings = new System.Windows.Forms.TableLayoutPanel();
			this.gbViewSettings = new System.Windows.Forms.GroupBox();
			this.tableLayoutVideo = new System.Windows.Forms.TableLayoutPanel();
			this.gbVideoTimeframe = new System.Windows.Forms.GroupBox();
			this.tableLayoutVideoTimeframe = new System.Windows.Forms.TableLayoutPanel();
			this.udVideoHours = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.lblHours = new System.Windows.Forms.Label();
			this.lblVideoTimeframe = new System.Windows.Forms.Label();
			this.gbCameraNames = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.txtCameraName = new System.Windows.Forms.TextBox();
			this.lstCameraNames = new System.Windows.Forms.ListBox();
			this.btnAddCameraName = new System.Windows.Forms.Button();
			this.btnRemoveCameraName = new System.Windows.Forms.Button();
			this.gbCameraNumbers = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.txtCameraNumber = new System.Windows.Forms.TextBox();
			this.btnAddCameraNumber = new System.Windows.Forms.Button();
			this.btnRemoveCameraNumber = new System.Windows.Forms.Button();
			this.lstCameraNumbers = new System.Windows.Forms.ListBox();
			this.tableLayoutVPOSEvents = new System.Windows.Forms.TableLayoutPanel();
			this.gbVPOSTimeFrame = new System.Windows.Forms.GroupBox();
			this.tableLayoutVPOSOptions = new System.Windows.Forms.TableLayoutPanel();
			this.chkVPOSDateFilter = new System.Windows.Forms.CheckBox();
			this.udVPOSDays = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.lblDays = new System.Windows.Forms.Label();
			this.gbExceptions = new System.Windows.Forms.GroupBox();
			this.tableLayoutExceptions = new System.Windows.Forms.TableLayoutPanel();
			this.txtException = new System.Windows.Forms.TextBox();
			this.lstExceptions = new System.Windows.Forms.ListBox();
			this.btnAddException = new System.Windows.Forms.Button();
			this.btnRemoveException = new System.Windows.Forms.Button();
			this.tableLayoutViewSettingsHeader = new System.Windows.Forms.TableLayoutPanel();
			this.lblNote = new System.Windows.Forms.Label();
			this.labelSep2 = new System.Windows.Forms.Label();
			this.lblSep1 = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.cboType = new Vigil.Gui.Ctrl.VigilComboBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.ilsFormIcons = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutMain.SuspendLayout();
			this.gbSettings.SuspendLayout();
			this.tableLayoutSettings.SuspendLayout();
			this.gbViewSettings.SuspendLayout();
			this.tableLayoutVideo.SuspendLayout();
			this.gbVideoTimeframe.SuspendLayout();
			this.tableLayoutVideoTimeframe.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udVideoHours)).BeginInit();
			this.gbCameraNames.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.gbCameraNumbers.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutVPOSEvents.SuspendLayout();
			this.gbVPOSTimeFrame.SuspendLayout();
			this.tableLayoutVPOSOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udVPOSDays)).BeginInit();
			this.gbExceptions.SuspendLayout();
			this.tableLayoutExceptions.SuspendLayout();
			this.tableLayoutViewSettingsHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutMain
			// 
			this.tableLayoutMain.ColumnCount = 2;
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutMain.Controls.Add(this.gbSettings, 0, 0);
			this.tableLayoutMain.Controls.Add(this.btnCancel, 1, 1);
			this.tableLayoutMain.Controls.Add(this.btnOK, 0, 1);
			this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 2;
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutMain.Size = new System.Drawing.Size(462, 460);
			this.tableLayoutMain.TabIndex = 0;
			// 
			// gbSettings
			// 
			this.tableLayoutMain.SetColumnSpan(this.gbSettings, 2);
			this.gbSettings.Controls.Add(this.tableLayoutSettings);
			this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSettings.Location = new System.Drawing.Point(3, 3);
			this.gbSettings.Name = "gbSettings";
			this.gbSettings.Size = new System.Drawing.Size(456, 425);
			this.gbSettings.TabIndex = 0;
			this.gbSettings.TabStop = false;
			this.gbSettings.Text = "_Settings";
			// 
			// tableLayoutSettings
			// 
			this.tableLayoutSettings.ColumnCount = 2;
			this.tableLayoutSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutSettings.Controls.Add(this.gbViewSettings, 0, 4);
			this.tableLayoutSettings.Controls.Add(this.lblSep1, 0, 3);
			this.tableLayoutSettings.Controls.Add(this.lblName, 0, 1);
			this.tableLayoutSettings.Controls.Add(this.lblType, 0, 2);
			this.tableLayoutSettings.Controls.Add(this.cboType, 1, 2);
			this.tableLayoutSettings.Controls.Add(this.txtName, 1, 1);
			this.tableLayoutSettings.Controls.Add(this.chkEnabled, 0, 0);
			this.tableLayoutSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutSettings.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutSettings.Name = "tableLayoutSettings";
			this.tableLayoutSettings.RowCount = 5;
			this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutSettings.Size = new System.Drawing.Size(450, 405);
			this.tableLayoutSettings.TabIndex = 0;
			// 
			// gbViewSettings
			// 
			this.tableLayoutSettings.SetColumnSpan(this.gbViewSettings, 2);
			this.gbViewSettings.Controls.Add(this.tableLayoutVideo);
			this.gbViewSettings.Controls.Add(this.tableLayoutVPOSEvents);
			this.gbViewSettings.Controls.Add(this.tableLayoutViewSettingsHeader);
			this.gbViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbViewSettings.Location = new System.Drawing.Point(3, 94);
			this.gbViewSettings.Name = "gbViewSettings";
			this.gbViewSettings.Size = new System.Drawing.Size(444, 308);
			this.gbViewSettings.TabIndex = 6;
			this.gbViewSettings.TabStop = false;
			this.gbViewSettings.Text = "_View Settings";
			// 
			// tableLayoutVideo
			// 
			this.tableLayoutVideo.AutoSize = true;
			this.tableLayoutVideo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutVideo.ColumnCount = 2;
			this.tableLayoutVideo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutVideo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutVideo.Controls.Add(this.gbVideoTimeframe, 0, 1);
			this.tableLayoutVideo.Controls.Add(this.gbCameraNames, 0, 0);
			this.tableLayoutVideo.Controls.Add(this.gbCameraNumbers, 1, 0);
			this.tableLayoutVideo.Location = new System.Drawing.Point(30, 66);
			this.tableLayoutVideo.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutVideo.Name = "tableLayoutVideo";
			this.tableLayoutVideo.RowCount = 2;
			this.tableLayoutVideo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutVideo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutVideo.Size = new System.Drawing.Size(492, 199);
			this.tableLayoutVideo.TabIndex = 1;
			// 
			// gbVideoTimeframe
			// 
			this.gbVideoTimeframe.AutoSize = true;
			this.gbVideoTimeframe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutVideo.SetColumnSpan(this.gbVideoTimeframe, 2);
			this.gbVideoTimeframe.Controls.Add(this.tableLayoutVideoTimeframe);
			this.gbVideoTimeframe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbVideoTimeframe.Location = new System.Drawing.Point(3, 149);
			this.gbVideoTimeframe.Name = "gbVideoTimeframe";
			this.gbVideoTimeframe.Size = new System.Drawing.Size(486, 47);
			this.gbVideoTimeframe.TabIndex = 2;
			this.gbVideoTimeframe.TabStop = false;
			this.gbVideoTimeframe.Text = "_Timeframe";
			this.gbVideoTimeframe.Visible = false;
			// 
			// tableLayoutVideoTimeframe
			// 
			this.tableLayoutVideoTimeframe.AutoSize = true;
			this.tableLayoutVideoTimeframe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutVideoTimeframe.ColumnCount = 3;
			this.tableLayoutVideoTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutVideoTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutVideoTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutVideoTimeframe.Controls.Add(this.udVideoHours, 1, 0);
			this.tableLayoutVideoTimeframe.Controls.Add(this.lblHours, 2, 0);
			this.tableLayoutVideoTimeframe.Controls.Add(this.lblVideoTimeframe, 0, 0);
			this.tableLayoutVideoTimeframe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutVideoTimeframe.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutVideoTimeframe.Name = "tableLayoutVideoTimeframe";
			this.tableLayoutVideoTimeframe.RowCount = 1;
			this.tableLayoutVideoTimeframe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutVideoTimeframe.Size = new System.Drawing.Size(480, 27);
			this.tableLayoutVideoTimeframe.TabIndex = 0;
			// 
			// udVideoHours
			// 
			this.udVideoHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.udVideoHours.Location = new System.Drawing.Point(135, 3);
			this.udVideoHours.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.udVideoHours.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.udVideoHours.Name = "udVideoHours";
			this.udVideoHours.Size = new System.Drawing.Size(51, 21);
			this.udVideoHours.TabIndex = 1;
			this.udVideoHours.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.udVideoHours.ValueChanged += new System.EventHandler(this.UdVideoHours_ValueChanged);
			// 
			// lblHours
			// 
			this.lblHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblHours.AutoSize = true;
			this.lblHours.Location = new System.Drawing.Point(192, 7);
			this.lblHours.Name = "lblHours";
			this.lblHours.Size = new System.Drawing.Size(40, 13);
			this.lblHours.TabIndex = 2;
			this.lblHours.Text = "_hours";
			// 
			// lblVideoTimeframe
			// 
			this.lblVideoTimeframe.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblVideoTimeframe.AutoSize = true;
			this.lblVideoTimeframe.Location = new System.Drawing.Point(3, 7);
			this.lblVideoTimeframe.Name = "lblVideoTimeframe";
			this.lblVideoTimeframe.Size = new System.Drawing.Size(126, 13);
			this.lblVideoTimeframe.TabIndex = 3;
			this.lblVideoTimeframe.Text = "_Load footage from last:";
			// 
			// gbCameraNames
			// 
			this.gbCameraNames.Controls.Add(this.tableLayoutPanel3);
			this.gbCameraNames.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCameraNames.Location = new System.Drawing.Point(3, 3);
			this.gbCameraNames.Name = "gbCameraNames";
			this.gbCameraNames.Size = new System.Drawing.Size(240, 140);
			this.gbCameraNames.TabIndex = 0;
			this.gbCameraNames.TabStop = false;
			this.gbCameraNames.Text = "_Camera Names";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.txtCameraName, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.lstCameraNames, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.btnAddCameraName, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.btnRemoveCameraName, 0, 2);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 3;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(234, 120);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// txtCameraName
			// 
			this.txtCameraName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCameraName.Location = new System.Drawing.Point(3, 4);
			this.txtCameraName.MaxLength = 50;
			this.txtCameraName.Name = "txtCameraName";
			this.txtCameraName.Size = new System.Drawing.Size(147, 21);
			this.txtCameraName.TabIndex = 0;
			this.txtCameraName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			this.txtCameraName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCameraName_KeyDown);
			// 
			// lstCameraNames
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.lstCameraNames, 2);
			this.lstCameraNames.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstCameraNames.FormattingEnabled = true;
			this.lstCameraNames.IntegralHeight = false;
			this.lstCameraNames.Location = new System.Drawing.Point(3, 32);
			this.lstCameraNames.Name = "lstCameraNames";
			this.lstCameraNames.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstCameraNames.Size = new System.Drawing.Size(228, 56);
			this.lstCameraNames.TabIndex = 2;
			this.lstCameraNames.SelectedIndexChanged += new System.EventHandler(this.ListBox_SelectedIndexChanged);
			this.lstCameraNames.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstCameraNames_KeyDown);
			// 
			// btnAddCameraName
			// 
			this.btnAddCameraName.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnAddCameraName.Location = new System.Drawing.Point(156, 3);
			this.btnAddCameraName.Name = "btnAddCameraName";
			this.btnAddCameraName.Size = new System.Drawing.Size(75, 23);
			this.btnAddCameraName.TabIndex = 1;
			this.btnAddCameraName.Text = "_Add";
			this.btnAddCameraName.UseVisualStyleBackColor = true;
			this.btnAddCameraName.Click += new System.EventHandler(this.BtnAddCameraName_Click);
			// 
			// btnRemoveCameraName
			// 
			this.btnRemoveCameraName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableLayoutPanel3.SetColumnSpan(this.btnRemoveCameraName, 2);
			this.btnRemoveCameraName.Enabled = false;
			this.btnRemoveCameraName.Location = new System.Drawing.Point(79, 94);
			this.btnRemoveCameraName.Name = "btnRemoveCameraName";
			this.btnRemoveCameraName.Size = new System.Drawing.Size(75, 23);
			this.btnRemoveCameraName.TabIndex = 3;
			this.btnRemoveCameraName.Text = "_Remove";
			this.btnRemoveCameraName.UseVisualStyleBackColor = true;
			this.btnRemoveCameraName.Click += new System.EventHandler(this.BtnRemoveCameraName_Click);
			// 
			// gbCameraNumbers
			// 
			this.gbCameraNumbers.Controls.Add(this.tableLayoutPanel4);
			this.gbCameraNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCameraNumbers.Location = new System.Drawing.Point(249, 3);
			this.gbCameraNumbers.Name = "gbCameraNumbers";
			this.gbCameraNumbers.Size = new System.Drawing.Size(240, 140);
			this.gbCameraNumbers.TabIndex = 1;
			this.gbCameraNumbers.TabStop = false;
			this.gbCameraNumbers.Text = "_Camera Numbers";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.txtCameraNumber, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnAddCameraNumber, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnRemoveCameraNumber, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.lstCameraNumbers, 0, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 3;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.Size = new System.Drawing.Size(234, 120);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// txtCameraNumber
			// 
			this.txtCameraNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCameraNumber.Location = new System.Drawing.Point(3, 4);
			this.txtCameraNumber.MaxLength = 3;
			this.txtCameraNumber.Name = "txtCameraNumber";
			this.txtCameraNumber.Size = new System.Drawing.Size(147, 21);
			this.txtCameraNumber.TabIndex = 0;
			this.txtCameraNumber.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			this.txtCameraNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCameraNumber_KeyDown);
			this.txtCameraNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCameraNumber_KeyPress);
			// 
			// btnAddCameraNumber
			// 
			this.btnAddCameraNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnAddCameraNumber.Location = new System.Drawing.Point(156, 3);
			this.btnAddCameraNumber.Name = "btnAddCameraNumber";
			this.btnAddCameraNumber.Size = new System.Drawing.Size(75, 23);
			this.btnAddCameraNumber.TabIndex = 1;
			this.btnAddCameraNumber.Text = "_Add";
			this.btnAddCameraNumber.UseVisualStyleBackColor = true;
			this.btnAddCameraNumber.Click += new System.EventHandler(this.BtnAddCameraNumber_Click);
			// 
			// btnRemoveCameraNumber
			// 
			this.btnRemoveCameraNumber.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableLayoutPanel4.SetColumnSpan(this.btnRemoveCameraNumber, 2);
			this.btnRemoveCameraNumber.Enabled = false;
			this.btnRemoveCameraNumber.Location = new System.Drawing.Point(79, 94);
			this.btnRemoveCameraNumber.Name = "btnRemoveCameraNumber";
			this.btnRemoveCameraNumber.Size = new System.Drawing.Size(75, 23);
			this.btnRemoveCameraNumber.TabIndex = 3;
			this.btnRemoveCameraNumber.Text = "_Remove";
			this.btnRemoveCameraNumber.UseVisualStyleBackColor = true;
			this.btnRemoveCameraNumber.Click += new System.EventHandler(this.BtnRemoveCameraNumber_Click);
			// 
			// lstCameraNumbers
			// 
			this.tableLayoutPanel4.SetColumnSpan(this.lstCameraNumbers, 2);
			this.lstCameraNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstCameraNumbers.FormattingEnabled = true;
			this.lstCameraNumbers.IntegralHeight = false;
			this.lstCameraNumbers.Location = new System.Drawing.Point(3, 32);
			this.lstCameraNumbers.Name = "lstCameraNumbers";
			this.lstCameraNumbers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstCameraNumbers.Size = new System.Drawing.Size(228, 56);
			this.lstCameraNumbers.TabIndex = 2;
			this.lstCameraNumbers.SelectedIndexChanged += new System.EventHandler(this.ListBox_SelectedIndexChanged);
			this.lstCameraNumbers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstCameraNumbers_KeyDown);
			// 
			// tableLayoutVPOSEvents
			// 
			this.tableLayoutVPOSEvents.AutoSize = true;
			this.tableLayoutVPOSEvents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutVPOSEvents.ColumnCount = 1;
			this.tableLayoutVPOSEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutVPOSEvents.Controls.Add(this.gbVPOSTimeFrame, 0, 1);
			this.tableLayoutVPOSEvents.Controls.Add(this.gbExceptions, 0, 0);
			this.tableLayoutVPOSEvents.Location = new System.Drawing.Point(30, 289);
			this.tableLayoutVPOSEvents.Name = "tableLayoutVPOSEvents";
			this.tableLayoutVPOSEvents.RowCount = 2;
			this.tableLayoutVPOSEvents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutVPOSEvents.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutVPOSEvents.Size = new System.Drawing.Size(491, 146);
			this.tableLayoutVPOSEvents.TabIndex = 2;
			// 
			// gbVPOSTimeFrame
			// 
			this.gbVPOSTimeFrame.AutoSize = true;
			this.gbVPOSTimeFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbVPOSTimeFrame.Controls.Add(this.tableLayoutVPOSOptions);
			this.gbVPOSTimeFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbVPOSTimeFrame.Location = new System.Drawing.Point(3, 96);
			this.gbVPOSTimeFrame.Name = "gbVPOSTimeFrame";
			this.gbVPOSTimeFrame.Size = new System.Drawing.Size(485, 47);
			this.gbVPOSTimeFrame.TabIndex = 1;
			this.gbVPOSTimeFrame.TabStop = false;
			this.gbVPOSTimeFrame.Text = "_Timeframe";
			// 
			// tableLayoutVPOSOptions
			// 
			this.tableLayoutVPOSOptions.AutoSize = true;
			this.tableLayoutVPOSOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutVPOSOptions.ColumnCount = 3;
			this.tableLayoutVPOSOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutVPOSOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutVPOSOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutVPOSOptions.Controls.Add(this.chkVPOSDateFilter, 0, 0);
			this.tableLayoutVPOSOptions.Controls.Add(this.udVPOSDays, 1, 0);
			this.tableLayoutVPOSOptions.Controls.Add(this.lblDays, 2, 0);
			this.tableLayoutVPOSOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutVPOSOptions.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutVPOSOptions.Name = "tableLayoutVPOSOptions";
			this.tableLayoutVPOSOptions.RowCount = 1;
			this.tableLayoutVPOSOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutVPOSOptions.Size = new System.Drawing.Size(479, 27);
			this.tableLayoutVPOSOptions.TabIndex = 0;
			// 
			// chkVPOSDateFilter
			// 
			this.chkVPOSDateFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkVPOSDateFilter.AutoSize = true;
			this.chkVPOSDateFilter.Location = new System.Drawing.Point(3, 5);
			this.chkVPOSDateFilter.Name = "chkVPOSDateFilter";
			this.chkVPOSDateFilter.Size = new System.Drawing.Size(165, 17);
			this.chkVPOSDateFilter.TabIndex = 0;
			this.chkVPOSDateFilter.Text = "_Restrict results to previous:";
			this.chkVPOSDateFilter.UseVisualStyleBackColor = true;
			this.chkVPOSDateFilter.CheckedChanged += new System.EventHandler(this.ChkVPOSDateFilter_CheckedChanged);
			// 
			// udVPOSDays
			// 
			this.udVPOSDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.udVPOSDays.Enabled = false;
			this.udVPOSDays.Location = new System.Drawing.Point(174, 3);
			this.udVPOSDays.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.udVPOSDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.udVPOSDays.Name = "udVPOSDays";
			this.udVPOSDays.Size = new System.Drawing.Size(51, 21);
			this.udVPOSDays.TabIndex = 1;
			this.udVPOSDays.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.udVPOSDays.ValueChanged += new System.EventHandler(this.UdVPOSDays_ValueChanged);
			// 
			// lblDays
			// 
			this.lblDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDays.AutoSize = true;
			this.lblDays.Enabled = false;
			this.lblDays.Location = new System.Drawing.Point(231, 7);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(36, 13);
			this.lblDays.TabIndex = 2;
			this.lblDays.Text = "_days";
			// 
			// gbExceptions
			// 
			this.gbExceptions.Controls.Add(this.tableLayoutExceptions);
			this.gbExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbExceptions.Location = new System.Drawing.Point(3, 3);
			this.gbExceptions.Name = "gbExceptions";
			this.gbExceptions.Size = new System.Drawing.Size(485, 87);
			this.gbExceptions.TabIndex = 0;
			this.gbExceptions.TabStop = false;
			this.gbExceptions.Text = "_POS/ATM Exceptions";
			// 
			// tableLayoutExceptions
			// 
			this.tableLayoutExceptions.ColumnCount = 2;
			this.tableLayoutExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutExceptions.Controls.Add(this.txtException, 0, 0);
			this.tableLayoutExceptions.Controls.Add(this.lstExceptions, 0, 1);
			this.tableLayoutExceptions.Controls.Add(this.btnAddException, 1, 0);
			this.tableLayoutExceptions.Controls.Add(this.btnRemoveException, 0, 2);
			this.tableLayoutExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutExceptions.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutExceptions.Name = "tableLayoutExceptions";
			this.tableLayoutExceptions.RowCount = 3;
			this.tableLayoutExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutExceptions.Size = new System.Drawing.Size(479, 67);
			this.tableLayoutExceptions.TabIndex = 0;
			// 
			// txtException
			// 
			this.txtException.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtException.Location = new System.Drawing.Point(3, 4);
			this.txtException.MaxLength = 50;
			this.txtException.Name = "txtException";
			this.txtException.Size = new System.Drawing.Size(392, 21);
			this.txtException.TabIndex = 0;
			this.txtException.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			this.txtException.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtException_KeyDown);
			// 
			// lstExceptions
			// 
			this.tableLayoutExceptions.SetColumnSpan(this.lstExceptions, 2);
			this.lstExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstExceptions.FormattingEnabled = true;
			this.lstExceptions.IntegralHeight = false;
			this.lstExceptions.Location = new System.Drawing.Point(3, 32);
			this.lstExceptions.Name = "lstExceptions";
			this.lstExceptions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstExceptions.Size = new System.Drawing.Size(473, 3);
			this.lstExceptions.TabIndex = 2;
			this.lstExceptions.SelectedIndexChanged += new System.EventHandler(this.ListBox_SelectedIndexChanged);
			this.lstExceptions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LstExceptions_KeyDown);
			// 
			// btnAddException
			// 
			this.btnAddException.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnAddException.Location = new System.Drawing.Point(401, 3);
			this.btnAddException.Name = "btnAddException";
			this.btnAddException.Size = new System.Drawing.Size(75, 23);
			this.btnAddException.TabIndex = 1;
			this.btnAddException.Text = "_Add";
			this.btnAddException.UseVisualStyleBackColor = true;
			this.btnAddException.Click += new System.EventHandler(this.BtnAddException_Click);
			// 
			// btnRemoveException
			// 
			this.btnRemoveException.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableLayoutExceptions.SetColumnSpan(this.btnRemoveException, 2);
			this.btnRemoveException.Enabled = false;
			this.btnRemoveException.Location = new System.Drawing.Point(202, 41);
			this.btnRemoveException.Name = "btnRemoveException";
			this.btnRemoveException.Size = new System.Drawing.Size(75, 23);
			this.btnRemoveException.TabIndex = 3;
			this.btnRemoveException.Text = "_Remove";
			this.btnRemoveException.UseVisualStyleBackColor = true;
			this.btnRemoveException.Click += new System.EventHandler(this.BtnRemoveException_Click);
			// 
			// tableLayoutViewSettingsHeader
			// 
			this.tableLayoutViewSettingsHeader.AutoSize = true;
			this.tableLayoutViewSettingsHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutViewSettingsHeader.ColumnCount = 1;
			this.tableLayoutViewSettingsHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutViewSettingsHeader.Controls.Add(this.lblNote, 0, 0);
			this.tableLayoutViewSettingsHeader.Controls.Add(this.labelSep2, 0, 1);
			this.tableLayoutViewSettingsHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutViewSettingsHeader.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutViewSettingsHeader.Name = "tableLayoutViewSettingsHeader";
			this.tableLayoutViewSettingsHeader.RowCount = 2;
			this.tableLayoutViewSettingsHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutViewSettingsHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutViewSettingsHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutViewSettingsHeader.Size = new System.Drawing.Size(438, 26);
			this.tableLayoutViewSettingsHeader.TabIndex = 0;
			// 
			// lblNote
			// 
			this.lblNote.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblNote.AutoSize = true;
			this.lblNote.BackColor = System.Drawing.Color.Transparent;
			this.lblNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblNote.Location = new System.Drawing.Point(202, 0);
			this.lblNote.Margin = new System.Windows.Forms.Padding(0);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(33, 13);
			this.lblNote.TabIndex = 0;
			this.lblNote.Tag = "DONT_REDRAW";
			this.lblNote.Text = "Note";
			this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSep2
			// 
			this.labelSep2.BackColor = System.Drawing.Color.Gray;
			this.labelSep2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSep2.Location = new System.Drawing.Point(12, 19);
			this.labelSep2.Margin = new System.Windows.Forms.Padding(12, 6, 12, 6);
			this.labelSep2.Name = "labelSep2";
			this.labelSep2.Size = new System.Drawing.Size(414, 1);
			this.labelSep2.TabIndex = 1;
			// 
			// lblSep1
			// 
			this.lblSep1.BackColor = System.Drawing.Color.Gray;
			this.tableLayoutSettings.SetColumnSpan(this.lblSep1, 2);
			this.lblSep1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSep1.Location = new System.Drawing.Point(12, 84);
			this.lblSep1.Margin = new System.Windows.Forms.Padding(12, 6, 12, 6);
			this.lblSep1.Name = "lblSep1";
			this.lblSep1.Size = new System.Drawing.Size(426, 1);
			this.lblSep1.TabIndex = 5;
			// 
			// lblName
			// 
			this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(3, 30);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(44, 13);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "_Name:";
			// 
			// lblType
			// 
			this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblType.AutoSize = true;
			this.lblType.Location = new System.Drawing.Point(3, 57);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(41, 13);
			this.lblType.TabIndex = 3;
			this.lblType.Text = "_Type:";
			// 
			// cboType
			// 
			this.cboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboType.BackColor = System.Drawing.SystemColors.Window;
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cboType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboType.FormattingEnabled = true;
			this.cboType.Location = new System.Drawing.Point(53, 53);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(394, 22);
			this.cboType.TabIndex = 4;
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.CboType_SelectedIndexChanged);
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(53, 26);
			this.txtName.MaxLength = 30;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(394, 21);
			this.txtName.TabIndex = 2;
			this.txtName.TextChanged += new System.EventHandler(this.TxtName_TextChanged);
			// 
			// chkEnabled
			// 
			this.chkEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Checked = true;
			this.chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tableLayoutSettings.SetColumnSpan(this.chkEnabled, 2);
			this.chkEnabled.Location = new System.Drawing.Point(3, 3);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(70, 17);
			this.chkEnabled.TabIndex = 0;
			this.chkEnabled.Text = "_Enabled";
			this.chkEnabled.UseVisualStyleBackColor = true;
			this.chkEnabled.CheckedChanged += new System.EventHandler(this.ChkEnabled_CheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(384, 434);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "_Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(303, 434);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "_OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// ilsFormIcons
			// 
			this.ilsFormIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsFormIcons.ImageStream")));
			this.ilsFormIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.ilsFormIcons.Images.SetKeyName(0, "Add");
			this.ilsFormIcons.Images.SetKeyName(1, "Edit");
			// 
			// frmEditAutoView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(474, 472);
			this.Controls.Add(this.tableLayoutMain);
			this.DisableAutoTabOrder = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditAutoView";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_AutoView Button Settings";
			this.tableLayoutMain.ResumeLayout(false);
			this.gbSettings.ResumeLayout(false);
			this.tableLayoutSettings.ResumeLayout(false);
			this.tableLayoutSettings.PerformLayout();
			this.gbViewSettings.ResumeLayout(false);
			this.gbViewSettings.PerformLayout();
			this.tableLayoutVideo.ResumeLayout(false);
			this.tableLayoutVideo.PerformLayout();
			this.gbVideoTimeframe.ResumeLayout(false);
			this.gbVideoTimeframe.PerformLayout();
			this.tableLayoutVideoTimeframe.ResumeLayout(false);
			this.tableLayoutVideoTimeframe.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udVideoHours)).EndInit();
			this.gbCameraNames.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.gbCameraNumbers.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutVPOSEvents.ResumeLayout(false);
			this.tableLayoutVPOSEvents.PerformLayout();
			this.gbVPOSTimeFrame.ResumeLayout(false);
			this.gbVPOSTimeFrame.PerformLayout();
			this.tableLayoutVPOSOptions.ResumeLayout(false);
			this.tableLayoutVPOSOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udVPOSDays)).EndInit();
			this.gbExceptions.ResumeLayout(false);
			this.tableLayoutExceptions.ResumeLayout(false);
			this.tableLayoutExceptions.PerformLayout();
			this.tableLayoutViewSettingsHeader.ResumeLayout(false);
			this.tableLayoutViewSettingsHeader.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		public BaseAutoView NewView { get; private set; }



		private readonly bool loading;

		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.GroupBox gbSettings;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TableLayoutPanel tableLayoutSettings;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblType;
		private Vigil.Gui.Ctrl.VigilComboBox cboType;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TableLayoutPanel tableLayoutVideo;
		private System.Windows.Forms.GroupBox gbCameraNames;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TextBox txtCameraName;
		private System.Windows.Forms.ListBox lstCameraNames;
		private System.Windows.Forms.Button btnAddCameraName;
		private System.Windows.Forms.Button btnRemoveCameraName;
		private System.Windows.Forms.GroupBox gbCameraNumbers;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TextBox txtCameraNumber;
		private System.Windows.Forms.Button btnAddCameraNumber;
		private System.Windows.Forms.Button btnRemoveCameraNumber;
		private System.Windows.Forms.ListBox lstCameraNumbers;
		private System.Windows.Forms.GroupBox gbExceptions;
		private System.Windows.Forms.TableLayoutPanel tableLayoutExceptions;
		private System.Windows.Forms.TextBox txtException;
		private System.Windows.Forms.ListBox lstExceptions;
		private System.Windows.Forms.Button btnAddException;
		private System.Windows.Forms.Button btnRemoveException;
		private System.Windows.Forms.ImageList ilsFormIcons;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Label labelSep2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutVPOSEvents;
		private System.Windows.Forms.GroupBox gbVPOSTimeFrame;
		private System.Windows.Forms.TableLayoutPanel tableLayoutVPOSOptions;
		private System.Windows.Forms.CheckBox chkVPOSDateFilter;
		private System.Windows.Forms.Label lblDays;
		private System.Windows.Forms.GroupBox gbViewSettings;
		private System.Windows.Forms.TableLayoutPanel tableLayoutViewSettingsHeader;
		private System.Windows.Forms.Label lblSep1;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.GroupBox gbVideoTimeframe;
		private System.Windows.Forms.TableLayoutPanel tableLayoutVideoTimeframe;
		private System.Windows.Forms.Label lblHours;
		private System.Windows.Forms.Label lblVideoTimeframe;
		private Vigil.Gui.Ctrl.VigilNumericUpDown udVPOSDays;
		private Vigil.Gui.Ctrl.VigilNumericUpDown udVideoHours;



		public frmEditAutoView(BaseAutoView view = null, bool enabledVisible = true) : base()
		{
			this.loading = true;

			this.InitializeComponent();
			this.InitializeVigilForm(false, 120);

			if (view != null) 
			{
				// Edit
				this.Text = Languages.GetLanString("IDS_EDIT_AUTOVIEW_BUTTON");
				this.Icon = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)this.ilsFormIcons.Images["Edit"]).GetHicon());

				this.LoadView(view);
			}
			else
			{
				// Add
				this.Icon = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)this.ilsFormIcons.Images["Add"]).GetHicon());
				this.Text = Languages.GetLanString("IDS_ADD_AUTOVIEW_BUTTON");
			}

			this.chkEnabled.Visible = enabledVisible;
			this.UpdateUI();

			this.loading = false;
		}

		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();

			this.gbSettings.Text = Languages.GetLanString("IDS_SETTINGS");
			this.lblVideoTimeframe.Text = Languages.GetLanString("IDS_LOAD_FOOTAGE_FROM");
			this.gbVideoTimeframe.Text = Languages.GetLanString("IDS_TIMEFRAME");
			this.gbVPOSTimeFrame.Text = Languages.GetLanString("IDS_TIMEFRAME");
			this.chkVPOSDateFilter.Text = Languages.GetLanString("IDS_TIMEFRAME");
			this.lblHours.Text = Languages.GetLanString("IDS_HOURS");
			this.chkEnabled.Text = Languages.GetLanString("IDS_ENABLED");
			this.lblName.Text = Languages.GetLanString("IDS_NAME");
			this.lblType.Text = Languages.GetLanString("IDS_TYPE");

			this.cboType.Items.Clear();
			this.cboType.Items.Add(new AutoViewTypeItem { ViewType = AutoViewType.LiveVideo });
			this.cboType.Items.Add(new AutoViewTypeItem { ViewType = AutoViewType.Playback });
			this.cboType.Items.Add(new AutoViewTypeItem { ViewType = AutoViewType.VPOSEvents });
			this.cboType.SelectedIndex = 0;

			this.gbCameraNames.Text = Languages.GetLanString("IDS_CAMERANAMES");
			this.btnAddCameraName.Text = Languages.GetLanString("IDS_ADD");
			this.btnRemoveCameraName.Text = Languages.GetLanString("IDS_REMOVE");
			this.gbCameraNumbers.Text = Languages.GetLanString("IDS_CAMERA_NUMBERS");
			this.btnAddCameraNumber.Text = Languages.GetLanString("IDS_ADD");
			this.btnRemoveCameraNumber.Text = Languages.GetLanString("IDS_REMOVE");
			this.gbExceptions.Text = Languages.GetLanString("IDS_PR_POS_EXCEPTIONS");
			this.btnAddException.Text = Languages.GetLanString("IDS_ADD");
			this.btnRemoveException.Text = Languages.GetLanString("IDS_REMOVE");
			this.gbVPOSTimeFrame.Text = Languages.GetLanString("IDS_TIMEFRAME");
			this.lblDays.Text = Languages.GetLanString("IDS_DAYS");

			this.btnOK.Text = Languages.GetLanString("IDS_OK");
			this.btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}

		private void LoadView(BaseAutoView view)
		{
			if (view == null) return;

			this.chkEnabled.Checked = view.Enabled;
			this.txtName.Text = view.Name;

			if ((int)view.Type < this.cboType.Items.Count)
			{
				this.cboType.SelectedIndex = Math.Max(0, this.cboType.FindString(BaseAutoView.GetViewTypeName(view.Type)));
			}

			switch (view.Type)
			{
				case AutoViewType.LiveVideo:
					{
						this.lstCameraNames.Items.AddRange(((LiveVideoAutoView)view).CameraNames.ToArray());
						this.lstCameraNumbers.Items.AddRange(((LiveVideoAutoView)view).CameraNumbers.ConvertAll(i => i.ToString()).ToArray());
					}
					break;

				case AutoViewType.Playback:
					{
						this.lstCameraNames.Items.AddRange(((PlaybackAutoView)view).CameraNames.ToArray());
						this.lstCameraNumbers.Items.AddRange(((PlaybackAutoView)view).CameraNumbers.ConvertAll(i => i.ToString()).ToArray());
						this.udVideoHours.Value = ((PlaybackAutoView)view).SearchHours;
					}
					break;

				default:
					{
						this.lstExceptions.Items.AddRange(((VPOSEventsAutoView)view).ExceptionNames.ToArray());
						this.chkVPOSDateFilter.Checked = ((VPOSEventsAutoView)view).SearchDaysEnabled;
						this.udVPOSDays.Value = ((VPOSEventsAutoView)view).SearchDays;
					}
					break;
			}
		}

		private void UpdateUI()
		{
			this.lblSep1.Enabled = this.gbViewSettings.Enabled = this.chkEnabled.Checked;
			this.cboType.Enabled = this.gbViewSettings.Enabled;
			this.lblType.Enabled = this.gbViewSettings.Enabled;
			this.txtName.Enabled = this.gbViewSettings.Enabled;
			this.lblName.Enabled = this.gbViewSettings.Enabled;

			this.btnAddCameraName.Enabled = !string.IsNullOrEmpty(this.txtCameraName.Text);
			this.btnAddCameraNumber.Enabled = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(this.txtCameraNumber.Text, 0) > 0;
			this.btnRemoveCameraName.Enabled = this.lstCameraNames.SelectedIndices.Count > 0;
			this.btnRemoveCameraNumber.Enabled = this.lstCameraNumbers.SelectedIndices.Count > 0;
			this.btnAddException.Enabled = !string.IsNullOrEmpty(this.txtException.Text);
			this.btnRemoveException.Enabled = this.lstExceptions.SelectedIndices.Count > 0;

			this.udVPOSDays.Enabled = this.lblDays.Enabled = this.chkVPOSDateFilter.Checked;

			if ((this.txtCameraName.Focused && !string.IsNullOrEmpty(this.txtCameraName.Text)) ||
				(this.txtCameraNumber.Focused && !string.IsNullOrEmpty(this.txtCameraNumber.Text)) ||
				(this.txtException.Focused && !string.IsNullOrEmpty(this.txtException.Text)))
			{
				this.AcceptButton = null;
			}
			else
			{
				this.AcceptButton = this.btnOK;
			}
		}

		private bool ValidateSettings() 
		{
			bool verif = true;

			// Check if view name is not empty
			if (string.IsNullOrEmpty(this.txtName.Text))
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.txtName.Focus();
				return false;
			}

			return verif;
		}

		private void CreateNewView()
		{
			switch (((AutoViewTypeItem)this.cboType.SelectedItem).ViewType)
			{
				case AutoViewType.LiveVideo:
					this.NewView = new LiveVideoAutoView
					{
						CameraNames = new List<string>(this.lstCameraNames.Items.Cast<string>()),
						CameraNumbers = new List<int>(this.lstCameraNumbers.Items.Cast<string>().ToList().ConvertAll(s => Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(s, 0)))
					};
					break;

				case AutoViewType.Playback:
					this.NewView = new PlaybackAutoView
					{
						CameraNames = new List<string>(this.lstCameraNames.Items.Cast<string>()),
						CameraNumbers = new List<int>(this.lstCameraNumbers.Items.Cast<string>().ToList().ConvertAll(s => Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(s, 0))),
						SearchHours = (int)this.udVideoHours.Value
					};
					break;

				default:
					this.NewView = new VPOSEventsAutoView
					{
						ExceptionNames = new List<string>(this.lstExceptions.Items.Cast<string>()),
						SearchDaysEnabled = this.chkVPOSDateFilter.Checked,
						SearchDays = (int)this.udVPOSDays.Value
					};
					break;
			}

			this.NewView.Enabled = this.chkEnabled.Checked;
			this.NewView.Name = this.txtName.Text;
		}

		private void AddToListBox(ListBox listbox, TextBox textbox)
		{
			if (!listbox.Items.Contains(textbox.Text))
			{
				listbox.Items.Add(textbox.Text);

				this.SetDirty();
			}

			textbox.Clear();
		}

		private void RemoveSelectedItems(ListBox listbox)
		{
			for (int i = listbox.SelectedIndices.Count - 1; i >= 0; i--)
			{
				listbox.Items.RemoveAt(listbox.SelectedIndices[i]);
			}

			this.SetDirty();
		}

		private void SetDirty()
		{
			if (!this.loading) this.btnOK.Enabled = true;
		}

		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		}

		private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateUI();
		}

		private void ChkEnabled_CheckedChanged(object sender, EventArgs e)
		{
			this.SetDirty();
			this.UpdateUI();
		}

		private void TxtName_TextChanged(object sender, EventArgs e)
		{
			this.SetDirty();
		}

		private void CboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			var type = ((AutoViewTypeItem)this.cboType.SelectedItem).ViewType;

			this.gbViewSettings.Text = this.cboType.Text;

			switch (type)
			{
				case AutoViewType.LiveVideo:
				case AutoViewType.Playback:
					this.lblNote.Text = Languages.GetLanString("IDS_AUTOVIEW_INPUT_CAM");

					this.tableLayoutVideo.Visible = true;
					this.tableLayoutVPOSEvents.Visible = false;

					this.gbVideoTimeframe.Visible = type == AutoViewType.Playback;

					this.tableLayoutVideo.Dock = DockStyle.Fill;
					break;

				default:
					this.lblNote.Text = Languages.GetLanString("IDS_AUTOVIEW_INPUT_POS");

					this.tableLayoutVideo.Visible = false;
					this.tableLayoutVPOSEvents.Visible = true;

					this.tableLayoutVPOSEvents.Dock = DockStyle.Fill;
					break;
			}

			this.SetDirty();
		}

		private void TxtCameraName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.btnAddCameraName.PerformClick();
			}
		}

		private void BtnAddCameraName_Click(object sender, EventArgs e)
		{
			this.AddToListBox(this.lstCameraNames, this.txtCameraName);
		}

		private void LstCameraNames_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				this.btnRemoveCameraName.PerformClick();
			}
		}

		private void BtnRemoveCameraName_Click(object sender, EventArgs e)
		{
			this.RemoveSelectedItems(this.lstCameraNames);
		}

		private void TxtCameraNumber_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.btnAddCameraNumber.PerformClick();
			}
		}

		private void TxtCameraNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 46 && e.KeyChar != 8)
			{
				e.KeyChar = '\0';
			}
		}

		private void BtnAddCameraNumber_Click(object sender, EventArgs e)
		{
			this.AddToListBox(this.lstCameraNumbers, this.txtCameraNumber);
		}

		private void LstCameraNumbers_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				this.btnRemoveCameraNumber.PerformClick();
			}
		}

		private void BtnRemoveCameraNumber_Click(object sender, EventArgs e)
		{
			this.RemoveSelectedItems(this.lstCameraNumbers);
		}

		private void UdVideoHours_ValueChanged(object sender, EventArgs e)
		{
			this.SetDirty();
		}

		private void TxtException_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.btnAddException.PerformClick();
			}
		}

		private void BtnAddException_Click(object sender, EventArgs e)
		{
			this.AddToListBox(this.lstExceptions, this.txtException);
		}

		private void LstExceptions_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				this.btnRemoveException.PerformClick();
			}
		}

		private void BtnRemoveException_Click(object sender, EventArgs e)
		{
			this.RemoveSelectedItems(this.lstExceptions);
		}

		private void ChkVPOSDateFilter_CheckedChanged(object sender, EventArgs e)
		{
			this.SetDirty();
			this.UpdateUI();
		}

		private void UdVPOSDays_ValueChanged(object sender, EventArgs e)
		{
			this.SetDirty();
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			if (!this.ValidateSettings())
			{
				this.DialogResult = DialogResult.None;
			}
			else
			{
				this.CreateNewView();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}



		private class AutoViewTypeItem
		{
			public AutoViewType ViewType { get; set; }

			public override string ToString()
			{
				return BaseAutoView.GetViewTypeName(this.ViewType);
			}
		}
	}
}
