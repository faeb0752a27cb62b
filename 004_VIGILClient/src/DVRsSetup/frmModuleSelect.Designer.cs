using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.DVRsSetup
{
	public partial class frmModuleSelect
	{
		private TableLayoutPanel tableMain;
		private Label lblSerialNumber;
		private Label lblSerialNumberValue;
		private Label lblModules;
		private CheckedListBox clbModules;
		private FlowLayoutPanel flowButtons;
		private Button cmdSave;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.tableMain = new TableLayoutPanel();
			this.lblSerialNumber = new Label();
			this.lblSerialNumberValue = new Label();
			this.lblModules = new Label();
			this.clbModules = new CheckedListBox();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdSave = new Button();
			this.cmdCancel = new Button();
			this.tableMain.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableMain
			//
			this.tableMain.ColumnCount = 2;
			this.tableMain.ColumnStyles.Add(new ColumnStyle());
			this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableMain.Controls.Add(this.lblSerialNumber, 0, 0);
			this.tableMain.Controls.Add(this.lblSerialNumberValue, 1, 0);
			this.tableMain.Controls.Add(this.lblModules, 0, 1);
			this.tableMain.Controls.Add(this.clbModules, 0, 2);
			this.tableMain.SetColumnSpan(this.lblModules, 2);
			this.tableMain.SetColumnSpan(this.clbModules, 2);
			this.tableMain.Dock = DockStyle.Fill;
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 3;
			this.tableMain.RowStyles.Add(new RowStyle());
			this.tableMain.RowStyles.Add(new RowStyle());
			this.tableMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			//
			// lblSerialNumber
			//
			this.lblSerialNumber.AutoSize = true;
			this.lblSerialNumber.Name = "lblSerialNumber";
			this.lblSerialNumber.Text = "_Serial number:";
			//
			// lblSerialNumberValue
			//
			this.lblSerialNumberValue.AutoSize = true;
			this.lblSerialNumberValue.Name = "lblSerialNumberValue";
			//
			// lblModules
			//
			this.lblModules.AutoSize = true;
			this.lblModules.Name = "lblModules";
			this.lblModules.Text = "_Modules:";
			//
			// clbModules
			//
			this.clbModules.CheckOnClick = true;
			this.clbModules.Dock = DockStyle.Fill;
			this.clbModules.Name = "clbModules";
			//
			// flowButtons
			//
			this.flowButtons.AutoSize = true;
			this.flowButtons.Controls.Add(this.cmdCancel);
			this.flowButtons.Controls.Add(this.cmdSave);
			this.flowButtons.Dock = DockStyle.Bottom;
			this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
			this.flowButtons.Name = "flowButtons";
			//
			// cmdSave
			//
			this.cmdSave.AutoSize = true;
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Text = "_Save...";
			this.cmdSave.Click += new System.EventHandler(this.CmdSave_Click);
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "_Cancel";
			//
			// frmModuleSelect
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(360, 320);
			this.Controls.Add(this.tableMain);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmModuleSelect";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Key Request";
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.flowButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
