/*
 * Context menu listing every alarm column as a checkable item whose check mark mirrors the
 * column's visibility in CVPOSSettings. Toggling an item writes the new visibility straight back
 * to the settings. AutoClose is off, so the menu stays open across several clicks. It takes focus
 * when opened and closes itself once that focus is lost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.VPOS.UI
{
    public class ContextMenuStripColumnSelection : ContextMenuStripBase
    {
        private IContainer components;

        public ContextMenuStripColumnSelection()
            : base()
        {
            // Runs before the items are built so AutoClose is already off.
            InitializeComponent();

            this.InitializeSelectionItems();

            this.Opened += new EventHandler(this.ContextMenuStripColumnSelection_Opened);
            this.LostFocus += new EventHandler(ContextMenuStripColumnSelection_LostFocus);
        }

        private void ContextMenuStripColumnSelection_Opened(object sender, EventArgs e)
        {
            // Without focus here the LostFocus event that closes the menu would never fire.
            this.Focus();
        }

        private void ContextMenuStripColumnSelection_LostFocus(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeSelectionItems()
        {
            foreach (CVPOS.EnumVPOSAlarmColumns column in Enum.GetValues(typeof(CVPOS.EnumVPOSAlarmColumns)))
            {
                // Drops the first six characters of each enum name, so eAlarmCashier shows as
                // Cashier. Any name shorter than six characters would make Remove throw.
                ToolStripMenuItem item = new ToolStripMenuItem(column.ToString().Remove(0, 6))
                {
                    CheckOnClick = true,
                    Checked = CVPOSSettings.IsAlarmColumnVisible((int)column),
                    Tag = (int)column
                };
                item.CheckedChanged += new EventHandler(this.Item_CheckedChanged);
                this.Items.Add(item);
            }
        }

        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            CVPOSSettings.SetAlarmColumnVisible((int)item.Tag, item.Checked);
        }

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
            this.SuspendLayout();
            this.AutoClose = false;
            this.Size = new Size(83, 4);
            this.ResumeLayout(false);
        }
    }
}
