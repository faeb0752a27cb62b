/*
 * Modal dialog that asks for a group name and returns OK only when the name is non-blank and
 * contains neither '|' nor '^'. After an OK close, the caller reads the trimmed name through
 * GroupName.
 */
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
	/// <summary>
	/// The VIGIL Add Camera Group Dialog form
	/// </summary>
	internal class frmAddCamerasGroup
		: FormVigilBase
	{
		private VigilTextBox txtGroupName;
		private Label lblGroupname;
		private GroupBox fraGroup;
		private Button cmdCancel;
		private Button cmdOK;

		// Instance Properties
		public string GroupName
		{
			get
			{
				// The name is trimmed here as well as when focus leaves the box, so "  Lobby "
				// comes back as "Lobby".
				return txtGroupName.Text.Trim();
			}
		}

		public frmAddCamerasGroup() : base()
		{
			InitializeComponent();
			InitializeVigilForm(false, 120);
		}

		/// <summary>
		/// Sets the resource strings on the camera group form
		/// </summary>
		protected override void LoadResourceStrings()
		{
			//title of add camera group form
			Text = Languages.GetLanString("IDS_CLIENT_SAVE_AS_A_VIEW");
			//label of groupname
			lblGroupname.Text = Languages.GetLanString("IDS_NAME");
			//title group frame box
			fraGroup.Text = Languages.GetLanString("IDS_CLIENT_VIEW");
			//cancel command string
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
			//OK command string
			cmdOK.Text = Languages.GetLanString("IDS_OK");
		}

		//handles the cancel command click
		private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
		{
			DialogResult = DialogResult.Cancel;
		}

		//handles the OK command click
		private void CmdOK_Click(object eventSender, EventArgs eventArgs)
		{
			// Whitespace-only input such as "   " counts as empty and keeps the dialog open.
			if (string.IsNullOrWhiteSpace(txtGroupName.Text))
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtGroupName.Focus();
			}
			else if (txtGroupName.Text.Contains("|") | txtGroupName.Text.Contains("^"))
			{
				// A name containing '|' or '^' is rejected, and focus goes back to the box for
				// editing.
				VigilMessageBox.Show(Languages.GetLanString("IDS_GROUPKEY_DELIMITER_MSG"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtGroupName.Focus();
			}
			else
			{
				// Setting DialogResult closes the dialog. cmdOK has no DialogResult of its own, so
				// this is the only path that ends with OK.
				DialogResult = DialogResult.OK;
			}
		}

		//selects all text when focus is gained
		private void TxtGroupName_Enter(object eventSender, EventArgs eventArgs)
		{
			txtGroupName.SelectAll();
		}

		//trims leading and trailing spaces when focus lost
		private void TxtGroupName_Leave(object eventSender, EventArgs eventArgs)
		{
			txtGroupName.Text = txtGroupName.Text.Trim();
		}

		/// <summary>
		/// Enter triggers cmdOK through AcceptButton and Escape triggers cmdCancel through
		/// CancelButton. The name is capped at 20 characters.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddCamerasGroup));
			fraGroup = new GroupBox();
			txtGroupName = new VigilTextBox();
			lblGroupname = new Label();
			cmdCancel = new Button();
			cmdOK = new Button();
			fraGroup.SuspendLayout();
			SuspendLayout();
			// 
			// fraGroup
			// 
			fraGroup.Controls.Add(txtGroupName);
			fraGroup.Controls.Add(lblGroupname);
			fraGroup.Location = new Point(6, 4);
			fraGroup.Name = "fraGroup";
			fraGroup.Size = new Size(230, 55);
			fraGroup.TabIndex = 0;
			fraGroup.TabStop = false;
			fraGroup.Text = "_Group Details";
			// 
			// txtGroupName
			// 
			txtGroupName.AcceptOnlyNumber = false;
			txtGroupName.AcceptsReturn = true;
			txtGroupName.AutoSelectAll = false;
			txtGroupName.BackColor = SystemColors.Window;
			txtGroupName.Cursor = Cursors.IBeam;
			txtGroupName.ForeColor = SystemColors.WindowText;
			txtGroupName.Location = new Point(76, 22);
			txtGroupName.MaxLength = 20;
			txtGroupName.Name = "txtGroupName";
			txtGroupName.RightToLeft = RightToLeft.No;
			txtGroupName.Size = new Size(143, 21);
			txtGroupName.TabIndex = 2;
			txtGroupName.Enter += new EventHandler(TxtGroupName_Enter);
			txtGroupName.Leave += new EventHandler(TxtGroupName_Leave);
			// 
			// lblGroupname
			// 
			lblGroupname.BackColor = SystemColors.Control;
			lblGroupname.Cursor = Cursors.Default;
			lblGroupname.FlatStyle = FlatStyle.System;
			lblGroupname.ForeColor = SystemColors.ControlText;
			lblGroupname.Location = new Point(13, 25);
			lblGroupname.Name = "lblGroupname";
			lblGroupname.RightToLeft = RightToLeft.No;
			lblGroupname.Size = new Size(64, 22);
			lblGroupname.TabIndex = 3;
			lblGroupname.Text = "_Name";
			// 
			// cmdCancel
			// 
			cmdCancel.BackColor = SystemColors.Control;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.FlatStyle = FlatStyle.System;
			cmdCancel.ForeColor = SystemColors.ControlText;
			cmdCancel.Location = new Point(152, 65);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(84, 23);
			cmdCancel.TabIndex = 1;
			cmdCancel.Text = "&Cancel";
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
			cmdOK.Location = new Point(62, 65);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(84, 23);
			cmdOK.TabIndex = 0;
			cmdOK.Text = "&OK";
			cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdOK.UseVisualStyleBackColor = false;
			cmdOK.Click += new EventHandler(CmdOK_Click);
			// 
			// frmAddCamerasGroup
			// 
			AcceptButton = cmdOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			CancelButton = cmdCancel;
			ClientSize = new Size(242, 95);
			Controls.Add(fraGroup);
			Controls.Add(cmdCancel);
			Controls.Add(cmdOK);
			Cursor = Cursors.Default;
			Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Location = new Point(3, 22);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmAddCamerasGroup";
			RightToLeft = RightToLeft.No;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Add Group";
			fraGroup.ResumeLayout(false);
			fraGroup.PerformLayout();
			ResumeLayout(false);
		}
	}
}
