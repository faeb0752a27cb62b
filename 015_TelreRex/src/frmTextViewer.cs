/*
 * A read-only window that shows the full text of the file passed to its constructor and closes on
 * Escape.
 */
using Newtonsoft.Json.Linq;
using Vigil.Gui.Forms;
using System.IO;
using System;
using TelreRex.Properties;
using System.Windows.Forms;
using Vigil.Localization;

namespace TelreRex
{
    /// <summary>
    /// Viewer for displaying simple text in read-only
    /// </summary>
    public class frmTextViewer : FormVigilBase
    {
        private Vigil.Gui.Ctrl.VigilTextBox tbox;
        private System.ComponentModel.IContainer components = null;

        public frmTextViewer(string sPath)
        {
            InitializeComponent();
            base.InitializeVigilForm(false, 120);
            // LoadFile needs tbox, so it must run after InitializeComponent.
            LoadFile(sPath);
        }
        /// <summary>
        /// On any failure while reading, the box stays empty and the title keeps its default "Text
        /// Viewer".
        /// </summary>
        private void LoadFile(string sPath)
        {
            try
            {
                string sText = File.ReadAllText(sPath);
                tbox.Text = sText;
                // The box is read-only, so the text cannot be edited.
                tbox.Enabled = true;
                // The title is the file name alone, so "C:\logs\run.txt" gives "run.txt".
                Text = Path.GetFileName(sPath);
            }
            catch(System.Exception)
            {

            }

        }

        /// <summary>
        /// Load Resource Images/Icons for the form
        /// </summary>
        protected override void LoadResourceIcons()
        {
            Icon = Resources.text_16;
        }

        private void frmTextViewer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// The text box usually has focus, and the form's own KeyDown does not see keys sent to a
        /// focused child unless key preview is on.
        /// </summary>
        private void tbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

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
            tbox = new Vigil.Gui.Ctrl.VigilTextBox();
            SuspendLayout();
            // 
            // tbox
            // 
            tbox.AcceptOnlyNumber = false;
            tbox.AutoSelectAll = false;
            tbox.Location = new System.Drawing.Point(13, 13);
            tbox.Multiline = true;
            tbox.Name = "tbox";
            tbox.ReadOnly = true;
            tbox.Size = new System.Drawing.Size(467, 425);
            tbox.TabIndex = 0;
            tbox.KeyDown += new KeyEventHandler(tbox_KeyDown);
            // 
            // frmTextViewer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(492, 450);
            Controls.Add(tbox);
            Name = "frmTextViewer";
            Text = "Text Viewer";
            KeyDown += new KeyEventHandler(frmTextViewer_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
