namespace VIGILClient.Garbenia.UI
{
    partial class frmGarbeniaPeople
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
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.searchText = new Vigil.Gui.Ctrl.VigilTextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.peopleView = new GarbeniaPeopleView();
            this.tsNavigator = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.pageLabel = new System.Windows.Forms.ToolStripLabel();
            this.tableLayoutMain.SuspendLayout();
            this.tsNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.searchText, 0, 0);
            this.tableLayoutMain.Controls.Add(this.searchButton, 1, 0);
            this.tableLayoutMain.Controls.Add(this.peopleView, 0, 1);
            this.tableLayoutMain.Controls.Add(this.tsNavigator, 0, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(372, 489);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // searchText
            // 
            this.searchText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchText.Location = new System.Drawing.Point(3, 4);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(285, 21);
            this.searchText.TabIndex = 0;
            // 
            // searchButton
            // 
            this.searchButton.AutoSize = true;
            this.searchButton.Location = new System.Drawing.Point(294, 3);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "_Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // peopleView
            // 
            this.peopleView.BackColor = System.Drawing.Color.White;
            this.tableLayoutMain.SetColumnSpan(this.peopleView, 2);
            this.peopleView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peopleView.EmptyMessage = "";
            this.peopleView.ItemsReversed = false;
            this.peopleView.Location = new System.Drawing.Point(3, 32);
            this.peopleView.Name = "peopleView";
            this.peopleView.Size = new System.Drawing.Size(366, 429);
            this.peopleView.TabIndex = 2;
            // 
            // tsNavigator
            // 
            this.tableLayoutMain.SetColumnSpan(this.tsNavigator, 2);
            this.tsNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNext,
            this.tsbPrevious,
            this.pageLabel});
            this.tsNavigator.Location = new System.Drawing.Point(0, 464);
            this.tsNavigator.Name = "tsNavigator";
            this.tsNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsNavigator.Size = new System.Drawing.Size(372, 25);
            this.tsNavigator.TabIndex = 3;
            // 
            // tsbNext
            // 
            this.tsbNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNext.Enabled = false;
            this.tsbNext.Image = global::App.Resources.Resources.next_16;
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(23, 22);
            this.tsbNext.Text = "_Next Page";
            this.tsbNext.Click += new System.EventHandler(this.TsbNext_Click);
            // 
            // tsbPrevious
            // 
            this.tsbPrevious.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevious.Enabled = false;
            this.tsbPrevious.Image = global::App.Resources.Resources.prev_16;
            this.tsbPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevious.Name = "tsbPrevious";
            this.tsbPrevious.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevious.Text = "_Previous Page";
            this.tsbPrevious.Click += new System.EventHandler(this.TsbPrevious_Click);
            // 
            // pageLabel
            // 
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(93, 22);
            this.pageLabel.Text = "_Current Page: 1";
            // 
            // frmGarbeniaPeople
            // 
            this.AcceptButton = this.searchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 501);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "frmGarbeniaPeople";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_People";
            this.Shown += new System.EventHandler(this.FrmGarbeniaPeople_Shown);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.tsNavigator.ResumeLayout(false);
            this.tsNavigator.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private Vigil.Gui.Ctrl.VigilTextBox searchText;
        private System.Windows.Forms.Button searchButton;
        private GarbeniaPeopleView peopleView;
        private Vigil.Gui.Ctrl.VigilToolStrip tsNavigator;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbPrevious;
        private System.Windows.Forms.ToolStripLabel pageLabel;
    }
}
