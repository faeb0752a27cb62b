/*
 * Keeps a camera's preset tour as rows of a list view, with the preset text in the first column
 * and the dwell time in the second. The constructor builds the controls, sets their localized
 * texts, fills the list from LoadPresetTour and then calls InitializeVigilForm. Add and Edit both
 * get their values from a frmAddTourPreset dialog. OK turns each row back into two parallel int
 * arrays and passes them to SavePresetTour; Cancel only closes, so the controller keeps its old
 * tour.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace BriraZo.NET
{
    /// <summary>
    /// Edits a camera's preset tour: the presets it visits in order and the dwell time at each.
    /// The tour is read from the camera controller when the form opens and written back on OK.
    /// </summary>
    public class frmPTZTourSettings : FormVigilBase
    {
        /// <summary>
        /// Both fields are set once in the constructor, and every load and save goes to this
        /// controller and camera.
        /// </summary>
        private readonly ICameraControlClient m_oCamControl;
        private readonly int m_nCamera;
        private ListView lvwTour;
        private ColumnHeader colPreset;
        private ColumnHeader colDwell;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;
        private FlowLayoutPanel flowLayoutEdit;
        private FlowLayoutPanel flowLayoutOKCancel;

        public frmPTZTourSettings(ICameraControlClient oCamControl, int nCamera)
        {
            m_oCamControl = oCamControl;
            m_nCamera = nCamera;
            InitializeComponent();
            LoadResourceString();
            LoadTour();
            InitializeVigilForm();
        }

        private void LoadResourceString()
        {
            Text = Languages.GetLanString("IDS_CC_TOURS");
            colPreset.Text = Languages.GetLanString("IDS_CCPRESET");
            colDwell.Text = Languages.GetLanString("IDS_DWELLTIME");
            btnAdd.Text = Languages.GetLanString("IDS_ADD");
            btnEdit.Text = Languages.GetLanString("IDS_EDIT");
            btnRemove.Text = Languages.GetLanString("IDS_REMOVE");
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void LoadTour()
        {
            m_oCamControl.LoadPresetTour(m_nCamera, out object vtPreset, out object vtDwell);
            // The controller hands back two arrays of the same length, or nothing when the camera
            // has no tour yet.
            if (vtPreset is Array aPreset && vtDwell is Array aDwell)
            {
                // Math.Min stops at the shorter array. With 3 presets and 2 dwell times, only 2
                // rows are loaded.
                for (int i = 0; i < Math.Min(aPreset.Length, aDwell.Length); i++)
                {
                    AddRow(Convert.ToString(aPreset.GetValue(i)), Convert.ToInt32(aDwell.GetValue(i)));
                }
            }
        }

        private void AddRow(string sPreset, int nDwell)
        {
            // Sub-item 0 is the preset and sub-item 1 is the dwell time; Edit and OK read the row
            // back by these indexes.
            lvwTour.Items.Add(new ListViewItem(new[] { sPreset, nDwell.ToString() }));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var addPreset = new frmAddTourPreset())
            {
                if (addPreset.Display())
                {
                    // The new preset is appended, so it comes last in the tour.
                    AddRow(addPreset.cboPreset.Text, Convert.ToInt32(addPreset.udDwell.Value));
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lvwTour.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = lvwTour.SelectedItems[0];
            using (var editPreset = new frmAddTourPreset())
            {
                // The dialog opens pre-filled with this row, and the row changes only when Display
                // returns true.
                if (editPreset.Display(true, item.SubItems[0].Text, Convert.ToInt32(item.SubItems[1].Text)))
                {
                    item.SubItems[0].Text = editPreset.cboPreset.Text;
                    item.SubItems[1].Text = Convert.ToInt32(editPreset.udDwell.Value).ToString();
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row is selected.
            foreach (ListViewItem item in lvwTour.SelectedItems)
            {
                lvwTour.Items.Remove(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rows are taken in list order, so the saved tour keeps the order shown. A preset or
            // dwell text that is not a whole number makes Convert.ToInt32 throw; then nothing is
            // saved and the form stays open.
            ListViewItem[] rows = lvwTour.Items.Cast<ListViewItem>().ToArray();
            m_oCamControl.SavePresetTour(m_nCamera,
                rows.Select(r => Convert.ToInt32(r.SubItems[0].Text)).ToArray(),
                rows.Select(r => Convert.ToInt32(r.SubItems[1].Text)).ToArray());
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A double-click on the list runs the Edit handler. Enter triggers OK and Esc triggers
        /// Cancel. LoadResourceString replaces the "_" texts.
        /// </summary>
        private void InitializeComponent()
        {
            lvwTour = new ListView();
            colPreset = new ColumnHeader();
            colDwell = new ColumnHeader();
            btnAdd = new Button();
            btnEdit = new Button();
            btnRemove = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            flowLayoutEdit = new FlowLayoutPanel();
            flowLayoutOKCancel = new FlowLayoutPanel();
            flowLayoutEdit.SuspendLayout();
            flowLayoutOKCancel.SuspendLayout();
            SuspendLayout();
            // 
            // lvwTour
            // 
            lvwTour.Columns.AddRange(new[] { colPreset, colDwell });
            lvwTour.Dock = DockStyle.Fill;
            lvwTour.FullRowSelect = true;
            lvwTour.HideSelection = false;
            lvwTour.MultiSelect = false;
            lvwTour.Name = "lvwTour";
            lvwTour.View = View.Details;
            lvwTour.DoubleClick += btnEdit_Click;
            colPreset.Text = "_Preset";
            colPreset.Width = 120;
            colDwell.Text = "_Dwell Time";
            colDwell.Width = 120;
            // 
            // flowLayoutEdit
            // 
            flowLayoutEdit.AutoSize = true;
            flowLayoutEdit.Controls.Add(btnAdd);
            flowLayoutEdit.Controls.Add(btnEdit);
            flowLayoutEdit.Controls.Add(btnRemove);
            flowLayoutEdit.Dock = DockStyle.Right;
            flowLayoutEdit.FlowDirection = FlowDirection.TopDown;
            flowLayoutEdit.Name = "flowLayoutEdit";
            btnAdd.Name = "btnAdd";
            btnAdd.Text = "_Add";
            btnAdd.Click += btnAdd_Click;
            btnEdit.Name = "btnEdit";
            btnEdit.Text = "_Edit";
            btnEdit.Click += btnEdit_Click;
            btnRemove.Name = "btnRemove";
            btnRemove.Text = "_Remove";
            btnRemove.Click += btnRemove_Click;
            // 
            // flowLayoutOKCancel
            // 
            flowLayoutOKCancel.AutoSize = true;
            flowLayoutOKCancel.Controls.Add(btnCancel);
            flowLayoutOKCancel.Controls.Add(btnOK);
            flowLayoutOKCancel.Dock = DockStyle.Bottom;
            flowLayoutOKCancel.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutOKCancel.Name = "flowLayoutOKCancel";
            btnOK.Name = "btnOK";
            btnOK.Text = "_OK";
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "_Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // frmPTZTourSettings
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 260);
            Controls.Add(lvwTour);
            Controls.Add(flowLayoutEdit);
            Controls.Add(flowLayoutOKCancel);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPTZTourSettings";
            Padding = new Padding(4);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Tours";
            flowLayoutEdit.ResumeLayout(false);
            flowLayoutOKCancel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
