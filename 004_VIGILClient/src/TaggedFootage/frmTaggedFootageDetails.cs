/*
 * A modal dialog shows one tagged-footage record's description, notes and start, end and cue
 * times, and lets the tag's creator or an Administrators member edit the description and notes.
 * Display stores the record and server, decides editability, sets up the buttons and fields, then
 * blocks in ShowDialog. Edits reach the record through the two Validating handlers. After the
 * dialog closes, Display compares the record with the captured starting values and either returns
 * it or puts those values back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.TaggedFootage
{
	internal class frmTaggedFootageDetails : FormVigilBase
	{
		/// <summary>
		/// Set once per Display call; it hides OK and makes both text boxes read-only when false.
		/// </summary>
		private bool m_bEditable = false;
		private CServer m_oServer = null;
		private CTaggedFootage m_oTaggedFootage = null;

		public Button cmdCancel;
		public Button cmdOK;
		public TextBox txtNotes;
		public TextBox txtDescription;
		public Label lblCueTimeValue;
		public Label lblEndTimeValue;
		public Label lblStartTimeValue;
		public Label lblNotes;
		public Label lblCueTime;
		public Label lblEndTime;
		public Label lblStartTime;
		public Label lblDescription;
		private GroupBox fraDetails;
		private TableLayoutPanel tableLayoutPanel1;
		private FlowLayoutPanel flowLayoutPanel1;
		private TableLayoutPanel tableLayoutForm;

		private string defaultDescription;
		private string defaultNotes;

		public frmTaggedFootageDetails()
		{
			this.InitializeComponent();

			this.InitializeVigilForm(false, 120);
		}

		public CTaggedFootage Display(CTaggedFootage oTaggedFootage, CServer oServer, frmTaggedFootage frmOwner = null)
		{
			// The starting values are captured before the dialog runs, because the Validating
			// handlers write edits straight into the passed object, even on Cancel, so they are
			// put back when the dialog is not confirmed.
			this.defaultDescription = oTaggedFootage.Description;
			this.defaultNotes = oTaggedFootage.Notes;

			// This function displays the Tagged Footage details of the passed in tagged footage object.
			// If the user modifies the Description or Notes, those values will be updated, and this function
			// will return that object.  Otherwise, it will return null

			CTaggedFootage oReturn = null;
			this.m_oTaggedFootage = oTaggedFootage;
			this.m_oServer = oServer;

			// Determine if this footage is editable by this user or not.  Only the
			// creator of the tag can edit its details.  Someone that is an Administrator
			// can also edit the footage.
			m_bEditable = (m_oTaggedFootage.Username == oServer.LoggedOnUser.UserName || oServer.LoggedOnUser.BelongsToGroup("Administrators"));

			LayouCTaggedFootageorm();
			this.LoadDetails();

			if (frmOwner != null)
			{
				this.ShowDialog(frmOwner);
			}
			else
			{
				this.ShowDialog();
			}

			// Null and empty are both turned into empty on each side, so the ordinal comparison
			// sees them as equal: a null description left blank compares as unchanged. A cancelled
			// record also ends up with empty strings rather than null.
			if (m_oTaggedFootage.Description == null)
			{
				m_oTaggedFootage.Description = string.Empty;
			}
			if (defaultDescription == null)
			{
				defaultDescription = string.Empty;
			}

			if (m_oTaggedFootage.Notes == null)
			{
				m_oTaggedFootage.Notes = string.Empty;
			}
			if (defaultNotes == null)
			{
				defaultNotes = string.Empty;
			}

			if (DialogResult == global::System.Windows.Forms.DialogResult.OK)
			{
				// A record with an empty IDX is returned on any OK, even unedited. Otherwise any
				// ordinal difference counts, so "door" edited to "Door" is returned.
				if (string.IsNullOrEmpty(m_oTaggedFootage.IDX) || string.CompareOrdinal(m_oTaggedFootage.Description, defaultDescription) != 0 || string.CompareOrdinal(m_oTaggedFootage.Notes, defaultNotes) != 0)
				{
					//This item has been updated so pass it back to the caller.
					oReturn = m_oTaggedFootage;
				}
			}
			else
			{
				// Reached on Cancel, Escape or closing the window, and undoes whatever the
				// Validating handlers wrote.
				m_oTaggedFootage.Description = defaultDescription;
				m_oTaggedFootage.Notes = defaultNotes;
			}

			return oReturn;
		}

		/// <summary>
		/// Each label takes its language string plus a colon; the buttons take theirs unchanged.
		/// </summary>
		protected override void LoadResourceStrings()
		{
			lblDescription.Text = Languages.GetLanString("IDS_DESCRIPTION", false) + ":";
			lblStartTime.Text = Languages.GetLanString("IDS_START_TIME", false) + ":";
			lblEndTime.Text = Languages.GetLanString("IDS_END_TIME", false) + ":";
			lblCueTime.Text = Languages.GetLanString("IDS_INCIDENT_TIME", false) + ":";
			lblNotes.Text = Languages.GetLanString("IDS_NOTES", false) + ":";
			cmdOK.Text = Languages.GetLanString("IDS_OK", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		private void LayouCTaggedFootageorm()
		{
			// Non-editors see only Cancel, which is also the form's CancelButton, so any close
			// yields a non-OK result and Display returns null.
			cmdOK.Visible = m_bEditable;
			cmdCancel.TabStop = m_bEditable;
		}

		private void LoadDetails()
		{
			// The title's [CAMERA] and [SERVER] placeholders are replaced with the server's camera
			// name and description.
			this.Text = Languages.GetLanString("IDS_TAGGED_FOOTAGE_DETAILS_CAM_ON_SERVER", false).Replace("[CAMERA]", this.m_oServer.GetCameraName(m_oTaggedFootage.CameraNumber)).Replace("[SERVER]", this.m_oServer.Description);

			// The tag time and user appear in the header only when the record has an IDX.
			if (!string.IsNullOrEmpty(m_oTaggedFootage.IDX))
			{
				fraDetails.Text = Languages.GetLanString("IDS_TAGGED_ON_DATE_BY_USER", false).Replace("[DATE]", m_oTaggedFootage.TagTime.ToString()).Replace("[USER]", m_oTaggedFootage.Username);
			}
			else
			{
				fraDetails.Text = Languages.GetLanString("IDS_TAGGED_FOOTAGE_DETAILS", false);
			}

			this.txtDescription.Text	= m_oTaggedFootage.Description;
			this.lblStartTimeValue.Text = m_oTaggedFootage.StartTime.ToString();
			this.lblEndTimeValue.Text	= m_oTaggedFootage.EndTime.ToString();
			this.lblCueTimeValue.Text	= m_oTaggedFootage.CueTime.ToString();
			this.txtNotes.Text			= m_oTaggedFootage.Notes;

			txtDescription.ReadOnly = !m_bEditable;
			txtNotes.ReadOnly = !m_bEditable;
		}

		private void TxtDescription_Validating(System.Object eventSender, CancelEventArgs eventArgs)
		{
			// Validating runs when focus leaves the box, including when OK or Cancel is clicked,
			// so the typed text lands in the record before Display checks the result.
			m_oTaggedFootage.Description = txtDescription.Text;
		}

		private void TxtNotes_Validating(System.Object eventSender, CancelEventArgs eventArgs)
		{
			m_oTaggedFootage.Notes = txtNotes.Text;
		}

		/// <summary>
		/// The buttons' DialogResult values are what Display reads after ShowDialog returns. The
		/// 100 and 3000 character limits cap what the Validating handlers can copy into the record.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTaggedFootageDetails));
			this.cmdCancel = new Button();
			this.cmdOK = new Button();
			this.txtNotes = new TextBox();
			this.txtDescription = new TextBox();
			this.lblCueTimeValue = new Label();
			this.lblEndTimeValue = new Label();
			this.lblStartTimeValue = new Label();
			this.lblNotes = new Label();
			this.lblCueTime = new Label();
			this.lblEndTime = new Label();
			this.lblStartTime = new Label();
			this.lblDescription = new Label();
			this.fraDetails = new GroupBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.tableLayoutForm = new TableLayoutPanel();
			this.fraDetails.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutForm.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = AnchorStyles.Left;
			this.cmdCancel.AutoSize = true;
			this.cmdCancel.BackColor = SystemColors.Control;
			this.cmdCancel.Cursor = Cursors.Default;
			this.cmdCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = FlatStyle.System;
			this.cmdCancel.ForeColor = SystemColors.ControlText;
			this.cmdCancel.Location = new Point(352, 272);
			this.cmdCancel.Margin = new Padding(3, 3, 0, 3);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new Size(84, 24);
			this.cmdCancel.TabIndex = 11;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.cmdCancel.UseVisualStyleBackColor = false;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = AnchorStyles.Left;
			this.cmdOK.AutoSize = true;
			this.cmdOK.BackColor = SystemColors.Control;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = FlatStyle.System;
			this.cmdOK.ForeColor = SystemColors.ControlText;
			this.cmdOK.Location = new Point(262, 272);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new Size(84, 24);
			this.cmdOK.TabIndex = 10;
			this.cmdOK.Text = "&OK";
			this.cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
			this.cmdOK.UseVisualStyleBackColor = false;
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			this.txtNotes.BackColor = SystemColors.Window;
			this.txtNotes.Cursor = Cursors.IBeam;
			this.txtNotes.Dock = DockStyle.Fill;
			this.txtNotes.ForeColor = SystemColors.WindowText;
			this.txtNotes.Location = new Point(79, 118);
			this.txtNotes.MaxLength = 3000;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.txtNotes.ScrollBars = ScrollBars.Vertical;
			this.txtNotes.Size = new Size(342, 122);
			this.txtNotes.TabIndex = 6;
			this.txtNotes.Validating += new CancelEventHandler(this.TxtNotes_Validating);
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.BackColor = SystemColors.Window;
			this.txtDescription.Cursor = Cursors.IBeam;
			this.txtDescription.Dock = DockStyle.Fill;
			this.txtDescription.ForeColor = SystemColors.WindowText;
			this.txtDescription.Location = new Point(79, 3);
			this.txtDescription.MaxLength = 100;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.txtDescription.ScrollBars = ScrollBars.Vertical;
			this.txtDescription.Size = new Size(342, 52);
			this.txtDescription.TabIndex = 0;
			this.txtDescription.Validating += new CancelEventHandler(this.TxtDescription_Validating);
			// 
			// lblCueTimeValue
			// 
			this.lblCueTimeValue.AutoSize = true;
			this.lblCueTimeValue.BackColor = SystemColors.Control;
			this.lblCueTimeValue.Cursor = Cursors.Default;
			this.lblCueTimeValue.FlatStyle = FlatStyle.System;
			this.lblCueTimeValue.ForeColor = SystemColors.ControlText;
			this.lblCueTimeValue.Location = new Point(79, 99);
			this.lblCueTimeValue.Margin = new Padding(3);
			this.lblCueTimeValue.Name = "lblCueTimeValue";
			this.lblCueTimeValue.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblCueTimeValue.Size = new Size(0, 13);
			this.lblCueTimeValue.TabIndex = 9;
			// 
			// lblEndTimeValue
			// 
			this.lblEndTimeValue.AutoSize = true;
			this.lblEndTimeValue.BackColor = SystemColors.Control;
			this.lblEndTimeValue.Cursor = Cursors.Default;
			this.lblEndTimeValue.FlatStyle = FlatStyle.System;
			this.lblEndTimeValue.ForeColor = SystemColors.ControlText;
			this.lblEndTimeValue.Location = new Point(79, 80);
			this.lblEndTimeValue.Margin = new Padding(3);
			this.lblEndTimeValue.Name = "lblEndTimeValue";
			this.lblEndTimeValue.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblEndTimeValue.Size = new Size(0, 13);
			this.lblEndTimeValue.TabIndex = 8;
			// 
			// lblStartTimeValue
			// 
			this.lblStartTimeValue.AutoSize = true;
			this.lblStartTimeValue.BackColor = SystemColors.Control;
			this.lblStartTimeValue.Cursor = Cursors.Default;
			this.lblStartTimeValue.FlatStyle = FlatStyle.System;
			this.lblStartTimeValue.ForeColor = SystemColors.ControlText;
			this.lblStartTimeValue.Location = new Point(79, 61);
			this.lblStartTimeValue.Margin = new Padding(3);
			this.lblStartTimeValue.Name = "lblStartTimeValue";
			this.lblStartTimeValue.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblStartTimeValue.Size = new Size(0, 13);
			this.lblStartTimeValue.TabIndex = 7;
			// 
			// lblNotes
			// 
			this.lblNotes.AutoSize = true;
			this.lblNotes.BackColor = SystemColors.Control;
			this.lblNotes.Cursor = Cursors.Default;
			this.lblNotes.FlatStyle = FlatStyle.System;
			this.lblNotes.ForeColor = SystemColors.ControlText;
			this.lblNotes.Location = new Point(3, 118);
			this.lblNotes.Margin = new Padding(3);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblNotes.Size = new Size(45, 13);
			this.lblNotes.TabIndex = 5;
			this.lblNotes.Text = "_Notes:";
			// 
			// lblCueTime
			// 
			this.lblCueTime.AutoSize = true;
			this.lblCueTime.BackColor = SystemColors.Control;
			this.lblCueTime.Cursor = Cursors.Default;
			this.lblCueTime.FlatStyle = FlatStyle.System;
			this.lblCueTime.ForeColor = SystemColors.ControlText;
			this.lblCueTime.Location = new Point(3, 99);
			this.lblCueTime.Margin = new Padding(3);
			this.lblCueTime.Name = "lblCueTime";
			this.lblCueTime.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblCueTime.Size = new Size(61, 13);
			this.lblCueTime.TabIndex = 4;
			this.lblCueTime.Text = "_Cue Time:";
			// 
			// lblEndTime
			// 
			this.lblEndTime.AutoSize = true;
			this.lblEndTime.BackColor = SystemColors.Control;
			this.lblEndTime.Cursor = Cursors.Default;
			this.lblEndTime.FlatStyle = FlatStyle.System;
			this.lblEndTime.ForeColor = SystemColors.ControlText;
			this.lblEndTime.Location = new Point(3, 80);
			this.lblEndTime.Margin = new Padding(3);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblEndTime.Size = new Size(60, 13);
			this.lblEndTime.TabIndex = 3;
			this.lblEndTime.Text = "_End Time:";
			// 
			// lblStartTime
			// 
			this.lblStartTime.AutoSize = true;
			this.lblStartTime.BackColor = SystemColors.Control;
			this.lblStartTime.Cursor = Cursors.Default;
			this.lblStartTime.FlatStyle = FlatStyle.System;
			this.lblStartTime.ForeColor = SystemColors.ControlText;
			this.lblStartTime.Location = new Point(3, 61);
			this.lblStartTime.Margin = new Padding(3);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblStartTime.Size = new Size(66, 13);
			this.lblStartTime.TabIndex = 2;
			this.lblStartTime.Text = "_Start Time:";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.BackColor = SystemColors.Control;
			this.lblDescription.Cursor = Cursors.Default;
			this.lblDescription.FlatStyle = FlatStyle.System;
			this.lblDescription.ForeColor = SystemColors.ControlText;
			this.lblDescription.Location = new Point(3, 3);
			this.lblDescription.Margin = new Padding(3);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblDescription.Size = new Size(70, 13);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "_Description:";
			// 
			// fraDetails
			// 
			this.fraDetails.AutoSize = true;
			this.tableLayoutForm.SetColumnSpan(this.fraDetails, 3);
			this.fraDetails.Controls.Add(this.tableLayoutPanel1);
			this.fraDetails.Dock = DockStyle.Fill;
			this.fraDetails.Location = new Point(3, 3);
			this.fraDetails.Name = "fraDetails";
			this.fraDetails.Size = new Size(430, 263);
			this.fraDetails.TabIndex = 14;
			this.fraDetails.TabStop = false;
			this.fraDetails.Text = "fraDetails";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblCueTimeValue, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblEndTimeValue, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblStartTime, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblStartTimeValue, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblEndTime, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblCueTime, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblNotes, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtNotes, 1, 4);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(3, 17);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(424, 243);
			this.tableLayoutPanel1.TabIndex = 10;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new Point(332, 327);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(0, 0);
			this.flowLayoutPanel1.TabIndex = 15;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// tableLayoutForm
			// 
			this.tableLayoutForm.AutoSize = true;
			this.tableLayoutForm.ColumnCount = 3;
			this.tableLayoutForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutForm.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutForm.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutForm.Controls.Add(this.cmdOK, 1, 1);
			this.tableLayoutForm.Controls.Add(this.cmdCancel, 2, 1);
			this.tableLayoutForm.Controls.Add(this.fraDetails, 0, 0);
			this.tableLayoutForm.Dock = DockStyle.Fill;
			this.tableLayoutForm.Location = new Point(8, 8);
			this.tableLayoutForm.Name = "tableLayoutForm";
			this.tableLayoutForm.RowCount = 2;
			this.tableLayoutForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutForm.RowStyles.Add(new RowStyle());
			this.tableLayoutForm.Size = new Size(436, 299);
			this.tableLayoutForm.TabIndex = 16;
			// 
			// frmTaggedFootageDetails
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = SystemColors.Control;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(452, 315);
			this.Controls.Add(this.tableLayoutForm);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Cursor = Cursors.Default;
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Location = new Point(4, 30);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTaggedFootageDetails";
			this.Padding = new Padding(8);
			this.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Tagged Footage Details";
			this.fraDetails.ResumeLayout(false);
			this.fraDetails.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutForm.ResumeLayout(false);
			this.tableLayoutForm.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
