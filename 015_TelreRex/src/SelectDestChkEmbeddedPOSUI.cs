/*
 * A single check box for the embedded data option. It is set with SetChkEmbeddedPOS, read through
 * ChkEmbeddedPOSChecked and followed through ChkEmbeddedPOS_CheckedChanged.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace TelreRex
{
    /// <summary>
    /// Check box: embed the data (POS receipts) in the exported video or image.
    /// </summary>
    public class SelectDestChkEmbeddedPOSUI : UserControl
    {
        private VigilCheckBox chkEmbeddedPOS;

        public event EventHandler ChkEmbeddedPOS_CheckedChanged;

        public bool ChkEmbeddedPOSChecked => chkEmbeddedPOS.Checked;

        /// <summary>
        /// Changing the value from code raises CheckedChanged just as a click does. A handler that
        /// calls this method can therefore run itself again.
        /// </summary>
        public void SetChkEmbeddedPOS(bool bChecked) => chkEmbeddedPOS.Checked = bChecked;

        public SelectDestChkEmbeddedPOSUI()
        {
            chkEmbeddedPOS = new VigilCheckBox();
            SuspendLayout();
            chkEmbeddedPOS.AutoSize = true;
            chkEmbeddedPOS.Dock = DockStyle.Fill;
            chkEmbeddedPOS.Name = "chkEmbeddedPOS";
            chkEmbeddedPOS.Text = "Embed data";
            // Re-raised with this control as sender.
            chkEmbeddedPOS.CheckedChanged += (sender, e) => ChkEmbeddedPOS_CheckedChanged?.Invoke(this, e);
            Controls.Add(chkEmbeddedPOS);
            Name = "SelectDestChkEmbeddedPOSUI";
            Size = new System.Drawing.Size(506, 21);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
