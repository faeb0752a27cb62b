/*
 * A dialog that gathers audit details before an export. Each public string property reads or
 * writes one text box directly. Callers prefill the fields through those properties or LoadInfo,
 * set UserManagement, show the form, and read the properties back afterwards. OK sets
 * DialogResult.OK only when ValidateInfo passes its required-field, credential and permission
 * checks.
 */
using System;
using System.Windows.Forms;
using TelreRex;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace TelreRex
{
    public partial class frmAuditInfo : FormVigilBase
    {

        /// <summary>
        /// Used by ValidateInfo to check credentials and permissions. If it is null, pressing OK
        /// does nothing and shows no message, so callers must set it before the user can confirm.
        /// </summary>
        public CRemotePermissionsDriver UserManagement { get; set; }

		/// <summary>
		/// Like the other field properties, this returns the text box content at the time of the
		/// call, with no trimming or validation.
		/// </summary>
		public string FullName
		{
			get { return this.tboxFullname.Text; }
			set { this.tboxFullname.Text = value; }
		}
		public string User
		{
			get { return this.tboxUser.Text; }
			set { this.tboxUser.Text = value; }
		}
		public string Password
		{
			get { return this.tboxPwd.Text; }
			set { this.tboxPwd.Text = value; }
		}
		public string CaseNumber
		{
			get { return this.tboxCaseNumber.Text; }
			set { this.tboxCaseNumber.Text = value; }
		}
		public string Desc
		{
			get { return this.tboxDesc.Text; }
			set { this.tboxDesc.Text = value; }
		}
		public string Note1
		{
			get { return this.tboxNotes1.Text; }
			set { this.tboxNotes1.Text = value; }
		}
		public string Note2
		{
			get { return this.tboxNotes2.Text; }
			set { this.tboxNotes2.Text = value; }
		}
		public string Note3
		{
			get { return this.tboxNotes3.Text; }
			set { this.tboxNotes3.Text = value; }
		}
		public string Note4
		{
			get { return this.tboxNotes4.Text; }
			set { this.tboxNotes4.Text = value; }
		}

        /// <summary>
        /// InitializeComponent must run first, because everything after it, including
        /// LoadResourceStrings, works on the controls it creates.
        /// </summary>
        public frmAuditInfo()
        {
            InitializeComponent();
            // initialize the gui elements
            this.InitializeVigilForm(false, 120);
        }

        

        /// <summary>
        /// Replaces the designer's label text with localized strings and appends a colon to each
        /// field label. The title, intro and buttons get no colon.
        /// </summary>
        protected override void LoadResourceStrings()
        {   	
			this.Text = Languages.GetLanString("IDS_ENTER_AUDIT_INFO_FORM",false);				
			lblIntro.Text = Languages.GetLanString("IDS_DEFAULT_AUDIT_WARNING",false);
			
			this.lblFullname.Text = Languages.GetLanString("IDS_ENTER_FULL_NAME",false) + ":";				
			this.lblUser.Text = Languages.GetLanString("IDS_USERNAME",false) + ":";				
			this.lblPwd.Text = Languages.GetLanString("IDS_PASSWORD",false) + ":";				
			this.lblCaseNumber.Text = Languages.GetLanString("IDS_CASENO_OPTIONAL",false) + ":";				
			this.lblDesc.Text = Languages.GetLanString("IDS_EXPORT_DESC",false) + ":";				
			this.lblNotes1.Text = Languages.GetLanString("IDS_NOTESONE_OPTIONAL",false) + ":";							
			this.lblNotes2.Text = Languages.GetLanString("IDS_NOTESTWO_OPTIONAL",false) + ":";							
			this.lblNotes3.Text = Languages.GetLanString("IDS_NOTESTHREE_OPTIONAL",false) + ":";							
			this.lblNotes4.Text = Languages.GetLanString("IDS_NOTESFOUR_OPTIONAL",false) + ":";							
			this.btnOK.Text = Languages.GetLanString("IDS_OK",false);				
			this.btnCancel.Text =Languages.GetLanString("IDS_CANCEL",false);				
        }

        /// <summary>
        /// Assigning DialogResult closes a modal dialog. On failure the form stays open, and
        /// ValidateInfo has already shown any message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ValidateInfo() == false)
            {
                return;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validate that all the entries are filled out and that a known user entered 
        /// a correct password and user name.
        /// </summary>
        protected bool ValidateInfo()
        {
            if (this.UserManagement == null) return false;

			// Only user name, full name and description are required; whitespace-only text passes.
			// Password, case number and notes may be empty, and an empty password is still passed
			// to UserIsValid.
			if (string.IsNullOrEmpty(this.tboxUser.Text) || string.IsNullOrEmpty(this.tboxFullname.Text) || 
                string.IsNullOrEmpty(this.tboxDesc.Text))
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_FILL_OUT_ALL_ELEMENTS",false), this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
				return false;
			}

			
			// Runs only after the required-field test, so UserIsValid never receives an empty user
			// name.
			if (this.UserManagement.UserIsValid(this.tboxUser.Text, this.tboxPwd.Text) == false)
			{
                VigilMessageBox.Show(Languages.GetLanString("IDS_LOGONFAILEDFORUSER", false), this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
				return false;
			}

            // The user is accepted if any one of the six permission IDs is granted; evaluation
            // stops at the first granted ID. The message appears only when all six are denied.
            if (!this.UserManagement.HasPermission(this.tboxUser.Text, 69)
                && !this.UserManagement.HasPermission(this.tboxUser.Text, 70)
                && !this.UserManagement.HasPermission(this.tboxUser.Text, 72)
                && !this.UserManagement.HasPermission(this.tboxUser.Text, 73)
                && !this.UserManagement.HasPermission(this.tboxUser.Text, 3650)
                && !this.UserManagement.HasPermission(this.tboxUser.Text, 74))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PERMS_TO_EXPORT", false), this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }


            return true;		
        }

        /// <summary>
        /// Sets all nine fields in one call, the same as assigning each property in turn.
        /// </summary>
        public void LoadInfo(string fullname, string user, string pwd, string caseNumber, string desc, string n1, string n2, string n3, string n4)
        {
            this.tboxFullname.Text = fullname;
            this.tboxUser.Text = user;
            this.tboxPwd.Text = pwd;
            this.tboxCaseNumber.Text = caseNumber;
            this.tboxDesc.Text = desc;
            this.tboxNotes1.Text = n1;
            this.tboxNotes2.Text = n2;
            this.tboxNotes3.Text = n3;
            this.tboxNotes4.Text = n4;
        }
    }
}
