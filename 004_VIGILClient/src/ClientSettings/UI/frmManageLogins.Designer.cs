using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.ClientSettings.UI
{
	internal partial class frmManageLogins
	{
		private ListView lvwLogins;
		private ColumnHeader colUsername;
		private ColumnHeader colGroup;
		private FlowLayoutPanel flowEdit;
		private Button cmdAdd;
		private Button cmdEdit;
		private Button cmdRemove;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.lvwLogins = new ListView();
			this.colUsername = new ColumnHeader();
			this.colGroup = new ColumnHeader();
			this.flowEdit = new FlowLayoutPanel();
			this.cmdAdd = new Button();
			this.cmdEdit = new Button();
			this.cmdRemove = new Button();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.flowEdit.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// lvwLogins
			//
			this.lvwLogins.Columns.AddRange(new ColumnHeader[] { this.colUsername, this.colGroup });
			this.lvwLogins.Dock = DockStyle.Fill;
			this.lvwLogins.FullRowSelect = true;
			this.lvwLogins.HideSelection = false;
			this.lvwLogins.MultiSelect = false;
			this.lvwLogins.Name = "lvwLogins";
			this.lvwLogins.View = View.Details;
			this.lvwLogins.SelectedIndexChanged += new System.EventHandler(this.LvwLogins_SelectedIndexChanged);
			this.lvwLogins.DoubleClick += new System.EventHandler(this.CmdEdit_Click);
			//
			// colUsername
			//
			this.colUsername.Text = "_User name";
			this.colUsername.Width = 160;
			//
			// colGroup
			//
			this.colGroup.Text = "_Group";
			this.colGroup.Width = 110;
			//
			// flowEdit
			//
			this.flowEdit.AutoSize = true;
			this.flowEdit.Controls.Add(this.cmdAdd);
			this.flowEdit.Controls.Add(this.cmdEdit);
			this.flowEdit.Controls.Add(this.cmdRemove);
			this.flowEdit.Dock = DockStyle.Right;
			this.flowEdit.FlowDirection = FlowDirection.TopDown;
			this.flowEdit.Name = "flowEdit";
			//
			// cmdAdd, cmdEdit, cmdRemove
			//
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new Size(75, 23);
			this.cmdAdd.Text = "_Add";
			this.cmdAdd.Click += new System.EventHandler(this.CmdAdd_Click);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new Size(75, 23);
			this.cmdEdit.Text = "_Edit";
			this.cmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new Size(75, 23);
			this.cmdRemove.Text = "_Remove";
			this.cmdRemove.Click += new System.EventHandler(this.CmdRemove_Click);
			//
			// flowButtons
			//
			this.flowButtons.AutoSize = true;
			this.flowButtons.Controls.Add(this.cmdCancel);
			this.flowButtons.Controls.Add(this.cmdOK);
			this.flowButtons.Dock = DockStyle.Bottom;
			this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
			this.flowButtons.Name = "flowButtons";
			//
			// cmdOK
			//
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.Text = "_OK";
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "_Cancel";
			//
			// frmManageLogins
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(380, 260);
			this.Controls.Add(this.lvwLogins);
			this.Controls.Add(this.flowEdit);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmManageLogins";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Logins";
			this.flowEdit.ResumeLayout(false);
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
