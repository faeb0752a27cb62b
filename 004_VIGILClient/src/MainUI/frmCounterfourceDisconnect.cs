/*
 * Small window with a single Disconnect button that fills it. Closing the window in any way tells
 * the main form to disconnect the current site.
 */
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
	/// <summary>
	/// Summary description for frmCounterfourceDisconnect.
	/// </summary>
	internal class frmCounterfourceDisconnect : FormVigilBase
	{
		public Button cmdDisconnect;

		private string[] visualControls = new[] { "components", "ToolTipMain", "CommandDisconnect" };

		public frmCounterfourceDisconnect() : base()
		{
			InitializeComponent();
			InitializeVigilForm(false, 120);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_VCM_SITE_ID");
			cmdDisconnect.Text = Languages.GetLanString("IDS_DISCONNECT");
		}

		private void CommandDisconnect_Click(object eventSender, EventArgs eventArgs)
		{
			Close();
		}

		private void FrmCounterfourceDisconnect_FormClosed(object sender, FormClosedEventArgs e)
		{
			// This handler runs on every close, whether from the button or the title-bar close
			// box, so closing the window directly also disconnects.
			Program.MainForm.DisconnectCounterfourceSite();
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCounterfourceDisconnect));
			cmdDisconnect = new Button();
			SuspendLayout();
			// 
			// cmdDisconnect
			// 
			cmdDisconnect.BackColor = SystemColors.Control;
			cmdDisconnect.Cursor = Cursors.Default;
			cmdDisconnect.Dock = DockStyle.Fill;
			cmdDisconnect.FlatStyle = FlatStyle.System;
			cmdDisconnect.ForeColor = SystemColors.ControlText;
			cmdDisconnect.Location = new Point(0, 0);
			cmdDisconnect.Name = "cmdDisconnect";
			cmdDisconnect.RightToLeft = RightToLeft.No;
			cmdDisconnect.Size = new Size(140, 39);
			cmdDisconnect.TabIndex = 0;
			cmdDisconnect.Text = "Disconnect";
			cmdDisconnect.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdDisconnect.UseVisualStyleBackColor = false;
			cmdDisconnect.Click += new EventHandler(CommandDisconnect_Click);
			// 
			// frmCounterfourceDisconnect
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			ClientSize = new Size(140, 39);
			Controls.Add(cmdDisconnect);
			Cursor = Cursors.Default;
			Font = new Font("Tahoma", 8.25f);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Location = new Point(10, 36);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmCounterfourceDisconnect";
			RightToLeft = RightToLeft.No;
			Text = "Counterfource";
			FormClosed += new FormClosedEventHandler(FrmCounterfourceDisconnect_FormClosed);
			ResumeLayout(false);
		}
	}
}
