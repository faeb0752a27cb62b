using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.UserUsage
{
	internal partial class frmUserPerformanceReport
	{
		private TableLayoutPanel tableMain;
		private Label lblUser;
		private Label lblFrom;
		private Label lblTo;
		private VigilComboBox cboUser;
		private DateTimePicker dtpFrom;
		private DateTimePicker dtpTo;
		private FlowLayoutPanel flowButtons;
		private Button cmdGenerate;
		private Button cmdClose;

		private void InitializeComponent()
		{
			this.tableMain = new TableLayoutPanel();
			this.lblUser = new Label();
			this.lblFrom = new Label();
			this.lblTo = new Label();
			this.cboUser = new VigilComboBox();
			this.dtpFrom = new DateTimePicker();
			this.dtpTo = new DateTimePicker();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdGenerate = new Button();
			this.cmdClose = new Button();
			this.tableMain.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableMain
			//
			this.tableMain.ColumnCount = 2;
			this.tableMain.ColumnStyles.Add(new ColumnStyle());
			this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableMain.Controls.Add(this.lblUser, 0, 0);
			this.tableMain.Controls.Add(this.cboUser, 1, 0);
			this.tableMain.Controls.Add(this.lblFrom, 0, 1);
			this.tableMain.Controls.Add(this.dtpFrom, 1, 1);
			this.tableMain.Controls.Add(this.lblTo, 0, 2);
			this.tableMain.Controls.Add(this.dtpTo, 1, 2);
			this.tableMain.Dock = DockStyle.Fill;
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 3;
			//
			// lblUser
			//
			this.lblUser.Anchor = AnchorStyles.Left;
			this.lblUser.AutoSize = true;
			this.lblUser.Name = "lblUser";
			this.lblUser.Text = "_User:";
			//
			// lblFrom
			//
			this.lblFrom.Anchor = AnchorStyles.Left;
			this.lblFrom.AutoSize = true;
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Text = "_From:";
			//
			// lblTo
			//
			this.lblTo.Anchor = AnchorStyles.Left;
			this.lblTo.AutoSize = true;
			this.lblTo.Name = "lblTo";
			this.lblTo.Text = "_To:";
			//
			// cboUser
			//
			this.cboUser.Dock = DockStyle.Fill;
			this.cboUser.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboUser.Name = "cboUser";
			//
			// dtpFrom
			//
			this.dtpFrom.Format = DateTimePickerFormat.Short;
			this.dtpFrom.Name = "dtpFrom";
			//
			// dtpTo
			//
			this.dtpTo.Format = DateTimePickerFormat.Short;
			this.dtpTo.Name = "dtpTo";
			//
			// flowButtons
			//
			this.flowButtons.AutoSize = true;
			this.flowButtons.Controls.Add(this.cmdClose);
			this.flowButtons.Controls.Add(this.cmdGenerate);
			this.flowButtons.Dock = DockStyle.Bottom;
			this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
			this.flowButtons.Name = "flowButtons";
			//
			// cmdGenerate
			//
			this.cmdGenerate.AutoSize = true;
			this.cmdGenerate.Name = "cmdGenerate";
			this.cmdGenerate.Text = "_View Report";
			this.cmdGenerate.Click += new System.EventHandler(this.CmdGenerate_Click);
			//
			// cmdClose
			//
			this.cmdClose.DialogResult = DialogResult.Cancel;
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new Size(75, 23);
			this.cmdClose.Text = "_Close";
			//
			// frmUserPerformanceReport
			//
			this.AcceptButton = this.cmdGenerate;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new Size(320, 130);
			this.Controls.Add(this.tableMain);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUserPerformanceReport";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_User Performance Report";
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.flowButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
