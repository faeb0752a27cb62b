/*
 * Small dialog that takes a site id and asks the main form to show that site. On success it opens
 * the shared disconnect form and closes itself. On failure it stays open for another try.
 */
using Vigil.Gui;
using Vigil.Gui.Ctrl;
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
	/// Summary description for frmCounterfource.
	/// </summary>
	internal class frmCounterfource : FormVigilBase
	{
		public Button cmdCancel;
		public Button cmdOK;
		public VigilTextBox txtCounterfourceSiteId;
		public Label lblID;

		public frmCounterfource() : base()
		{
			InitializeComponent();
			InitializeVigilForm(false, 120);
		}

		private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
		{
			Close();
		}

		private void CmdOK_Click(object eventSender, EventArgs eventArgs)
		{
			bool flg;

			// The form is hidden while the main form looks up the site. It is shown again if the
			// lookup fails, with the typed id still in place.
			Visible = false;

			flg = Program.MainForm.ShowSiteWithId(txtCounterfourceSiteId.Text);

			if (flg == false)
			{
				Visible = true;
				return;
			}

			LocalServices.FormCounterDis.Show();
			Close();
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_VCM_SITE_ID");
			
			// Uses the same resource string as the title, with a colon added for the label.
			lblID.Text = Languages.GetLanString("IDS_VCM_SITE_ID") + ":";

			cmdOK.Text = Languages.GetLanString("IDS_OK");
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCounterfource));
			cmdCancel = new Button();
			cmdOK = new Button();
			txtCounterfourceSiteId = new VigilTextBox();
			lblID = new Label();
			SuspendLayout();
			// 
			// cmdCancel
			// 
			cmdCancel.BackColor = SystemColors.Control;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.FlatStyle = FlatStyle.System;
			cmdCancel.ForeColor = SystemColors.ControlText;
			cmdCancel.Location = new Point(209, 29);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(80, 24);
			cmdCancel.TabIndex = 3;
			cmdCancel.Text = "Cancel";
			cmdCancel.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Click += new EventHandler(CmdCancel_Click);
			// 
			// cmdOK
			// 
			cmdOK.BackColor = SystemColors.Control;
			cmdOK.Cursor = Cursors.Default;
			cmdOK.FlatStyle = FlatStyle.System;
			cmdOK.ForeColor = SystemColors.ControlText;
			cmdOK.Location = new Point(120, 29);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(80, 24);
			cmdOK.TabIndex = 2;
			cmdOK.Text = "OK";
			cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdOK.UseVisualStyleBackColor = false;
			cmdOK.Click += new EventHandler(CmdOK_Click);
			// 
			// txtCounterfourceSiteId
			// 
			txtCounterfourceSiteId.AcceptOnlyNumber = false;
			txtCounterfourceSiteId.AcceptsReturn = true;
			txtCounterfourceSiteId.AutoSelectAll = false;
			txtCounterfourceSiteId.BackColor = SystemColors.Window;
			txtCounterfourceSiteId.Cursor = Cursors.IBeam;
			txtCounterfourceSiteId.ForeColor = SystemColors.WindowText;
			txtCounterfourceSiteId.Location = new Point(72, 6);
			txtCounterfourceSiteId.MaxLength = 30;
			txtCounterfourceSiteId.Name = "txtCounterfourceSiteId";
			txtCounterfourceSiteId.RightToLeft = RightToLeft.No;
			txtCounterfourceSiteId.Size = new Size(217, 21);
			txtCounterfourceSiteId.TabIndex = 1;
			// 
			// lblID
			// 
			lblID.BackColor = SystemColors.Control;
			lblID.Cursor = Cursors.Default;
			lblID.FlatStyle = FlatStyle.System;
			lblID.ForeColor = SystemColors.ControlText;
			lblID.Location = new Point(8, 8);
			lblID.Name = "lblID";
			lblID.RightToLeft = RightToLeft.No;
			lblID.Size = new Size(65, 17);
			lblID.TabIndex = 0;
			lblID.Text = "Enter Site Id:";
			// 
			// frmCounterfource
			// 
			AcceptButton = cmdOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			ClientSize = new Size(296, 58);
			Controls.Add(cmdCancel);
			Controls.Add(cmdOK);
			Controls.Add(txtCounterfourceSiteId);
			Controls.Add(lblID);
			Cursor = Cursors.Default;
			Font = new Font("Tahoma", 8.25f);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Location = new Point(3, 29);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmCounterfource";
			RightToLeft = RightToLeft.No;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Counterfource";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
