/*
 * Shows a fixed dialog that reports an export's estimated byte size and the number of discs or
 * drives it needs, and lets the user confirm or cancel through the dialog result. The constructor
 * stores both figures, and LoadResourceStrings builds the localized label texts from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.QuickExport
{
    public class frmOversizeExporting : FormVigilBase
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblEstimatedSize;
        private Button btnCancel;
        private Button btnOK;
        private Label lblTotalRequiredDiscs;
        private Label lblRequiredMedia;

        /// <summary>
        /// Read by LoadResourceStrings, so both fields must be assigned before that method runs.
        /// </summary>
        private readonly long _totalSize;
        private readonly int _totalNumber;
        

        public frmOversizeExporting(long totalContentByteSize, int mediaCountRequired)
        {
            InitializeComponent();

            
            _totalSize = totalContentByteSize;
            _totalNumber = mediaCountRequired;

            InitializeVigilForm(false, 120);
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_OVERSIZE_EXPORTING");
            // FormatByteSize.FormatBytes turns the raw byte count into readable text, which
            // follows the localized caption and a colon.
            lblEstimatedSize.Text = Languages.GetLanString("IDS_ESTIMATED_EXPORT_SIZE") + ":" + FormatByteSize.FormatBytes(_totalSize);
            // The count is appended straight after the localized caption, with no separator added
            // here.
            lblTotalRequiredDiscs.Text = Languages.GetLanString("IDS_TOTAL_REQUIRED_DISC") + _totalNumber.ToString();
            // Every "[xxx]" token in the localized message is replaced by the media count, so with
            // a count of 3 the text reads "... will be 3 ...".
            lblRequiredMedia.Text = Languages.GetLanString("IDS_MSG_REQUIRED_MEDIA").Replace("[xxx]", _totalNumber.ToString());
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it and hands OK back to the caller.
        /// </summary>
        private void BtnApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblEstimatedSize = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            lblTotalRequiredDiscs = new Label();
            lblRequiredMedia = new Label();
            SuspendLayout();
            // 
            // lblEstimatedSize
            // 
            lblEstimatedSize.AutoSize = true;
            lblEstimatedSize.Location = new System.Drawing.Point(12, 14);
            lblEstimatedSize.Name = "lblEstimatedSize";
            lblEstimatedSize.Size = new System.Drawing.Size(135, 13);
            lblEstimatedSize.TabIndex = 0;
            lblEstimatedSize.Text = "_Estimated Exporting Size:";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(388, 120);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(BtnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(307, 120);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 7;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(BtnApply_Click);
            // 
            // lblTotalRequiredDiscs
            // 
            lblTotalRequiredDiscs.AutoSize = true;
            lblTotalRequiredDiscs.Location = new System.Drawing.Point(13, 36);
            lblTotalRequiredDiscs.Name = "lblTotalRequiredDiscs";
            lblTotalRequiredDiscs.Size = new System.Drawing.Size(143, 13);
            lblTotalRequiredDiscs.TabIndex = 8;
            lblTotalRequiredDiscs.Text = "_Total Required Discs/Drive:";
            // 
            // lblRequiredMedia
            // 
            lblRequiredMedia.Location = new System.Drawing.Point(13, 68);
            lblRequiredMedia.Name = "lblRequiredMedia";
            lblRequiredMedia.Size = new System.Drawing.Size(450, 34);
            lblRequiredMedia.TabIndex = 9;
            lblRequiredMedia.Text = "_Based on current exporting destination, the required number of discs/drives wil" +
                "l be xx. Countinue?";
            // 
            // frmOversizeExporting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(475, 155);
            Controls.Add(lblRequiredMedia);
            Controls.Add(lblTotalRequiredDiscs);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(lblEstimatedSize);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "frmOversizeExporting";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Oversize Exporting";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
