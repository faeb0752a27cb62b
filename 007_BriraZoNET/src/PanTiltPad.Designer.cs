using System.Drawing;
using System.Windows.Forms;

namespace BriraZo.NET
{
    partial class PanTiltPad : UserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanTiltPad));
            this.cboSpeed = new System.Windows.Forms.ComboBox();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPanTiltSpeed = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.ilsButtons = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSpeed
            // 
            this.cboSpeed.FormattingEnabled = true;
            this.cboSpeed.Location = new System.Drawing.Point(46, 3);
            this.cboSpeed.Name = "cboSpeed";
            this.cboSpeed.Size = new System.Drawing.Size(73, 21);
            this.cboSpeed.TabIndex = 0;
            this.cboSpeed.SelectedIndexChanged += new System.EventHandler(this.cboSpeed_SelectedIndexChanged);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRight.ImageKey = "ptpright";
            this.btnRight.ImageList = this.ilsButtons;
            this.btnRight.Location = new System.Drawing.Point(54, 25);
            this.btnRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(24, 24);
            this.btnRight.TabIndex = 2;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdRight_MouseDown);
            this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdRight_MouseUp);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDown.ImageKey = "ptpdown";
            this.btnDown.ImageList = this.ilsButtons;
            this.btnDown.Location = new System.Drawing.Point(27, 51);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 24);
            this.btnDown.TabIndex = 3;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdDown_MouseDown);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdDown_MouseUp);
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLeft.ImageKey = "ptpleft";
            this.btnLeft.ImageList = this.ilsButtons;
            this.btnLeft.Location = new System.Drawing.Point(1, 25);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(24, 24);
            this.btnLeft.TabIndex = 4;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdLeft_MouseDown);
            this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdLeft_MouseUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnUp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDown, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnLeft, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnRight, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(80, 76);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lblPanTiltSpeed
            // 
            this.lblPanTiltSpeed.Location = new System.Drawing.Point(4, 7);
            this.lblPanTiltSpeed.Name = "lblPanTiltSpeed";
            this.lblPanTiltSpeed.Size = new System.Drawing.Size(40, 13);
            this.lblPanTiltSpeed.TabIndex = 6;
            this.lblPanTiltSpeed.Text = "_Speed";
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUp.ImageKey = "ptpup";
            this.btnUp.ImageList = this.ilsButtons;
            this.btnUp.Location = new System.Drawing.Point(27, 0);
            this.btnUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 24);
            this.btnUp.TabIndex = 1;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdUp_MouseDown);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdUp_MouseUp);
            // 
            // ilsButtons
            // 
            this.ilsButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsButtons.ImageStream")));
            this.ilsButtons.TransparentColor = System.Drawing.Color.Silver;
            this.ilsButtons.Images.SetKeyName(0, "ptpdown");
            this.ilsButtons.Images.SetKeyName(1, "ptpleft");
            this.ilsButtons.Images.SetKeyName(2, "ptpright");
            this.ilsButtons.Images.SetKeyName(3, "ptpup");
            // 
            // PanTiltPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPanTiltSpeed);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cboSpeed);
            this.Name = "PanTiltPad";
            this.Size = new System.Drawing.Size(119, 109);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblPanTiltSpeed;
        private Button btnUp;
        internal ImageList ilsButtons;
        #endregion
        private ComboBox cboSpeed;
        private Button btnRight;
        private Button btnDown;
        private Button btnLeft;
    }
}
