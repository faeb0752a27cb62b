/*
 * A single check box that the owner can only read, through AddMosaic, and follow through
 * ChkAddMosaic_CheckedChanged.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace TelreRex
{
    /// <summary>
    /// Check box: blur the faces in the exported video.
    /// </summary>
    public class SelectDestChkAddMosaicUI : UserControl
    {
        private VigilCheckBox chkAddMosaic;

        public event EventHandler ChkAddMosaic_CheckedChanged;

        /// <summary>
        /// There is no setter, so only the user changes this value. It starts unchecked.
        /// </summary>
        public bool AddMosaic => chkAddMosaic.Checked;

        public SelectDestChkAddMosaicUI()
        {
            chkAddMosaic = new VigilCheckBox();
            SuspendLayout();
            chkAddMosaic.AutoSize = true;
            chkAddMosaic.Dock = DockStyle.Fill;
            chkAddMosaic.Name = "chkAddMosaic";
            chkAddMosaic.Text = "Blur faces";
            // Re-raised with this control as sender; only clicks by the user reach handlers, since
            // no code here changes the box.
            chkAddMosaic.CheckedChanged += (sender, e) => ChkAddMosaic_CheckedChanged?.Invoke(this, e);
            Controls.Add(chkAddMosaic);
            Name = "SelectDestChkAddMosaicUI";
            Size = new System.Drawing.Size(506, 21);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
