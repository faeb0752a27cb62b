/*
 * Dialog that creates or edits the exception settings for one server: a description, cameras,
 * object classes, colors, color types, an AND/OR color mode, minimum confidence and dwell, and an
 * optional daily time window. The constructor works on a clone of the given settings, or on a new
 * one. When the form is shown, LoadOptions fills four checked lists from the server, each headed
 * by an "<Any>" entry, and LoadException then checks the entries named in the settings. Every
 * ItemCheck goes through ListboxItemCheck, which keeps "<Any>" exclusive and records the checked
 * indices in a list per box. OK copies those index lists and the other controls into Exception,
 * which the caller reads after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;

using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.ObjectAnalytics
{
    public class EditObjectExceptionForm : FormVigilBase
    {
        private readonly CServer server;
        /// <summary>
        /// Records whether no settings were passed in; LoadResourceStrings uses it to choose
        /// between the add and edit titles.
        /// </summary>
        private readonly bool newException;

        /// <summary>
        /// Reentrancy guards, one per checked list, passed by ref to ListboxItemCheck so that the
        /// SetItemChecked calls it makes itself return at once.
        /// </summary>
        private bool camerasChecking;
        private bool objectClassesChecking;
        private bool colorsChecking;
        private bool colorTypesChecking;

        /// <summary>
        /// Indices of the checked entries other than "&lt;Any&gt;" at index 0, kept in the order
        /// they were checked; BtnOK_Click builds the saved lists from these in that order.
        /// </summary>
        private readonly List<int> selectedCameras = new List<int>();
        private readonly List<int> selectedObjectClasses = new List<int>();
        private readonly List<int> selectedColors = new List<int>();
        private readonly List<int> selectedColorTypes = new List<int>();

        internal EditObjectExceptionForm(CServer server, ExceptionSettings? exception = null)
        {
            this.server = server;

            // Edits go to the result of Clone, so Cancel leaves the caller's object as it was; a
            // new exception gets a fresh GUID string.
            var ex = exception?.Clone();

            if (ex == null)
            {
                ex = new ExceptionSettings();
                ex.Guid = Guid.NewGuid().ToString();
            }

            this.Exception = ex;
            this.newException = exception == null;

            InitializeComponent();

            this.InitializeVigilForm();
        }

        internal ExceptionSettings Exception { get; private set; }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            string text = Languages.GetLanString(this.newException ? "IDS_ADD_OBJECT_EXCEPTION" : "IDS_EDIT_OBJECT_EXCEPTION");
            // The title names the server, e.g. "<add text> [<server description>]".
            this.Text = $"{text} [{this.server.Description}]";

            gbSettings.Text = Languages.GetLanString("IDS_SETTINGS");
            lblDescription.Text = $"{Languages.GetLanString("IDS_DESCRIPTION")}:";
            lblCameras.Text = $"{Languages.GetLanString("IDS_CAMERAS")}:";
            lblObjectClasses.Text = $"{Languages.GetLanString("IDS_OBJECT_CLASSES")}:";
            lblColors.Text = $"{Languages.GetLanString("IDS_COLORS")}:";
            lblColorTypes.Text = $"{Languages.GetLanString("IDS_COLOR_TYPES")}:";
            lblColorFilterMethod.Text = $"{Languages.GetLanString("IDS_COLOR_FILTER_METHOD")}:";
            lblMinConfidence.Text = $"{Languages.GetLanString("IDS_MIN_CONFIDENCE")}:";
            lblMinDwell.Text = $"{Languages.GetLanString("IDS_MIN_DWELL")}:";
            lblS.Text = Languages.GetLanString("IDS_SECONDS_ABBREV");

            gbTimeFrame.Text = Languages.GetLanString("IDS_EXCEPTION_EVENTS");
            optAlways.Text = Languages.GetLanString("IDS_ALWAYS");
            optBetweenHours.Text = Languages.GetLanString("IDS_ONLY_DURING_SPECIFIED_HOURS");
            lblFrom.Text = $"{Languages.GetLanString("IDS_FROM")}:";
            lblTo.Text = $"{Languages.GetLanString("IDS_TO")}:";

            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void LoadOptions()
        {
            // The busy animation stays up while the server is queried for cameras and filter
            // values, and LoadOptions hides it at the end.
            LocalServices.BusyAnimation.Show(this);

            // Cameras.
            clbCameras.Items.Clear();
            clbCameras.Items.Add($"<{Languages.GetLanString("IDS_ANY")}>");

            foreach (var channel in server.ChannelsByDisplayOrder)
            {
                var cameraName = server.GetCameraName(channel);

                // Only channels that support object analytics and have a non-empty name are
                // offered, so cameras saved earlier that fail this test cannot be re-checked by
                // LoadException.
                if (server.CameraSupportsObjectAnalytics(channel) && !String.IsNullOrEmpty(cameraName))
                {
                    clbCameras.Items.Add(new CameraItem { Number = channel.ToString(), Name = cameraName });
                }
            }

            // Checking "<Any>" raises ItemCheck, which runs the "<Any>" branch of ListboxItemCheck
            // and leaves the camera index list empty.
            clbCameras.SetItemChecked(0, true);

            // Object class types.
            ObjectAnalyticsHelper.GetSupportedSearchFilters(server, out List<string> types, out List<string>? colors, out List<string>? colorTypes, out List<string>? clotheTypes);

            // Object classes.
            clbObjectClasses.Items.Clear();
            clbObjectClasses.Items.Add($"<{Languages.GetLanString("IDS_ANY")}>");

            // Each filter list may come back null; the box is then left with only "<Any>".
            if (types != null)
            {
                foreach (var type in types)
                {
                    clbObjectClasses.Items.Add(type);
                }
            }

            clbObjectClasses.SetItemChecked(0, true);

            // Colors.
            clbColors.Items.Clear();
            clbColors.Items.Add($"<{Languages.GetLanString("IDS_ANY")}>");

            if (colors != null)
            {
                foreach (var type in colors)
                {
                    clbColors.Items.Add(type);
                }
            }

            clbColors.SetItemChecked(0, true);

            // Color types.
            clbColorTypes.Items.Clear();
            clbColorTypes.Items.Add($"<{Languages.GetLanString("IDS_ANY")}>");

            if (colorTypes != null)
            {
                foreach (var type in colorTypes)
                {
                    clbColorTypes.Items.Add(type);
                }
            }

            clbColorTypes.SetItemChecked(0, true);

            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Must run after LoadOptions, because it checks existing entries by position or value.
        /// Each SetItemChecked here fires ItemCheck, so the selected index lists fill exactly as
        /// they would from user clicks.
        /// </summary>
        private void LoadException()
        {
            txtDescription.Text = this.Exception.Description;

            // Cameras.
            foreach (var channel in this.Exception.Cameras)
            {
                // The loop starts at 1 because index 0 holds the "<Any>" string, not a CameraItem,
                // and the cast would fail on it.
                for (int i = 1; i < clbCameras.Items.Count; ++i)
                {
                    if (((CameraItem)clbCameras.Items[i]).Number == channel)
                    {
                        clbCameras.SetItemChecked(i, true);
                    }
                }
            }

            // Object classes.
            foreach (var type in this.Exception.ObjectClasses)
            {
                var index = clbObjectClasses.Items.IndexOf(type);

                // A result of 0 would be "<Any>" and -1 means the value is not offered by the
                // server. Either way nothing is checked, so that value is dropped when OK is
                // pressed.
                if (index > 0)
                {
                    clbObjectClasses.SetItemChecked(index, true);
                }
            }

            // Colors.
            foreach (var color in this.Exception.ColorNames)
            {
                var index = clbColors.Items.IndexOf(color);

                if (index > 0)
                {
                    clbColors.SetItemChecked(index, true);
                }
            }

            // Color types.
            foreach (var colorType in this.Exception.ColorTypes)
            {
                var index = clbColorTypes.Items.IndexOf(colorType);

                if (index > 0)
                {
                    clbColorTypes.SetItemChecked(index, true);
                }
            }

            optAnd.Checked = this.Exception.ColorModeAnd;
            // MinConfidence is stored as a fraction and shown as a percentage: 0.5 becomes 50, and
            // BtnOK_Click divides by 100 again.
            udMinConfidence.Value = (decimal)this.Exception.MinConfidence * 100;
            udMinDwell.Value = this.Exception.MinDwell;

            // Only when both strings parse does the window switch to specified hours. An empty
            // string fails TryParse and leaves "Always" checked. For example, "08:30:00" parses to
            // today's date at 08:30, and only the time part is shown.
            if (DateTime.TryParse(this.Exception.StartTime, out DateTime from) && DateTime.TryParse(this.Exception.EndTime, out DateTime to))
            {
                optBetweenHours.Checked = true;
                dtpFrom.Value = from;
                dtpTo.Value = to;
            }
        }

        private bool ValidateSettings()
        {
            // The trimmed text is written back to the box, so the saved description has no outer
            // spaces.
            txtDescription.Text = txtDescription.Text.Trim();

            if (String.IsNullOrEmpty(txtDescription.Text))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_PLEASE_ENTER_A_DESCRIPTION"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both radio handlers call this method, and it reads only optBetweenHours, so either event
        /// gives the same result.
        /// </summary>
        private void UpdateTimeFrame()
        {
            lblFrom.Enabled = optBetweenHours.Checked;
            dtpFrom.Enabled = optBetweenHours.Checked;
            lblTo.Enabled = optBetweenHours.Checked;
            dtpTo.Enabled = optBetweenHours.Checked;
        }

        /// <summary>
        /// ItemCheck fires before the box updates its own checked state, and e.NewValue is the
        /// pending value. For that reason the checked indices are tracked in selectedIndices rather
        /// than read from the control, and e.NewValue can be overridden to veto a change.
        /// </summary>
        private void ListboxItemCheck(CheckedListBox box, ItemCheckEventArgs e, List<int> selectedIndices, ref bool reentrancyGuard)
        {
            // Prevent "reentrancy" into the event handler.
            if (reentrancyGuard)
            {
                return;
            }

            reentrancyGuard = true;

            // Example: the user checks item 3, so the list becomes [3] and "<Any>" is unchecked.
            // When item 3 is unchecked again the list is empty and "<Any>" is checked again. The
            // nested ItemCheck from SetItemChecked(0, ...) stops at the guard.
            if (e.Index == 0)
            {
                // Selected "<Any>".
                if (e.NewValue == CheckState.Checked)
                {
                    // Uncheck everything else.
                    for (int i = 1; i < box.Items.Count; ++i)
                    {
                        box.SetItemChecked(i, false);
                        selectedIndices.Clear();
                    }
                }
                else
                {
                    // If there's nothing else selected, ignore the unchecking of "<Any>".
                    e.NewValue = selectedIndices.Count == 0 ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            else
            {
                if (e.NewValue == CheckState.Checked)
                {
                    // Add to the list of checked items.
                    selectedIndices.Add(e.Index);
                }
                else
                {
                    // Remove from the list of checked items.
                    selectedIndices.Remove(e.Index);
                }

                // Check or uncheck "<Any>" based on whether anything else is checked.
                box.SetItemChecked(0, selectedIndices.Count == 0);
            }

            reentrancyGuard = false;
        }

        #region Events
        private void EditObjectExceptionForm_Shown(object sender, EventArgs e)
        {
            // Refresh paints the form before the server is queried in LoadOptions; LoadException
            // has to follow LoadOptions.
            this.Refresh();
            LoadOptions();
            LoadException();
        }

        private void ClbCameras_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListboxItemCheck(clbCameras, e, selectedCameras, ref this.camerasChecking);
        }

        private void ClbObjectClasses_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListboxItemCheck(clbObjectClasses, e, selectedObjectClasses, ref this.objectClassesChecking);
        }

        private void ClbColors_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListboxItemCheck(clbColors, e, selectedColors, ref this.colorsChecking);
        }

        private void ClbColorTypes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListboxItemCheck(clbColorTypes, e, selectedColorTypes, ref this.colorTypesChecking);
        }

        private void OptAlways_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTimeFrame();
        }

        private void OptBetweenHours_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTimeFrame();
        }

        /// <summary>
        /// If validation fails, DialogResult is not set and the form stays open.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (ValidateSettings())
            {
                this.Exception.Description = txtDescription.Text;

                this.Exception.Cameras.Clear();
                foreach (var index in selectedCameras)
                {
                    // Cameras are saved as CameraItem.Number strings, the same form LoadException
                    // compares against.
                    this.Exception.Cameras.Add(((CameraItem)clbCameras.Items[index]).Number);
                }

                this.Exception.ObjectClasses.Clear();
                foreach (var index in selectedObjectClasses)
                {
                    this.Exception.ObjectClasses.Add(clbObjectClasses.Items[index].ToString()!);
                }

                this.Exception.ColorNames.Clear();
                foreach (var index in selectedColors)
                {
                    this.Exception.ColorNames.Add(clbColors.Items[index].ToString()!);
                }

                this.Exception.ColorTypes.Clear();
                foreach (var index in selectedColorTypes)
                {
                    this.Exception.ColorTypes.Add(clbColorTypes.Items[index].ToString()!);
                }

                this.Exception.ColorModeAnd = optAnd.Checked;
                // Example: 75 in the box is saved as 0.75.
                this.Exception.MinConfidence = (double)udMinConfidence.Value / 100.0;
                this.Exception.MinDwell = (int)udMinDwell.Value;

                // Times are saved as 24-hour "HH:mm:ss" text. With "Always" selected both are
                // saved as empty strings, which LoadException reads back as Always.
                this.Exception.StartTime = optBetweenHours.Checked ? dtpFrom.Value.ToString("HH:mm:ss") : "";
                this.Exception.EndTime = optBetweenHours.Checked ? dtpTo.Value.ToString("HH:mm:ss") : "";

                // Setting DialogResult closes a modally shown form with an OK result.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private IContainer? components = null;
        private TableLayoutPanel tlpMain;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbSettings;
        private TableLayoutPanel tlbSettings;
        private Label lblObjectClasses;
        private Label lblColors;
        private VigilCheckedListBox clbColors;
        private Label lblMinConfidence;
        private VigilNumericUpDown udMinConfidence;
        private Label lblPercent;
        private Label lblDescription;
        private VigilTextBox txtDescription;
        private GroupBox gbTimeFrame;
        private TableLayoutPanel tlpTimeFrame;
        private Label lblFrom;
        private Label lblTo;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton optAlways;
        private RadioButton optBetweenHours;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private VigilCheckedListBox clbObjectClasses;
        private FlowLayoutPanel flpAndOr;
        private RadioButton optAnd;
        private RadioButton optOr;
        private Label lblColorFilterMethod;
        private Label lblCameras;
        private VigilCheckedListBox clbCameras;
        private Label lblMinDwell;
        private VigilNumericUpDown udMinDwell;
        private Label lblS;
        private Label lblColorTypes;
        private VigilCheckedListBox clbColorTypes;

        /// <summary>
        /// Builds the layout. The underscore-prefixed texts set here are replaced by
        /// LoadResourceStrings, and udMinDwell is capped at 86400 seconds, a full day.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditObjectExceptionForm));
            this.tlpMain = new TableLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.gbSettings = new GroupBox();
            this.tlbSettings = new TableLayoutPanel();
            this.lblObjectClasses = new Label();
            this.lblColors = new Label();
            this.clbColors = new VigilCheckedListBox();
            this.lblDescription = new Label();
            this.txtDescription = new VigilTextBox();
            this.gbTimeFrame = new GroupBox();
            this.tlpTimeFrame = new TableLayoutPanel();
            this.lblFrom = new Label();
            this.lblTo = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.optAlways = new RadioButton();
            this.optBetweenHours = new RadioButton();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.clbObjectClasses = new VigilCheckedListBox();
            this.lblCameras = new Label();
            this.clbCameras = new VigilCheckedListBox();
            this.lblMinConfidence = new Label();
            this.lblMinDwell = new Label();
            this.udMinConfidence = new VigilNumericUpDown();
            this.udMinDwell = new VigilNumericUpDown();
            this.lblPercent = new Label();
            this.lblS = new Label();
            this.lblColorTypes = new Label();
            this.lblColorFilterMethod = new Label();
            this.clbColorTypes = new VigilCheckedListBox();
            this.flpAndOr = new FlowLayoutPanel();
            this.optOr = new RadioButton();
            this.optAnd = new RadioButton();
            this.tlpMain.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.tlbSettings.SuspendLayout();
            this.gbTimeFrame.SuspendLayout();
            this.tlpTimeFrame.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.udMinConfidence).BeginInit();
            ((ISupportInitialize)this.udMinDwell).BeginInit();
            this.flpAndOr.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.btnOK, 0, 1);
            this.tlpMain.Controls.Add(this.btnCancel, 1, 1);
            this.tlpMain.Controls.Add(this.gbSettings, 0, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.Size = new Size(362, 549);
            this.tlpMain.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Right;
            this.btnOK.Location = new Point(203, 523);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(284, 523);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // gbSettings
            // 
            this.gbSettings.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.gbSettings, 2);
            this.gbSettings.Controls.Add(this.tlbSettings);
            this.gbSettings.Dock = DockStyle.Fill;
            this.gbSettings.Location = new Point(3, 3);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new Size(356, 514);
            this.gbSettings.TabIndex = 0;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "_Settings";
            // 
            // tlbSettings
            // 
            this.tlbSettings.AutoSize = true;
            this.tlbSettings.ColumnCount = 3;
            this.tlbSettings.ColumnStyles.Add(new ColumnStyle());
            this.tlbSettings.ColumnStyles.Add(new ColumnStyle());
            this.tlbSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlbSettings.Controls.Add(this.lblObjectClasses, 0, 2);
            this.tlbSettings.Controls.Add(this.lblColors, 0, 3);
            this.tlbSettings.Controls.Add(this.clbColors, 1, 3);
            this.tlbSettings.Controls.Add(this.lblDescription, 0, 0);
            this.tlbSettings.Controls.Add(this.txtDescription, 1, 0);
            this.tlbSettings.Controls.Add(this.gbTimeFrame, 0, 8);
            this.tlbSettings.Controls.Add(this.clbObjectClasses, 1, 2);
            this.tlbSettings.Controls.Add(this.lblCameras, 0, 1);
            this.tlbSettings.Controls.Add(this.clbCameras, 1, 1);
            this.tlbSettings.Controls.Add(this.lblMinConfidence, 0, 7);
            this.tlbSettings.Controls.Add(this.lblMinDwell, 0, 6);
            this.tlbSettings.Controls.Add(this.udMinConfidence, 1, 7);
            this.tlbSettings.Controls.Add(this.udMinDwell, 1, 6);
            this.tlbSettings.Controls.Add(this.lblPercent, 2, 7);
            this.tlbSettings.Controls.Add(this.lblS, 2, 6);
            this.tlbSettings.Controls.Add(this.lblColorTypes, 0, 5);
            this.tlbSettings.Controls.Add(this.lblColorFilterMethod, 0, 4);
            this.tlbSettings.Controls.Add(this.clbColorTypes, 1, 5);
            this.tlbSettings.Controls.Add(this.flpAndOr, 1, 4);
            this.tlbSettings.Dock = DockStyle.Fill;
            this.tlbSettings.Location = new Point(3, 17);
            this.tlbSettings.Name = "tlbSettings";
            this.tlbSettings.RowCount = 9;
            this.tlbSettings.RowStyles.Add(new RowStyle());
            this.tlbSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 26.66667F));
            this.tlbSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 26.66667F));
            this.tlbSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 26.66667F));
            this.tlbSettings.RowStyles.Add(new RowStyle());
            this.tlbSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tlbSettings.RowStyles.Add(new RowStyle());
            this.tlbSettings.RowStyles.Add(new RowStyle());
            this.tlbSettings.RowStyles.Add(new RowStyle());
            this.tlbSettings.Size = new Size(350, 494);
            this.tlbSettings.TabIndex = 0;
            // 
            // lblObjectClasses
            // 
            this.lblObjectClasses.AutoSize = true;
            this.lblObjectClasses.Location = new Point(3, 107);
            this.lblObjectClasses.Name = "lblObjectClasses";
            this.lblObjectClasses.Size = new Size(88, 13);
            this.lblObjectClasses.TabIndex = 4;
            this.lblObjectClasses.Text = "_Object Classes:";
            // 
            // lblColors
            // 
            this.lblColors.AutoSize = true;
            this.lblColors.Location = new Point(3, 187);
            this.lblColors.Name = "lblColors";
            this.lblColors.Size = new Size(47, 13);
            this.lblColors.TabIndex = 6;
            this.lblColors.Text = "_Colors:";
            // 
            // clbColors
            // 
            this.clbColors.CheckOnClick = true;
            this.tlbSettings.SetColumnSpan(this.clbColors, 2);
            this.clbColors.Dock = DockStyle.Fill;
            this.clbColors.FormattingEnabled = true;
            this.clbColors.IntegralHeight = false;
            this.clbColors.Location = new Point(117, 190);
            this.clbColors.Name = "clbColors";
            this.clbColors.Size = new Size(230, 74);
            this.clbColors.TabIndex = 7;
            this.clbColors.ItemCheck += new ItemCheckEventHandler(this.ClbColors_ItemCheck);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(3, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(70, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "_Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptOnlyNumber = false;
            this.txtDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription.AutoSelectAll = false;
            this.tlbSettings.SetColumnSpan(this.txtDescription, 2);
            this.txtDescription.Location = new Point(117, 3);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(230, 21);
            this.txtDescription.TabIndex = 1;
            // 
            // gbTimeFrame
            // 
            this.gbTimeFrame.AutoSize = true;
            this.gbTimeFrame.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlbSettings.SetColumnSpan(this.gbTimeFrame, 3);
            this.gbTimeFrame.Controls.Add(this.tlpTimeFrame);
            this.gbTimeFrame.Dock = DockStyle.Fill;
            this.gbTimeFrame.Location = new Point(3, 413);
            this.gbTimeFrame.Name = "gbTimeFrame";
            this.gbTimeFrame.Size = new Size(344, 78);
            this.gbTimeFrame.TabIndex = 18;
            this.gbTimeFrame.TabStop = false;
            this.gbTimeFrame.Text = "_Event Time Frame";
            // 
            // tlpTimeFrame
            // 
            this.tlpTimeFrame.AutoSize = true;
            this.tlpTimeFrame.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpTimeFrame.ColumnCount = 4;
            this.tlpTimeFrame.ColumnStyles.Add(new ColumnStyle());
            this.tlpTimeFrame.ColumnStyles.Add(new ColumnStyle());
            this.tlpTimeFrame.ColumnStyles.Add(new ColumnStyle());
            this.tlpTimeFrame.ColumnStyles.Add(new ColumnStyle());
            this.tlpTimeFrame.Controls.Add(this.lblFrom, 0, 1);
            this.tlpTimeFrame.Controls.Add(this.lblTo, 2, 1);
            this.tlpTimeFrame.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tlpTimeFrame.Controls.Add(this.dtpFrom, 1, 1);
            this.tlpTimeFrame.Controls.Add(this.dtpTo, 3, 1);
            this.tlpTimeFrame.Dock = DockStyle.Fill;
            this.tlpTimeFrame.Location = new Point(3, 17);
            this.tlpTimeFrame.Name = "tlpTimeFrame";
            this.tlpTimeFrame.RowCount = 2;
            this.tlpTimeFrame.RowStyles.Add(new RowStyle());
            this.tlpTimeFrame.RowStyles.Add(new RowStyle());
            this.tlpTimeFrame.Size = new Size(338, 58);
            this.tlpTimeFrame.TabIndex = 0;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Enabled = false;
            this.lblFrom.Location = new Point(3, 37);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(41, 13);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "_From:";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.Enabled = false;
            this.lblTo.Location = new Point(150, 37);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(29, 13);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "_To:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpTimeFrame.SetColumnSpan(this.flowLayoutPanel1, 4);
            this.flowLayoutPanel1.Controls.Add(this.optAlways);
            this.flowLayoutPanel1.Controls.Add(this.optBetweenHours);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(332, 23);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // optAlways
            // 
            this.optAlways.Anchor = AnchorStyles.Left;
            this.optAlways.AutoSize = true;
            this.optAlways.Checked = true;
            this.optAlways.Location = new Point(3, 3);
            this.optAlways.Name = "optAlways";
            this.optAlways.Size = new Size(65, 17);
            this.optAlways.TabIndex = 0;
            this.optAlways.TabStop = true;
            this.optAlways.Text = "_Always";
            this.optAlways.UseVisualStyleBackColor = true;
            this.optAlways.CheckedChanged += new EventHandler(this.OptAlways_CheckedChanged);
            // 
            // optBetweenHours
            // 
            this.optBetweenHours.Anchor = AnchorStyles.Left;
            this.optBetweenHours.AutoSize = true;
            this.optBetweenHours.Location = new Point(74, 3);
            this.optBetweenHours.Name = "optBetweenHours";
            this.optBetweenHours.Size = new Size(164, 17);
            this.optBetweenHours.TabIndex = 1;
            this.optBetweenHours.Text = "_Only During Specified Hours";
            this.optBetweenHours.UseVisualStyleBackColor = true;
            this.optBetweenHours.CheckedChanged += new EventHandler(this.OptBetweenHours_CheckedChanged);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = AnchorStyles.Left;
            this.dtpFrom.Enabled = false;
            this.dtpFrom.Format = DateTimePickerFormat.Time;
            this.dtpFrom.Location = new Point(50, 33);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new Size(94, 21);
            this.dtpFrom.TabIndex = 2;
            this.dtpFrom.Value = new DateTime(2024, 7, 26, 0, 0, 0, 0);
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = AnchorStyles.Left;
            this.dtpTo.Enabled = false;
            this.dtpTo.Format = DateTimePickerFormat.Time;
            this.dtpTo.Location = new Point(185, 33);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Size = new Size(94, 21);
            this.dtpTo.TabIndex = 4;
            this.dtpTo.Value = new DateTime(2024, 7, 26, 0, 0, 0, 0);
            // 
            // clbObjectClasses
            // 
            this.clbObjectClasses.CheckOnClick = true;
            this.tlbSettings.SetColumnSpan(this.clbObjectClasses, 2);
            this.clbObjectClasses.Dock = DockStyle.Fill;
            this.clbObjectClasses.FormattingEnabled = true;
            this.clbObjectClasses.IntegralHeight = false;
            this.clbObjectClasses.Location = new Point(117, 110);
            this.clbObjectClasses.Name = "clbObjectClasses";
            this.clbObjectClasses.Size = new Size(230, 74);
            this.clbObjectClasses.TabIndex = 5;
            this.clbObjectClasses.ItemCheck += new ItemCheckEventHandler(this.ClbObjectClasses_ItemCheck);
            // 
            // lblCameras
            // 
            this.lblCameras.AutoSize = true;
            this.lblCameras.Location = new Point(3, 27);
            this.lblCameras.Name = "lblCameras";
            this.lblCameras.Size = new Size(59, 13);
            this.lblCameras.TabIndex = 2;
            this.lblCameras.Text = "_Cameras:";
            // 
            // clbCameras
            // 
            this.clbCameras.CheckOnClick = true;
            this.tlbSettings.SetColumnSpan(this.clbCameras, 2);
            this.clbCameras.Dock = DockStyle.Fill;
            this.clbCameras.FormattingEnabled = true;
            this.clbCameras.IntegralHeight = false;
            this.clbCameras.Location = new Point(117, 30);
            this.clbCameras.Name = "clbCameras";
            this.clbCameras.Size = new Size(230, 74);
            this.clbCameras.TabIndex = 3;
            this.clbCameras.ItemCheck += new ItemCheckEventHandler(this.ClbCameras_ItemCheck);
            // 
            // lblMinConfidence
            // 
            this.lblMinConfidence.Anchor = AnchorStyles.Left;
            this.lblMinConfidence.AutoSize = true;
            this.lblMinConfidence.Location = new Point(3, 390);
            this.lblMinConfidence.Name = "lblMinConfidence";
            this.lblMinConfidence.Size = new Size(94, 13);
            this.lblMinConfidence.TabIndex = 15;
            this.lblMinConfidence.Text = "_Min. Confidence:";
            // 
            // lblMinDwell
            // 
            this.lblMinDwell.Anchor = AnchorStyles.Left;
            this.lblMinDwell.AutoSize = true;
            this.lblMinDwell.Location = new Point(3, 363);
            this.lblMinDwell.Name = "lblMinDwell";
            this.lblMinDwell.Size = new Size(65, 13);
            this.lblMinDwell.TabIndex = 12;
            this.lblMinDwell.Text = "_Min. Dwell:";
            // 
            // udMinConfidence
            // 
            this.udMinConfidence.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.udMinConfidence.Location = new Point(117, 386);
            this.udMinConfidence.Name = "udMinConfidence";
            this.udMinConfidence.Size = new Size(68, 21);
            this.udMinConfidence.TabIndex = 16;
            this.udMinConfidence.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // udMinDwell
            // 
            this.udMinDwell.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.udMinDwell.Location = new Point(117, 359);
            this.udMinDwell.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.udMinDwell.Name = "udMinDwell";
            this.udMinDwell.Size = new Size(68, 21);
            this.udMinDwell.TabIndex = 13;
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = AnchorStyles.Left;
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new Point(191, 390);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new Size(18, 13);
            this.lblPercent.TabIndex = 17;
            this.lblPercent.Text = "%";
            // 
            // lblS
            // 
            this.lblS.Anchor = AnchorStyles.Left;
            this.lblS.AutoSize = true;
            this.lblS.Location = new Point(191, 363);
            this.lblS.Name = "lblS";
            this.lblS.Size = new Size(18, 13);
            this.lblS.TabIndex = 14;
            this.lblS.Text = "_s";
            // 
            // lblColorTypes
            // 
            this.lblColorTypes.AutoSize = true;
            this.lblColorTypes.Location = new Point(3, 296);
            this.lblColorTypes.Name = "lblColorTypes";
            this.lblColorTypes.Size = new Size(79, 13);
            this.lblColorTypes.TabIndex = 10;
            this.lblColorTypes.Text = "_Colors Types:";
            // 
            // lblColorFilterMethod
            // 
            this.lblColorFilterMethod.Anchor = AnchorStyles.Left;
            this.lblColorFilterMethod.AutoSize = true;
            this.lblColorFilterMethod.Location = new Point(3, 275);
            this.lblColorFilterMethod.Name = "lblColorFilterMethod";
            this.lblColorFilterMethod.Size = new Size(108, 13);
            this.lblColorFilterMethod.TabIndex = 8;
            this.lblColorFilterMethod.Text = "_Color Filter Method:";
            // 
            // clbColorTypes
            // 
            this.clbColorTypes.CheckOnClick = true;
            this.tlbSettings.SetColumnSpan(this.clbColorTypes, 2);
            this.clbColorTypes.Dock = DockStyle.Fill;
            this.clbColorTypes.FormattingEnabled = true;
            this.clbColorTypes.IntegralHeight = false;
            this.clbColorTypes.Location = new Point(117, 299);
            this.clbColorTypes.Name = "clbColorTypes";
            this.clbColorTypes.Size = new Size(230, 54);
            this.clbColorTypes.TabIndex = 11;
            this.clbColorTypes.ItemCheck += new ItemCheckEventHandler(this.ClbColorTypes_ItemCheck);
            // 
            // flpAndOr
            // 
            this.flpAndOr.Anchor = AnchorStyles.Left;
            this.flpAndOr.AutoSize = true;
            this.flpAndOr.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlbSettings.SetColumnSpan(this.flpAndOr, 2);
            this.flpAndOr.Controls.Add(this.optOr);
            this.flpAndOr.Controls.Add(this.optAnd);
            this.flpAndOr.Location = new Point(117, 270);
            this.flpAndOr.Name = "flpAndOr";
            this.flpAndOr.Size = new Size(98, 23);
            this.flpAndOr.TabIndex = 9;
            // 
            // optOr
            // 
            this.optOr.Anchor = AnchorStyles.Left;
            this.optOr.AutoSize = true;
            this.optOr.Checked = true;
            this.optOr.Location = new Point(3, 3);
            this.optOr.Name = "optOr";
            this.optOr.Size = new Size(40, 17);
            this.optOr.TabIndex = 0;
            this.optOr.TabStop = true;
            this.optOr.Text = "OR";
            this.optOr.UseVisualStyleBackColor = true;
            // 
            // optAnd
            // 
            this.optAnd.Anchor = AnchorStyles.Left;
            this.optAnd.AutoSize = true;
            this.optAnd.Location = new Point(49, 3);
            this.optAnd.Name = "optAnd";
            this.optAnd.Size = new Size(46, 17);
            this.optAnd.TabIndex = 1;
            this.optAnd.Text = "AND";
            this.optAnd.UseVisualStyleBackColor = true;
            // 
            // EditObjectExceptionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(374, 561);
            this.Controls.Add(this.tlpMain);
            this.DisableAutoTabOrder = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditObjectExceptionForm";
            this.Padding = new Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Edit Object Exception";
            this.Shown += new EventHandler(this.EditObjectExceptionForm_Shown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tlbSettings.ResumeLayout(false);
            this.tlbSettings.PerformLayout();
            this.gbTimeFrame.ResumeLayout(false);
            this.gbTimeFrame.PerformLayout();
            this.tlpTimeFrame.ResumeLayout(false);
            this.tlpTimeFrame.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.udMinConfidence).EndInit();
            ((ISupportInitialize)this.udMinDwell).EndInit();
            this.flpAndOr.ResumeLayout(false);
            this.flpAndOr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Camera entry for clbCameras: ToString gives the displayed name, while Number, set from
        /// channel.ToString(), is what gets matched and saved.
        /// </summary>
        private class CameraItem
        {
            public override string ToString()
            {
                return this.Name;
            }

            public string Number { get; set; } = "";
            public string Name { get; set; } = "";
        }
    }
}
