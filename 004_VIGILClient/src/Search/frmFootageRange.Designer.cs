namespace VIGILClient.ServerDiagnostics
{
    partial class frmFootageRange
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.lvwFootageRange = new Vigil.Gui.Controls.VigilListView();
            this.colPartition = new System.Windows.Forms.ColumnHeader();
            this.colOldest = new System.Windows.Forms.ColumnHeader();
            this.colNewest = new System.Windows.Forms.ColumnHeader();
            this.cmdClose = new System.Windows.Forms.Button();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.lvwFootageRange, 0, 0);
            this.tableLayoutMain.Controls.Add(this.cmdClose, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.TabIndex = 0;
            // 
            // lvwFootageRange
            // 
            this.lvwFootageRange.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPartition,
            this.colOldest,
            this.colNewest});
            this.lvwFootageRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwFootageRange.FullRowSelect = true;
            this.lvwFootageRange.HideSelection = false;
            this.lvwFootageRange.MultiSelect = false;
            this.lvwFootageRange.Name = "lvwFootageRange";
            this.lvwFootageRange.TabIndex = 0;
            this.lvwFootageRange.UseCompatibleStateImageBehavior = false;
            this.lvwFootageRange.View = System.Windows.Forms.View.Details;
            this.lvwFootageRange.DoubleClick += new System.EventHandler(this.LvwFootageRange_DoubleClick);
            // 
            // colPartition
            // 
            this.colPartition.Text = "_Partition";
            this.colPartition.Width = 150;
            // 
            // colOldest
            // 
            this.colOldest.Text = "_Oldest";
            this.colOldest.Width = 140;
            // 
            // colNewest
            // 
            this.colNewest.Text = "_Newest";
            this.colNewest.Width = 140;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "_Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // frmFootageRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "frmFootageRange";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Footage Range";
            this.tableLayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private Vigil.Gui.Controls.VigilListView lvwFootageRange;
        private System.Windows.Forms.ColumnHeader colPartition;
        private System.Windows.Forms.ColumnHeader colOldest;
        private System.Windows.Forms.ColumnHeader colNewest;
        private System.Windows.Forms.Button cmdClose;
    }
}
