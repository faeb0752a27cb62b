/*
 * A single check box for the separate data file option. It is set with SetChkWithDataChecked, read
 * through ChkWithDataChecked and followed through ChkWithData_CheckedChanged.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace TelreRex
{
    /// <summary>
    /// Check box: export the data (POS receipts) in a separate text file.
    /// </summary>
    public class SelectDestChkWithDataUI : UserControl
    {
        private VigilCheckBox chkWithData;

        public event EventHandler ChkWithData_CheckedChanged;

        public bool ChkWithDataChecked => chkWithData.Checked;

        /// <summary>
        /// Changing the box from code fires CheckedChanged, so the owner's handler runs just as it
        /// does for a click. Passing the current value fires nothing.
        /// </summary>
        public void SetChkWithDataChecked(bool bChecked) => chkWithData.Checked = bChecked;

        public SelectDestChkWithDataUI()
        {
            chkWithData = new VigilCheckBox();
            SuspendLayout();
            chkWithData.AutoSize = true;
            chkWithData.Dock = DockStyle.Fill;
            chkWithData.Name = "chkWithData";
            chkWithData.Text = "With data";
            // Re-raised with this control as sender.
            chkWithData.CheckedChanged += (sender, e) => ChkWithData_CheckedChanged?.Invoke(this, e);
            Controls.Add(chkWithData);
            Name = "SelectDestChkWithDataUI";
            Size = new System.Drawing.Size(506, 21);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
