using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.UserUsage
{
	internal partial class frmEditUserPerformanceCriteria
	{
		private TableLayoutPanel tableMain;
		private Label lblCriteriaName;
		private Label lblValue;
		public VigilTextBox txtValue;
		private Label lblUnits;
		private Label lblTimeSpan;
		public VigilComboBox cboTimeSpan;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.tableMain = new TableLayoutPanel();
			this.lblCriteriaName = new Label();
			this.lblValue = new Label();
			this.txtValue = new VigilTextBox();
			this.lblUnits = new Label();
			this.lblTimeSpan = new Label();
			this.cboTimeSpan = new VigilComboBox();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.tableMain.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableMain
			//
			this.tableMain.ColumnCount = 3;
			this.tableMain.ColumnStyles.Add(new ColumnStyle());
			this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableMain.ColumnStyles.Add(new ColumnStyle());
			this.tableMain.Controls.Add(this.lblCriteriaName, 0, 0);
			this.tableMain.SetColumnSpan(this.lblCriteriaName, 3);
			this.tableMain.Controls.Add(this.lblValue, 0, 1);
			this.tableMain.Controls.Add(this.txtValue, 1, 1);
			this.tableMain.Controls.Add(this.lblUnits, 2, 1);
			this.tableMain.Controls.Add(this.lblTimeSpan, 0, 2);
			this.tableMain.Controls.Add(this.cboTimeSpan, 1, 2);
			this.tableMain.Dock = DockStyle.Fill;
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 3;
			//
			// lblCriteriaName
			//
			this.lblCriteriaName.AutoSize = true;
			this.lblCriteriaName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.lblCriteriaName.Margin = new Padding(3, 3, 3, 9);
			this.lblCriteriaName.Name = "lblCriteriaName";
			//
			// lblValue
			//
			this.lblValue.Anchor = AnchorStyles.Left;
			this.lblValue.AutoSize = true;
			this.lblValue.Name = "lblValue";
			this.lblValue.Text = "_Value:";
			//
			// txtValue
			//
			this.txtValue.Dock = DockStyle.Fill;
			this.txtValue.Name = "txtValue";
			//
			// lblUnits
			//
			this.lblUnits.Anchor = AnchorStyles.Left;
			this.lblUnits.AutoSize = true;
			this.lblUnits.Name = "lblUnits";
			//
			// lblTimeSpan
			//
			this.lblTimeSpan.Anchor = AnchorStyles.Left;
			this.lblTimeSpan.AutoSize = true;
			this.lblTimeSpan.Name = "lblTimeSpan";
			this.lblTimeSpan.Text = "_Time span:";
			//
			// cboTimeSpan
			//
			this.cboTimeSpan.Dock = DockStyle.Fill;
			this.cboTimeSpan.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTimeSpan.Name = "cboTimeSpan";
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
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.Text = "_OK";
			this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "_Cancel";
			//
			// frmEditUserPerformanceCriteria
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(320, 130);
			this.Controls.Add(this.tableMain);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditUserPerformanceCriteria";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Edit";
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
