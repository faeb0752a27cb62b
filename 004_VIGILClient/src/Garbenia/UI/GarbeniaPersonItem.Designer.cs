namespace VIGILClient.Garbenia.UI
{
    partial class GarbeniaPersonItem
    {
        private System.ComponentModel.IContainer? components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new(typeof(GarbeniaPersonItem));
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblStatusValue = new System.Windows.Forms.Label();
            this.lblCardNo = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblCardNoValue = new System.Windows.Forms.Label();
            this.btnSuspend = new System.Windows.Forms.Button();
            this.line = new System.Windows.Forms.Label();
            this.picture = new System.Windows.Forms.PictureBox();
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutMain
            //
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.tableLayoutDetails, 1, 0);
            this.tableLayoutMain.Controls.Add(this.line, 0, 1);
            this.tableLayoutMain.Controls.Add(this.picture, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(150, 150);
            this.tableLayoutMain.TabIndex = 0;
            //
            // tableLayoutDetails
            //
            this.tableLayoutDetails.AutoSize = true;
            this.tableLayoutDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutDetails.ColumnCount = 2;
            this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutDetails.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutDetails.Controls.Add(this.lblStatusValue, 1, 2);
            this.tableLayoutDetails.Controls.Add(this.lblCardNo, 0, 1);
            this.tableLayoutDetails.Controls.Add(this.lblStatus, 0, 2);
            this.tableLayoutDetails.Controls.Add(this.lblCardNoValue, 1, 1);
            this.tableLayoutDetails.Controls.Add(this.btnSuspend, 1, 3);
            this.tableLayoutDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutDetails.Location = new System.Drawing.Point(69, 3);
            this.tableLayoutDetails.Name = "tableLayoutDetails";
            this.tableLayoutDetails.RowCount = 4;
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.Size = new System.Drawing.Size(78, 80);
            this.tableLayoutDetails.TabIndex = 1;
            //
            // lblName
            //
            this.lblName.AutoEllipsis = true;
            this.tableLayoutDetails.SetColumnSpan(this.lblName, 2);
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblStatusValue
            //
            this.lblStatusValue.AutoEllipsis = true;
            this.lblStatusValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatusValue.Location = new System.Drawing.Point(87, 33);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new System.Drawing.Size(1, 13);
            this.lblStatusValue.TabIndex = 5;
            this.lblStatusValue.Text = "status";
            this.lblStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblCardNo
            //
            this.lblCardNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCardNo.AutoSize = true;
            this.lblCardNo.Location = new System.Drawing.Point(3, 20);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Size = new System.Drawing.Size(78, 13);
            this.lblCardNo.TabIndex = 2;
            this.lblCardNo.Text = "_Card Number:";
            //
            // lblStatus
            //
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(3, 33);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(71, 13);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "_Card Status:";
            //
            // lblCardNoValue
            //
            this.lblCardNoValue.AutoEllipsis = true;
            this.lblCardNoValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCardNoValue.Location = new System.Drawing.Point(87, 20);
            this.lblCardNoValue.Name = "lblCardNoValue";
            this.lblCardNoValue.Size = new System.Drawing.Size(1, 13);
            this.lblCardNoValue.TabIndex = 3;
            this.lblCardNoValue.Text = "cardnumber";
            this.lblCardNoValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnSuspend
            //
            this.btnSuspend.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSuspend.AutoSize = true;
            this.btnSuspend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSuspend.BackColor = System.Drawing.SystemColors.Control;
            this.btnSuspend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSuspend.BackgroundImage")));
            this.btnSuspend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSuspend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSuspend.Location = new System.Drawing.Point(87, 53);
            this.btnSuspend.MinimumSize = new System.Drawing.Size(24, 24);
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Size = new System.Drawing.Size(24, 24);
            this.btnSuspend.TabIndex = 6;
            this.btnSuspend.TabStop = false;
            this.btnSuspend.UseVisualStyleBackColor = false;
            this.btnSuspend.Click += new System.EventHandler(this.BtnSuspend_Click);
            this.btnSuspend.MouseEnter += new System.EventHandler(this.BtnSuspend_MouseEnter);
            this.btnSuspend.MouseLeave += new System.EventHandler(this.BtnSuspend_MouseLeave);
            //
            // line
            //
            this.line.BackColor = System.Drawing.Color.Black;
            this.tableLayoutMain.SetColumnSpan(this.line, 2);
            this.line.Dock = System.Windows.Forms.DockStyle.Top;
            this.line.Location = new System.Drawing.Point(3, 86);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(144, 2);
            this.line.TabIndex = 7;
            //
            // picture
            //
            this.picture.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture.InitialImage = ((System.Drawing.Image)(resources.GetObject("picture.InitialImage")));
            this.picture.Location = new System.Drawing.Point(3, 3);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(60, 80);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture.TabIndex = 6;
            this.picture.TabStop = false;
            this.picture.Click += new System.EventHandler(this.Picture_Click);
            this.picture.MouseEnter += new System.EventHandler(this.Picture_MouseEnter);
            this.picture.MouseLeave += new System.EventHandler(this.Picture_MouseLeave);
            //
            // GarbeniaPersonItem
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutMain);
            this.MinimumSize = new System.Drawing.Size(0, 80);
            this.Name = "GarbeniaPersonItem";
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.tableLayoutDetails.ResumeLayout(false);
            this.tableLayoutDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Label lblStatusValue;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblCardNoValue;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCardNo;
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDetails;
        private System.Windows.Forms.Label line;
        private System.Windows.Forms.Button btnSuspend;
    }
}
