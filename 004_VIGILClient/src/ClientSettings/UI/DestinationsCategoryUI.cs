/*
 * Builds the export-destinations settings page. It loads the stored destination, quick-export and
 * export-filename settings into the controls, and writes user changes back to the
 * DestinationsSettings instance before calling OnChanging. The destination list belongs to the
 * settings' DestinationManger. This page reloads that list when the DVR or global-destination
 * choice changes and redraws it from the manager. It also drives the manager's add, edit and
 * delete dialogs, answering its ValidatePath event with a forbidden-location check and a write
 * probe. The isCodeTrigger flag is raised around programmatic control updates so the change
 * handlers skip storing values, and the ValidatePath subscription made during construction is
 * removed in Unload.
 */
using TelreRex;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Vigil.COMWrapper;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;
using VIGILClient.BusinessRules;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings.UI
{
    /// <summary>
    /// Settings page control for export destinations. The base class receives a
    /// DestinationsSettings instance from SettingsManager, and the constructor builds the controls,
    /// turns off automatic tab ordering and then fills the controls from the stored settings.
    /// </summary>
    internal class DestinationsCategoryUI : SettingGroupUIBase
    {
#region " Private Variables "

        /// <summary>
        /// Settings read and written by the handlers here; its DestinationManger holds the
        /// destinations that lvwDestinations shows.
        /// </summary>
        private readonly DestinationsSettings _mySettings =
            SettingsManager.GetSettingInstance<DestinationsSettings>();

        private System.Windows.Forms.GroupBox fraDvPlayer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox chkInclude;

        private System.Windows.Forms.CheckBox chkEnableOtherDestination;
        /// <summary>
        /// Result of the most recent ValidatePath callback. AddDestination and EditDestination read
        /// it after the manager's dialog returns to tell a rejected path apart from other failures.
        /// A rejected path reopens the dialog; any other failure, such as a cancel, ends the loop.
        /// </summary>
        private bool lastDestinationManagerPathValidated;

#endregion

#region " Public Variables "

        public CheckBox chkUseGlobalExportDestinations;

        public GroupBox fraDefaultExportFilename;

        public VigilComboBox cmbFilenameTimestampFormat;

        public VigilComboBox cmbTimestampPosition;

        public VigilComboBox cmbCameraNamePosition;

        public VigilComboBox cmbSiteNamePosition;

        public Vigil.Gui.Controls.VigilListView lvwDestinations;

        private CheckBox chkFilenameSiteName;

        private CheckBox chkFilenameCameraName;

        private CheckBox chkFilenameTimestamp;

        private Label lblFilenameExampleDescription;

        private Label lblFilenameExample;

        private GroupBox gbQuickExport;

        private TextBox tbQuickExportDefault;

        private Label lblDefault;

        private Button btnSelectQuickExportDestination;

        private GroupBox groupboxQuickExportDefautSelectTimeRange;

        private RadioButton radiobuttonQuickExport_ManualSelect;

        private RadioButton radiobuttonQuickExport_FillMedia;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPanelQuickExport;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanelMain;
        private ColumnHeader _lvwDestinations_ColumnHeader_1;
        private ColumnHeader _lvwDestinations_ColumnHeader_2;
        private ColumnHeader _lvwDestinations_ColumnHeader_3;
        public System.Windows.Forms.GroupBox fraDestinations;
        public System.Windows.Forms.CheckBox chkDVRDestinations;
        public System.Windows.Forms.GroupBox fraDestinationEditor;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrDestinationEditor;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Edit;
        public System.Windows.Forms.ImageList ilsTbrEditFields;
        /// <summary>
        /// While true, SettingChanged and FilenameSettingChanged skip storing values and raising
        /// OnChanging, so programmatic control updates during loading do not count as user edits.
        /// It starts true, so those handlers stay inert until IntializeSettingsToUI first clears
        /// it.
        /// </summary>
        private bool isCodeTrigger = true;
        private IContainer components;
        public System.Windows.Forms.ImageList ilsDriveIcons;
        private ToolStripButton Delete;

#endregion

#region " Constructors "

        /// <summary>
        /// The order matters: the controls must exist before IntializeSettingsToUI fills them.
        /// </summary>
        public DestinationsCategoryUI() : base(SettingsManager.GetSettingInstance<DestinationsSettings>())
        {
            InitializeComponent();
            DisableAutoTabOrder = true;
            IntializeSettingsToUI();
        }

#endregion

        private void IntializeSettingsToUI()
        {
            var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();

            // DVR destinations count as on only when the per-user registry value
            // UseDVRDestinations converts to exactly 1. The fallback argument is "1" when the
            // DVR's machine-wide Destinations key exists and "0" otherwise, and a value that
            // cannot convert to an integer gives 0.
            var useDVR = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client", "UseDVRDestinations",
                CRegistry.RegKeyExists(RegistryHive.LocalMachine, "Software\\ZENLELIX Tech\\Vigil DVR\\Destinations")
                    ? "1"
                    : "0"), 0) == 1;

            // The checkbox is usable only when a server exists, and it is checked only if both the
            // registry flag and that condition hold. isCodeTrigger keeps the resulting
            // CheckedChanged from running SettingChanged's store-and-notify branch.
            chkDVRDestinations.Enabled = _mySettings.IsServerExist;
            isCodeTrigger = true;
            chkDVRDestinations.Checked = useDVR && chkDVRDestinations.Enabled;
            isCodeTrigger = false;

            // The three position combos share one list whose indexes are the stored position codes
            // minus one: 0 prefix, 1 root, 2 suffix.
            cmbSiteNamePosition.Items.Clear();
            cmbCameraNamePosition.Items.Clear();
            cmbTimestampPosition.Items.Clear();
            foreach (var item in new[] {"IDS_PREFIX", "IDS_ROOT", "IDS_SUFFIX"})
            {
                cmbSiteNamePosition.Items.Add(Languages.GetLanString(item, false));
                cmbCameraNamePosition.Items.Add(Languages.GetLanString(item, false));
                cmbTimestampPosition.Items.Add(Languages.GetLanString(item, false));
            }

            // The format patterns use hyphens rather than colons in the time part because the
            // result goes into a file name. The combo shows the localized label through
            // TimeStampFormatItem.ToString.
            cmbFilenameTimestampFormat.Items.Clear();
            cmbFilenameTimestampFormat.Items.Add(new TimeStampFormatItem("yyyy-MM-dd HH-mm-ss",
                Languages.GetLanString("IDS_TIMESTAMP_FORMAT_YMDHMS", false)));
            cmbFilenameTimestampFormat.Items.Add(new TimeStampFormatItem("MM-dd-yyyy HH-mm-ss",
                Languages.GetLanString("IDS_TIMESTAMP_FORMAT_MDYHMS", false)));
            cmbFilenameTimestampFormat.Items.Add(new TimeStampFormatItem("dd-MM-yyyy HH-mm-ss",
                Languages.GetLanString("IDS_TIMESTAMP_FORMAT_DMYHMS", false)));

            chkUseGlobalExportDestinations.Checked = (bool) mySettings.UseGlobalExportDestination;
            // The list and its toolbar stay editable unless DVR destinations are both available
            // and chosen.
            lvwDestinations.Enabled = !chkDVRDestinations.Enabled || !chkDVRDestinations.Checked;
            tbrDestinationEditor.Enabled = !chkDVRDestinations.Enabled || !chkDVRDestinations.Checked;

            // Loads the manager from the registry flag read above rather than from the checkbox.
            // It then subscribes so that the Add and Edit dialogs route their path checks through
            // ValidatePath. FillDestinationsList needs the loaded manager.
            _mySettings.DestinationManger.Load(useDVR, chkUseGlobalExportDestinations.Checked);
            _mySettings.DestinationManger.ValidatePath += DestinationManger_ValidatePath;
            FillDestinationsList();

            chkEnableOtherDestination.Checked = (bool) mySettings.EnableOtherDestination;

            tbQuickExportDefault.Text = (string) mySettings.QuickExportDefaultDestination;
            // Any stored method other than FillSingleMedia selects Manual Select.
            radiobuttonQuickExport_FillMedia.Checked = mySettings.QuickExportTimeRangeSelectMethod.Value ==
                                                       DestinationsSettings.QuickExportDefaultTimeRangeSelectMethod
                                                           .FillSingleMedia;
            radiobuttonQuickExport_ManualSelect.Checked = !radiobuttonQuickExport_FillMedia.Checked;

            isCodeTrigger = true;
            chkFilenameSiteName.Checked = (bool) mySettings.UseSiteNameInExportFileName;
            chkFilenameCameraName.Checked = (bool) mySettings.UseCameraNameInExportFileName;
            chkFilenameTimestamp.Checked = (bool) mySettings.UseTimestampInExportFileName;
            // Defaults to the first format and then switches to the item whose pattern equals the
            // stored one, so an unknown stored pattern falls back to year-month-day.
            cmbFilenameTimestampFormat.SelectedIndex = 0;
            for (var i = 0; i < cmbFilenameTimestampFormat.Items.Count; i++)
            {
                if (((TimeStampFormatItem) cmbFilenameTimestampFormat.Items[i]).Format ==
                    (string) mySettings.UseTimestampInExportFileNameFormat)
                {
                    cmbFilenameTimestampFormat.SelectedIndex = i;
                    break;
                }
            }

            // PositionsInExportFileName holds one 1-based position digit per part, in the order
            // site, camera, timestamp. For "312" the site gets index 2 (suffix), the camera 0
            // (prefix) and the timestamp 1 (root). A '0' gives -1 and a non-digit gives -2 after
            // the subtraction, and Math.Max clamps both to prefix.
            cmbSiteNamePosition.SelectedIndex =
                Math.Max(0, (int) char.GetNumericValue(mySettings.PositionsInExportFileName.ToString()[0]) - 1);
            cmbCameraNamePosition.SelectedIndex =
                Math.Max(0, (int) char.GetNumericValue(mySettings.PositionsInExportFileName.ToString()[1]) - 1);
            cmbTimestampPosition.SelectedIndex =
                Math.Max(0, (int) char.GetNumericValue(mySettings.PositionsInExportFileName.ToString()[2]) - 1);
            isCodeTrigger = false;

            // Each position combo is enabled only while its part is included in the name.
            cmbFilenameTimestampFormat.Enabled = (bool) mySettings.UseTimestampInExportFileName;
            cmbSiteNamePosition.Enabled = (bool) mySettings.UseSiteNameInExportFileName;
            cmbCameraNamePosition.Enabled = (bool) mySettings.UseCameraNameInExportFileName;
            cmbTimestampPosition.Enabled = (bool) mySettings.UseTimestampInExportFileName;
            chkInclude.Checked = (bool) mySettings.AlwaysIncludeDvPlayer;
            // Pushed to the manager here because CheckedChanged, whose handler also does this,
            // fires only when the stored value differs from the checkbox's current state.
            _mySettings.DestinationManger.SetAlwaysIncludeDvPlayer(chkInclude.Checked);
            UpdateFilenameExample();
        }


        /// <summary>
        /// Called by the destination manager while its add or edit dialog is open. It shows a
        /// warning for a rejected path and records the outcome for the retry loops.
        /// </summary>
        private void DestinationManger_ValidatePath(object sender, DestinationManagerWrapper.ValidatePathEventArgs e)
        {
            e.IsValid = ValidatePath(e.Path, true);
            lastDestinationManagerPathValidated = e.IsValid;
        }

        /// <summary>
        /// Rejects, in this order, a path that ExportDestinationLimitations forbids and a path that
        /// the write probe in IsPathWritable cannot write to. showMessages decides whether the
        /// matching warning box appears before false is returned.
        /// </summary>
        private bool ValidatePath(string path, bool showMessages)
        {
            //check ValidationLimitations
            if (ExportDestinationLimitations.ShallPreventExportingTo(path))
            {
                if (showMessages)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_VIGIL_SERVER_INSTALLED_ON_SYSTEM_DIR", false),
                        COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return false;
            }

            //check writable
            if (!IsPathWritable(path))
            {
                if (showMessages)
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_SELECTED_EXPORT_DEST_NOT_WRITABLE", false),
                        COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilds the list from the manager's eExportDrive destinations. Each row is keyed by
        /// path and has empty text, so subitem 1 is the name and subitem 2 is the path that
        /// GetSelectedDestinationPath reads back. The image key selects the network, optical or
        /// plain drive icon.
        /// </summary>
        private void FillDestinationsList()
        {
            lvwDestinations.Items.Clear();
            // dynamically generate the list items
            var destinationDatas = _mySettings.DestinationManger.GetDestinations(DestinationType.eExportDrive);
            foreach (var destination in destinationDatas)
            {
                var pathString = destination.Path;
                var item = lvwDestinations.Items.Add(pathString, "", "");

                item.SubItems.Add(destination.Name);
                item.SubItems.Add(destination.Path);

                if (destination.DriveType == DestinationDriveType.eNetwork)
                {
                    item.ImageKey = "NetDrive";
                }
                else if (destination.DriveType == DestinationDriveType.eCDR_DVDR)
                {
                    item.ImageKey = "CDDrive";
                }
                else
                {
                    item.ImageKey = "Drive";
                }
            }

            // Clearing the list drops the selection, so the enabled state of Edit and Delete is
            // recomputed.
            UpdateDestinationsToolbar();
        }
        /// <summary>
        /// The flag is reset before each attempt. If the manager reports failure and ValidatePath
        /// set the flag to false, the user entered a rejected path and the dialog is shown again. A
        /// failure with the flag still true ends the loop, and only a success refreshes the list
        /// and raises OnChanging.
        /// </summary>
        private void AddDestination()
        {
            bool ret;
            do
            {
                lastDestinationManagerPathValidated = true;
                ret = _mySettings.DestinationManger.AddDestination(DestinationType.eExportDrive, true);
            } while (!ret && !lastDestinationManagerPathValidated);

            if (ret)
            {
                OnChanging(new EventArgs());
                FillDestinationsList();
            }
        }

        /// <summary>
        /// Edits the focused row's destination. The dialog repeats while the manager reports
        /// failure, a new setting was produced and the last path check failed, and newSetting is
        /// cleared before each retry. A null newSetting or a passed check ends the loop. The list
        /// is refreshed and OnChanging is raised after the loop whatever the result.
        /// </summary>
        private void EditDestination()
        {
            var path = GetSelectedDestinationPath();
            if (path != string.Empty)
            {
                CDestination newSetting = null;
                while (!_mySettings.DestinationManger.EditDestination(path, ref newSetting))
                {
                    if (newSetting == null) break;

                    if (lastDestinationManagerPathValidated) break;

                    newSetting = null;
                }
                OnChanging(new EventArgs());
                FillDestinationsList();
            }
        }

        /// <summary>
        /// Asks for confirmation first. The manager is called only on Yes, and the list is
        /// refreshed only when it reports that the deletion succeeded.
        /// </summary>
        private void DeleteDestination()
        {
            string path = GetSelectedDestinationPath();
            if (path == string.Empty)
            {
                return;
            }
            if (VigilMessageBox.Show(Languages.GetLanString("IDS_DELETE_DESTINATION", false),
                    Languages.GetLanString("IDS_DELETE_DEST", false), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) ==
                DialogResult.Yes &&
                _mySettings.DestinationManger.DeleteDestination(path))
            {
                OnChanging(new EventArgs());
                FillDestinationsList();
            }
        }

        /// <summary>
        /// Uses the focused item, not the selected items, and returns an empty string when nothing
        /// is focused; callers treat empty as no selection.
        /// </summary>
        private string GetSelectedDestinationPath()
        {
            var pathString = string.Empty;
            var item = lvwDestinations.FocusedItem;
            if (item != null)
            {
                pathString = item.SubItems[2].Text;
            }

            return pathString;
        }

        /// <summary>
        /// Toolbar buttons are looked up by their designer Name values. Column 0 is the unlabeled
        /// icon column, so only columns 1 and 2 get text.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            fraDestinations.Text = Languages.GetLanString("IDS_DESTINATION_SETTINGS", false);
            chkDVRDestinations.Text = Languages.GetLanString("IDS_USE_DVR_EXPORT", false);
            chkUseGlobalExportDestinations.Text = Languages.GetLanString("IDS_USE_GLOBAL_EXPORT_DESTINATIONS", false);

            tbrDestinationEditor.Items["Add"].Text = Languages.GetLanString("IDS_ADD", false);
            tbrDestinationEditor.Items["Add"].ToolTipText = Languages.GetLanString("IDS_ADDDRIVE", false);
            tbrDestinationEditor.Items["Edit"].Text = Languages.GetLanString("IDS_EDIT", false);
            tbrDestinationEditor.Items["Edit"].ToolTipText = Languages.GetLanString("IDS_EDITDRIVETOOLTIP", false);
            tbrDestinationEditor.Items["Delete"].Text = Languages.GetLanString("IDS_DELETE", false);
            tbrDestinationEditor.Items["Delete"].ToolTipText =
                Languages.GetLanString("IDS_DELETEDRIVETOOLTIP", false);

            chkEnableOtherDestination.Text = Languages.GetLanString("IDS_ENABLE_OTHER_DEST_EXPORT", false);

            lvwDestinations.Columns[1].Text = Languages.GetLanString("IDS_DESTINATION_NAME", false);
            lvwDestinations.Columns[2].Text = Languages.GetLanString("IDS_DESTINATION_PATH", false);

            fraDefaultExportFilename.Text = Languages.GetLanString("IDS_DEFAULT_EXPORT_FILENAME", false);
            chkFilenameSiteName.Text = Languages.GetLanString("IDS_SITENAME", false);
            chkFilenameCameraName.Text = Languages.GetLanString("IDS_CAMERANAME", false);
            chkFilenameTimestamp.Text = Languages.GetLanString("IDS_TIMESTAMP", false);
            lblFilenameExampleDescription.Text = Languages.GetLanString("IDS_EXAMPLE", false);

            gbQuickExport.Text = QuickExport.ModuleCommonLocalization.ModuleName;
            lblDefault.Text = Languages.GetLanString("IDS_DEFAULT", false) + " " +
                              Languages.GetLanString("IDS_DESTINATION", false);
            btnSelectQuickExportDestination.Text = Languages.GetLanString("IDS_BROWSE", false);
            groupboxQuickExportDefautSelectTimeRange.Text =
                Languages.GetLanString("IDS_QEXPORT_SELECT_TIMERANGE_BY", false);
            radiobuttonQuickExport_FillMedia.Text = Languages.GetLanString("IDS_QEXPORT_FILL_SINGLE_MEDIA", false);
            radiobuttonQuickExport_ManualSelect.Text = Languages.GetLanString("IDS_QEXPORT_MANUALLY_SELECT", false);

            chkInclude.Text = Languages.GetLanString("IDS_ALWAYS_INCLUDE_WITH_EXPORT", false);
            
            //The length of combo box items differs from languages
            ResizeComboBoxes(this);
        }

        /// <summary>
        /// Walks the control tree recursively and widens each control whose exact type is ComboBox
        /// or VigilComboBox. The new width is its longest item text plus a margin of 24 average
        /// character widths. avrCharSize divides the current auto-scale width by the designed 6, so
        /// the margin is 24 pixels at the design scale and 30 at a width of 7.5. The children of a
        /// combo box are not visited.
        /// </summary>
        private void ResizeComboBoxes(Control container)
        {
            foreach (Control control in container.Controls)
            {
                if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(VigilComboBox))
                {
                    var comboBox = (ComboBox) control;
                    using var graphics = comboBox.CreateGraphics();
                    var avrCharSize = CurrentAutoScaleDimensions.Width / 6;
                    float maxItemWidth = 0;
                    foreach (var item in comboBox.Items)
                    {
                        maxItemWidth = Math.Max(maxItemWidth,
                            graphics.MeasureString(item.ToString(), comboBox.Font).Width);
                    }

                    comboBox.Width = (int) (maxItemWidth + 24 * avrCharSize);
                    comboBox.Refresh();
                }
                else
                {
                    ResizeComboBoxes(control);
                }
            }
        }

        /// <summary>
        /// Checking DVR unchecks global. That nested change runs
        /// ChkUseGlobalExportDestinations_CheckedChanged and its SettingChanged first, and
        /// SettingChanged then runs again here with the final state.
        /// </summary>
        private void ChkDVRDestinations_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDVRDestinations.Checked)
            {
                chkUseGlobalExportDestinations.Checked = false;
            }

            SettingChanged();
        }

        /// <summary>
        /// The manager's dialog is opened on the UI thread; a call from another thread is queued
        /// with BeginInvoke and returns at once.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new System.Windows.Forms.MethodInvoker(AddDestination));
                return;
            }

            AddDestination();
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new System.Windows.Forms.MethodInvoker(EditDestination));
                return;
            }

            EditDestination();
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            DeleteDestination();
        }

        /// <summary>
        /// A double-click edits the focused row, the same as the Edit button.
        /// </summary>
        private void LvwDestinations_DoubleClick(object sender, EventArgs e)
        {
            EditDestination();
        }

        /// <summary>
        /// Names set here are used as lookup keys elsewhere. The drive image list keys match the
        /// ImageKey values that FillDestinationsList assigns, and the toolbar button names match
        /// the Items lookups in LoadResourceStrings. Edit and Delete start disabled until a row is
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DestinationsCategoryUI));
            this.fraDestinations = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lvwDestinations = new Vigil.Gui.Controls.VigilListView();
            this._lvwDestinations_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lvwDestinations_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this._lvwDestinations_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this.ilsDriveIcons = new System.Windows.Forms.ImageList(this.components);
            this.chkDVRDestinations = new System.Windows.Forms.CheckBox();
            this.chkUseGlobalExportDestinations = new System.Windows.Forms.CheckBox();
            this.fraDestinationEditor = new System.Windows.Forms.GroupBox();
            this.tbrDestinationEditor = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ilsTbrEditFields = new System.Windows.Forms.ImageList(this.components);
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.chkEnableOtherDestination = new System.Windows.Forms.CheckBox();
            this.fraDefaultExportFilename = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbFilenameTimestampFormat = new Vigil.Gui.Ctrl.VigilComboBox();
            this.lblFilenameExampleDescription = new System.Windows.Forms.Label();
            this.lblFilenameExample = new System.Windows.Forms.Label();
            this.cmbTimestampPosition = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkFilenameSiteName = new System.Windows.Forms.CheckBox();
            this.cmbCameraNamePosition = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkFilenameCameraName = new System.Windows.Forms.CheckBox();
            this.cmbSiteNamePosition = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkFilenameTimestamp = new System.Windows.Forms.CheckBox();
            this.gbQuickExport = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelQuickExport = new System.Windows.Forms.TableLayoutPanel();
            this.groupboxQuickExportDefautSelectTimeRange = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radiobuttonQuickExport_ManualSelect = new System.Windows.Forms.RadioButton();
            this.radiobuttonQuickExport_FillMedia = new System.Windows.Forms.RadioButton();
            this.tbQuickExportDefault = new System.Windows.Forms.TextBox();
            this.btnSelectQuickExportDestination = new System.Windows.Forms.Button();
            this.lblDefault = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.fraDvPlayer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkInclude = new System.Windows.Forms.CheckBox();
            this.fraDestinations.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.fraDestinationEditor.SuspendLayout();
            this.tbrDestinationEditor.SuspendLayout();
            this.fraDefaultExportFilename.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.gbQuickExport.SuspendLayout();
            this.tableLayoutPanelQuickExport.SuspendLayout();
            this.groupboxQuickExportDefautSelectTimeRange.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.fraDvPlayer.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraDestinations
            // 
            this.fraDestinations.AutoSize = true;
            this.fraDestinations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.fraDestinations.Controls.Add(this.tableLayoutPanel1);
            this.fraDestinations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraDestinations.Location = new System.Drawing.Point(3, 3);
            this.fraDestinations.Name = "fraDestinations";
            this.fraDestinations.Size = new System.Drawing.Size(688, 213);
            this.fraDestinations.TabIndex = 0;
            this.fraDestinations.TabStop = false;
            this.fraDestinations.Text = "_Destinations";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lvwDestinations, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkDVRDestinations, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkUseGlobalExportDestinations, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fraDestinationEditor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkEnableOtherDestination, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(682, 193);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lvwDestinations
            // 
            this.lvwDestinations.BackColor = System.Drawing.SystemColors.Window;
            this.lvwDestinations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwDestinations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lvwDestinations_ColumnHeader_1,
            this._lvwDestinations_ColumnHeader_2,
            this._lvwDestinations_ColumnHeader_3});
            this.tableLayoutPanel1.SetColumnSpan(this.lvwDestinations, 2);
            this.lvwDestinations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwDestinations.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwDestinations.FullRowSelect = true;
            this.lvwDestinations.HideSelection = false;
            this.lvwDestinations.Location = new System.Drawing.Point(3, 87);
            this.lvwDestinations.MultiSelect = false;
            this.lvwDestinations.Name = "lvwDestinations";
            this.lvwDestinations.OwnerDraw = true;
            this.lvwDestinations.Size = new System.Drawing.Size(676, 80);
            this.lvwDestinations.SmallImageList = this.ilsDriveIcons;
            this.lvwDestinations.TabIndex = 3;
            this.lvwDestinations.UseCompatibleStateImageBehavior = false;
            this.lvwDestinations.View = System.Windows.Forms.View.Details;
            this.lvwDestinations.SelectedIndexChanged += new System.EventHandler(this.LvwDestinations_SelectedIndexChanged);
            this.lvwDestinations.DoubleClick += new System.EventHandler(this.LvwDestinations_DoubleClick);
            // 
            // _lvwDestinations_ColumnHeader_1
            // 
            this._lvwDestinations_ColumnHeader_1.Text = "";
            this._lvwDestinations_ColumnHeader_1.Width = 33;
            // 
            // _lvwDestinations_ColumnHeader_2
            // 
            this._lvwDestinations_ColumnHeader_2.Text = "_Destination Name";
            this._lvwDestinations_ColumnHeader_2.Width = 189;
            // 
            // _lvwDestinations_ColumnHeader_3
            // 
            this._lvwDestinations_ColumnHeader_3.Text = "_Destination Path";
            this._lvwDestinations_ColumnHeader_3.Width = 452;
            // 
            // ilsDriveIcons
            // 
            this.ilsDriveIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsDriveIcons.ImageStream")));
            this.ilsDriveIcons.TransparentColor = System.Drawing.Color.Silver;
            this.ilsDriveIcons.Images.SetKeyName(0, "CDDrive");
            this.ilsDriveIcons.Images.SetKeyName(1, "Drive");
            this.ilsDriveIcons.Images.SetKeyName(2, "NetDrive");
            // 
            // chkDVRDestinations
            // 
            this.chkDVRDestinations.AutoSize = true;
            this.chkDVRDestinations.BackColor = System.Drawing.SystemColors.Control;
            this.chkDVRDestinations.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkDVRDestinations.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDVRDestinations.Location = new System.Drawing.Point(3, 3);
            this.chkDVRDestinations.Name = "chkDVRDestinations";
            this.chkDVRDestinations.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDVRDestinations.Size = new System.Drawing.Size(170, 17);
            this.chkDVRDestinations.TabIndex = 0;
            this.chkDVRDestinations.Text = "_Use DVR Export Destinations";
            this.chkDVRDestinations.UseVisualStyleBackColor = false;
            this.chkDVRDestinations.CheckedChanged += new System.EventHandler(this.ChkDVRDestinations_CheckedChanged);
            // 
            // chkUseGlobalExportDestinations
            // 
            this.chkUseGlobalExportDestinations.AutoSize = true;
            this.chkUseGlobalExportDestinations.BackColor = System.Drawing.SystemColors.Control;
            this.chkUseGlobalExportDestinations.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseGlobalExportDestinations.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkUseGlobalExportDestinations.Location = new System.Drawing.Point(179, 3);
            this.chkUseGlobalExportDestinations.Name = "chkUseGlobalExportDestinations";
            this.chkUseGlobalExportDestinations.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseGlobalExportDestinations.Size = new System.Drawing.Size(179, 17);
            this.chkUseGlobalExportDestinations.TabIndex = 1;
            this.chkUseGlobalExportDestinations.Text = "_Use Global Export Destinations";
            this.chkUseGlobalExportDestinations.UseVisualStyleBackColor = false;
            this.chkUseGlobalExportDestinations.CheckedChanged += new System.EventHandler(this.ChkUseGlobalExportDestinations_CheckedChanged);
            // 
            // fraDestinationEditor
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.fraDestinationEditor, 2);
            this.fraDestinationEditor.Controls.Add(this.tbrDestinationEditor);
            this.fraDestinationEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraDestinationEditor.Location = new System.Drawing.Point(3, 26);
            this.fraDestinationEditor.Name = "fraDestinationEditor";
            this.fraDestinationEditor.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fraDestinationEditor.Size = new System.Drawing.Size(676, 55);
            this.fraDestinationEditor.TabIndex = 2;
            this.fraDestinationEditor.TabStop = false;
            // 
            // tbrDestinationEditor
            // 
            this.tbrDestinationEditor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tbrDestinationEditor.CanOverflow = false;
            this.tbrDestinationEditor.ClickThrough = false;
            this.tbrDestinationEditor.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrDestinationEditor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrDestinationEditor.ImageList = this.ilsTbrEditFields;
            this.tbrDestinationEditor.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbrDestinationEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Delete});
            this.tbrDestinationEditor.Location = new System.Drawing.Point(3, 12);
            this.tbrDestinationEditor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.tbrDestinationEditor.Name = "tbrDestinationEditor";
            this.tbrDestinationEditor.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbrDestinationEditor.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.tbrDestinationEditor.ShowItemToolTips = false;
            this.tbrDestinationEditor.Size = new System.Drawing.Size(116, 41);
            this.tbrDestinationEditor.TabIndex = 0;
            // 
            // ilsTbrEditFields
            // 
            this.ilsTbrEditFields.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsTbrEditFields.ImageStream")));
            this.ilsTbrEditFields.TransparentColor = System.Drawing.Color.Silver;
            this.ilsTbrEditFields.Images.SetKeyName(0, "Add");
            this.ilsTbrEditFields.Images.SetKeyName(1, "Edit");
            this.ilsTbrEditFields.Images.SetKeyName(2, "Delete");
            // 
            // Add
            // 
            this.Add.Image = global::App.Resources.Resources.add_16;
            this.Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(33, 35);
            this.Add.Text = "Add";
            this.Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Add.ToolTipText = "Add New Drive";
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Edit
            // 
            this.Edit.Enabled = false;
            this.Edit.Image = global::App.Resources.Resources.edit_16;
            this.Edit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(31, 35);
            this.Edit.Text = "Edit";
            this.Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Edit.ToolTipText = "Edit Selected Drive";
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // Delete
            // 
            this.Delete.Enabled = false;
            this.Delete.Image = global::App.Resources.Resources.delete;
            this.Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(44, 35);
            this.Delete.Text = "Delete";
            this.Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Delete.ToolTipText = "Delete Selected Drive";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // chkEnableOtherDestination
            // 
            this.chkEnableOtherDestination.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkEnableOtherDestination.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkEnableOtherDestination, 2);
            this.chkEnableOtherDestination.Location = new System.Drawing.Point(3, 173);
            this.chkEnableOtherDestination.Name = "chkEnableOtherDestination";
            this.chkEnableOtherDestination.Size = new System.Drawing.Size(258, 17);
            this.chkEnableOtherDestination.TabIndex = 4;
            this.chkEnableOtherDestination.Text = "_Enable Other Destination Option when Exporting";
            this.chkEnableOtherDestination.UseVisualStyleBackColor = true;
            this.chkEnableOtherDestination.CheckedChanged += new System.EventHandler(this.ChkEnableOtherDestination_CheckedChanged);
            // 
            // fraDefaultExportFilename
            // 
            this.fraDefaultExportFilename.AutoSize = true;
            this.fraDefaultExportFilename.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.fraDefaultExportFilename.Controls.Add(this.tableLayoutPanel2);
            this.fraDefaultExportFilename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraDefaultExportFilename.Location = new System.Drawing.Point(3, 330);
            this.fraDefaultExportFilename.Name = "fraDefaultExportFilename";
            this.fraDefaultExportFilename.Size = new System.Drawing.Size(688, 101);
            this.fraDefaultExportFilename.TabIndex = 2;
            this.fraDefaultExportFilename.TabStop = false;
            this.fraDefaultExportFilename.Text = "_Default Export Filename";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmbTimestampPosition, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkFilenameSiteName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbCameraNamePosition, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkFilenameCameraName, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbSiteNamePosition, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkFilenameTimestamp, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(682, 81);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.flowLayoutPanel2.Controls.Add(this.cmbFilenameTimestampFormat);
            this.flowLayoutPanel2.Controls.Add(this.lblFilenameExampleDescription);
            this.flowLayoutPanel2.Controls.Add(this.lblFilenameExample);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(176, 54);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(506, 27);
            this.flowLayoutPanel2.TabIndex = 9;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // cmbFilenameTimestampFormat
            // 
            this.cmbFilenameTimestampFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbFilenameTimestampFormat.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFilenameTimestampFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbFilenameTimestampFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilenameTimestampFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFilenameTimestampFormat.Location = new System.Drawing.Point(3, 3);
            this.cmbFilenameTimestampFormat.Name = "cmbFilenameTimestampFormat";
            this.cmbFilenameTimestampFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbFilenameTimestampFormat.Size = new System.Drawing.Size(148, 21);
            this.cmbFilenameTimestampFormat.TabIndex = 6;
            this.cmbFilenameTimestampFormat.SelectedIndexChanged += new System.EventHandler(this.CmbFilenameTimestampFormat_SelectedIndexChanged);
            // 
            // lblFilenameExampleDescription
            // 
            this.lblFilenameExampleDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilenameExampleDescription.AutoSize = true;
            this.lblFilenameExampleDescription.Location = new System.Drawing.Point(157, 7);
            this.lblFilenameExampleDescription.Name = "lblFilenameExampleDescription";
            this.lblFilenameExampleDescription.Size = new System.Drawing.Size(60, 13);
            this.lblFilenameExampleDescription.TabIndex = 7;
            this.lblFilenameExampleDescription.Text = "_Example: ";
            // 
            // lblFilenameExample
            // 
            this.lblFilenameExample.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilenameExample.AutoSize = true;
            this.lblFilenameExample.Location = new System.Drawing.Point(223, 7);
            this.lblFilenameExample.Name = "lblFilenameExample";
            this.lblFilenameExample.Size = new System.Drawing.Size(185, 13);
            this.lblFilenameExample.TabIndex = 8;
            this.lblFilenameExample.Text = "Site Name_Camera Name_Timestamp";
            // 
            // cmbTimestampPosition
            // 
            this.cmbTimestampPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbTimestampPosition.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTimestampPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimestampPosition.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTimestampPosition.FormattingEnabled = true;
            this.cmbTimestampPosition.Location = new System.Drawing.Point(108, 57);
            this.cmbTimestampPosition.Name = "cmbTimestampPosition";
            this.cmbTimestampPosition.Size = new System.Drawing.Size(65, 21);
            this.cmbTimestampPosition.TabIndex = 5;
            this.cmbTimestampPosition.SelectedIndexChanged += new System.EventHandler(this.CboTimestampPosition_SelectedIndexChanged);
            // 
            // chkFilenameSiteName
            // 
            this.chkFilenameSiteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFilenameSiteName.AutoSize = true;
            this.chkFilenameSiteName.Location = new System.Drawing.Point(3, 5);
            this.chkFilenameSiteName.Name = "chkFilenameSiteName";
            this.chkFilenameSiteName.Size = new System.Drawing.Size(80, 17);
            this.chkFilenameSiteName.TabIndex = 0;
            this.chkFilenameSiteName.Text = "_Site Name";
            this.chkFilenameSiteName.UseVisualStyleBackColor = true;
            this.chkFilenameSiteName.CheckedChanged += new System.EventHandler(this.ChkFilenameSiteName_CheckedChanged);
            // 
            // cmbCameraNamePosition
            // 
            this.cmbCameraNamePosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCameraNamePosition.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCameraNamePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCameraNamePosition.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCameraNamePosition.FormattingEnabled = true;
            this.cmbCameraNamePosition.Location = new System.Drawing.Point(108, 30);
            this.cmbCameraNamePosition.Name = "cmbCameraNamePosition";
            this.cmbCameraNamePosition.Size = new System.Drawing.Size(65, 21);
            this.cmbCameraNamePosition.TabIndex = 3;
            this.cmbCameraNamePosition.SelectedIndexChanged += new System.EventHandler(this.CboCameraNamePosition_SelectedIndexChanged);
            // 
            // chkFilenameCameraName
            // 
            this.chkFilenameCameraName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFilenameCameraName.AutoSize = true;
            this.chkFilenameCameraName.Location = new System.Drawing.Point(3, 32);
            this.chkFilenameCameraName.Name = "chkFilenameCameraName";
            this.chkFilenameCameraName.Size = new System.Drawing.Size(99, 17);
            this.chkFilenameCameraName.TabIndex = 2;
            this.chkFilenameCameraName.Text = "_Camera Name";
            this.chkFilenameCameraName.UseVisualStyleBackColor = true;
            this.chkFilenameCameraName.CheckedChanged += new System.EventHandler(this.ChkFilenameCameraName_CheckedChanged);
            // 
            // cmbSiteNamePosition
            // 
            this.cmbSiteNamePosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbSiteNamePosition.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSiteNamePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSiteNamePosition.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSiteNamePosition.FormattingEnabled = true;
            this.cmbSiteNamePosition.Location = new System.Drawing.Point(108, 3);
            this.cmbSiteNamePosition.Name = "cmbSiteNamePosition";
            this.cmbSiteNamePosition.Size = new System.Drawing.Size(65, 21);
            this.cmbSiteNamePosition.TabIndex = 1;
            this.cmbSiteNamePosition.SelectedIndexChanged += new System.EventHandler(this.CboSiteNamePosition_SelectedIndexChanged);
            // 
            // chkFilenameTimestamp
            // 
            this.chkFilenameTimestamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFilenameTimestamp.AutoSize = true;
            this.chkFilenameTimestamp.Location = new System.Drawing.Point(3, 59);
            this.chkFilenameTimestamp.Name = "chkFilenameTimestamp";
            this.chkFilenameTimestamp.Size = new System.Drawing.Size(83, 17);
            this.chkFilenameTimestamp.TabIndex = 4;
            this.chkFilenameTimestamp.Text = "_Timestamp";
            this.chkFilenameTimestamp.UseVisualStyleBackColor = true;
            this.chkFilenameTimestamp.CheckedChanged += new System.EventHandler(this.ChkFilenameTimestamp_CheckedChanged);
            // 
            // gbQuickExport
            // 
            this.gbQuickExport.AutoSize = true;
            this.gbQuickExport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.gbQuickExport.Controls.Add(this.tableLayoutPanelQuickExport);
            this.gbQuickExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbQuickExport.Location = new System.Drawing.Point(3, 222);
            this.gbQuickExport.Name = "gbQuickExport";
            this.gbQuickExport.Size = new System.Drawing.Size(688, 102);
            this.gbQuickExport.TabIndex = 1;
            this.gbQuickExport.TabStop = false;
            this.gbQuickExport.Text = "_Quick Export";
            // 
            // tableLayoutPanelQuickExport
            // 
            this.tableLayoutPanelQuickExport.AutoSize = true;
            this.tableLayoutPanelQuickExport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.tableLayoutPanelQuickExport.ColumnCount = 3;
            this.tableLayoutPanelQuickExport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelQuickExport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelQuickExport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelQuickExport.Controls.Add(this.groupboxQuickExportDefautSelectTimeRange, 0, 1);
            this.tableLayoutPanelQuickExport.Controls.Add(this.tbQuickExportDefault, 1, 0);
            this.tableLayoutPanelQuickExport.Controls.Add(this.btnSelectQuickExportDestination, 2, 0);
            this.tableLayoutPanelQuickExport.Controls.Add(this.lblDefault, 0, 0);
            this.tableLayoutPanelQuickExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelQuickExport.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanelQuickExport.Name = "tableLayoutPanelQuickExport";
            this.tableLayoutPanelQuickExport.RowCount = 2;
            this.tableLayoutPanelQuickExport.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuickExport.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuickExport.Size = new System.Drawing.Size(682, 82);
            this.tableLayoutPanelQuickExport.TabIndex = 3;
            // 
            // groupboxQuickExportDefautSelectTimeRange
            // 
            this.groupboxQuickExportDefautSelectTimeRange.AutoSize = true;
            this.groupboxQuickExportDefautSelectTimeRange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.tableLayoutPanelQuickExport.SetColumnSpan(this.groupboxQuickExportDefautSelectTimeRange, 3);
            this.groupboxQuickExportDefautSelectTimeRange.Controls.Add(this.flowLayoutPanel1);
            this.groupboxQuickExportDefautSelectTimeRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxQuickExportDefautSelectTimeRange.Location = new System.Drawing.Point(3, 36);
            this.groupboxQuickExportDefautSelectTimeRange.Name = "groupboxQuickExportDefautSelectTimeRange";
            this.groupboxQuickExportDefautSelectTimeRange.Size = new System.Drawing.Size(676, 43);
            this.groupboxQuickExportDefautSelectTimeRange.TabIndex = 3;
            this.groupboxQuickExportDefautSelectTimeRange.TabStop = false;
            this.groupboxQuickExportDefautSelectTimeRange.Text = "_Default Select Date/Time Range By";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.flowLayoutPanel1.Controls.Add(this.radiobuttonQuickExport_ManualSelect);
            this.flowLayoutPanel1.Controls.Add(this.radiobuttonQuickExport_FillMedia);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(670, 23);
            this.flowLayoutPanel1.TabIndex = 3;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // radiobuttonQuickExport_ManualSelect
            // 
            this.radiobuttonQuickExport_ManualSelect.AutoSize = true;
            this.radiobuttonQuickExport_ManualSelect.Location = new System.Drawing.Point(3, 3);
            this.radiobuttonQuickExport_ManualSelect.Name = "radiobuttonQuickExport_ManualSelect";
            this.radiobuttonQuickExport_ManualSelect.Size = new System.Drawing.Size(105, 17);
            this.radiobuttonQuickExport_ManualSelect.TabIndex = 1;
            this.radiobuttonQuickExport_ManualSelect.TabStop = true;
            this.radiobuttonQuickExport_ManualSelect.Text = "_Manually Select";
            this.radiobuttonQuickExport_ManualSelect.UseVisualStyleBackColor = true;
            this.radiobuttonQuickExport_ManualSelect.CheckedChanged += new System.EventHandler(this.RadiobuttonQuickExport_ManualSelect_CheckedChanged);
            // 
            // radiobuttonQuickExport_FillMedia
            // 
            this.radiobuttonQuickExport_FillMedia.AutoSize = true;
            this.radiobuttonQuickExport_FillMedia.Location = new System.Drawing.Point(114, 3);
            this.radiobuttonQuickExport_FillMedia.Name = "radiobuttonQuickExport_FillMedia";
            this.radiobuttonQuickExport_FillMedia.Size = new System.Drawing.Size(228, 17);
            this.radiobuttonQuickExport_FillMedia.TabIndex = 0;
            this.radiobuttonQuickExport_FillMedia.TabStop = true;
            this.radiobuttonQuickExport_FillMedia.Text = "_Fill Single Disc / Removable Storage Drive";
            this.radiobuttonQuickExport_FillMedia.UseVisualStyleBackColor = true;
            this.radiobuttonQuickExport_FillMedia.CheckedChanged += new System.EventHandler(this.RadiobuttonQuickExport_FillMedia_CheckedChanged);
            // 
            // tbQuickExportDefault
            // 
            this.tbQuickExportDefault.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbQuickExportDefault.Location = new System.Drawing.Point(118, 6);
            this.tbQuickExportDefault.Name = "tbQuickExportDefault";
            this.tbQuickExportDefault.ReadOnly = true;
            this.tbQuickExportDefault.Size = new System.Drawing.Size(480, 21);
            this.tbQuickExportDefault.TabIndex = 1;
            this.tbQuickExportDefault.TabStop = false;
            // 
            // btnSelectQuickExportDestination
            // 
            this.btnSelectQuickExportDestination.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectQuickExportDestination.AutoSize = true;
            this.btnSelectQuickExportDestination.Location = new System.Drawing.Point(604, 3);
            this.btnSelectQuickExportDestination.Name = "btnSelectQuickExportDestination";
            this.btnSelectQuickExportDestination.Size = new System.Drawing.Size(75, 27);
            this.btnSelectQuickExportDestination.TabIndex = 2;
            this.btnSelectQuickExportDestination.Text = "_Browse";
            this.btnSelectQuickExportDestination.UseVisualStyleBackColor = true;
            this.btnSelectQuickExportDestination.Click += new System.EventHandler(this.BtnSelectQuickExportDestination_Click);
            // 
            // lblDefault
            // 
            this.lblDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefault.AutoSize = true;
            this.lblDefault.Location = new System.Drawing.Point(3, 10);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(109, 13);
            this.lblDefault.TabIndex = 0;
            this.lblDefault.Text = "_Default Destination:";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.fraDvPlayer, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.fraDestinations, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.fraDefaultExportFilename, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.gbQuickExport, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(694, 483);
            this.tableLayoutPanelMain.TabIndex = 3;
            // 
            // fraDvPlayer
            // 
            this.fraDvPlayer.AutoSize = true;
            this.fraDvPlayer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.fraDvPlayer.Controls.Add(this.tableLayoutPanel3);
            this.fraDvPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraDvPlayer.Location = new System.Drawing.Point(3, 437);
            this.fraDvPlayer.Name = "fraDvPlayer";
            this.fraDvPlayer.Size = new System.Drawing.Size(688, 43);
            this.fraDvPlayer.TabIndex = 4;
            this.fraDvPlayer.TabStop = false;
            this.fraDvPlayer.Text = "DV Player";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.chkInclude, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(682, 23);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // chkInclude
            // 
            this.chkInclude.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkInclude.AutoSize = true;
            this.chkInclude.Location = new System.Drawing.Point(3, 3);
            this.chkInclude.Name = "chkInclude";
            this.chkInclude.Size = new System.Drawing.Size(160, 17);
            this.chkInclude.TabIndex = 5;
            this.chkInclude.Text = "_Always include with export";
            this.chkInclude.UseVisualStyleBackColor = true;
            this.chkInclude.CheckedChanged += new System.EventHandler(this.ChkInclude_CheckedChanged);
            // 
            // DestinationsCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DestinationsCategoryUI";
            this.Size = new System.Drawing.Size(694, 483);
            this.fraDestinations.ResumeLayout(false);
            this.fraDestinations.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.fraDestinationEditor.ResumeLayout(false);
            this.fraDestinationEditor.PerformLayout();
            this.tbrDestinationEditor.ResumeLayout(false);
            this.tbrDestinationEditor.PerformLayout();
            this.fraDefaultExportFilename.ResumeLayout(false);
            this.fraDefaultExportFilename.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.gbQuickExport.ResumeLayout(false);
            this.gbQuickExport.PerformLayout();
            this.tableLayoutPanelQuickExport.ResumeLayout(false);
            this.tableLayoutPanelQuickExport.PerformLayout();
            this.groupboxQuickExportDefautSelectTimeRange.ResumeLayout(false);
            this.groupboxQuickExportDefautSelectTimeRange.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.fraDvPlayer.ResumeLayout(false);
            this.fraDvPlayer.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Mirrors the DVR handler: checking global unchecks DVR, so checking either box leaves
        /// only that one checked.
        /// </summary>
        private void ChkUseGlobalExportDestinations_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseGlobalExportDestinations.Checked)
            {
                chkDVRDestinations.Checked = false;
            }

            SettingChanged();
        }

        /// <summary>
        /// Outside programmatic updates, it enables the list and toolbar only when DVR is off,
        /// reloads the manager for the new DVR and global flags, stores both flags, redraws the
        /// list and raises OnChanging. The final Load runs in both cases, so the manager matches
        /// the checkboxes even when isCodeTrigger suppressed the rest. On the user path the manager
        /// is therefore loaded a second time with the same flags.
        /// </summary>
        private void SettingChanged()
        {
            if (!isCodeTrigger)
            {
                var useDVR = chkDVRDestinations.Checked;
                var isGlobal = chkUseGlobalExportDestinations.Checked;
                lvwDestinations.Enabled = !useDVR;
                tbrDestinationEditor.Enabled = !useDVR;

                _mySettings.DestinationManger.Load(useDVR, isGlobal);
                _mySettings.UseDVRExportDestination.Value = useDVR;
                _mySettings.UseGlobalExportDestination.Value = isGlobal;
                FillDestinationsList();

                OnChanging(new EventArgs());
            }

            _mySettings.DestinationManger.Load(chkDVRDestinations.Checked, chkUseGlobalExportDestinations.Checked);
        }

        private void ChkFilenameSiteName_CheckedChanged(object sender, EventArgs e)
        {
            FilenameSettingChanged();
        }

        private void ChkFilenameCameraName_CheckedChanged(object sender, EventArgs e)
        {
            FilenameSettingChanged();
        }

        private void ChkFilenameTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            FilenameSettingChanged();
        }
        private void CmbFilenameTimestampFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilenameSettingChanged();
        }

        private void CboSiteNamePosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilenameSettingChanged();
        }

        private void CboCameraNamePosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilenameSettingChanged();
        }

        private void CboTimestampPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilenameSettingChanged();
        }

        /// <summary>
        /// Stores the three positions as 1-based digits in site, camera, timestamp order. For
        /// example, site Root, camera Suffix and timestamp Prefix are indexes 1, 2 and 0, giving
        /// the string "231", which IntializeSettingsToUI decodes the same way. The format is read
        /// from SelectedItem, so a format must be selected. The position combos follow their
        /// checkboxes, and the preview is redrawn before OnChanging.
        /// </summary>
        private void FilenameSettingChanged()
        {
            if (isCodeTrigger)
            {
                return;
            }

            var newPos = new StringBuilder();
            newPos.AppendFormat("{0}{1}{2}", cmbSiteNamePosition.SelectedIndex + 1, cmbCameraNamePosition.SelectedIndex + 1,
                cmbTimestampPosition.SelectedIndex + 1);
            _mySettings.PositionsInExportFileName.Value = newPos.ToString();
            _mySettings.UseSiteNameInExportFileName.Value = chkFilenameSiteName.Checked;
            _mySettings.UseCameraNameInExportFileName.Value = chkFilenameCameraName.Checked;
            _mySettings.UseTimestampInExportFileName.Value = chkFilenameTimestamp.Checked;

            cmbFilenameTimestampFormat.Enabled = chkFilenameTimestamp.Checked;

            _mySettings.UseTimestampInExportFileNameFormat.Value =
                ((TimeStampFormatItem) cmbFilenameTimestampFormat.SelectedItem).Format;
            cmbSiteNamePosition.Enabled = chkFilenameSiteName.Checked;
            cmbCameraNamePosition.Enabled = chkFilenameCameraName.Checked;
            cmbTimestampPosition.Enabled = chkFilenameTimestamp.Checked;

            UpdateFilenameExample();

            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Builds a preview name from fixed sample values, "DVR Site", "Cam 1" and the current time
        /// in the chosen format, joined with underscores in position order.
        /// </summary>
        private void UpdateFilenameExample()
        {
            var time = DateTime.Now;
            
            var tempPos = new StringBuilder();
            var formatString = new StringBuilder();
            var itemPos = new StringBuilder("", 9);
            // posString has one slot per position. Each included part writes its own index digit
            // into the slot for its position, and excluded parts leave a space.
            var posString = new StringBuilder("   ", 6);

            tempPos.AppendFormat("{0}{1}{2}", cmbSiteNamePosition.SelectedIndex + 1, cmbCameraNamePosition.SelectedIndex + 1,
                cmbTimestampPosition.SelectedIndex + 1);
            for (var i = 0; i < tempPos.ToString().Length; i++)
            {
                switch (i)
                {
                    case 0:
                        if (!chkFilenameSiteName.Checked)
                        {
                            continue;
                        }

                        break;
                    case 1:
                        if (!chkFilenameCameraName.Checked)
                        {
                            continue;
                        }

                        break;
                    case 2:
                        if (!chkFilenameTimestamp.Checked)
                        {
                            continue;
                        }

                        break;
                }

                // Trace for positions "321" with all parts included: the site writes 0 into slot
                // 2, the camera writes 1 into slot 1 and the timestamp writes 2 into slot 0,
                // giving "210". When two included parts share a position, the later part
                // overwrites the slot and only that part appears.
                var pos = (int) char.GetNumericValue(tempPos.ToString()[i]) - 1;
                posString.Remove(pos, 1);
                posString.Insert(pos, i);
            }

            var stringPos = posString.ToString();
            // Digits are read left to right, so "210" becomes the format "{2}_{1}_{0}_", and the
            // trailing underscore is removed below. With no parts included the format is empty, so
            // the preview is blank.
            for (var i = 0; i < stringPos.Length; i++)
            {
                var c = stringPos[i];
                if (char.IsDigit(c))
                {
                    itemPos.AppendFormat("{{{0}}}_", c);
                }
            }

            if (itemPos.Length > 0)
            {
                itemPos.Remove(itemPos.Length - 1, 1);
            }

            // The argument order, 0 site, 1 camera, 2 timestamp, matches the digits written above,
            // so "{2}_{1}_{0}" yields the timestamp, then "Cam 1", then "DVR Site".
            formatString.AppendFormat(itemPos.ToString(), "DVR Site", "Cam 1",
                time.ToString(((TimeStampFormatItem) cmbFilenameTimestampFormat.SelectedItem).Format));
            lblFilenameExample.Text = formatString.ToString();
        }

        /// <summary>
        /// Combo entry that pairs a DateTime format pattern with its localized label. ToString
        /// returns the label, which is what the combo displays and what ResizeComboBoxes measures.
        /// </summary>
        private class TimeStampFormatItem
        {
            public TimeStampFormatItem(string format, string displayText)
            {
                Format = format;
                DisplayText = displayText;
            }

            public string DisplayText { get; set; }

            public string Format { get; set; }

            public override string ToString()
            {
                return DisplayText;
            }
        }

        /// <summary>
        /// Picks the quick-export default folder. When the client is the main interface, the
        /// manager saves its volatile destinations, a chooser initialized from a per-user registry
        /// location picks one destination, and the volatile destinations are deleted afterwards.
        /// Otherwise a folder browser starting at the current value is used. The result then passes
        /// the same forbidden-location and write checks as ValidatePath, always with warnings,
        /// before it is stored and OnChanging is raised.
        /// </summary>
        private void BtnSelectQuickExportDestination_Click(object sender, EventArgs e)
        {
            var selectedExportDestination = "";
            if ((bool) SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                _mySettings.DestinationManger.SaveVolatile();

                var destinationChooser = new CDestinationChooser();
                const string esRegistryLocation = "Software\\ZENLELIX Tech\\Vigil Client\\VolatileDestinations";
                destinationChooser.Initialize(Registry.CurrentUser, esRegistryLocation);
                destinationChooser.OtherDestinationAvailable = (bool) _mySettings.EnableOtherDestination;
                destinationChooser.SingleDestinationSelect = true;
                var exportType = ATLCANNEDFEEDCLIENTLib.eExportType.eChooseFolder;
                if (destinationChooser.ChooseDestinations(exportType))
                {
                    var selectedDestinations = new List<CDestination>();
                    selectedDestinations.AddRange(destinationChooser.SelectedDestinations.Cast<CDestination>());

                    foreach (var destination in selectedDestinations)
                    {
                        // Only the first selected destination that is not a silent-send drive (the
                        // chooser adds those itself) is used.
                        if (destination.DestType != DestinationType.eExportSilentSendDrive)
                        {
                            selectedExportDestination = destination.Path.TrimEnd(Path.DirectorySeparatorChar);
                            break;
                        }
                    }

                    // Trimming a drive root such as "e:\" leaves "e:", so the separator is put
                    // back. The first letter is then uppercased, giving "E:\".
                    if (selectedExportDestination.EndsWith(":"))
                    {
                        selectedExportDestination += "\\";
                    }

                    if (selectedExportDestination.Length > 0)
                    {
                        selectedExportDestination = selectedExportDestination.Substring(0, 1).ToUpper() +
                                                    selectedExportDestination.Substring(1);
                    }
                }

                _mySettings.DestinationManger.DeleteVolatile();
            }
            else
            {
                var browse = new FolderBrowserDialog
                {
                    Description = Languages.GetLanString("IDS_SELECT_AN_EXPORTING_FOLDER", false),
                    SelectedPath = tbQuickExportDefault.Text
                };
                if (browse.ShowDialog() == DialogResult.OK)
                {
                    selectedExportDestination = browse.SelectedPath;
                }
            }

            // Empty means the dialog was dismissed or no usable destination was chosen, and the
            // stored value stays unchanged.
            if (string.IsNullOrEmpty(selectedExportDestination))
            {
                return;
            }

            if (ExportDestinationLimitations.ShallPreventExportingTo(selectedExportDestination))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_VIGIL_SERVER_INSTALLED_ON_SYSTEM_DIR", false),
                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            //check writable
            if (!IsPathWritable(selectedExportDestination))
            {
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_SELECTED_EXPORT_DEST_NOT_WRITABLE", false),
                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            tbQuickExportDefault.Text = selectedExportDestination;
            _mySettings.QuickExportDefaultDestination.Value = selectedExportDestination;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Stores the change only when the stored value differs, so setting the radio buttons while
        /// loading, or re-selecting the current choice, raises no OnChanging. The handler for the
        /// button being cleared does nothing.
        /// </summary>
        private void RadiobuttonQuickExport_FillMedia_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobuttonQuickExport_FillMedia.Checked && (int) _mySettings.QuickExportTimeRangeSelectMethod.Value != 0)
            {
                _mySettings.QuickExportTimeRangeSelectMethod.Value =
                    DestinationsSettings.QuickExportDefaultTimeRangeSelectMethod.FillSingleMedia;
                OnChanging(new EventArgs());
            }
        }

        private void RadiobuttonQuickExport_ManualSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobuttonQuickExport_ManualSelect.Checked &&
                _mySettings.QuickExportTimeRangeSelectMethod.Value !=
                DestinationsSettings.QuickExportDefaultTimeRangeSelectMethod.MannualSelect)
            {
                _mySettings.QuickExportTimeRangeSelectMethod.Value =
                    DestinationsSettings.QuickExportDefaultTimeRangeSelectMethod.MannualSelect;
                OnChanging(new EventArgs());
            }
        }

        private void LvwDestinations_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDestinationsToolbar();
        }

        /// <summary>
        /// Edit and Delete need an enabled list with a selected row. This runs on selection change
        /// and after each refill.
        /// </summary>
        private void UpdateDestinationsToolbar()
        {
            // update toolbar buttons
            var enabled = lvwDestinations.Enabled && lvwDestinations.SelectedIndices.Count > 0;
            Edit.Enabled = enabled;
            Delete.Enabled = enabled;
        }
        /// <summary>
        /// Paths on a CD-ROM drive are treated as writable without a probe; the match compares the
        /// path's first three characters, such as "D:\", with the drive name. Any other path is
        /// probed by creating a uniquely named file with CreateNew, writing one byte and deleting
        /// it. Any exception along the way, such as a missing folder or denied access, yields
        /// false.
        /// </summary>
        private bool IsPathWritable(string path)
        {
            // check to see if it's a CD-R
            var drives = DriveInfo.GetDrives();
            foreach (var t in drives)
            {
                if (t.DriveType == DriveType.CDRom)
                {
                    if (path.Substring(0, 3).CompareTo(t.Name) == 0)
                    {
                        // CD-R, so it should be fine
                        return true;
                    }
                }
            }

            try
            {
                string testFilePathName = Path.Combine(path, Path.GetRandomFileName());
                using (var dstStream = new FileStream(testFilePathName, FileMode.CreateNew))
                {
                    dstStream.WriteByte(1);
                }

                File.Delete(testFilePathName);
                return true;
            }
            catch
            {
                // Exception thrown which means we can't write. Return false
            }

            return false;
        }

        /// <summary>
        /// Removes the ValidatePath handler added in IntializeSettingsToUI, so the manager no
        /// longer calls into this page after it is unloaded.
        /// </summary>
        public override void Unload()
        {
            base.Unload();
            _mySettings.DestinationManger.ValidatePath -= DestinationManger_ValidatePath;
        }

        /// <summary>
        /// Besides storing the setting, this updates the destination manager's DV player choice and
        /// marks the manager as changed.
        /// </summary>
        private void ChkInclude_CheckedChanged(object sender, EventArgs e)
        {
            _mySettings.AlwaysIncludeDvPlayer.Value = chkInclude.Checked;
           
            _mySettings.DestinationManger.SetAlwaysIncludeDvPlayer(chkInclude.Checked);
            _mySettings.DestinationManger.IsChanged = true;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Replaces the toolbar images and the drive image list with theme versions. The image list
        /// is passed by ref so that the theme manager can replace it.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            Add.Image = Vigil.Theme.VigilThemeManager.LoadResourceIcon(Add.Image, "Add", Vigil.Theme.IconSizeType.Medium);
            Edit.Image = Vigil.Theme.VigilThemeManager.LoadResourceIcon(Edit.Image, "Edit", Vigil.Theme.IconSizeType.Medium);
            Delete.Image = Vigil.Theme.VigilThemeManager.LoadResourceIcon(Delete.Image, "Delete", Vigil.Theme.IconSizeType.Medium);

            Vigil.Theme.VigilThemeManager.LoadResourceIconsForImageList(ref ilsDriveIcons);
        }

        /// <summary>
        /// Stored at once. BtnSelectQuickExportDestination reads this setting to decide whether the
        /// chooser offers the other-destination option.
        /// </summary>
        private void ChkEnableOtherDestination_CheckedChanged(object sender, EventArgs e)
        {
            _mySettings.EnableOtherDestination.Value = chkEnableOtherDestination.Checked;
            OnChanging(new EventArgs());
        }
    }
}
