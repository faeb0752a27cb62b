/*
 * A dialog for editing the name and notes of a marked footage item, closed with OK or Cancel
 * through DialogResult. Callers read and write FootageName and Notes through the text boxes. The
 * constructor picks the icon and title for restricted or locked footage and shows or hides the
 * warning and optional labels. NotesDirty records user edits to the notes, with a loading flag to
 * tell them apart from text set in code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Localization;
using App.Resources;
using Vigil.Gui.Forms;

namespace VIGILClient.MarkedFootage
{
	public class frmEditMarkedFootage : FormVigilBase
	{
		#region Properties

		/// <summary>
		/// Used to determine if the caller is editing in batch mode.
		/// If the caller is editing in batch mode additional care must be taken so the user is not alarmed.
		/// </summary>
		public bool EditingMultiple { get; set; }

		/// <summary>
		/// Only TxtNotes_TextChanged writes this, so it reflects the most recent change to the
		/// notes text: true after a user edit, and false after a Notes assignment that changed the
		/// text.
		/// </summary>
		public bool NotesDirty { get; private set; } 

		public string FootageName
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}

		public string Notes
		{
			get { return txtNotes.Text; }
			set
			{
				// Disable notes dirty check until setting of notes is complete.
				loading = true;
				txtNotes.Text = value;
				loading = false;
			}
		}

		#endregion

		// Indicates that the form is loading.  Used to disable event handlers until loading is complete.
		private bool loading;

		private IContainer components;
		private TableLayoutPanel tableLayoutMain;
		private Button btnOK;
		private Button btnCancel;
		private GroupBox gbDetails;
		private TableLayoutPanel tableLayoutDetails;
		private Label lblName;
		private Label lblNotes;
		private TextBox txtName;
		private TextBox txtNotes;
		private Label lblCompatibilityWarning;
		private Label lblOptional;

		public frmEditMarkedFootage(bool isRestrictedFootage, bool showCompatibilityWarning, bool showOptionalMessage)
		{
			InitializeComponent();
			// This must follow InitializeComponent, because it runs LoadResourceStrings, which
			// writes to the controls created there.
			InitializeVigilForm(false, 120);

			Icon = isRestrictedFootage ? Resources.ManageRestrictedFootage : Resources.ManageLockedFootage;
			Text = Languages.GetLanString(isRestrictedFootage ? "IDS_RESTRICTED_VIDEO" : "IDS_LOCKED_VIDEO") + " - " + Languages.GetLanString("IDS_DETAILS");
			lblCompatibilityWarning.Visible = showCompatibilityWarning;
			lblOptional.Visible = showOptionalMessage;
		}

		#region Form Human Factors
		protected override void LoadResourceStrings()
		{
			// This is called during the InitializeVigilForm step, so no strings can be null at this point.
			// Can be called at other times i.e. in response to language change, but cannot be called before
			// InitializeVigilForm (if needed an init flag could be used).
			base.LoadResourceStrings();

			lblOptional.Text = Languages.GetLanString("IDS_INFO_OPTIONAL_OK_PROCEED");
			gbDetails.Text = Languages.GetLanString("IDS_DETAILS");
			lblName.Text = Languages.GetLanString("IDS_NAME") + ":";
			lblNotes.Text = Languages.GetLanString("IDS_NOTES") + ":";
			lblCompatibilityWarning.Text = Languages.GetLanString("IDS_DETAILS_COMPATIBILITY_WARNING");

			btnOK.Text = Languages.GetLanString("IDS_OK");
			btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}
		#endregion

		#region Event Handling

		private void BtnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a form shown modally closes it.
			DialogResult = DialogResult.OK;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// For example, assigning Notes = "abc" leaves NotesDirty false, and typing a character
		/// afterwards makes it true.
		/// </summary>
		private void TxtNotes_TextChanged(object sender, EventArgs e)
		{
			// Don't consider the notes dirty if a form is loading.
			NotesDirty = !loading;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Name input is limited to 50 characters and notes to 3000. Escape maps to btnCancel
		/// through CancelButton, and Enter maps to btnOK through AcceptButton.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEditMarkedFootage));
			tableLayoutMain = new TableLayoutPanel();
			btnOK = new Button();
			btnCancel = new Button();
			gbDetails = new GroupBox();
			tableLayoutDetails = new TableLayoutPanel();
			lblName = new Label();
			lblNotes = new Label();
			txtName = new TextBox();
			txtNotes = new TextBox();
			lblCompatibilityWarning = new Label();
			lblOptional = new Label();
			tableLayoutMain.SuspendLayout();
			gbDetails.SuspendLayout();
			tableLayoutDetails.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutMain
			// 
			tableLayoutMain.ColumnCount = 2;
			tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
			tableLayoutMain.Controls.Add(btnOK, 0, 3);
			tableLayoutMain.Controls.Add(btnCancel, 1, 3);
			tableLayoutMain.Controls.Add(gbDetails, 0, 1);
			tableLayoutMain.Controls.Add(lblCompatibilityWarning, 0, 2);
			tableLayoutMain.Controls.Add(lblOptional, 0, 0);
			tableLayoutMain.Dock = DockStyle.Fill;
			tableLayoutMain.Location = new Point(6, 6);
			tableLayoutMain.Name = "tableLayoutMain";
			tableLayoutMain.RowCount = 4;
			tableLayoutMain.RowStyles.Add(new RowStyle());
			tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutMain.RowStyles.Add(new RowStyle());
			tableLayoutMain.RowStyles.Add(new RowStyle());
			tableLayoutMain.Size = new Size(337, 230);
			tableLayoutMain.TabIndex = 0;
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Right;
			btnOK.AutoSize = true;
			btnOK.Location = new Point(178, 204);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 1;
			btnOK.Text = "_OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(BtnOK_Click);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Right;
			btnCancel.AutoSize = true;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(259, 204);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "_Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(BtnCancel_Click);
			// 
			// gbDetails
			// 
			tableLayoutMain.SetColumnSpan(gbDetails, 2);
			gbDetails.Controls.Add(tableLayoutDetails);
			gbDetails.Dock = DockStyle.Fill;
			gbDetails.Location = new Point(3, 22);
			gbDetails.Name = "gbDetails";
			gbDetails.Size = new Size(331, 157);
			gbDetails.TabIndex = 0;
			gbDetails.TabStop = false;
			gbDetails.Text = "_Details";
			// 
			// tableLayoutDetails
			// 
			tableLayoutDetails.ColumnCount = 2;
			tableLayoutDetails.ColumnStyles.Add(new ColumnStyle());
			tableLayoutDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutDetails.Controls.Add(lblName, 0, 0);
			tableLayoutDetails.Controls.Add(lblNotes, 0, 1);
			tableLayoutDetails.Controls.Add(txtName, 1, 0);
			tableLayoutDetails.Controls.Add(txtNotes, 1, 1);
			tableLayoutDetails.Dock = DockStyle.Fill;
			tableLayoutDetails.Location = new Point(3, 17);
			tableLayoutDetails.Name = "tableLayoutDetails";
			tableLayoutDetails.RowCount = 2;
			tableLayoutDetails.RowStyles.Add(new RowStyle());
			tableLayoutDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutDetails.Size = new Size(325, 137);
			tableLayoutDetails.TabIndex = 0;
			// 
			// lblName
			// 
			lblName.Anchor = AnchorStyles.Left;
			lblName.AutoSize = true;
			lblName.Location = new Point(3, 7);
			lblName.Name = "lblName";
			lblName.Size = new Size(44, 13);
			lblName.TabIndex = 0;
			lblName.Text = "_Name:";
			// 
			// lblNotes
			// 
			lblNotes.AutoSize = true;
			lblNotes.Location = new Point(3, 27);
			lblNotes.Name = "lblNotes";
			lblNotes.Size = new Size(45, 13);
			lblNotes.TabIndex = 2;
			lblNotes.Text = "_Notes:";
			// 
			// txtName
			// 
			txtName.Dock = DockStyle.Fill;
			txtName.Location = new Point(54, 3);
			txtName.MaxLength = 50;
			txtName.Name = "txtName";
			txtName.Size = new Size(268, 21);
			txtName.TabIndex = 1;
			// 
			// txtNotes
			// 
			txtNotes.Dock = DockStyle.Fill;
			txtNotes.Location = new Point(54, 30);
			txtNotes.MaxLength = 3000;
			txtNotes.Multiline = true;
			txtNotes.Name = "txtNotes";
			txtNotes.ScrollBars = ScrollBars.Vertical;
			txtNotes.Size = new Size(268, 104);
			txtNotes.TabIndex = 3;
			txtNotes.TextChanged += new EventHandler(TxtNotes_TextChanged);
			// 
			// lblCompatibilityWarning
			// 
			lblCompatibilityWarning.Anchor = AnchorStyles.None;
			lblCompatibilityWarning.AutoSize = true;
			tableLayoutMain.SetColumnSpan(lblCompatibilityWarning, 2);
			lblCompatibilityWarning.ForeColor = Color.Red;
			lblCompatibilityWarning.Location = new Point(36, 182);
			lblCompatibilityWarning.Margin = new Padding(3, 0, 3, 6);
			lblCompatibilityWarning.Name = "lblCompatibilityWarning";
			lblCompatibilityWarning.Size = new Size(264, 13);
			lblCompatibilityWarning.TabIndex = 4;
			lblCompatibilityWarning.Text = "_Footage Details are not supported on some servers.";
			lblCompatibilityWarning.Visible = false;
			// 
			// lblOptional
			// 
			lblOptional.Anchor = AnchorStyles.None;
			lblOptional.AutoSize = true;
			tableLayoutMain.SetColumnSpan(lblOptional, 2);
			lblOptional.Location = new Point(45, 0);
			lblOptional.Margin = new Padding(3, 0, 3, 6);
			lblOptional.Name = "lblOptional";
			lblOptional.Size = new Size(246, 13);
			lblOptional.TabIndex = 5;
			lblOptional.Text = "_This information is optional. Click OK to continue.";
			lblOptional.Visible = false;
			// 
			// frmEditMarkedFootage
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(349, 242);
			Controls.Add(tableLayoutMain);
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmEditMarkedFootage";
			Padding = new Padding(6);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "_Details";
			tableLayoutMain.ResumeLayout(false);
			tableLayoutMain.PerformLayout();
			gbDetails.ResumeLayout(false);
			tableLayoutDetails.ResumeLayout(false);
			tableLayoutDetails.PerformLayout();
			ResumeLayout(false);
		}
	}
}
