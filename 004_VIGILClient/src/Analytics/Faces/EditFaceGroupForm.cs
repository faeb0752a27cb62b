/*
 * Asks for a face profile group name and hands it back in Group, trimmed, only when OK passes the
 * checks. The constructor keeps the names of the camera's other groups and the starting name.
 * BtnOK_Click trims the text, rejects an empty name or one that matches another group, and only
 * then sets Group and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Analytics.Faces
{
    /// <summary>
    /// Names a face profile group: a new one (empty name) or one being renamed. The name must be
    /// given and must not be the name of another group of the camera.
    /// </summary>
    public class EditFaceGroupForm : FormVigilBase
    {
        private readonly List<string> otherGroups;

        /// <summary>
        /// The group name the user entered, trimmed.
        /// </summary>
        public string Group { get; private set; }

        public EditFaceGroupForm(string group, List<string> otherGroups)
        {
            this.otherGroups = otherGroups;
            // Group holds the passed name until OK succeeds, and LoadResourceStrings reads it to
            // pick the add or edit title, so it must be set before that runs.
            Group = group;

            InitializeComponent();
            InitializeVigilForm(false, 120);

            txtName.Text = group;
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString(string.IsNullOrEmpty(Group) ? "IDS_ADD_GROUP" : "IDS_EDIT_GROUP");
            lblName.Text = Languages.GetLanString("IDS_NAME") + ":";
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back into the box, so the user sees exactly the name
            // that is checked and stored; "  " becomes "" and is rejected below.
            txtName.Text = txtName.Text.Trim();

            if (string.IsNullOrEmpty(txtName.Text))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtName.Focus();
                return;
            }

            // The match ignores case under the current culture, so with "Staff" in otherGroups,
            // "staff" is refused. otherGroups must not contain this group's own name, or keeping
            // the name unchanged would be refused too.
            if (otherGroups.Exists(g => string.Equals(g, txtName.Text, StringComparison.CurrentCultureIgnoreCase)))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NAME_ALREADY_EXISTS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtName.Focus();
                return;
            }

            Group = txtName.Text;
            // Setting DialogResult closes the modal dialog; the early returns above leave it open
            // with focus back in the name box.
            DialogResult = DialogResult.OK;
        }

        private TableLayoutPanel tlpMain;
        private Label lblName;
        private TextBox txtName;
        private FlowLayoutPanel flpButtons;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            lblName = new Label();
            txtName = new TextBox();
            flpButtons = new FlowLayoutPanel();
            btnOK = new Button();
            btnCancel = new Button();
            tlpMain.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            //
            // tlpMain
            //
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(lblName, 0, 0);
            tlpMain.Controls.Add(txtName, 1, 0);
            tlpMain.Controls.Add(flpButtons, 0, 1);
            tlpMain.SetColumnSpan(flpButtons, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.Padding = new Padding(6);
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            //
            // lblName
            //
            lblName.Anchor = AnchorStyles.Left;
            lblName.AutoSize = true;
            lblName.Name = "lblName";
            lblName.Text = "_Name:";
            //
            // txtName
            //
            txtName.Dock = DockStyle.Fill;
            txtName.MaxLength = 64;
            txtName.Name = "txtName";
            txtName.TabIndex = 0;
            //
            // flpButtons
            //
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(btnCancel);
            flpButtons.Controls.Add(btnOK);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Name = "flpButtons";
            //
            // btnOK
            //
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 1;
            btnOK.Text = "_OK";
            btnOK.Click += BtnOK_Click;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.TabIndex = 2;
            btnCancel.Text = "_Cancel";
            //
            // EditFaceGroupForm
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(320, 76);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditFaceGroupForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Group";
            flpButtons.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
