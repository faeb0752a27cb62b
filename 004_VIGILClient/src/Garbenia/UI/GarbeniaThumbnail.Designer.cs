namespace VIGILClient.Garbenia.UI
{
    partial class GarbeniaThumbnail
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
            if (disposing)
            {
                // Release and clear the ThumbnailFetcher COM object.
                if (fetcher != null)
                {
                    fetcher.SetRenderer(true, 0, null, 0, 0, 0);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(fetcher);
                    fetcher = null;
                }

                // Release and clear the Renderer COM object.
                if (renderer != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(renderer);
                    renderer = null;
                }

                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarbeniaThumbnail));
            tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            picture = new System.Windows.Forms.Panel();
            playback = new System.Windows.Forms.Button();
            tableLayoutDetails = new System.Windows.Forms.TableLayoutPanel();
            server = new System.Windows.Forms.Label();
            serverValue = new System.Windows.Forms.Label();
            timestamp = new System.Windows.Forms.Label();
            timestampValue = new System.Windows.Forms.Label();
            camera = new System.Windows.Forms.Label();
            cameraValue = new System.Windows.Forms.Label();
            tableLayoutMain.SuspendLayout();
            tableLayoutDetails.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutMain.Controls.Add(picture, 0, 0);
            tableLayoutMain.Controls.Add(playback, 1, 1);
            tableLayoutMain.Controls.Add(tableLayoutDetails, 0, 1);
            tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            tableLayoutMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 2;
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.Size = new System.Drawing.Size(526, 462);
            tableLayoutMain.TabIndex = 0;
            // 
            // picture
            // 
            picture.BackColor = System.Drawing.Color.Black;
            tableLayoutMain.SetColumnSpan(picture, 2);
            picture.Dock = System.Windows.Forms.DockStyle.Fill;
            picture.Location = new System.Drawing.Point(0, 0);
            picture.Margin = new System.Windows.Forms.Padding(0);
            picture.Name = "picture";
            picture.Size = new System.Drawing.Size(526, 411);
            picture.TabIndex = 4;
            picture.Paint += Picture_Paint;
            picture.Resize += Picture_Resize;
            // 
            // playback
            // 
            playback.Anchor = System.Windows.Forms.AnchorStyles.None;
            playback.AutoSize = true;
            playback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            playback.BackColor = System.Drawing.SystemColors.Control;
            playback.BackgroundImage = (System.Drawing.Image)resources.GetObject("playback.BackgroundImage");
            playback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            playback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            playback.Location = new System.Drawing.Point(494, 422);
            playback.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            playback.MinimumSize = new System.Drawing.Size(28, 28);
            playback.Name = "playback";
            playback.Size = new System.Drawing.Size(28, 28);
            playback.TabIndex = 2;
            playback.TabStop = false;
            playback.UseVisualStyleBackColor = false;
            playback.Click += Playback_Click;
            playback.MouseEnter += Playback_MouseEnter;
            playback.MouseLeave += Playback_MouseLeave;
            // 
            // tableLayoutDetails
            // 
            tableLayoutDetails.AutoSize = true;
            tableLayoutDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutDetails.ColumnCount = 2;
            tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutDetails.Controls.Add(server, 0, 0);
            tableLayoutDetails.Controls.Add(serverValue, 1, 0);
            tableLayoutDetails.Controls.Add(timestamp, 0, 2);
            tableLayoutDetails.Controls.Add(timestampValue, 1, 2);
            tableLayoutDetails.Controls.Add(camera, 0, 1);
            tableLayoutDetails.Controls.Add(cameraValue, 1, 1);
            tableLayoutDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutDetails.Location = new System.Drawing.Point(4, 414);
            tableLayoutDetails.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutDetails.Name = "tableLayoutDetails";
            tableLayoutDetails.RowCount = 3;
            tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutDetails.Size = new System.Drawing.Size(482, 45);
            tableLayoutDetails.TabIndex = 3;
            // 
            // server
            // 
            server.AutoSize = true;
            server.Location = new System.Drawing.Point(4, 0);
            server.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            server.Name = "server";
            server.Size = new System.Drawing.Size(47, 15);
            server.TabIndex = 0;
            server.Text = "_Server:";
            // 
            // serverValue
            // 
            serverValue.AutoSize = true;
            serverValue.Location = new System.Drawing.Point(87, 0);
            serverValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            serverValue.Name = "serverValue";
            serverValue.Size = new System.Drawing.Size(66, 15);
            serverValue.TabIndex = 0;
            serverValue.Text = "serverValue";
            // 
            // timestamp
            // 
            timestamp.AutoSize = true;
            timestamp.Location = new System.Drawing.Point(4, 30);
            timestamp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            timestamp.Name = "timestamp";
            timestamp.Size = new System.Drawing.Size(75, 15);
            timestamp.TabIndex = 0;
            timestamp.Text = "_Timestamp:";
            // 
            // timestampValue
            // 
            timestampValue.AutoSize = true;
            timestampValue.Location = new System.Drawing.Point(87, 30);
            timestampValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            timestampValue.Name = "timestampValue";
            timestampValue.Size = new System.Drawing.Size(58, 15);
            timestampValue.TabIndex = 0;
            timestampValue.Text = "dateValue";
            // 
            // camera
            // 
            camera.AutoSize = true;
            camera.Location = new System.Drawing.Point(4, 15);
            camera.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            camera.Name = "camera";
            camera.Size = new System.Drawing.Size(56, 15);
            camera.TabIndex = 0;
            camera.Text = "_Camera:";
            // 
            // cameraValue
            // 
            cameraValue.AutoSize = true;
            cameraValue.Location = new System.Drawing.Point(87, 15);
            cameraValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            cameraValue.Name = "cameraValue";
            cameraValue.Size = new System.Drawing.Size(74, 15);
            cameraValue.TabIndex = 0;
            cameraValue.Text = "cameraValue";
            // 
            // GarbeniaThumbnail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutMain);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "GarbeniaThumbnail";
            Size = new System.Drawing.Size(526, 462);
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            tableLayoutDetails.ResumeLayout(false);
            tableLayoutDetails.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

    }

}
