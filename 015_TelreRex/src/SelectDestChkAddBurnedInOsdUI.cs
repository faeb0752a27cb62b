/*
 * A single check box whose state the owner reads or sets through AddBurnedInOsd, and whose changes
 * it hears through ChkAddBurnedInOsd_CheckedChanged.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace TelreRex
{
    /// <summary>
    /// Check box: burn the on-screen text into the exported video.
    /// </summary>
    public class SelectDestChkAddBurnedInOsdUI : UserControl
    {
        private VigilCheckBox chkAddBurnedInOsd;

        public event EventHandler ChkAddBurnedInOsd_CheckedChanged;

        public bool AddBurnedInOsd
        {
            get => chkAddBurnedInOsd.Checked;
            // Setting a new value from code also raises CheckedChanged, and with it the event
            // below. Handlers must therefore cope with changes they did not start.
            set => chkAddBurnedInOsd.Checked = value;
        }

        public SelectDestChkAddBurnedInOsdUI()
        {
            chkAddBurnedInOsd = new VigilCheckBox();
            SuspendLayout();
            chkAddBurnedInOsd.AutoSize = true;
            chkAddBurnedInOsd.Dock = DockStyle.Fill;
            chkAddBurnedInOsd.Name = "chkAddBurnedInOsd";
            chkAddBurnedInOsd.Text = "Burn in on-screen text";
            // Re-raised with this control as sender, so the owner never reaches the inner check
            // box.
            chkAddBurnedInOsd.CheckedChanged += (sender, e) => ChkAddBurnedInOsd_CheckedChanged?.Invoke(this, e);
            Controls.Add(chkAddBurnedInOsd);
            Name = "SelectDestChkAddBurnedInOsdUI";
            Size = new System.Drawing.Size(506, 21);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
