namespace VIGILClient.Analytics
{
    partial class YearlyReport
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

        private void InitializeComponent()
        {
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutHeader = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblYear = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutMonths = new Vigil.Gui.Ctrl.DoubleBufferedTableLayoutPanel();
            this.tableLayoutMain.SuspendLayout();
            this.tableLayoutHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.tableLayoutHeader, 0, 0);
            this.tableLayoutMain.Controls.Add(this.tableLayoutMonths, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Size = new System.Drawing.Size(704, 432);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // tableLayoutHeader
            // 
            this.tableLayoutHeader.AutoSize = true;
            this.tableLayoutHeader.ColumnCount = 3;
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutHeader.Controls.Add(this.btnPrev, 0, 0);
            this.tableLayoutHeader.Controls.Add(this.lblYear, 1, 0);
            this.tableLayoutHeader.Controls.Add(this.btnNext, 2, 0);
            this.tableLayoutHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutHeader.Name = "tableLayoutHeader";
            this.tableLayoutHeader.RowCount = 1;
            this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutHeader.TabIndex = 0;
            // 
            // btnPrev
            // 
            this.btnPrev.AutoSize = true;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.TabIndex = 0;
            this.btnPrev.Text = "_Previous";
            this.btnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // lblYear
            // 
            this.lblYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblYear.AutoSize = true;
            this.lblYear.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblYear.Name = "lblYear";
            this.lblYear.TabIndex = 1;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "_Next";
            this.btnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // tableLayoutMonths
            // 
            this.tableLayoutMonths.ColumnCount = 3;
            this.tableLayoutMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMonths.Name = "tableLayoutMonths";
            this.tableLayoutMonths.RowCount = 4;
            this.tableLayoutMonths.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutMonths.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutMonths.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutMonths.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutMonths.TabIndex = 1;
            // 
            // YearlyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "YearlyReport";
            this.Size = new System.Drawing.Size(704, 432);
            this.Load += new System.EventHandler(this.YearlyReport_Load);
            this.tableLayoutHeader.ResumeLayout(false);
            this.tableLayoutHeader.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutHeader;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Button btnNext;
        private Vigil.Gui.Ctrl.DoubleBufferedTableLayoutPanel tableLayoutMonths;
    }
}
