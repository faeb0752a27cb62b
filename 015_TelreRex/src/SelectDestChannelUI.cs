/*
 * Shows a read-only list of audio channel names and reports the chosen one by its position in that
 * list. The owner fills it with SetAudioNames, reads AudioChannel or GetAudioChannels, and hears
 * about choices through CmbChannel_SelectedIndexChanged. Every selection, whether the user's or
 * made through SetAudioChannel, goes through the combo box's SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace TelreRex
{
    /// <summary>
    /// The audio channel to export, chosen from the server's audio channel names.
    /// </summary>
    public class SelectDestChannelUI : UserControl
    {
        private TableLayoutPanel tlp;
        private Label lblChannel;
        private VigilComboBox cboChannel;

        public event EventHandler CmbChannel_SelectedIndexChanged;

        /// <summary>
        /// The index of the chosen name in the list given to SetAudioNames, -1 for none.
        /// </summary>
        public int AudioChannel => cboChannel.SelectedIndex;

        public int AudioChannelCount => cboChannel.Items.Count;

        /// <summary>
        /// Each channel name with its index.
        /// </summary>
        public Dictionary<string, int> GetAudioChannels()
        {
            var channels = new Dictionary<string, int>();
            for (int i = 0; i < cboChannel.Items.Count; i++)
            {
                // Items are keyed by their text, so a name that appears twice keeps the later
                // index: names A, B, A give A → 2 and B → 1.
                channels[cboChannel.Items[i].ToString()] = i;
            }
            return channels;
        }

        public void SetAudioChannel(int index)
        {
            // An index outside the list clears the selection instead of throwing: with 3 items, 5
            // or -2 both become -1.
            cboChannel.SelectedIndex = index >= 0 && index < cboChannel.Items.Count ? index : -1;
        }

        public void SetAudioNames(List<string> vAudioNames, int nSelected)
        {
            // Clearing first means the old names never mix with the new ones. A null list leaves
            // the box empty, so the SetAudioChannel call below always ends in -1.
            cboChannel.Items.Clear();
            if (vAudioNames != null)
            {
                cboChannel.Items.AddRange(vAudioNames.ToArray());
            }
            SetAudioChannel(nSelected);
        }

        public void EnablelblChannel(bool bEnabled) => lblChannel.Enabled = bEnabled;

        public void EnableCboChannel(bool bEnabled) => cboChannel.Enabled = bEnabled;

        public SelectDestChannelUI()
        {
            tlp = new TableLayoutPanel();
            lblChannel = new Label();
            cboChannel = new VigilComboBox();
            tlp.SuspendLayout();
            SuspendLayout();
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.Controls.Add(lblChannel, 0, 0);
            tlp.Controls.Add(cboChannel, 1, 0);
            tlp.Dock = DockStyle.Fill;
            tlp.Name = "tlp";
            tlp.RowCount = 1;
            lblChannel.Anchor = AnchorStyles.Left;
            lblChannel.AutoSize = true;
            lblChannel.Name = "lblChannel";
            lblChannel.Text = "Audio channel:";
            // DropDownList blocks typed text, so AudioChannel is always an item's index or -1.
            cboChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cboChannel.Dock = DockStyle.Fill;
            cboChannel.Name = "cboChannel";
            // Re-raised with this control as sender; it also fires when SetAudioChannel changes
            // the index from code.
            cboChannel.SelectedIndexChanged += (sender, e) => CmbChannel_SelectedIndexChanged?.Invoke(this, e);
            Controls.Add(tlp);
            Name = "SelectDestChannelUI";
            Size = new System.Drawing.Size(506, 35);
            tlp.ResumeLayout(false);
            tlp.PerformLayout();
            ResumeLayout(false);
        }
    }
}
