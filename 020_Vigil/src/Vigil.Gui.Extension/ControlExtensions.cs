using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Localization;

namespace Vigil.Gui.Extension
{
    public static class ControlExtensions
    {
        /// <summary>Sets the value, moved into the control's range when it lies outside.</summary>
        public static void SetSafeValue(this NumericUpDown upDown, decimal value)
        {
            upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, value));
        }

        /// <summary>Lets every item take the width its own content needs.</summary>
        public static void AdjustToolStripItemToAutoSize(this ToolStrip toolStrip)
        {
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.AutoSize = true;
            }
        }

        /// <summary>Gives every button the width of the widest, so the buttons line up.</summary>
        public static void AdjustToolStripItemToSameWidth(this ToolStrip toolStrip)
        {
            List<ToolStripItem> buttons = toolStrip.Items.OfType<ToolStripButton>().Cast<ToolStripItem>().ToList();
            if (buttons.Count == 0)
            {
                return;
            }
            int width = buttons.Max(b => b.GetPreferredSize(System.Drawing.Size.Empty).Width);
            foreach (ToolStripItem button in buttons)
            {
                button.AutoSize = false;
                button.Width = width;
            }
        }

        /// <summary>Sets the control's text to the language string of the given id.</summary>
        public static void SetTextBy(this Control control, string stringId)
        {
            control.Text = Languages.GetLanString(stringId);
        }

        /// <summary>Sets the text of each named item to the language string of the given id.</summary>
        public static void SetItemsTextByStrID(this ToolStrip toolStrip, Dictionary<string, string> itemNameToStringId)
        {
            foreach (KeyValuePair<string, string> pair in itemNameToStringId)
            {
                ToolStripItem item = toolStrip.Items[pair.Key];
                if (item != null)
                {
                    item.Text = Languages.GetLanString(pair.Value);
                }
            }
        }

        /// <summary>Sets the tool tip of each named item to the language string of the given id.</summary>
        public static void SetItemsToolTip(this ToolStrip toolStrip, Dictionary<string, string> itemNameToStringId)
        {
            foreach (KeyValuePair<string, string> pair in itemNameToStringId)
            {
                ToolStripItem item = toolStrip.Items[pair.Key];
                if (item != null)
                {
                    item.ToolTipText = Languages.GetLanString(pair.Value);
                }
            }
        }
    }
}
