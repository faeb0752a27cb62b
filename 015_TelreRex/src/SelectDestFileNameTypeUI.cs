/*
 * Lays out a file name box and a file type list in two rows of a table: a label column that sizes
 * to its text and a field column that takes the rest. The owner builds the type list with
 * ClearFileTypeItems and AddFileTypeItem, then picks an entry through SelectedFileType. It reads
 * the result through FileName and FileType and hears about edits through the two re-raised events.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace TelreRex
{
    /// <summary>
    /// The export file name and its type; the type is the extension with its dot, e.g. ".mp4".
    /// </summary>
    public class SelectDestFileNameTypeUI : UserControl
    {
        private TableLayoutPanel tlp;
        private Label lblFilename;
        private VigilTextBox tboxFilename;
        private Label lblFileType;
        private VigilComboBox cmbFileType;

        public event EventHandler TboxFilename_TextChanged;
        public event EventHandler CmbFileType_SelectedIndexChanged;

        public string FileName
        {
            get => tboxFilename.Text;
            // Assigning a different text raises TextChanged and so TboxFilename_TextChanged, as
            // SetFilename does too.
            set => tboxFilename.Text = value;
        }

        /// <summary>
        /// This is the list's own Enabled flag, as set by EnableFileType; a disabled parent does
        /// not turn it false.
        /// </summary>
        public bool FileTypeEnabled => cmbFileType.Enabled;

        public int FileTypeItemCount => cmbFileType.Items.Count;

        /// <summary>
        /// "" while no type is selected.
        /// </summary>
        public string FileType => cmbFileType.SelectedItem?.ToString() ?? "";

        public int SelectedFileType
        {
            get => cmbFileType.SelectedIndex;
            // The value -1 clears the choice. Any other value must be below FileTypeItemCount, or
            // the combo box throws ArgumentOutOfRangeException.
            set => cmbFileType.SelectedIndex = value;
        }

        public void EnableFilename(bool bEnabled) => tboxFilename.Enabled = bEnabled;

        public void SetFilename(string sFilename) => tboxFilename.Text = sFilename;

        public void SetFilenameFocus() => tboxFilename.Focus();

        public void EnableFileType(bool bEnabled) => cmbFileType.Enabled = bEnabled;

        public void EnableFileTypeLabel(bool bEnabled) => lblFileType.Enabled = bEnabled;

        /// <summary>
        /// Call before refilling with AddFileTypeItem. Clearing also drops the selection, so
        /// FileType reads "" until an index is set again.
        /// </summary>
        public void ClearFileTypeItems() => cmbFileType.Items.Clear();

        /// <summary>
        /// New items go to the end, so the first one added has index 0 for SelectedFileType.
        /// </summary>
        public void AddFileTypeItem(string item) => cmbFileType.Items.Add(item);

        public SelectDestFileNameTypeUI()
        {
            tlp = new TableLayoutPanel();
            lblFilename = new Label();
            tboxFilename = new VigilTextBox();
            lblFileType = new Label();
            cmbFileType = new VigilComboBox();
            tlp.SuspendLayout();
            SuspendLayout();
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.Controls.Add(lblFilename, 0, 0);
            tlp.Controls.Add(tboxFilename, 1, 0);
            tlp.Controls.Add(lblFileType, 0, 1);
            tlp.Controls.Add(cmbFileType, 1, 1);
            tlp.Dock = DockStyle.Fill;
            tlp.Name = "tlp";
            tlp.RowCount = 2;
            lblFilename.Anchor = AnchorStyles.Left;
            lblFilename.AutoSize = true;
            lblFilename.Name = "lblFilename";
            lblFilename.Text = "File name:";
            tboxFilename.Dock = DockStyle.Fill;
            tboxFilename.Name = "tboxFilename";
            tboxFilename.TextChanged += (sender, e) => TboxFilename_TextChanged?.Invoke(this, e);
            lblFileType.Anchor = AnchorStyles.Left;
            lblFileType.AutoSize = true;
            lblFileType.Name = "lblFileType";
            lblFileType.Text = "File type:";
            // DropDownList accepts no typed text, so FileType is always one of the added items or
            // "".
            cmbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFileType.Dock = DockStyle.Fill;
            cmbFileType.Name = "cmbFileType";
            // Re-raised with this control as sender; it fires for selections made from code as
            // well as by the user.
            cmbFileType.SelectedIndexChanged += (sender, e) => CmbFileType_SelectedIndexChanged?.Invoke(this, e);
            Controls.Add(tlp);
            Name = "SelectDestFileNameTypeUI";
            Size = new System.Drawing.Size(506, 64);
            tlp.ResumeLayout(false);
            tlp.PerformLayout();
            ResumeLayout(false);
        }
    }
}
