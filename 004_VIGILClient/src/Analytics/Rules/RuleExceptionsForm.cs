/*
 * Lists the recorder's rule exceptions and lets the user add, edit and delete them through
 * RuleExceptionsHelper. Each change is sent to the recorder first, and then LoadExceptions reads
 * the whole list back, so the rows show what the recorder holds rather than local edits. Each row
 * keeps its RuleExceptionSettings in Tag, which is how edit and delete find the object and Guid
 * behind a selection. Loading starts from the Shown event, and UpdateToolbar enables Edit for
 * exactly one selected row and Delete for one or more.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.Rules
{
    /// <summary>
    /// The rule exceptions of one recorder: listed, added, edited and deleted there. Their
    /// occurrences are listed by RuleEventsForm.
    /// </summary>
    public class RuleExceptionsForm : FormVigilBase
    {
        /// <summary>
        /// Set only by the constructor; every request and every camera-name lookup on this form
        /// goes to this recorder.
        /// </summary>
        public CServer Server { get; private set; }

        public RuleExceptionsForm(CServer server)
        {
            // LoadResourceStrings reads Server.Description for the title.
            Server = server;

            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The title is the localized caption followed by the recorder's description in square
            // brackets.
            Text = Languages.GetLanString("IDS_RULE_EXCEPTIONS", false) + " [" + Server.Description + "]";
            addButton.Text = Languages.GetLanString("IDS_ADD", false);
            editButton.Text = Languages.GetLanString("IDS_EDIT", false);
            deleteButton.Text = Languages.GetLanString("IDS_DELETE", false);
            btnClose.Text = Languages.GetLanString("IDS_CLOSE", false);
            descriptionColumn.Text = Languages.GetLanString("IDS_DESCRIPTION", false);
            camerasColumn.Text = Languages.GetLanString("IDS_CAMERAS", false);
            rulesColumn.Text = Languages.GetLanString("IDS_RULES", false);
            timeColumn.Text = Languages.GetLanString("IDS_EXCEPTION_EVENTS", false);

            // This sizes the columns to their headers only; LoadExceptions sizes them again after
            // filling the rows.
            lvwExceptions.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Rebuilds the list from scratch on each call. The rows are filled between BeginUpdate and
        /// EndUpdate, so the list redraws once rather than once per row.
        /// </summary>
        private void LoadExceptions()
        {
            LocalServices.BusyAnimation.Show(this, false);
            lvwExceptions.BeginUpdate();
            lvwExceptions.Items.Clear();

            List<RuleExceptionSettings> exceptions = RuleExceptionsHelper.GetExceptions(Server);
            if (exceptions != null)
            {
                string any = Languages.GetLanString("IDS_ANY", false);
                foreach (RuleExceptionSettings exception in exceptions)
                {
                    ListViewItem item = lvwExceptions.Items.Add(exception.Description);
                    // Cameras are stored as strings: numeric entries are shown by camera name and
                    // others as they are. For example, ["3", "x"] becomes the name of camera 3
                    // followed by ", x", and an empty list shows the "any" text.
                    item.SubItems.Add(exception.Cameras.Count > 0 ? string.Join(", ", exception.Cameras.ConvertAll(c => int.TryParse(c, out int n) ? Server.GetCameraName(n) : c)) : any);
                    item.SubItems.Add(exception.RuleNames.Count > 0 ? string.Join(", ", exception.RuleNames) : any);
                    // An empty StartTime shows "always" whatever EndTime holds; otherwise the
                    // column reads, for example, "08:00:00 - 17:00:00".
                    item.SubItems.Add(string.IsNullOrEmpty(exception.StartTime) ? Languages.GetLanString("IDS_ALWAYS", false) : $"{exception.StartTime} - {exception.EndTime}");
                    item.Tag = exception;
                }
            }

            lvwExceptions.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lvwExceptions.EndUpdate();
            UpdateToolbar();
            LocalServices.BusyAnimation.Hide();

            // A null list means the request failed, which is different from an empty list. The
            // list stays empty, and the warning appears only after the busy animation is hidden.
            if (exceptions == null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A null exception opens the dialog for a new entry. The result of SetException is not
        /// checked; the reload that follows shows whatever the recorder now holds.
        /// </summary>
        private void EditException(RuleExceptionSettings exception = null)
        {
            using (EditRuleExceptionForm form = new EditRuleExceptionForm(Server, exception))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    LocalServices.BusyAnimation.Show(this, false);
                    RuleExceptionsHelper.SetException(Server, form.Exception);
                    LocalServices.BusyAnimation.Hide();

                    LoadExceptions();
                }
            }
        }

        private void EditSelectedException()
        {
            // With several rows selected, only the first one is edited. Double-click also comes
            // here.
            if (lvwExceptions.SelectedItems.Count > 0 && lvwExceptions.SelectedItems[0].Tag is RuleExceptionSettings exception)
            {
                EditException(exception);
            }
        }

        private void DeleteSelectedExceptions()
        {
            // Because of the short-circuit, the confirmation is asked only when rows are selected;
            // Cancel returns with nothing sent.
            if (lvwExceptions.SelectedItems.Count == 0 || VigilMessageBox.Show(Languages.GetLanString("IDS_DELETE_MULTIPLE_FILES_CONFIRM", false),
                Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            List<string> guids = new List<string>();
            foreach (ListViewItem item in lvwExceptions.SelectedItems)
            {
                // Rows whose Tag holds no settings object add no Guid.
                if (item.Tag is RuleExceptionSettings exception)
                {
                    guids.Add(exception.Guid);
                }
            }

            LocalServices.BusyAnimation.Show(this, false);
            // The delete result is not checked; the reload shows which rows remain.
            RuleExceptionsHelper.DeleteExceptions(Server, guids);
            LocalServices.BusyAnimation.Hide();

            LoadExceptions();
        }

        private void UpdateToolbar()
        {
            editButton.Enabled = lvwExceptions.SelectedItems.Count == 1;
            deleteButton.Enabled = lvwExceptions.SelectedItems.Count > 0;
        }

        private void RuleExceptionsForm_Shown(object sender, EventArgs e)
        {
            // Refresh paints the form before the synchronous request in LoadExceptions runs on the
            // UI thread.
            Refresh();
            LoadExceptions();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            EditException();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            EditSelectedException();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedExceptions();
        }

        private void LvwExceptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateToolbar();
        }

        private void LvwExceptions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditSelectedException();
        }

        private void LvwExceptions_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same confirmed delete as the toolbar button.
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedExceptions();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private TableLayoutPanel tlpMain;
        private Vigil.Gui.Ctrl.VigilToolStrip tsExceptions;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private Vigil.Gui.Controls.VigilListView lvwExceptions;
        private ColumnHeader descriptionColumn;
        private ColumnHeader camerasColumn;
        private ColumnHeader rulesColumn;
        private ColumnHeader timeColumn;
        private Button btnClose;

        /// <summary>
        /// Edit and Delete start disabled until a selection exists. LoadResourceStrings sets the
        /// localized texts over the underscored ones given here.
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            tsExceptions = new Vigil.Gui.Ctrl.VigilToolStrip();
            addButton = new ToolStripButton();
            editButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            lvwExceptions = new Vigil.Gui.Controls.VigilListView();
            descriptionColumn = new ColumnHeader();
            camerasColumn = new ColumnHeader();
            rulesColumn = new ColumnHeader();
            timeColumn = new ColumnHeader();
            btnClose = new Button();
            tlpMain.SuspendLayout();
            tsExceptions.SuspendLayout();
            SuspendLayout();
            //
            // tlpMain
            //
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(tsExceptions, 0, 0);
            tlpMain.Controls.Add(lvwExceptions, 0, 1);
            tlpMain.Controls.Add(btnClose, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.Padding = new Padding(6);
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            //
            // tsExceptions
            //
            tsExceptions.Dock = DockStyle.Fill;
            tsExceptions.GripStyle = ToolStripGripStyle.Hidden;
            tsExceptions.Items.AddRange(new ToolStripItem[] { addButton, editButton, deleteButton });
            tsExceptions.Name = "tsExceptions";
            //
            // addButton
            //
            addButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            addButton.Name = "addButton";
            addButton.Text = "_Add";
            addButton.Click += AddButton_Click;
            //
            // editButton
            //
            editButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            editButton.Enabled = false;
            editButton.Name = "editButton";
            editButton.Text = "_Edit";
            editButton.Click += EditButton_Click;
            //
            // deleteButton
            //
            deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            deleteButton.Enabled = false;
            deleteButton.Name = "deleteButton";
            deleteButton.Text = "_Delete";
            deleteButton.Click += DeleteButton_Click;
            //
            // lvwExceptions
            //
            lvwExceptions.Columns.AddRange(new ColumnHeader[] { descriptionColumn, camerasColumn, rulesColumn, timeColumn });
            lvwExceptions.Dock = DockStyle.Fill;
            lvwExceptions.FullRowSelect = true;
            lvwExceptions.HideSelection = false;
            lvwExceptions.Name = "lvwExceptions";
            lvwExceptions.TabIndex = 0;
            lvwExceptions.View = View.Details;
            lvwExceptions.SelectedIndexChanged += LvwExceptions_SelectedIndexChanged;
            lvwExceptions.MouseDoubleClick += LvwExceptions_MouseDoubleClick;
            lvwExceptions.KeyUp += LvwExceptions_KeyUp;
            //
            // btnClose
            //
            btnClose.Anchor = AnchorStyles.Right;
            btnClose.Name = "btnClose";
            btnClose.TabIndex = 1;
            btnClose.Text = "_Close";
            btnClose.Click += BtnClose_Click;
            //
            // RuleExceptionsForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(640, 400);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            Name = "RuleExceptionsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Rule Exceptions";
            Shown += RuleExceptionsForm_Shown;
            tsExceptions.ResumeLayout(false);
            tsExceptions.PerformLayout();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
