namespace VIGILClient.Analytics.ObjectAnalytics
{
    partial class ObjectExceptionsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectExceptionsForm));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbExceptions = new System.Windows.Forms.GroupBox();
            this.tlpExceptions = new System.Windows.Forms.TableLayoutPanel();
            this.tsExceptions = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.editButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.lvwExceptions = new Vigil.Gui.Controls.VigilListView();
            this.descriptionColumn = new System.Windows.Forms.ColumnHeader();
            this.camerasColumn = new System.Windows.Forms.ColumnHeader();
            this.classesColumn = new System.Windows.Forms.ColumnHeader();
            this.colorsColumn = new System.Windows.Forms.ColumnHeader();
            this.colorTypesColumn = new System.Windows.Forms.ColumnHeader();
            this.minDwellColumn = new System.Windows.Forms.ColumnHeader();
            this.minConfidenceColumn = new System.Windows.Forms.ColumnHeader();
            this.tlpMain.SuspendLayout();
            this.gbExceptions.SuspendLayout();
            this.tlpExceptions.SuspendLayout();
            this.tsExceptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.btnClose, 0, 1);
            this.tlpMain.Controls.Add(this.gbExceptions, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(632, 319);
            this.tlpMain.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(554, 293);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // gbExceptions
            // 
            this.gbExceptions.AutoSize = true;
            this.gbExceptions.Controls.Add(this.tlpExceptions);
            this.gbExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExceptions.Location = new System.Drawing.Point(3, 3);
            this.gbExceptions.Name = "gbExceptions";
            this.gbExceptions.Size = new System.Drawing.Size(626, 284);
            this.gbExceptions.TabIndex = 1;
            this.gbExceptions.TabStop = false;
            this.gbExceptions.Text = "_Object Exceptions";
            // 
            // tlpExceptions
            // 
            this.tlpExceptions.AutoSize = true;
            this.tlpExceptions.ColumnCount = 1;
            this.tlpExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExceptions.Controls.Add(this.tsExceptions, 0, 0);
            this.tlpExceptions.Controls.Add(this.lvwExceptions, 0, 1);
            this.tlpExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpExceptions.Location = new System.Drawing.Point(3, 17);
            this.tlpExceptions.Name = "tlpExceptions";
            this.tlpExceptions.RowCount = 2;
            this.tlpExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExceptions.Size = new System.Drawing.Size(620, 264);
            this.tlpExceptions.TabIndex = 0;
            // 
            // tsExceptions
            // 
            this.tsExceptions.CanOverflow = false;
            this.tsExceptions.ClickThrough = false;
            this.tsExceptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsExceptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.editButton,
            this.deleteButton});
            this.tsExceptions.Location = new System.Drawing.Point(0, 0);
            this.tsExceptions.Name = "tsExceptions";
            this.tsExceptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsExceptions.ShowItemToolTips = false;
            this.tsExceptions.Size = new System.Drawing.Size(620, 25);
            this.tsExceptions.TabIndex = 0;
            this.tsExceptions.Text = "vigilToolStrip1";
            // 
            // addButton
            // 
            this.addButton.Image = global::App.Resources.Resources.add_16;
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(54, 22);
            this.addButton.Text = "_Add";
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // editButton
            // 
            this.editButton.Enabled = false;
            this.editButton.Image = global::App.Resources.Resources.edit_16;
            this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(52, 22);
            this.editButton.Text = "_Edit";
            this.editButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Image = global::App.Resources.Resources.delete;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(65, 22);
            this.deleteButton.Text = "_Delete";
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // lvwExceptions
            // 
            this.lvwExceptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwExceptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.descriptionColumn,
            this.camerasColumn,
            this.classesColumn,
            this.colorsColumn,
            this.colorTypesColumn,
            this.minDwellColumn,
            this.minConfidenceColumn});
            this.lvwExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwExceptions.FullRowSelect = true;
            this.lvwExceptions.GridLines = true;
            this.lvwExceptions.HideSelection = false;
            this.lvwExceptions.Location = new System.Drawing.Point(3, 28);
            this.lvwExceptions.Name = "lvwExceptions";
            this.lvwExceptions.OwnerDraw = true;
            this.lvwExceptions.Size = new System.Drawing.Size(614, 233);
            this.lvwExceptions.TabIndex = 1;
            this.lvwExceptions.UseCompatibleStateImageBehavior = false;
            this.lvwExceptions.View = System.Windows.Forms.View.Details;
            this.lvwExceptions.SelectedIndexChanged += new System.EventHandler(this.LvwExceptions_SelectedIndexChanged);
            this.lvwExceptions.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LvwExceptions_KeyUp);
            this.lvwExceptions.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvwExceptions_MouseDoubleClick);
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.Text = "_Description";
            // 
            // camerasColumn
            // 
            this.camerasColumn.Text = "_Cameras";
            // 
            // classesColumn
            // 
            this.classesColumn.Text = "_Object Classes";
            // 
            // colorsColumn
            // 
            this.colorsColumn.Text = "_Colors";
            // 
            // colorTypesColumn
            // 
            this.colorTypesColumn.Text = "_Color Types";
            // 
            // minDwellColumn
            // 
            this.minDwellColumn.Text = "_Min. Dwell";
            // 
            // minConfidenceColumn
            // 
            this.minConfidenceColumn.Text = "_Min. Confidence";
            // 
            // ObjectExceptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(644, 331);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "ObjectExceptionsForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Object Exceptions";
            this.Shown += new System.EventHandler(this.ObjectExceptionsForm_Shown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbExceptions.ResumeLayout(false);
            this.gbExceptions.PerformLayout();
            this.tlpExceptions.ResumeLayout(false);
            this.tlpExceptions.PerformLayout();
            this.tsExceptions.ResumeLayout(false);
            this.tsExceptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbExceptions;
        private System.Windows.Forms.TableLayoutPanel tlpExceptions;
        private Vigil.Gui.Ctrl.VigilToolStrip tsExceptions;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.ToolStripButton editButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private Vigil.Gui.Controls.VigilListView lvwExceptions;
        private System.Windows.Forms.ColumnHeader descriptionColumn;
        private System.Windows.Forms.ColumnHeader classesColumn;
        private System.Windows.Forms.ColumnHeader colorsColumn;
        private System.Windows.Forms.ColumnHeader camerasColumn;
        private System.Windows.Forms.ColumnHeader minDwellColumn;
        private System.Windows.Forms.ColumnHeader minConfidenceColumn;
        private System.Windows.Forms.ColumnHeader colorTypesColumn;
    }
}
