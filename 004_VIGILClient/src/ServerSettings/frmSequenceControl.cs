/*
 * A modal dialog shows up to nine check buttons, one per monitor output, for starting or stopping
 * that output's sequence. Display labels and shows the first nMonitors buttons, sizes the window
 * from the first button's width, then blocks in ShowDialog. Each click sends the button's index
 * and its new checked state to the sequencer that Display stored, so Display must run before any
 * click.
 */
using ChannelSettings.NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
namespace VIGILClient.ServerSettings
{
    internal class frmSequenceControl : FormVigilBase
	{

		/// <summary>
		/// Set by Display and read by Tbr_ButtonClick; it stays null until Display runs.
		/// </summary>
		private ISequence m_oSequencer;
		private const int MIN_WIDTH = 120;
		private IContainer components;
		private ToolStripButton _tbr_Button1;
		private ToolStripButton _tbr_Button2;
		private ToolStripButton _tbr_Button3;
		private ToolStripButton _tbr_Button4;
		private ToolStripButton _tbr_Button5;
		private ToolStripButton _tbr_Button6;
		private ToolStripButton _tbr_Button7;
		private ToolStripButton _tbr_Button8;
		private ToolStripButton _tbr_Button9;
		public VigilToolStrip tbr;
		public ImageList ils;
		public frmSequenceControl()
		{

			InitializeComponent();

			tbr.Renderer = new NoneWhiteLineToolStripRenderer();

			InitializeVigilForm(false, MIN_WIDTH);
		}

		/// <summary>
		/// Both arrays are read by button index and need at least nMonitors entries. nMonitors
		/// cannot exceed the nine toolbar items.
		/// </summary>
		public void Display(ISequence oSequencer, int nMonitors, Channels.EnumLanlanexBoards eBoards, bool[] bSeqenceRunning, bool[] bEnabled)
		{
			ToolStripButton oButton;


			m_oSequencer = oSequencer;

			for (int nIndex = 0; nIndex < nMonitors; nIndex++)
			{
				oButton = (ToolStripButton)tbr.Items[nIndex];

				// With VGA sequencing, index 0 is VGA and index n is "Monitor n"; otherwise index
				// n is "Monitor n+1". For example, index 2 gets "Monitor 2"/"S2" in the first case
				// and "Monitor 3"/"S3" in the second.
				if (CClientServer.IsSupportSequenceVGA(eBoards))
				{
					if (nIndex == 0)
					{
						//12.50 not support VGA channel sequence
						if (oSequencer.Server.Version.CompareTo("12.50.0000") >= 0)
						{
							oButton.Visible = false;
							// Skipping leaves this button's Checked and Enabled untouched.
							continue;
						}
						oButton.Text = Languages.GetLanString("IDS_VGA", false);
						oButton.ImageKey = "VGA";
					}
					else
					{
						oButton.Text = $"{Languages.GetLanString("IDS_MONITOR", false)} {nIndex}";
						oButton.ImageKey = "S" + nIndex;
					}
				}
				else
				{
					oButton.Text = $"{Languages.GetLanString("IDS_MONITOR", false)} {nIndex + 1}";
					oButton.ImageKey = "S" + (nIndex + 1);
				}
				oButton.Checked = bSeqenceRunning[nIndex];
				oButton.Visible = true;
				oButton.Enabled = bEnabled[nIndex];
			}
			for (int nIndex = nMonitors; nIndex < 9; nIndex++)
			{
				tbr.Items[nIndex].Visible = false;
			}

			// Three monitors give 3 × 68 + 24 = 228 px. One monitor gives 92, which is raised to
			// 120. A hidden VGA button still counts toward the width.
			Width = nMonitors * ((ToolStripButton)tbr.Items[0]).Width + 24;
			if (Width < MIN_WIDTH)
			{
				Width = MIN_WIDTH;
			}

			CGlobals.ResetWindowPosition(this, true, null, true);

			ShowDialog(Program.MainForm);
		}

		private void FrmSequenceControl_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			CGlobals.ResetWindowPosition(this, true, null, true);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_SEQUENCE", false);
		}

		private void Tbr_ButtonClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			ToolStripItem btn = (ToolStripItem)eventSender;
			// The item index matches the index Display used, so the sequencer receives the same
			// monitor index.
			int nButtonID = btn.Owner.Items.IndexOf(btn);

			// CheckOnClick has already flipped Checked, so returning here leaves the button
			// showing a state the sequencer never received.
			if (LocalServices.AlarmsModule.AlarmsView == null)
			{
				return;
			}
			// Checked already holds the new state, because CheckOnClick toggles before Click is
			// raised.
			if (((ToolStripButton)tbr.Items[nButtonID]).Checked)
			{
				m_oSequencer.StartStopSequence(nButtonID, true);
			}
			else
			{
				m_oSequencer.StartStopSequence(nButtonID, false);
			}
		}

		protected override void LoadResourceIcons()
		{
			// Image order follows item order: VGA first, then monitors 1 to 8.
			_tbr_Button1.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button1.Image, "vga_32", IconSizeType.Large);
			_tbr_Button2.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button2.Image, "monitor1_32", IconSizeType.Large);
			_tbr_Button3.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button3.Image, "monitor2_32", IconSizeType.Large);
			_tbr_Button4.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button4.Image, "monitor3_32", IconSizeType.Large);
			_tbr_Button5.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button5.Image, "monitor4_32", IconSizeType.Large);
			_tbr_Button6.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button6.Image, "monitor5_32", IconSizeType.Large);
			_tbr_Button7.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button7.Image, "monitor6_32", IconSizeType.Large);
			_tbr_Button8.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button8.Image, "monitor7_32", IconSizeType.Large);
			_tbr_Button9.Image = VigilThemeManager.LoadResourceIcon(_tbr_Button9.Image, "monitor8_32", IconSizeType.Large);
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSequenceControl));
            tbr = new VigilToolStrip();
            ils = new ImageList(components);
            _tbr_Button1 = new ToolStripButton();
            _tbr_Button2 = new ToolStripButton();
            _tbr_Button3 = new ToolStripButton();
            _tbr_Button4 = new ToolStripButton();
            _tbr_Button5 = new ToolStripButton();
            _tbr_Button6 = new ToolStripButton();
            _tbr_Button7 = new ToolStripButton();
            _tbr_Button8 = new ToolStripButton();
            _tbr_Button9 = new ToolStripButton();
            tbr.SuspendLayout();
            SuspendLayout();
            tbr.ClickThrough = false;
            tbr.Dock = DockStyle.None;
            tbr.ImageList = ils;
            tbr.Items.AddRange(new ToolStripItem[] { _tbr_Button1, _tbr_Button2, _tbr_Button3, _tbr_Button4, _tbr_Button5, _tbr_Button6, _tbr_Button7, _tbr_Button8, _tbr_Button9 });
            tbr.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tbr.Location = new Point(1, 1);
            tbr.Name = "tbr";
            tbr.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            tbr.ShowItemToolTips = false;
            tbr.Size = new Size(613, 54);
            tbr.TabIndex = 0;
            ils.ImageStream = (ImageListStreamer)resources.GetObject("ils.ImageStream");
            ils.TransparentColor = Color.Silver;
            ils.Images.SetKeyName(0, "S1");
            ils.Images.SetKeyName(1, "S2");
            ils.Images.SetKeyName(2, "S3");
            ils.Images.SetKeyName(3, "S4");
            ils.Images.SetKeyName(4, "S5");
            ils.Images.SetKeyName(5, "S6");
            ils.Images.SetKeyName(6, "S7");
            ils.Images.SetKeyName(7, "S8");
            ils.Images.SetKeyName(8, "VGA");
            _tbr_Button1.AutoSize = false;
            _tbr_Button1.CheckOnClick = true;
            _tbr_Button1.Image = (Image)resources.GetObject("_tbr_Button1.Image");
            _tbr_Button1.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button1.Name = "_tbr_Button1";
            _tbr_Button1.Size = new Size(68, 51);
            _tbr_Button1.Tag = "m1";
            _tbr_Button1.Text = "VGA";
            _tbr_Button1.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button1.Click += Tbr_ButtonClick;
            _tbr_Button2.CheckOnClick = true;
            _tbr_Button2.Image = (Image)resources.GetObject("_tbr_Button2.Image");
            _tbr_Button2.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button2.Name = "_tbr_Button2";
            _tbr_Button2.Size = new Size(68, 51);
            _tbr_Button2.Tag = "m1";
            _tbr_Button2.Text = "_Monitor 1";
            _tbr_Button2.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button2.Click += Tbr_ButtonClick;
            _tbr_Button3.CheckOnClick = true;
            _tbr_Button3.Image = (Image)resources.GetObject("_tbr_Button3.Image");
            _tbr_Button3.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button3.Name = "_tbr_Button3";
            _tbr_Button3.Size = new Size(68, 51);
            _tbr_Button3.Tag = "m2";
            _tbr_Button3.Text = "_Monitor 2";
            _tbr_Button3.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button3.Click += Tbr_ButtonClick;
            _tbr_Button4.CheckOnClick = true;
            _tbr_Button4.Image = (Image)resources.GetObject("_tbr_Button4.Image");
            _tbr_Button4.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button4.Name = "_tbr_Button4";
            _tbr_Button4.Size = new Size(68, 51);
            _tbr_Button4.Tag = "m3";
            _tbr_Button4.Text = "_Monitor 3";
            _tbr_Button4.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button4.Click += Tbr_ButtonClick;
            _tbr_Button5.CheckOnClick = true;
            _tbr_Button5.Image = (Image)resources.GetObject("_tbr_Button5.Image");
            _tbr_Button5.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button5.Name = "_tbr_Button5";
            _tbr_Button5.Size = new Size(68, 51);
            _tbr_Button5.Tag = "m4";
            _tbr_Button5.Text = "_Monitor 4";
            _tbr_Button5.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button5.Click += Tbr_ButtonClick;
            _tbr_Button6.CheckOnClick = true;
            _tbr_Button6.Image = (Image)resources.GetObject("_tbr_Button6.Image");
            _tbr_Button6.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button6.Name = "_tbr_Button6";
            _tbr_Button6.Size = new Size(68, 51);
            _tbr_Button6.Tag = "m5";
            _tbr_Button6.Text = "_Monitor 5";
            _tbr_Button6.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button6.Click += Tbr_ButtonClick;
            _tbr_Button7.CheckOnClick = true;
            _tbr_Button7.Image = (Image)resources.GetObject("_tbr_Button7.Image");
            _tbr_Button7.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button7.Name = "_tbr_Button7";
            _tbr_Button7.Size = new Size(68, 51);
            _tbr_Button7.Tag = "m6";
            _tbr_Button7.Text = "_Monitor 6";
            _tbr_Button7.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button7.Click += Tbr_ButtonClick;
            _tbr_Button8.CheckOnClick = true;
            _tbr_Button8.Image = (Image)resources.GetObject("_tbr_Button8.Image");
            _tbr_Button8.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button8.Name = "_tbr_Button8";
            _tbr_Button8.Size = new Size(68, 51);
            _tbr_Button8.Tag = "m7";
            _tbr_Button8.Text = "_Monitor 7";
            _tbr_Button8.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button8.Click += Tbr_ButtonClick;
            _tbr_Button9.CheckOnClick = true;
            _tbr_Button9.Image = (Image)resources.GetObject("_tbr_Button9.Image");
            _tbr_Button9.ImageScaling = ToolStripItemImageScaling.None;
            _tbr_Button9.Name = "_tbr_Button9";
            _tbr_Button9.Size = new Size(68, 51);
            _tbr_Button9.Tag = "m8";
            _tbr_Button9.Text = "_monitor 8";
            _tbr_Button9.TextImageRelation = TextImageRelation.ImageAboveText;
            _tbr_Button9.Click += Tbr_ButtonClick;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowOnly;
            BackColor = SystemColors.Control;
            ClientSize = new Size(616, 57);
            Controls.Add(tbr);
            Cursor = Cursors.Default;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(3, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSequenceControl";
            RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            Load += FrmSequenceControl_Load;
            tbr.ResumeLayout(false);
            tbr.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

		}
	}
}
