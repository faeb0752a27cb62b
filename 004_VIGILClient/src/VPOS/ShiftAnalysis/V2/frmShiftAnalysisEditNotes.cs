/*
 * Shows a dialog for editing one notes string. The constructor stores the caller's notes and
 * copies them into the text box. Clicking OK trims the box's text into Notes, and the button's
 * DialogResult closes the form. Cancel and Clear leave Notes as it was. When the form is shown,
 * the caret is placed at the end of the existing text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    public class frmShiftAnalysisEditNotes : FormVigilBase
    {
        #region "Windows Form Items"

        private IContainer components;
        public ToolTip ToolTipMain;
        public Button btnClear;
        public Button btnCancel;
        public Button btnOK;
        public GroupBox gbNotes;
        public TextBox txtNotes;
        private TableLayoutPanel tableLayoutMain;
        #endregion

        /// <summary>
        /// Keeps the constructor's value unless OK is clicked, so read it after the dialog returns
        /// DialogResult.OK.
        /// </summary>
        public string Notes
        {
            get; private set;
        }

        #region "Public Methods"

        /// <summary>
        /// InitializeComponent creates txtNotes, so it must run before the text box is filled.
        /// Filling it replaces the designer's placeholder "txtNotes".
        /// </summary>
        public frmShiftAnalysisEditNotes(string notes)
        {
            // Start with the notes
            Notes = notes;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Let Vigil form stuff handle stuff it needs to
            InitializeVigilForm(false, 120);

            // Update the notes text (if any)
            txtNotes.Text = notes;
        }

        #endregion

        #region "Private Methods"

        protected override void LoadResourceStrings()
        {
            // Let the core do it's stuff.
            base.LoadResourceStrings();

            // Retrieve and apply our strings
            Text = Languages.GetLanString("IDS_EDIT_NOTES", false);
            gbNotes.Text = Languages.GetLanString("IDS_NOTES", false);
            btnClear.Text = Languages.GetLanString("IDS_CLEAR", false);
            btnOK.Text = Languages.GetLanString("IDS_OK", false);
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
        }

        #region "Events"

        #region "Control Events"

        /// <summary>
        /// Trimming turns "  abc \r\n" into "abc", and text that is only whitespace into an empty
        /// string.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Cache the notes off for latter use
            Notes = txtNotes.Text.Trim();
        }

        /// <summary>
        /// Only the box is emptied; Notes changes only if OK follows.
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            // Clear the notes text box
            txtNotes.Text = "";
        }

        #endregion

        #region "Form Events"

        private void FrmShiftAnalysisEditNotes_Shown(object sender, EventArgs e)
        {
            // Place the caret at the end of the notes text in this event (Do not do this in Form_Load(), does not work!)
            txtNotes.SelectionLength = 0;
            // For 12 characters of text, the caret goes after the twelfth.
            txtNotes.SelectionStart = txtNotes.Text.Length;
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// AcceptsReturn lets Enter add a new line in the notes instead of pressing the
        /// AcceptButton (OK).
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShiftAnalysisEditNotes));
            ToolTipMain = new ToolTip(components);
            btnClear = new Button();
            btnCancel = new Button();
            btnOK = new Button();
            gbNotes = new GroupBox();
            txtNotes = new TextBox();
            tableLayoutMain = new TableLayoutPanel();
            gbNotes.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            btnClear.Anchor = AnchorStyles.Right;
            btnClear.AutoSize = true;
            btnClear.BackColor = SystemColors.Control;
            btnClear.Cursor = Cursors.Default;
            btnClear.FlatStyle = FlatStyle.System;
            btnClear.ForeColor = SystemColors.ControlText;
            btnClear.Location = new Point(144, 208);
            btnClear.Name = "btnClear";
            btnClear.RightToLeft = RightToLeft.No;
            btnClear.Size = new Size(84, 23);
            btnClear.TabIndex = 7;
            btnClear.Text = "_ &Clear";
            btnClear.TextImageRelation = TextImageRelation.ImageAboveText;
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += BtnClear_Click;
            btnCancel.Anchor = AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.BackColor = SystemColors.Control;
            btnCancel.Cursor = Cursors.Default;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.System;
            btnCancel.ForeColor = SystemColors.ControlText;
            btnCancel.Location = new Point(324, 208);
            btnCancel.Name = "btnCancel";
            btnCancel.RightToLeft = RightToLeft.No;
            btnCancel.Size = new Size(84, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "&Cancel";
            btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCancel.UseVisualStyleBackColor = false;
            btnOK.Anchor = AnchorStyles.Right;
            btnOK.AutoSize = true;
            btnOK.BackColor = SystemColors.Control;
            btnOK.Cursor = Cursors.Default;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.FlatStyle = FlatStyle.System;
            btnOK.ForeColor = SystemColors.ControlText;
            btnOK.Location = new Point(234, 208);
            btnOK.Name = "btnOK";
            btnOK.RightToLeft = RightToLeft.No;
            btnOK.Size = new Size(84, 23);
            btnOK.TabIndex = 5;
            btnOK.Text = "&OK";
            btnOK.TextImageRelation = TextImageRelation.ImageAboveText;
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += BtnOK_Click;
            gbNotes.AutoSize = true;
            tableLayoutMain.SetColumnSpan(gbNotes, 3);
            gbNotes.Controls.Add(txtNotes);
            gbNotes.Dock = DockStyle.Fill;
            gbNotes.Location = new Point(3, 3);
            gbNotes.Name = "gbNotes";
            gbNotes.Padding = new Padding(6);
            gbNotes.Size = new Size(405, 199);
            gbNotes.TabIndex = 8;
            gbNotes.TabStop = false;
            gbNotes.Text = "_Notes";
            txtNotes.AcceptsReturn = true;
            txtNotes.BackColor = SystemColors.Window;
            txtNotes.Cursor = Cursors.IBeam;
            txtNotes.Dock = DockStyle.Fill;
            txtNotes.ForeColor = SystemColors.WindowText;
            txtNotes.Location = new Point(6, 20);
            txtNotes.MaxLength = 256;
            txtNotes.Multiline = true;
            txtNotes.Name = "txtNotes";
            txtNotes.RightToLeft = RightToLeft.No;
            txtNotes.ScrollBars = ScrollBars.Vertical;
            txtNotes.Size = new Size(393, 173);
            txtNotes.TabIndex = 2;
            txtNotes.Text = "txtNotes";
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 3;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(btnCancel, 2, 1);
            tableLayoutMain.Controls.Add(gbNotes, 0, 0);
            tableLayoutMain.Controls.Add(btnClear, 0, 1);
            tableLayoutMain.Controls.Add(btnOK, 1, 1);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new Point(6, 6);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 2;
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(411, 234);
            tableLayoutMain.TabIndex = 9;
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new Size(423, 246);
            Controls.Add(tableLayoutMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(439, 285);
            Name = "frmShiftAnalysisEditNotes";
            Padding = new Padding(6);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Edit Notes";
            Shown += FrmShiftAnalysisEditNotes_Shown;
            gbNotes.ResumeLayout(false);
            gbNotes.PerformLayout();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
