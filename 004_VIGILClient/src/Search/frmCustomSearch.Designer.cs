namespace VIGILClient.Search
{
	partial class frmCustomSearch
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			gbSearches = new System.Windows.Forms.GroupBox();
			lstSearches = new System.Windows.Forms.ListBox();
			flowButtons = new System.Windows.Forms.FlowLayoutPanel();
			btnSearch = new System.Windows.Forms.Button();
			btnDelete = new System.Windows.Forms.Button();
			btnClose = new System.Windows.Forms.Button();
			tableLayoutSave = new System.Windows.Forms.TableLayoutPanel();
			lblDescription = new System.Windows.Forms.Label();
			txtDescription = new System.Windows.Forms.TextBox();
			btnSave = new System.Windows.Forms.Button();
			chkData = new System.Windows.Forms.CheckBox();
			tableLayoutData = new System.Windows.Forms.TableLayoutPanel();
			lblReceipt = new System.Windows.Forms.Label();
			lblTerminal = new System.Windows.Forms.Label();
			lblRegister = new System.Windows.Forms.Label();
			lblItem = new System.Windows.Forms.Label();
			lblAction = new System.Windows.Forms.Label();
			lblCashier = new System.Windows.Forms.Label();
			lblQuantity = new System.Windows.Forms.Label();
			lblValue = new System.Windows.Forms.Label();
			txtReceipt = new System.Windows.Forms.TextBox();
			txtTerminal = new System.Windows.Forms.TextBox();
			txtRegister = new System.Windows.Forms.TextBox();
			txtItem = new System.Windows.Forms.TextBox();
			txtAction = new System.Windows.Forms.TextBox();
			txtCashier = new System.Windows.Forms.TextBox();
			txtQuantity = new System.Windows.Forms.TextBox();
			txtValue = new System.Windows.Forms.TextBox();
			txtValueMax = new System.Windows.Forms.TextBox();
			cboCompare = new Vigil.Gui.Ctrl.VigilComboBox();
			chkOr = new System.Windows.Forms.CheckBox();
			tableLayoutMain.SuspendLayout();
			gbSearches.SuspendLayout();
			flowButtons.SuspendLayout();
			tableLayoutSave.SuspendLayout();
			tableLayoutData.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutMain
			// 
			tableLayoutMain.ColumnCount = 2;
			tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutMain.Controls.Add(gbSearches, 0, 0);
			tableLayoutMain.Controls.Add(flowButtons, 1, 0);
			tableLayoutMain.Controls.Add(tableLayoutSave, 0, 1);
			tableLayoutMain.Controls.Add(chkData, 0, 2);
			tableLayoutMain.Controls.Add(tableLayoutData, 0, 3);
			tableLayoutMain.SetColumnSpan(tableLayoutSave, 2);
			tableLayoutMain.SetColumnSpan(chkData, 2);
			tableLayoutMain.SetColumnSpan(tableLayoutData, 2);
			tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutMain.Name = "tableLayoutMain";
			tableLayoutMain.RowCount = 4;
			tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutMain.TabIndex = 0;
			// 
			// gbSearches
			// 
			gbSearches.Controls.Add(lstSearches);
			gbSearches.Dock = System.Windows.Forms.DockStyle.Fill;
			gbSearches.Name = "gbSearches";
			gbSearches.TabIndex = 0;
			gbSearches.TabStop = false;
			gbSearches.Text = "_Custom Search";
			// 
			// lstSearches
			// 
			lstSearches.Dock = System.Windows.Forms.DockStyle.Fill;
			lstSearches.IntegralHeight = false;
			lstSearches.Name = "lstSearches";
			lstSearches.TabIndex = 0;
			lstSearches.SelectedIndexChanged += new System.EventHandler(LstSearches_SelectedIndexChanged);
			lstSearches.DoubleClick += new System.EventHandler(BtnSearch_Click);
			// 
			// flowButtons
			// 
			flowButtons.AutoSize = true;
			flowButtons.Controls.Add(btnSearch);
			flowButtons.Controls.Add(btnDelete);
			flowButtons.Controls.Add(btnClose);
			flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			flowButtons.Name = "flowButtons";
			flowButtons.TabIndex = 1;
			// 
			// btnSearch
			// 
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new System.Drawing.Size(75, 23);
			btnSearch.TabIndex = 0;
			btnSearch.Text = "_Search";
			btnSearch.UseVisualStyleBackColor = true;
			btnSearch.Click += new System.EventHandler(BtnSearch_Click);
			// 
			// btnDelete
			// 
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new System.Drawing.Size(75, 23);
			btnDelete.TabIndex = 1;
			btnDelete.Text = "_Delete";
			btnDelete.UseVisualStyleBackColor = true;
			btnDelete.Click += new System.EventHandler(BtnDelete_Click);
			// 
			// btnClose
			// 
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 23);
			btnClose.TabIndex = 2;
			btnClose.Text = "_Close";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new System.EventHandler(BtnClose_Click);
			// 
			// tableLayoutSave
			// 
			tableLayoutSave.AutoSize = true;
			tableLayoutSave.ColumnCount = 3;
			tableLayoutSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutSave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutSave.Controls.Add(lblDescription, 0, 0);
			tableLayoutSave.Controls.Add(txtDescription, 1, 0);
			tableLayoutSave.Controls.Add(btnSave, 2, 0);
			tableLayoutSave.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutSave.Name = "tableLayoutSave";
			tableLayoutSave.RowCount = 1;
			tableLayoutSave.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutSave.TabIndex = 2;
			// 
			// lblDescription
			// 
			lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblDescription.AutoSize = true;
			lblDescription.Name = "lblDescription";
			lblDescription.TabIndex = 0;
			lblDescription.Text = "_Description:";
			// 
			// txtDescription
			// 
			txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			txtDescription.MaxLength = 100;
			txtDescription.Name = "txtDescription";
			txtDescription.TabIndex = 1;
			txtDescription.TextChanged += new System.EventHandler(Criteria_Changed);
			// 
			// btnSave
			// 
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(75, 23);
			btnSave.TabIndex = 2;
			btnSave.Text = "_Save";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new System.EventHandler(BtnSave_Click);
			// 
			// chkData
			// 
			chkData.AutoSize = true;
			chkData.Name = "chkData";
			chkData.TabIndex = 3;
			chkData.Text = "_Data";
			chkData.UseVisualStyleBackColor = true;
			chkData.CheckedChanged += new System.EventHandler(Criteria_Changed);
			// 
			// tableLayoutData
			// 
			tableLayoutData.AutoSize = true;
			tableLayoutData.ColumnCount = 4;
			tableLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutData.Controls.Add(lblReceipt, 0, 0);
			tableLayoutData.Controls.Add(txtReceipt, 1, 0);
			tableLayoutData.Controls.Add(lblTerminal, 2, 0);
			tableLayoutData.Controls.Add(txtTerminal, 3, 0);
			tableLayoutData.Controls.Add(lblRegister, 0, 1);
			tableLayoutData.Controls.Add(txtRegister, 1, 1);
			tableLayoutData.Controls.Add(lblItem, 2, 1);
			tableLayoutData.Controls.Add(txtItem, 3, 1);
			tableLayoutData.Controls.Add(lblAction, 0, 2);
			tableLayoutData.Controls.Add(txtAction, 1, 2);
			tableLayoutData.Controls.Add(lblCashier, 2, 2);
			tableLayoutData.Controls.Add(txtCashier, 3, 2);
			tableLayoutData.Controls.Add(lblQuantity, 0, 3);
			tableLayoutData.Controls.Add(txtQuantity, 1, 3);
			tableLayoutData.Controls.Add(chkOr, 2, 3);
			tableLayoutData.Controls.Add(lblValue, 0, 4);
			tableLayoutData.Controls.Add(cboCompare, 1, 4);
			tableLayoutData.Controls.Add(txtValue, 2, 4);
			tableLayoutData.Controls.Add(txtValueMax, 3, 4);
			tableLayoutData.SetColumnSpan(chkOr, 2);
			tableLayoutData.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutData.Enabled = false;
			tableLayoutData.Name = "tableLayoutData";
			tableLayoutData.RowCount = 5;
			tableLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutData.TabIndex = 4;
			// 
			// lblReceipt
			// 
			lblReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblReceipt.AutoSize = true;
			lblReceipt.Name = "lblReceipt";
			lblReceipt.Text = "_Receipt:";
			// 
			// lblTerminal
			// 
			lblTerminal.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblTerminal.AutoSize = true;
			lblTerminal.Name = "lblTerminal";
			lblTerminal.Text = "_Terminal:";
			// 
			// lblRegister
			// 
			lblRegister.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblRegister.AutoSize = true;
			lblRegister.Name = "lblRegister";
			lblRegister.Text = "_Register:";
			// 
			// lblItem
			// 
			lblItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblItem.AutoSize = true;
			lblItem.Name = "lblItem";
			lblItem.Text = "_Item:";
			// 
			// lblAction
			// 
			lblAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblAction.AutoSize = true;
			lblAction.Name = "lblAction";
			lblAction.Text = "_Action:";
			// 
			// lblCashier
			// 
			lblCashier.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblCashier.AutoSize = true;
			lblCashier.Name = "lblCashier";
			lblCashier.Text = "_Cashier:";
			// 
			// lblQuantity
			// 
			lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblQuantity.AutoSize = true;
			lblQuantity.Name = "lblQuantity";
			lblQuantity.Text = "_Quantity:";
			// 
			// lblValue
			// 
			lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblValue.AutoSize = true;
			lblValue.Name = "lblValue";
			lblValue.Text = "_Value:";
			// 
			// txtReceipt
			// 
			txtReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
			txtReceipt.Name = "txtReceipt";
			// 
			// txtTerminal
			// 
			txtTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
			txtTerminal.Name = "txtTerminal";
			// 
			// txtRegister
			// 
			txtRegister.Dock = System.Windows.Forms.DockStyle.Fill;
			txtRegister.Name = "txtRegister";
			// 
			// txtItem
			// 
			txtItem.Dock = System.Windows.Forms.DockStyle.Fill;
			txtItem.Name = "txtItem";
			// 
			// txtAction
			// 
			txtAction.Dock = System.Windows.Forms.DockStyle.Fill;
			txtAction.Name = "txtAction";
			// 
			// txtCashier
			// 
			txtCashier.Dock = System.Windows.Forms.DockStyle.Fill;
			txtCashier.Name = "txtCashier";
			// 
			// txtQuantity
			// 
			txtQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
			txtQuantity.Name = "txtQuantity";
			// 
			// txtValue
			// 
			txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
			txtValue.Name = "txtValue";
			// 
			// txtValueMax
			// 
			txtValueMax.Dock = System.Windows.Forms.DockStyle.Fill;
			txtValueMax.Name = "txtValueMax";
			// 
			// cboCompare
			// 
			cboCompare.Dock = System.Windows.Forms.DockStyle.Fill;
			cboCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboCompare.Name = "cboCompare";
			// 
			// chkOr
			// 
			chkOr.AutoSize = true;
			chkOr.Checked = true;
			chkOr.Name = "chkOr";
			chkOr.Text = "_Or";
			chkOr.UseVisualStyleBackColor = true;
			// 
			// frmCustomSearch
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnClose;
			ClientSize = new System.Drawing.Size(520, 420);
			Controls.Add(tableLayoutMain);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmCustomSearch";
			Padding = new System.Windows.Forms.Padding(6);
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "_Custom Search";
			tableLayoutData.ResumeLayout(false);
			tableLayoutData.PerformLayout();
			tableLayoutSave.ResumeLayout(false);
			tableLayoutSave.PerformLayout();
			flowButtons.ResumeLayout(false);
			flowButtons.PerformLayout();
			gbSearches.ResumeLayout(false);
			tableLayoutMain.ResumeLayout(false);
			tableLayoutMain.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.GroupBox gbSearches;
		private System.Windows.Forms.ListBox lstSearches;
		private System.Windows.Forms.FlowLayoutPanel flowButtons;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TableLayoutPanel tableLayoutSave;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.CheckBox chkData;
		private System.Windows.Forms.TableLayoutPanel tableLayoutData;
		private System.Windows.Forms.Label lblReceipt;
		private System.Windows.Forms.Label lblTerminal;
		private System.Windows.Forms.Label lblRegister;
		private System.Windows.Forms.Label lblItem;
		private System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.Label lblCashier;
		private System.Windows.Forms.Label lblQuantity;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.TextBox txtReceipt;
		private System.Windows.Forms.TextBox txtTerminal;
		private System.Windows.Forms.TextBox txtRegister;
		private System.Windows.Forms.TextBox txtItem;
		private System.Windows.Forms.TextBox txtAction;
		private System.Windows.Forms.TextBox txtCashier;
		private System.Windows.Forms.TextBox txtQuantity;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.TextBox txtValueMax;
		private Vigil.Gui.Ctrl.VigilComboBox cboCompare;
		private System.Windows.Forms.CheckBox chkOr;
	}
}
