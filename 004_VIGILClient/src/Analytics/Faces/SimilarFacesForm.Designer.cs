namespace VIGILClient.Analytics.Faces
{
    partial class SimilarFacesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimilarFacesForm));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tsPager = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.firstButton = new System.Windows.Forms.ToolStripButton();
            this.previousButton = new System.Windows.Forms.ToolStripButton();
            this.currentPageText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.totalPagesLabel = new System.Windows.Forms.ToolStripLabel();
            this.nextButton = new System.Windows.Forms.ToolStripButton();
            this.lastButton = new System.Windows.Forms.ToolStripButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.gbResults = new System.Windows.Forms.GroupBox();
            this.tlpResults = new System.Windows.Forms.TableLayoutPanel();
            this.tsResults = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.displayButton = new System.Windows.Forms.ToolStripButton();
            this.addProfileButton = new System.Windows.Forms.ToolStripButton();
            this.flpResults = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCamera = new System.Windows.Forms.Label();
            this.cboCamera = new Vigil.Gui.Ctrl.VigilComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblResults = new System.Windows.Forms.Label();
            this.lblResultsValue = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.tsPager.SuspendLayout();
            this.gbResults.SuspendLayout();
            this.tlpResults.SuspendLayout();
            this.tsResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 5;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.tsPager, 3, 1);
            this.tlpMain.Controls.Add(this.lblPage, 2, 1);
            this.tlpMain.Controls.Add(this.gbResults, 0, 0);
            this.tlpMain.Controls.Add(this.btnClose, 4, 1);
            this.tlpMain.Controls.Add(this.lblResults, 0, 1);
            this.tlpMain.Controls.Add(this.lblResultsValue, 1, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(522, 490);
            this.tlpMain.TabIndex = 0;
            // 
            // tsPager
            // 
            this.tsPager.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tsPager.CanOverflow = false;
            this.tsPager.ClickThrough = false;
            this.tsPager.Dock = System.Windows.Forms.DockStyle.None;
            this.tsPager.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstButton,
            this.previousButton,
            this.currentPageText,
            this.toolStripLabel1,
            this.totalPagesLabel,
            this.nextButton,
            this.lastButton});
            this.tsPager.Location = new System.Drawing.Point(124, 462);
            this.tsPager.Name = "tsPager";
            this.tsPager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsPager.Size = new System.Drawing.Size(162, 25);
            this.tsPager.TabIndex = 4;
            this.tsPager.Text = "vigilToolStrip1";
            // 
            // firstButton
            // 
            this.firstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstButton.Image = ((System.Drawing.Image)(resources.GetObject("firstButton.Image")));
            this.firstButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firstButton.Name = "firstButton";
            this.firstButton.Size = new System.Drawing.Size(23, 22);
            this.firstButton.Text = "_First Page";
            this.firstButton.Click += new System.EventHandler(this.FirstButton_Click);
            // 
            // previousButton
            // 
            this.previousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousButton.Image = ((System.Drawing.Image)(resources.GetObject("previousButton.Image")));
            this.previousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(23, 22);
            this.previousButton.Text = "_Previous Page";
            this.previousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // currentPageText
            // 
            this.currentPageText.Enabled = false;
            this.currentPageText.Name = "currentPageText";
            this.currentPageText.Size = new System.Drawing.Size(40, 25);
            this.currentPageText.Text = "1";
            this.currentPageText.Leave += new System.EventHandler(this.CurrentPageText_Leave);
            this.currentPageText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CurrentPageText_KeyDown);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(12, 22);
            this.toolStripLabel1.Text = "/";
            // 
            // totalPagesLabel
            // 
            this.totalPagesLabel.Name = "totalPagesLabel";
            this.totalPagesLabel.Size = new System.Drawing.Size(13, 22);
            this.totalPagesLabel.Text = "1";
            // 
            // nextButton
            // 
            this.nextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject("nextButton.Image")));
            this.nextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(23, 22);
            this.nextButton.Text = "_Next Page";
            this.nextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // lastButton
            // 
            this.lastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastButton.Image = ((System.Drawing.Image)(resources.GetObject("lastButton.Image")));
            this.lastButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastButton.Name = "lastButton";
            this.lastButton.Size = new System.Drawing.Size(23, 22);
            this.lastButton.Text = "_Last Page";
            this.lastButton.Click += new System.EventHandler(this.LastButton_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(80, 468);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(41, 13);
            this.lblPage.TabIndex = 3;
            this.lblPage.Text = "_Page:";
            // 
            // gbResults
            // 
            this.tlpMain.SetColumnSpan(this.gbResults, 5);
            this.gbResults.Controls.Add(this.tlpResults);
            this.gbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResults.Location = new System.Drawing.Point(3, 3);
            this.gbResults.Name = "gbResults";
            this.gbResults.Size = new System.Drawing.Size(516, 453);
            this.gbResults.TabIndex = 0;
            this.gbResults.TabStop = false;
            this.gbResults.Text = "_Results";
            // 
            // tlpResults
            // 
            this.tlpResults.ColumnCount = 3;
            this.tlpResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpResults.Controls.Add(this.tsResults, 0, 0);
            this.tlpResults.Controls.Add(this.flpResults, 0, 1);
            this.tlpResults.Controls.Add(this.lblCamera, 1, 0);
            this.tlpResults.Controls.Add(this.cboCamera, 1, 0);
            this.tlpResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpResults.Location = new System.Drawing.Point(3, 17);
            this.tlpResults.Name = "tlpResults";
            this.tlpResults.RowCount = 2;
            this.tlpResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpResults.Size = new System.Drawing.Size(510, 433);
            this.tlpResults.TabIndex = 0;
            // 
            // tsResults
            // 
            this.tsResults.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tsResults.ClickThrough = false;
            this.tsResults.Dock = System.Windows.Forms.DockStyle.None;
            this.tsResults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayButton,
            this.addProfileButton});
            this.tsResults.Location = new System.Drawing.Point(0, 0);
            this.tsResults.Name = "tsResults";
            this.tsResults.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsResults.ShowItemToolTips = false;
            this.tsResults.Size = new System.Drawing.Size(222, 25);
            this.tsResults.TabIndex = 0;
            this.tsResults.Text = "vigilToolStrip1";
            // 
            // displayButton
            // 
            this.displayButton.Enabled = false;
            this.displayButton.Image = ((System.Drawing.Image)(resources.GetObject("displayButton.Image")));
            this.displayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displayButton.Name = "displayButton";
            this.displayButton.Size = new System.Drawing.Size(70, 22);
            this.displayButton.Text = "_Display";
            this.displayButton.Click += new System.EventHandler(this.DisplayButton_Click);
            // 
            // addProfileButton
            // 
            this.addProfileButton.Enabled = false;
            this.addProfileButton.Image = ((System.Drawing.Image)(resources.GetObject("addProfileButton.Image")));
            this.addProfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addProfileButton.Name = "addProfileButton";
            this.addProfileButton.Size = new System.Drawing.Size(118, 22);
            this.addProfileButton.Text = "_Add Face Profile";
            this.addProfileButton.Click += new System.EventHandler(this.AddProfileButton_Click);
            // 
            // flpResults
            // 
            this.flpResults.AutoScroll = true;
            this.tlpResults.SetColumnSpan(this.flpResults, 3);
            this.flpResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpResults.Location = new System.Drawing.Point(3, 29);
            this.flpResults.Name = "flpResults";
            this.flpResults.Size = new System.Drawing.Size(504, 401);
            this.flpResults.TabIndex = 3;
            // 
            // lblCamera
            // 
            this.lblCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCamera.AutoSize = true;
            this.lblCamera.Location = new System.Drawing.Point(297, 6);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(54, 13);
            this.lblCamera.TabIndex = 1;
            this.lblCamera.Text = "_Camera:";
            // 
            // cboCamera
            // 
            this.cboCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCamera.BackColor = System.Drawing.SystemColors.Window;
            this.cboCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCamera.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCamera.FormattingEnabled = true;
            this.cboCamera.Location = new System.Drawing.Point(357, 3);
            this.cboCamera.MinimumSize = new System.Drawing.Size(150, 0);
            this.cboCamera.Name = "cboCamera";
            this.cboCamera.Size = new System.Drawing.Size(150, 21);
            this.cboCamera.TabIndex = 2;
            this.cboCamera.SelectedIndexChanged += new System.EventHandler(this.CboCamera_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(444, 462);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // lblResults
            // 
            this.lblResults.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblResults.AutoSize = true;
            this.lblResults.Location = new System.Drawing.Point(3, 468);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(52, 13);
            this.lblResults.TabIndex = 1;
            this.lblResults.Text = "_Results:";
            // 
            // lblResultsValue
            // 
            this.lblResultsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblResultsValue.AutoSize = true;
            this.lblResultsValue.Location = new System.Drawing.Point(61, 468);
            this.lblResultsValue.Name = "lblResultsValue";
            this.lblResultsValue.Size = new System.Drawing.Size(13, 13);
            this.lblResultsValue.TabIndex = 2;
            this.lblResultsValue.Text = "0";
            // 
            // SimilarFacesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(534, 502);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 330);
            this.Name = "SimilarFacesForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_Similar Faces";
            this.Shown += new System.EventHandler(this.SimilarFacesForm_Shown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tsPager.ResumeLayout(false);
            this.tsPager.PerformLayout();
            this.gbResults.ResumeLayout(false);
            this.tlpResults.ResumeLayout(false);
            this.tlpResults.PerformLayout();
            this.tsResults.ResumeLayout(false);
            this.tsResults.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbResults;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.Label lblResultsValue;
        private System.Windows.Forms.Label lblPage;
        private Vigil.Gui.Ctrl.VigilToolStrip tsPager;
        private System.Windows.Forms.ToolStripButton firstButton;
        private System.Windows.Forms.ToolStripButton previousButton;
        private System.Windows.Forms.ToolStripTextBox currentPageText;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel totalPagesLabel;
        private System.Windows.Forms.ToolStripButton nextButton;
        private System.Windows.Forms.ToolStripButton lastButton;
        private System.Windows.Forms.TableLayoutPanel tlpResults;
        private Vigil.Gui.Ctrl.VigilToolStrip tsResults;
        private System.Windows.Forms.ToolStripButton displayButton;
        private System.Windows.Forms.FlowLayoutPanel flpResults;
        private System.Windows.Forms.Label lblCamera;
        private Vigil.Gui.Ctrl.VigilComboBox cboCamera;
        private System.Windows.Forms.ToolStripButton addProfileButton;
    }
}
