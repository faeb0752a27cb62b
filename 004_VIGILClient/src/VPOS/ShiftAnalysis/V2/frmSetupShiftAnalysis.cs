/*
 * Runs a modal dialog for editing a shift analysis report: an ordered list of rules plus
 * report-level settings (default search days and event flags). The constructor works on a clone of
 * the settings and a new list of the caller's rules, so edits reach the caller only through
 * GetReportSettings and GetReportRules. Every rule operation changes reportRules first and then
 * calls RefreshRules, which rebuilds the list view so that each row index equals its rule's index
 * in reportRules. The search-days spinner is written back into the settings only when OK is
 * clicked.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using System.ComponentModel.Design;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    public class frmSetupShiftAnalysis : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// Passed to the rule editor dialog and used to format currency values in the max value
        /// column.
        /// </summary>
        private readonly CServer server;
        /// <summary>
        /// Each position in this list is the row of the same index in lvwRules, because
        /// RefreshRules rebuilds the rows from it in order.
        /// </summary>
        private List<ShiftAnalysisRule> reportRules;
        private ShiftAnalysisReportSettings reportSettings;

        private IContainer components;
        private GroupBox gbRules;
        private TableLayoutPanel tableLayoutRules;
        private Vigil.Gui.Ctrl.VigilToolStrip toolStripRules;
        private ToolStripButton Add;
        private ToolStripButton Edit;
        private ToolStripButton Delete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton MoveUp;
        private ToolStripButton MoveDown;
        private Vigil.Gui.Controls.VigilListView lvwRules;
        private ColumnHeader colName;
        private ColumnHeader colCount;
        private ColumnHeader colMaxValue;
        private Button btnOK;
        private TableLayoutPanel tableLayoutMain;
        private Button btnCancel;
        private GroupBox gbSettings;
        private TableLayoutPanel tableLayoutSettings;
        private Label lblSearchDays;
        private ToolStripButton Copy;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udSearchDays;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton Import;
        private ToolStripButton Export;
        private OpenFileDialog openFile;
        private SaveFileDialog saveFile;
        private Label lblEventFlags;
        private Button btnEditFlags;

        public frmSetupShiftAnalysis(CServer server, ShiftAnalysisReportSettings reportSettings, List<ShiftAnalysisRule> reportRules)
        {
            this.server = server;
            // Working on a clone means Cancel leaves the caller's settings object unchanged.
            this.reportSettings = reportSettings.Clone();
            // A new list, so adding, removing or reordering here does not change the caller's
            // list, though both lists hold the same rule objects.
            this.reportRules = new List<ShiftAnalysisRule>(reportRules);

            InitializeComponent();
            InitializeVigilForm(false);

            // Both run after InitializeComponent, because they fill controls that it creates.
            LoadSettings();
            RefreshRules();
        }


        // Public Method

        public ShiftAnalysisReportSettings GetReportSettings()
        {
            return reportSettings;
        }

        public List<ShiftAnalysisRule> GetReportRules()
        {
            // Returns a new list each call, so callers cannot reorder or resize this form's
            // working list through the result.
            return new List<ShiftAnalysisRule>(reportRules);
        }


        // Protected Method

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The window title joins two localized strings with a colon and replaces the designer
            // placeholder text; the other controls below are localized the same way.
            Text = $"{Vigil.Localization.Languages.GetLanString("IDS_SHIFT_ANALYSIS")}: {Vigil.Localization.Languages.GetLanString("IDS_REPORT_SETTINGS")}";
            gbRules.Text = Vigil.Localization.Languages.GetLanString("IDS_RULES");
            Add.Text = Vigil.Localization.Languages.GetLanString("IDS_ADD");
            Edit.Text = Vigil.Localization.Languages.GetLanString("IDS_EDIT");
            Delete.Text = Vigil.Localization.Languages.GetLanString("IDS_DELETE");
            Copy.Text = Vigil.Localization.Languages.GetLanString("IDS_COPY");
            MoveUp.Text = Vigil.Localization.Languages.GetLanString("IDS_MOVE_UP");
            MoveDown.Text = Vigil.Localization.Languages.GetLanString("IDS_MOVE_DOWN");
            Import.Text = Vigil.Localization.Languages.GetLanString("IDS_IMPORT");
            Export.Text = Vigil.Localization.Languages.GetLanString("IDS_EXPORT");

            colName.Text = Vigil.Localization.Languages.GetLanString("IDS_NAME");
            colCount.Text = Vigil.Localization.Languages.GetLanString("IDS_COUNT_TYPE");
            colMaxValue.Text = Vigil.Localization.Languages.GetLanString("IDS_MAX_DAILY_VALUE");

            gbSettings.Text = Vigil.Localization.Languages.GetLanString("IDS_SETTINGS");
            lblSearchDays.Text = $"{Vigil.Localization.Languages.GetLanString("IDS_DEFAULT_SEARCH_DAYS")}:";
            lblEventFlags.Text = $"{Vigil.Localization.Languages.GetLanString("IDS_ALARM_FLAG")}:";
            // The edit-flags button gets the localized Edit text with ellipses appended, marking
            // that it opens another dialog.
            btnEditFlags.Text = Vigil.General.LanguagesHelper.AppendEllipses(Vigil.Localization.Languages.GetLanString("IDS_EDIT"));

            btnOK.Text = Vigil.Localization.Languages.GetLanString("IDS_OK");
            btnCancel.Text = Vigil.Localization.Languages.GetLanString("IDS_CANCEL");
        }

        /// <summary>
        /// Edits only the first selected row, relying on row index and reportRules index being
        /// equal.
        /// </summary>
        private void EditRule()
        {
            if (lvwRules.SelectedIndices.Count > 0)
            {
                int index = lvwRules.SelectedIndices[0];
                ShiftAnalysisRule rule = reportRules[index];
                using (frmEditShiftAnalysisRule dlg = new frmEditShiftAnalysisRule(server, rule))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Update rule and reposition
                        reportRules.Remove(rule);
                        // The rule returned by the dialog replaces the old object at the same
                        // index, so the rule keeps its position and RefreshRules can reselect it.
                        reportRules.Insert(index, dlg.GetRule());
                        RefreshRules(index);
                    }
                }
            }
        }

        private void DeleteRules()
        {
            if (lvwRules.SelectedIndices.Count > 0)
            {
                if (Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_PROMPT_DELETE_RULES"),
                    Text,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Removes from the highest selected index down, because SelectedIndices is
                    // ascending. With rows 1 and 3 selected, index 3 goes first, then index 1;
                    // going upward would remove 1 first and shift the old row 3 to index 2. The
                    // list view indices stay fixed until RefreshRules runs.
                    for (int i = lvwRules.SelectedIndices.Count - 1; i >= 0; i--)
                    {
                        reportRules.RemoveAt(lvwRules.SelectedIndices[i]);
                    }
                    RefreshRules();
                }
            }
        }

        /// <summary>
        /// Appends a clone of each selected rule to the end of the list under a new name; if
        /// nothing is selected, it adds nothing but still refreshes.
        /// </summary>
        private void CopyRules()
        {
            List<ShiftAnalysisRule> copies = new List<ShiftAnalysisRule>();

            if (lvwRules.SelectedIndices.Count > 0)
            {
                foreach (int index in lvwRules.SelectedIndices)
                {
                    ShiftAnalysisRule rule = reportRules[index];
                    ShiftAnalysisRule copyRule = rule.Clone();
                    // With a rule named "Voids", the first try is "Voids" plus a space and the
                    // localized Copy word. If that name already exists, the loop tries "(1)",
                    // "(2)" and so on after it until the name is unused in reportRules.
                    copyRule.Name = string.Format("{0} {1}", rule.Name, Vigil.Localization.Languages.GetLanString("IDS_COPY"));
                    int copyNumber = 1;
                    while (reportRules.Any(r => r.Name == copyRule.Name))
                    {
                        copyRule.Name = string.Format("{0} {1}({2})", rule.Name, Vigil.Localization.Languages.GetLanString("IDS_COPY"), copyNumber++);
                    }
                    copies.Add(copyRule);

                }
            }

            reportRules.AddRange(copies);
            RefreshRules();
        }

        /// <summary>
        /// Pass selectedIndex to reselect a row after Items.Clear drops the selection; the default
        /// -1, or any index out of range, leaves nothing selected.
        /// </summary>
        private void RefreshRules(int selectedIndex = -1)
        {
            lvwRules.SuspendLayout();
            lvwRules.Items.Clear();
            foreach (ShiftAnalysisRule rule in reportRules)
            {
                ListViewItem item = lvwRules.Items.Add(rule.Name);

                // Occurrence rules show their max value as a plain whole number; every other count
                // type is labelled with a dollar sign and formatted as currency by the server. Any
                // type that is not Occurrences or TotalValue is shown as an average.
                if (rule.CountType == ShiftAnalysisRule.EnumCountType.Occurrences)
                {
                    item.SubItems.Add(Vigil.Localization.Languages.GetLanString("IDS_OCCURRENCES"));
                    // The max value column is left blank when the rule does not generate tags.
                    item.SubItems.Add(rule.GenerateTags ? rule.MaxNormalValue.ToString("N0") : "");
                }
                else
                {
                    if (rule.CountType == ShiftAnalysisRule.EnumCountType.TotalValue)
                    {
                        item.SubItems.Add($"{Vigil.Localization.Languages.GetLanString("IDS_TOTAL_VALUE")} $");
                    }
                    else
                    {
                        item.SubItems.Add($"{Vigil.Localization.Languages.GetLanString("IDS_AVERAGE_VALUE")} $");
                    }
                    item.SubItems.Add(rule.GenerateTags ? server.DecimalToPOSCurrencyString((decimal)rule.MaxNormalValue) : "");
                }
            }

            if (selectedIndex >= 0 && selectedIndex < lvwRules.Items.Count)
            {
                lvwRules.Items[selectedIndex].Selected = true;
                lvwRules.Items[selectedIndex].EnsureVisible();
            }

            // Fits each column to its header text after the rows are rebuilt.
            lvwRules.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            lvwRules.ResumeLayout();
            // The rebuilt rows change the selection, so the buttons are updated to match.
            UpdateButtons();
        }

        private void LoadSettings()
        {
            // The designer sets the spinner's minimum to 1, so a stored DefaultSearchDays below
            // that is rejected by the control.
            udSearchDays.Value = reportSettings.DefaultSearchDays;
        }

        private void UpdateButtons()
        {
            int selectedCount = lvwRules.SelectedIndices.Count;
            int selectedIndex = selectedCount > 0 ? lvwRules.SelectedIndices[0] : -1;
            Edit.Enabled = selectedCount == 1;
            Delete.Enabled = selectedCount > 0;
            Copy.Enabled = selectedCount > 0;
            // Moving is allowed only for a single row. With 3 rows and row 2 selected, MoveUp is
            // enabled and MoveDown is not, because 2 < 3 - 1 is false.
            MoveUp.Enabled = selectedCount == 1 && selectedIndex > 0;
            MoveDown.Enabled = selectedCount == 1 && selectedIndex >= 0 && selectedIndex < lvwRules.Items.Count - 1;
        }

        private void ImportSettings()
        {
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // On success, both the settings and the rule list are replaced as a whole by what
                // was read from the file. On failure, the current values are left as they were and
                // only a warning is shown.
                if (ShiftAnalysisHelper.ImportSettingsXmlFile(openFile.FileName, out ShiftAnalysisReportSettings importedReportSettings, out List<ShiftAnalysisRule> importedReportRules))
                {
                    reportSettings = importedReportSettings;
                    reportRules = importedReportRules;
                    LoadSettings();
                    RefreshRules();
                    Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_IMPORTED_CONF_OK"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_IMPORTED_CONF_FAIL"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void ExportSettings()
        {
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                if (ShiftAnalysisHelper.ExportSettingsXmlFile(saveFile.FileName, reportSettings, reportRules))
                {
                    Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_EXPORTED_CONF_OK"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else
                {
                    Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_EXPORTED_CONF_FAIL"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        // Event Handling

        private void Add_Click(object? sender, EventArgs e)
        {
            // Passing null as the rule opens the editor for a new rule, which is appended at the
            // end of the list.
            using (frmEditShiftAnalysisRule dlg = new frmEditShiftAnalysisRule(server, null))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    reportRules.Add(dlg.GetRule());
                    RefreshRules();
                }
            }
        }

        private void Edit_Click(object? sender, EventArgs e)
        {
            EditRule();
        }

        private void Delete_Click(object? sender, EventArgs e)
        {
            DeleteRules();
        }

        private void Copy_Click(object? sender, EventArgs e)
        {
            CopyRules();
        }

        private void MoveUp_Click(object? sender, EventArgs e)
        {
            // Swaps the selected rule with the one above it. For index 2 the rule is removed and
            // reinserted at 1, and row 1 is then selected so that repeated clicks keep moving the
            // same rule.
            if (lvwRules.SelectedIndices.Count > 0 && lvwRules.SelectedIndices[0] > 0)
            {
                int index = lvwRules.SelectedIndices[0];
                ShiftAnalysisRule rule = reportRules[index];
                reportRules.Remove(rule);
                reportRules.Insert(index - 1, rule);
                RefreshRules(index - 1);
            }
        }

        private void MoveDown_Click(object? sender, EventArgs e)
        {
            // Mirror of MoveUp_Click; the upper bound check stops the last row from moving past
            // the end.
            if (lvwRules.SelectedIndices.Count > 0 && lvwRules.SelectedIndices[0] < lvwRules.Items.Count - 1)
            {
                int index = lvwRules.SelectedIndices[0];
                ShiftAnalysisRule rule = reportRules[index];
                reportRules.Remove(rule);
                reportRules.Insert(index + 1, rule);
                RefreshRules(index + 1);
            }
        }

        private void Import_Click(object? sender, EventArgs e)
        {
            ImportSettings();
        }

        private void Export_Click(object? sender, EventArgs e)
        {
            ExportSettings();
        }


        private void LvwRules_SelectedIndexChanged(object? sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void LvwRules_MouseDoubleClick(object? sender, MouseEventArgs e)
        {
            EditRule();
        }

        private void BtnOK_Click(object? sender, EventArgs e)
        {
            // The spinner value is copied into the settings only here, so Cancel discards it.
            reportSettings.DefaultSearchDays = (int)udSearchDays.Value;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The Delete key goes through the same confirmation prompt as the toolbar button.
        /// </summary>
        private void LvwRules_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteRules();
            }
        }

        private void BtnEditFlags_Click(object? sender, EventArgs e)
        {
            // The flags dialog receives the current settings; on OK, the settings object it
            // returns replaces reportSettings, and on Cancel the old one is kept.
            using (frmShiftAnalysisEventFlags dlg = new(reportSettings))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    reportSettings = dlg.Settings;
                }
            }
        }


        // Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-row main table: the rules group with its toolbar and list view, the
        /// settings group with the search-days spinner and flags button, and the OK and Cancel
        /// buttons. Event handlers are wired here, and the placeholder texts are replaced by
        /// LoadResourceStrings.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSetupShiftAnalysis));
            this.gbRules = new GroupBox();
            this.tableLayoutRules = new TableLayoutPanel();
            this.toolStripRules = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.Add = new ToolStripButton();
            this.Edit = new ToolStripButton();
            this.Delete = new ToolStripButton();
            this.Copy = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MoveUp = new ToolStripButton();
            this.MoveDown = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.Import = new ToolStripButton();
            this.Export = new ToolStripButton();
            this.lvwRules = new Vigil.Gui.Controls.VigilListView();
            this.colName = new ColumnHeader();
            this.colCount = new ColumnHeader();
            this.colMaxValue = new ColumnHeader();
            this.btnOK = new Button();
            this.tableLayoutMain = new TableLayoutPanel();
            this.btnCancel = new Button();
            this.gbSettings = new GroupBox();
            this.tableLayoutSettings = new TableLayoutPanel();
            this.lblSearchDays = new Label();
            this.udSearchDays = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblEventFlags = new Label();
            this.btnEditFlags = new Button();
            this.openFile = new OpenFileDialog();
            this.saveFile = new SaveFileDialog();
            this.gbRules.SuspendLayout();
            this.tableLayoutRules.SuspendLayout();
            this.toolStripRules.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.tableLayoutSettings.SuspendLayout();
            ((ISupportInitialize)(this.udSearchDays)).BeginInit();
            this.SuspendLayout();
            // 
            // gbRules
            // 
            this.gbRules.AutoSize = true;
            this.gbRules.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbRules, 2);
            this.gbRules.Controls.Add(this.tableLayoutRules);
            this.gbRules.Dock = DockStyle.Fill;
            this.gbRules.Location = new Point(3, 3);
            this.gbRules.Name = "gbRules";
            this.gbRules.Size = new Size(537, 207);
            this.gbRules.TabIndex = 0;
            this.gbRules.TabStop = false;
            this.gbRules.Text = "_Rules";
            // 
            // tableLayoutRules
            // 
            this.tableLayoutRules.AutoSize = true;
            this.tableLayoutRules.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutRules.ColumnCount = 1;
            this.tableLayoutRules.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutRules.Controls.Add(this.toolStripRules, 0, 0);
            this.tableLayoutRules.Controls.Add(this.lvwRules, 0, 1);
            this.tableLayoutRules.Dock = DockStyle.Fill;
            this.tableLayoutRules.Location = new Point(3, 17);
            this.tableLayoutRules.Name = "tableLayoutRules";
            this.tableLayoutRules.RowCount = 2;
            this.tableLayoutRules.RowStyles.Add(new RowStyle());
            this.tableLayoutRules.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutRules.Size = new Size(531, 187);
            this.tableLayoutRules.TabIndex = 8;
            // 
            // toolStripRules
            // 
            this.toolStripRules.CanOverflow = false;
            this.toolStripRules.ClickThrough = false;
            this.toolStripRules.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripRules.Items.AddRange(new ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Delete,
            this.Copy,
            this.toolStripSeparator1,
            this.MoveUp,
            this.MoveDown,
            this.toolStripSeparator2,
            this.Import,
            this.Export});
            this.toolStripRules.Location = new Point(0, 0);
            this.toolStripRules.Name = "toolStripRules";
            this.toolStripRules.Size = new Size(531, 25);
            this.toolStripRules.TabIndex = 0;
            this.toolStripRules.Text = "vigilToolStrip1";
            // 
            // Add
            // 
            this.Add.Image = App.Resources.Resources.add_16;
            this.Add.ImageTransparentColor = Color.Magenta;
            this.Add.Name = "Add";
            this.Add.Size = new Size(54, 22);
            this.Add.Text = "_Add";
            this.Add.Click += new EventHandler(this.Add_Click);
            // 
            // Edit
            // 
            this.Edit.Image = App.Resources.Resources.edit_16;
            this.Edit.ImageTransparentColor = Color.Magenta;
            this.Edit.Name = "Edit";
            this.Edit.Size = new Size(52, 22);
            this.Edit.Text = "_Edit";
            this.Edit.Click += new EventHandler(this.Edit_Click);
            // 
            // Delete
            // 
            this.Delete.Image = App.Resources.Resources.delete;
            this.Delete.ImageTransparentColor = Color.Magenta;
            this.Delete.Name = "Delete";
            this.Delete.Size = new Size(65, 22);
            this.Delete.Text = "_Delete";
            this.Delete.Click += new EventHandler(this.Delete_Click);
            // 
            // Copy
            // 
            this.Copy.Image = ((Image)(resources.GetObject("Copy.Image")));
            this.Copy.ImageTransparentColor = Color.Magenta;
            this.Copy.Name = "Copy";
            this.Copy.Size = new Size(60, 22);
            this.Copy.Text = "_Copy";
            this.Copy.Click += new EventHandler(this.Copy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // MoveUp
            // 
            this.MoveUp.Image = App.Resources.Resources.up_16;
            this.MoveUp.ImageTransparentColor = Color.Magenta;
            this.MoveUp.Name = "MoveUp";
            this.MoveUp.Size = new Size(80, 22);
            this.MoveUp.Text = "_Move Up";
            this.MoveUp.Click += new EventHandler(this.MoveUp_Click);
            // 
            // MoveDown
            // 
            this.MoveDown.Image = App.Resources.Resources.down_16;
            this.MoveDown.ImageTransparentColor = Color.Magenta;
            this.MoveDown.Name = "MoveDown";
            this.MoveDown.Size = new Size(96, 22);
            this.MoveDown.Text = "_Move Down";
            this.MoveDown.Click += new EventHandler(this.MoveDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // Import
            // 
            this.Import.Image = App.Resources.Resources.import_16;
            this.Import.ImageTransparentColor = Color.Magenta;
            this.Import.Name = "Import";
            this.Import.Size = new Size(68, 22);
            this.Import.Text = "_Import";
            this.Import.Click += new EventHandler(this.Import_Click);
            // 
            // Export
            // 
            this.Export.Image = App.Resources.Resources.export_16;
            this.Export.ImageTransparentColor = Color.Magenta;
            this.Export.Name = "Export";
            this.Export.Size = new Size(66, 22);
            this.Export.Text = "_Export";
            this.Export.Click += new EventHandler(this.Export_Click);
            // 
            // lvwRules
            // 
            this.lvwRules.BorderStyle = BorderStyle.FixedSingle;
            this.lvwRules.Columns.AddRange(new ColumnHeader[] {
            this.colName,
            this.colCount,
            this.colMaxValue});
            this.lvwRules.Dock = DockStyle.Fill;
            this.lvwRules.FullRowSelect = true;
            this.lvwRules.GridLines = true;
            this.lvwRules.HideSelection = false;
            this.lvwRules.Location = new Point(3, 28);
            this.lvwRules.Name = "lvwRules";
            this.lvwRules.OwnerDraw = true;
            this.lvwRules.Size = new Size(525, 156);
            this.lvwRules.TabIndex = 1;
            this.lvwRules.UseCompatibleStateImageBehavior = false;
            this.lvwRules.View = View.Details;
            this.lvwRules.SelectedIndexChanged += new EventHandler(this.LvwRules_SelectedIndexChanged);
            this.lvwRules.KeyDown += new KeyEventHandler(this.LvwRules_KeyDown);
            this.lvwRules.MouseDoubleClick += new MouseEventHandler(this.LvwRules_MouseDoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "_Name";
            this.colName.Width = 500;
            // 
            // colCount
            // 
            this.colCount.Text = "_Summation Type";
            this.colCount.TextAlign = HorizontalAlignment.Center;
            // 
            // colMaxValue
            // 
            this.colMaxValue.Text = "_Max. Normal Value";
            this.colMaxValue.TextAlign = HorizontalAlignment.Center;
            this.colMaxValue.Width = 3;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Right;
            this.btnOK.AutoSize = true;
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new Point(384, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.gbRules, 0, 0);
            this.tableLayoutMain.Controls.Add(this.btnOK, 0, 2);
            this.tableLayoutMain.Controls.Add(this.btnCancel, 1, 2);
            this.tableLayoutMain.Controls.Add(this.gbSettings, 0, 1);
            this.tableLayoutMain.Dock = DockStyle.Fill;
            this.tableLayoutMain.Location = new Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new RowStyle());
            this.tableLayoutMain.RowStyles.Add(new RowStyle());
            this.tableLayoutMain.Size = new Size(543, 324);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(465, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbSettings
            // 
            this.gbSettings.AutoSize = true;
            this.gbSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbSettings, 2);
            this.gbSettings.Controls.Add(this.tableLayoutSettings);
            this.gbSettings.Dock = DockStyle.Fill;
            this.gbSettings.Location = new Point(3, 216);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new Size(537, 76);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "_Settings";
            // 
            // tableLayoutSettings
            // 
            this.tableLayoutSettings.AutoSize = true;
            this.tableLayoutSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutSettings.ColumnCount = 2;
            this.tableLayoutSettings.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutSettings.Controls.Add(this.lblSearchDays, 0, 0);
            this.tableLayoutSettings.Controls.Add(this.udSearchDays, 1, 0);
            this.tableLayoutSettings.Controls.Add(this.lblEventFlags, 0, 1);
            this.tableLayoutSettings.Controls.Add(this.btnEditFlags, 1, 1);
            this.tableLayoutSettings.Dock = DockStyle.Fill;
            this.tableLayoutSettings.Location = new Point(3, 17);
            this.tableLayoutSettings.Name = "tableLayoutSettings";
            this.tableLayoutSettings.RowCount = 2;
            this.tableLayoutSettings.RowStyles.Add(new RowStyle());
            this.tableLayoutSettings.RowStyles.Add(new RowStyle());
            this.tableLayoutSettings.Size = new Size(531, 56);
            this.tableLayoutSettings.TabIndex = 0;
            // 
            // lblSearchDays
            // 
            this.lblSearchDays.Anchor = AnchorStyles.Left;
            this.lblSearchDays.AutoSize = true;
            this.lblSearchDays.Location = new Point(3, 7);
            this.lblSearchDays.Name = "lblSearchDays";
            this.lblSearchDays.Size = new Size(115, 13);
            this.lblSearchDays.TabIndex = 0;
            this.lblSearchDays.Text = "_Default Search Days:";
            // 
            // udSearchDays
            // 
            this.udSearchDays.Anchor = AnchorStyles.Left;
            this.udSearchDays.Location = new Point(124, 3);
            this.udSearchDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSearchDays.Name = "udSearchDays";
            this.udSearchDays.Size = new Size(63, 21);
            this.udSearchDays.TabIndex = 1;
            this.udSearchDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblEventFlags
            // 
            this.lblEventFlags.Anchor = AnchorStyles.Left;
            this.lblEventFlags.AutoSize = true;
            this.lblEventFlags.Location = new Point(3, 35);
            this.lblEventFlags.Name = "lblEventFlags";
            this.lblEventFlags.Size = new Size(73, 13);
            this.lblEventFlags.TabIndex = 0;
            this.lblEventFlags.Text = "_Event Flags:";
            // 
            // btnEditFlags
            // 
            this.btnEditFlags.AutoSize = true;
            this.btnEditFlags.Location = new Point(124, 30);
            this.btnEditFlags.Name = "btnEditFlags";
            this.btnEditFlags.Size = new Size(75, 23);
            this.btnEditFlags.TabIndex = 2;
            this.btnEditFlags.Text = "_Edit...";
            this.btnEditFlags.UseVisualStyleBackColor = true;
            this.btnEditFlags.Click += new EventHandler(this.BtnEditFlags_Click);
            // 
            // openFile
            // 
            this.openFile.DefaultExt = "*.xml";
            this.openFile.Filter = "Settings Files (*.xml)|*.xml|All Files (*.*)|*.*";
            // 
            // saveFile
            // 
            this.saveFile.DefaultExt = "*.xml";
            this.saveFile.Filter = "Settings Files (*.xml)|*.xml|All Files (*.*)|*.*";
            // 
            // frmSetupShiftAnalysis
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(555, 336);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(550, 375);
            this.Name = "frmSetupShiftAnalysis";
            this.Padding = new Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Shift Analysis Report Setup";
            this.gbRules.ResumeLayout(false);
            this.gbRules.PerformLayout();
            this.tableLayoutRules.ResumeLayout(false);
            this.tableLayoutRules.PerformLayout();
            this.toolStripRules.ResumeLayout(false);
            this.toolStripRules.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tableLayoutSettings.ResumeLayout(false);
            this.tableLayoutSettings.PerformLayout();
            ((ISupportInitialize)(this.udSearchDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
