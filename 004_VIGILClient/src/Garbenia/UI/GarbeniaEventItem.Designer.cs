namespace VIGILClient.Garbenia.UI
{
    partial class GarbeniaEventItem
    {
        private System.Windows.Forms.Label lblDoorNameValue;
        private System.Windows.Forms.Label lblPersonNameValue;
        private System.Windows.Forms.Label lblToZoneValue;
        private System.Windows.Forms.Label lblEventTypeValue;
        private System.Windows.Forms.Label lblDoor;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.Label lblLocalDateValue;
        private System.Windows.Forms.Label lblDoorDateValue;
        private System.Windows.Forms.Label lblDoorTime;
        private System.Windows.Forms.Label lblLocalTime;
        private System.Windows.Forms.Button btnLive;
        private System.Windows.Forms.Button btnPlayback;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Label line;
        private System.Windows.Forms.Button btnThumbnail;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDoorNameValue = new System.Windows.Forms.Label();
            this.lblPersonNameValue = new System.Windows.Forms.Label();
            this.lblToZoneValue = new System.Windows.Forms.Label();
            this.lblEventTypeValue = new System.Windows.Forms.Label();
            this.lblDoor = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblDoorDateValue = new System.Windows.Forms.Label();
            this.lblDoorTime = new System.Windows.Forms.Label();
            this.lblLocalDateValue = new System.Windows.Forms.Label();
            this.lblLocalTime = new System.Windows.Forms.Label();
            this.btnLive = new System.Windows.Forms.Button();
            this.btnPlayback = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnThumbnail = new System.Windows.Forms.Button();
            this.line = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDoorNameValue
            // 
            this.lblDoorNameValue.AutoEllipsis = true;
            this.lblDoorNameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDoorNameValue.Location = new System.Drawing.Point(77, 26);
            this.lblDoorNameValue.Name = "lblDoorNameValue";
            this.lblDoorNameValue.Size = new System.Drawing.Size(79, 13);
            this.lblDoorNameValue.TabIndex = 0;
            this.lblDoorNameValue.Text = "door";
            // 
            // lblPersonNameValue
            // 
            this.lblPersonNameValue.AutoEllipsis = true;
            this.lblPersonNameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPersonNameValue.Location = new System.Drawing.Point(77, 39);
            this.lblPersonNameValue.Name = "lblPersonNameValue";
            this.lblPersonNameValue.Size = new System.Drawing.Size(79, 13);
            this.lblPersonNameValue.TabIndex = 0;
            this.lblPersonNameValue.Text = "name";
            // 
            // lblToZoneValue
            // 
            this.lblToZoneValue.AutoEllipsis = true;
            this.lblToZoneValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblToZoneValue.Location = new System.Drawing.Point(77, 52);
            this.lblToZoneValue.Name = "lblToZoneValue";
            this.lblToZoneValue.Size = new System.Drawing.Size(79, 13);
            this.lblToZoneValue.TabIndex = 0;
            this.lblToZoneValue.Text = "to";
            // 
            // lblEventTypeValue
            // 
            this.lblEventTypeValue.AutoEllipsis = true;
            this.lblEventTypeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEventTypeValue.Location = new System.Drawing.Point(77, 65);
            this.lblEventTypeValue.Name = "lblEventTypeValue";
            this.lblEventTypeValue.Size = new System.Drawing.Size(79, 13);
            this.lblEventTypeValue.TabIndex = 0;
            this.lblEventTypeValue.Text = "event";
            // 
            // lblDoor
            // 
            this.lblDoor.AutoSize = true;
            this.lblDoor.Location = new System.Drawing.Point(3, 26);
            this.lblDoor.Name = "lblDoor";
            this.lblDoor.Size = new System.Drawing.Size(36, 13);
            this.lblDoor.TabIndex = 0;
            this.lblDoor.Text = "_Door";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 39);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "_Name";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(3, 52);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(26, 13);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "_To";
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            this.lblEvent.Location = new System.Drawing.Point(3, 65);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(41, 13);
            this.lblEvent.TabIndex = 0;
            this.lblEvent.Text = "_Event";
            // 
            // lblDoorDateValue
            // 
            this.lblDoorDateValue.AutoEllipsis = true;
            this.lblDoorDateValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDoorDateValue.Location = new System.Drawing.Point(77, 13);
            this.lblDoorDateValue.Name = "lblDoorDateValue";
            this.lblDoorDateValue.Size = new System.Drawing.Size(79, 13);
            this.lblDoorDateValue.TabIndex = 0;
            this.lblDoorDateValue.Text = "2000-01-01 00:00:00";
            // 
            // lblDoorTime
            // 
            this.lblDoorTime.AutoSize = true;
            this.lblDoorTime.Location = new System.Drawing.Point(3, 13);
            this.lblDoorTime.Name = "lblDoorTime";
            this.lblDoorTime.Size = new System.Drawing.Size(65, 13);
            this.lblDoorTime.TabIndex = 0;
            this.lblDoorTime.Text = "_Door Time:";
            // 
            // lblLocalDateValue
            // 
            this.lblLocalDateValue.AutoEllipsis = true;
            this.lblLocalDateValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocalDateValue.Location = new System.Drawing.Point(77, 0);
            this.lblLocalDateValue.Name = "lblLocalDateValue";
            this.lblLocalDateValue.Size = new System.Drawing.Size(79, 13);
            this.lblLocalDateValue.TabIndex = 0;
            this.lblLocalDateValue.Text = "2000-01-01 00:00:00";
            // 
            // lblLocalTime
            // 
            this.lblLocalTime.AutoSize = true;
            this.lblLocalTime.Location = new System.Drawing.Point(3, 0);
            this.lblLocalTime.Name = "lblLocalTime";
            this.lblLocalTime.Size = new System.Drawing.Size(68, 13);
            this.lblLocalTime.TabIndex = 0;
            this.lblLocalTime.Text = "_Local Time:";
            // 
            // btnLive
            // 
            this.btnLive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLive.AutoSize = true;
            this.btnLive.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLive.BackColor = System.Drawing.SystemColors.Control;
            this.btnLive.BackgroundImage = global::App.Resources.Resources.camera_16;
            this.btnLive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLive.Location = new System.Drawing.Point(3, 3);
            this.btnLive.MinimumSize = new System.Drawing.Size(24, 24);
            this.btnLive.Name = "btnLive";
            this.btnLive.Size = new System.Drawing.Size(24, 24);
            this.btnLive.TabIndex = 1;
            this.btnLive.TabStop = false;
            this.btnLive.UseVisualStyleBackColor = false;
            this.btnLive.Click += new System.EventHandler(this.BtnLive_Click);
            this.btnLive.MouseEnter += new System.EventHandler(this.BtnLive_MouseEnter);
            this.btnLive.MouseLeave += new System.EventHandler(this.BtnLive_MouseLeave);
            // 
            // btnPlayback
            // 
            this.btnPlayback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlayback.AutoSize = true;
            this.btnPlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPlayback.BackColor = System.Drawing.SystemColors.Control;
            this.btnPlayback.BackgroundImage = global::App.Resources.Resources.playback_16;
            this.btnPlayback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlayback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlayback.Location = new System.Drawing.Point(33, 3);
            this.btnPlayback.MinimumSize = new System.Drawing.Size(24, 24);
            this.btnPlayback.Name = "btnPlayback";
            this.btnPlayback.Size = new System.Drawing.Size(24, 24);
            this.btnPlayback.TabIndex = 1;
            this.btnPlayback.TabStop = false;
            this.btnPlayback.UseVisualStyleBackColor = false;
            this.btnPlayback.Click += new System.EventHandler(this.BtnPlayback_Click);
            this.btnPlayback.MouseEnter += new System.EventHandler(this.BtnPlayback_MouseEnter);
            this.btnPlayback.MouseLeave += new System.EventHandler(this.BtnPlayback_MouseLeave);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnThumbnail);
            this.flowLayoutPanel1.Controls.Add(this.btnPlayback);
            this.flowLayoutPanel1.Controls.Add(this.btnLive);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(162, 45);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.tableLayoutMain.SetRowSpan(this.flowLayoutPanel1, 6);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(90, 30);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // btnThumbnail
            // 
            this.btnThumbnail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThumbnail.AutoSize = true;
            this.btnThumbnail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnThumbnail.BackColor = System.Drawing.SystemColors.Control;
            this.btnThumbnail.BackgroundImage = global::App.Resources.Resources.thumbnail;
            this.btnThumbnail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnThumbnail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThumbnail.Location = new System.Drawing.Point(63, 3);
            this.btnThumbnail.MinimumSize = new System.Drawing.Size(24, 24);
            this.btnThumbnail.Name = "btnThumbnail";
            this.btnThumbnail.Size = new System.Drawing.Size(24, 24);
            this.btnThumbnail.TabIndex = 1;
            this.btnThumbnail.TabStop = false;
            this.btnThumbnail.UseVisualStyleBackColor = false;
            this.btnThumbnail.Click += new System.EventHandler(this.BtnThumbnail_Click);
            this.btnThumbnail.MouseEnter += new System.EventHandler(this.BtnThumbnail_MouseEnter);
            this.btnThumbnail.MouseLeave += new System.EventHandler(this.BtnThumbnail_MouseLeave);
            // 
            // line
            // 
            this.line.BackColor = System.Drawing.Color.Black;
            this.tableLayoutMain.SetColumnSpan(this.line, 3);
            this.line.Dock = System.Windows.Forms.DockStyle.Top;
            this.line.Location = new System.Drawing.Point(3, 78);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(249, 2);
            this.line.TabIndex = 2;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 3;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.lblLocalTime, 0, 0);
            this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.tableLayoutMain.Controls.Add(this.line, 0, 6);
            this.tableLayoutMain.Controls.Add(this.lblDoorTime, 0, 1);
            this.tableLayoutMain.Controls.Add(this.lblToZoneValue, 1, 4);
            this.tableLayoutMain.Controls.Add(this.lblDoor, 0, 2);
            this.tableLayoutMain.Controls.Add(this.lblDoorNameValue, 1, 2);
            this.tableLayoutMain.Controls.Add(this.lblLocalDateValue, 1, 0);
            this.tableLayoutMain.Controls.Add(this.lblPersonNameValue, 1, 3);
            this.tableLayoutMain.Controls.Add(this.lblTo, 0, 4);
            this.tableLayoutMain.Controls.Add(this.lblEvent, 0, 5);
            this.tableLayoutMain.Controls.Add(this.lblName, 0, 3);
            this.tableLayoutMain.Controls.Add(this.lblDoorDateValue, 1, 1);
            this.tableLayoutMain.Controls.Add(this.lblEventTypeValue, 1, 5);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 7;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(255, 84);
            this.tableLayoutMain.TabIndex = 3;
            // 
            // GarbeniaEventItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "GarbeniaEventItem";
            this.Size = new System.Drawing.Size(255, 84);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
