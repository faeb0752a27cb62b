namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    partial class frmSelectVPOSException
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list of available vpos exceptions
        /// </summary>
        private System.Windows.Forms.ListView lvwExceptions;

        /// <summary>
        /// The button to accept the vpos exception selection
        /// </summary>
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// The button to cancel the vpos exception selection
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// The group box that contain the vpos exceptions to be shown in the list view
        /// </summary>
        private System.Windows.Forms.GroupBox gbExceptions;

        /// <summary>
        /// The table layout panel for the main layout
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;

        /// <summary>
        /// The column header1
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectVPOSException));
            lvwExceptions = new System.Windows.Forms.ListView();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            gbExceptions = new System.Windows.Forms.GroupBox();
            tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            gbExceptions.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // lvwExceptions
            // 
            lvwExceptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1 });
            lvwExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            lvwExceptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            lvwExceptions.Location = new System.Drawing.Point(6, 20);
            lvwExceptions.MultiSelect = false;
            lvwExceptions.Name = "lvwExceptions";
            lvwExceptions.Size = new System.Drawing.Size(224, 159);
            lvwExceptions.Sorting = System.Windows.Forms.SortOrder.Ascending;
            lvwExceptions.TabIndex = 0;
            lvwExceptions.UseCompatibleStateImageBehavior = false;
            lvwExceptions.View = System.Windows.Forms.View.Details;
            lvwExceptions.SelectedIndexChanged += LvwExceptions_SelectedIndexChanged;
            lvwExceptions.DoubleClick += LvwExceptions_DoubleClick;
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnOK.Enabled = false;
            btnOK.Location = new System.Drawing.Point(83, 194);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "_OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += BtnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(164, 194);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbExceptions
            // 
            gbExceptions.AutoSize = true;
            gbExceptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutMain.SetColumnSpan(gbExceptions, 2);
            gbExceptions.Controls.Add(lvwExceptions);
            gbExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            gbExceptions.Location = new System.Drawing.Point(3, 3);
            gbExceptions.Name = "gbExceptions";
            gbExceptions.Padding = new System.Windows.Forms.Padding(6);
            gbExceptions.Size = new System.Drawing.Size(236, 185);
            gbExceptions.TabIndex = 2;
            gbExceptions.TabStop = false;
            gbExceptions.Text = "_V-POS Exception";
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutMain.Controls.Add(gbExceptions, 0, 0);
            tableLayoutMain.Controls.Add(btnCancel, 1, 1);
            tableLayoutMain.Controls.Add(btnOK, 0, 1);
            tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 2;
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.Size = new System.Drawing.Size(242, 220);
            tableLayoutMain.TabIndex = 3;
            // 
            // frmSelectVPOSException
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(254, 232);
            Controls.Add(tableLayoutMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectVPOSException";
            Padding = new System.Windows.Forms.Padding(6);
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "_Select V-POS Exception";
            gbExceptions.ResumeLayout(false);
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
