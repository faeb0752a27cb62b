using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    partial class frmSplash
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            imgLogo = new System.Windows.Forms.PictureBox();
            fraSplash = new System.Windows.Forms.GroupBox();
            lblLine = new System.Windows.Forms.Label();
            lblCompany = new System.Windows.Forms.Label();
            lblLicenseTo = new System.Windows.Forms.Label();
            lblVersion = new System.Windows.Forms.Label();
            lblCopyright = new System.Windows.Forms.Label();
            lblProductName = new System.Windows.Forms.Label();
            lblCompanyProduct = new System.Windows.Forms.Label();
            tmrSplash = new System.Windows.Forms.Timer(components);
            panelMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)imgLogo).BeginInit();
            fraSplash.SuspendLayout();
            panelMain.SuspendLayout();
            SuspendLayout();
            // 
            // imgLogo
            // 
            imgLogo.BackColor = System.Drawing.Color.Transparent;
            imgLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            imgLogo.ErrorImage = (System.Drawing.Image)resources.GetObject("imgLogo.ErrorImage");
            imgLogo.Image = (System.Drawing.Image)resources.GetObject("imgLogo.Image");
            imgLogo.InitialImage = (System.Drawing.Image)resources.GetObject("imgLogo.InitialImage");
            imgLogo.Location = new System.Drawing.Point(3, 118);
            imgLogo.Margin = new System.Windows.Forms.Padding(0);
            imgLogo.Name = "imgLogo";
            imgLogo.Size = new System.Drawing.Size(280, 113);
            imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            imgLogo.TabIndex = 0;
            imgLogo.TabStop = false;
            imgLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // fraSplash
            // 
            fraSplash.Controls.Add(lblLine);
            fraSplash.Controls.Add(lblCompany);
            fraSplash.Controls.Add(lblLicenseTo);
            fraSplash.Controls.Add(lblVersion);
            fraSplash.Controls.Add(lblCopyright);
            fraSplash.Controls.Add(lblProductName);
            fraSplash.Controls.Add(lblCompanyProduct);
            fraSplash.Controls.Add(imgLogo);
            fraSplash.Location = new System.Drawing.Point(13, 6);
            fraSplash.Name = "fraSplash";
            fraSplash.Padding = new System.Windows.Forms.Padding(0);
            fraSplash.Size = new System.Drawing.Size(478, 266);
            fraSplash.TabIndex = 1;
            fraSplash.TabStop = false;
            fraSplash.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // lblLine
            // 
            lblLine.BackColor = System.Drawing.Color.Black;
            lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLine.Location = new System.Drawing.Point(13, 240);
            lblLine.Name = "lblLine";
            lblLine.Size = new System.Drawing.Size(450, 2);
            lblLine.TabIndex = 2;
            // 
            // lblCompany
            // 
            lblCompany.AutoSize = true;
            lblCompany.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCompany.ForeColor = System.Drawing.Color.White;
            lblCompany.Location = new System.Drawing.Point(297, 216);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(79, 13);
            lblCompany.TabIndex = 1;
            lblCompany.Text = "(555) 555-0100";
            lblCompany.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // lblLicenseTo
            // 
            lblLicenseTo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLicenseTo.ForeColor = System.Drawing.Color.White;
            lblLicenseTo.Location = new System.Drawing.Point(10, 13);
            lblLicenseTo.Margin = new System.Windows.Forms.Padding(0);
            lblLicenseTo.Name = "lblLicenseTo";
            lblLicenseTo.Size = new System.Drawing.Size(457, 13);
            lblLicenseTo.TabIndex = 1;
            lblLicenseTo.Text = "visit http://www.belbetec.example";
            lblLicenseTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblLicenseTo.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // lblVersion
            // 
            lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblVersion.AutoSize = true;
            lblVersion.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblVersion.ForeColor = System.Drawing.Color.White;
            lblVersion.Location = new System.Drawing.Point(297, 174);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(62, 19);
            lblVersion.TabIndex = 1;
            lblVersion.Text = "Version";
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblVersion.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // lblCopyright
            // 
            lblCopyright.AutoSize = true;
            lblCopyright.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCopyright.ForeColor = System.Drawing.Color.White;
            lblCopyright.Location = new System.Drawing.Point(297, 202);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(137, 13);
            lblCopyright.TabIndex = 1;
            lblCopyright.Text = "©2013-2026 belbeTec Inc.";
            lblCopyright.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // lblProductName
            // 
            lblProductName.AutoSize = true;
            lblProductName.Font = new Font("Tahoma", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblProductName.ForeColor = System.Drawing.Color.White;
            lblProductName.Location = new System.Drawing.Point(129, 71);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new System.Drawing.Size(143, 45);
            lblProductName.TabIndex = 1;
            lblProductName.Text = "Product";
            lblProductName.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // lblCompanyProduct
            // 
            lblCompanyProduct.AutoSize = true;
            lblCompanyProduct.Font = new Font("Tahoma", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCompanyProduct.ForeColor = System.Drawing.Color.White;
            lblCompanyProduct.Location = new System.Drawing.Point(129, 38);
            lblCompanyProduct.Name = "lblCompanyProduct";
            lblCompanyProduct.Size = new System.Drawing.Size(154, 29);
            lblCompanyProduct.TabIndex = 1;
            lblCompanyProduct.Text = "belbeTec Inc.";
            lblCompanyProduct.MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            // 
            // tmrSplash
            // 
            tmrSplash.Enabled = true;
            tmrSplash.Interval = 8000;
            tmrSplash.Tick += new System.EventHandler(TmrSplash_Tick);
            // 
            // panelMain
            // 
            panelMain.Controls.Add(fraSplash);
            panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new System.Drawing.Size(504, 282);
            panelMain.TabIndex = 2;
            // 
            // frmSplash
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Black;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(504, 282);
            ControlBox = false;
            Controls.Add(panelMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSplash";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            TopMost = true;
            MouseDown += new System.Windows.Forms.MouseEventHandler(Splash_MouseClick);
            ((System.ComponentModel.ISupportInitialize)imgLogo).EndInit();
            fraSplash.ResumeLayout(false);
            fraSplash.PerformLayout();
            panelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.GroupBox fraSplash;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblLicenseTo;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblCompanyProduct;
        private System.Windows.Forms.Timer tmrSplash;
        private System.Windows.Forms.Label lblVersion;
        private Panel panelMain;
    }
}
