/*
 * Lets the user manage the POS/ATM exception definitions stored on one server: list them, add,
 * edit, delete, reorder, run a report for one, and import or export them as XML. The form loads
 * the server's settings into a working dictionary of exceptions keyed by lower-cased Key, and the
 * list view mirrors that dictionary. Every change sets the Dirty flag, queues audit events and
 * calls SaveExceptionsToDB, which writes the whole dictionary plus the accumulated deleted IDs in
 * one call and then sends the queued audits. After each successful change the dictionary and list
 * view are rebuilt from the server, so the server copy is the source of truth between operations.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Theme;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using VigilCommon = VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.ShiftAnalysis.V1;
using System.Xml;
using VIGILClient.ClientSettings;
using System.Net;
using System.Net.NetworkInformation;
using System.Globalization;
using Vigil.Utils;
using Vigil.General;
using App.Resources;
using Vigil.Log;

namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSExceptions : FormVigilBase
    {
        #region Members
        /// <summary>
        /// Shared logger; used only to record the one network error that the toolbar handler
        /// ignores.
        /// </summary>
        private static readonly ILogger _logger = LogService.GetLogger();
        /// <summary>
        /// Filter shared by the open and save dialogs: XML exception files first, with all files as
        /// the fallback.
        /// </summary>
        private const string FILE_FILTER = "Exception Files (*.xml)|*.xml|All Files (*.*)|*.*";
        /// <summary>
        /// Holds whichever settings dialog is open now; SaveExceptionSettings reads its controls
        /// through this field, so it must point at a live dialog when that method runs.
        /// </summary>
        private frmVPOSExceptionSettings _frmVPOSExceptionSettings;
        /// <summary>
        /// Working set of exceptions keyed by Key.ToLower(); any lookup from a list view item name
        /// must lower-case the name to match.
        /// </summary>
        private Dictionary<string, CVPOSException> m_colExceptions;
        /// <summary>
        /// Idx values of deleted exceptions; the list is passed to every SaveExceptionCollection
        /// call alongside the working set, and Contains keeps each Idx from being added twice.
        /// </summary>
        private readonly List<long> m_colDeletedExceptionIDs = new List<long>();
        /// <summary>
        /// Server this form edits; its capability flags decide which toolbar buttons and columns
        /// appear.
        /// </summary>
        private readonly VigilCommon.CServer _server;
        /// <summary>
        /// Audit events waiting to be sent; SendAuditInfo sends them only after a save succeeds and
        /// then empties the queue.
        /// </summary>
        private readonly List<VPOSAuditEvent> vposAuditEvents = new List<VPOSAuditEvent>();
        #endregion
        #region Constructor
        /// <summary>
        /// Loads data before any capability-based UI tweaks, so the list view is already filled
        /// when the column may be removed and the last column resized.
        /// </summary>
        public frmVPOSExceptions(VigilCommon.CServer server)
        {
            _server = server;
            InitializeComponent();
            // Fetches the server settings into Settings and fills the list; nothing is marked
            // dirty yet.
            InitializePrivateExceptionCollection();

            Dirty = false;
            Owner = Program.MainForm;

            tbrPOSExceptions.Renderer = new NoneWhiteLineToolStripRenderer();

            // The recent-activity button and its separator appear only when the server allows
            // viewing recent VPOS activity.
            sepActivity.Visible = tsbActivity.Visible = server.CanViewRecentVPOSActivity;
            // Rank-related buttons are hidden on servers without exception ranking;
            // SaveExceptionsToDB writes ranks only under the same condition.
            moveSeperator.Visible = moveUp.Visible = moveDown.Visible = server.SupportsVPOSExceptionRank;

            // Without the alerts toggle the Real Time Events column is removed, which leaves
            // Description as the last column.
            if (!server.SupportsVPOSAlertsToggle)
            {
                lvwExceptions.Columns.Remove(colRealTimeEvents);
            }
            InitializeVigilForm(false, 120);
            // Applies to whichever column is last after the optional removal above.
            lvwExceptions.AutoResizeColumn(lvwExceptions.Columns.Count - 1, ColumnHeaderAutoResizeStyle.None);
        }
        #endregion

        #region Properties
        public CVPOSSettings Settings { get; set; }
        /// <summary>
        /// True when the working set holds changes that SaveExceptionsToDB has not yet written;
        /// cleared by a successful save and by every reload.
        /// </summary>
        private bool Dirty { get; set; }

        #endregion
        #region Initialization
        /// <summary>
        /// Replaces designer captions with localized text and appends the server description to the
        /// title when Settings carries a server.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_PR_POS_EXCEPTIONS");
            if (Settings != null && Settings.Server != null)
            {
                Text += " [" + Settings.Server.Description + "]";
            }
            gbox.Text = Languages.GetLanString("IDS_PR_POS_EXCEPTIONS");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            tbrPOSExceptions_Add.Text = Languages.GetLanString("IDS_ADD");
            tbrPOSExceptions_Edit.Text = Languages.GetLanString("IDS_EDIT");
            tbrPOSExceptions_Delete.Text = Languages.GetLanString("IDS_DELETE");
            moveUp.Text = Languages.GetLanString("IDS_MOVE_UP");
            moveDown.Text = Languages.GetLanString("IDS_MOVE_DOWN");
            tbrPOSExceptions_Run.Text = Languages.GetLanString("IDS_RUN");
            tbrPOSExceptions_Import.Text = Languages.GetLanString("IDS_IMPORT");
            tbrPOSExceptions_Export.Text = Languages.GetLanString("IDS_EXPORT");
            tsbActivity.Text = Languages.GetLanString("IDS_RECENT_ACTIVITY");
            colDescription.Text = Languages.GetLanString("IDS_DESCRIPTION");
            colRealTimeEvents.Text = Languages.GetLanString("IDS_SHOW_IN_EVENTS_WINDOW");
        }
        #endregion
        #region Events
        private void CmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            Close();
        }

        /// <summary>
        /// Edits the first selected exception in the settings dialog, saves it straight to the
        /// server and reloads. The dictionary is indexed with the item's Name exactly as stored, so
        /// the name must already match the lower-cased key. On OK the entry is removed under its
        /// old key and re-added under the key built from the new description, and an Update audit
        /// event is queued, plus a Rename event when the description changed.
        /// </summary>
        private void EditException()
        {
            if (lvwExceptions.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = lvwExceptions.SelectedItems[0];
            string key = item.Name;
            CVPOSException oException = (CVPOSException)m_colExceptions[key];
            // Recording the description before editing lets the rename check below compare old and
            // new text.
            oException.OldDescription = oException.Description;
            frmVPOSExceptionSettings settingsForm = (_frmVPOSExceptionSettings = new frmVPOSExceptionSettings(Settings, oException));
            try
            {
                // Captured before the dialog runs so the entry can be removed under its old key
                // even if editing changes the exception's Key.
                string sOldKey = oException.Key;
                // Gives the dialog the full working set, presumably so it can compare against the
                // other entries.
                _frmVPOSExceptionSettings.Exceptions = m_colExceptions;
                DialogResult result = _frmVPOSExceptionSettings.ShowDialog();

                if (result == DialogResult.OK)
                {
                    if (m_colExceptions.ContainsKey(sOldKey))
                    {
                        m_colExceptions.Remove(sOldKey);
                    }
                    Dirty = true;
                    // Copies the dialog's control values into the exception; this must happen
                    // inside the try, before the finally block disposes the dialog.
                    SaveExceptionSettings(oException);
                    vposAuditEvents.Add(new() { Type = VPOSAuditEvent.EventType.Update, Exception = oException });
                    if (oException.Description != oException.OldDescription)
                    {
                        vposAuditEvents.Add(new() { Type = VPOSAuditEvent.EventType.Rename, Exception = oException });
                    }
                    // The new key is "_" plus the trimmed, lower-cased description, for example "
                    // Voids " gives "_voids"; an entry already under that key is left in place.
                    if (!m_colExceptions.ContainsKey(("_" + _frmVPOSExceptionSettings.txtDescription.Text.Trim().ToLower())))
                    {
                        m_colExceptions.Add(("_" + _frmVPOSExceptionSettings.txtDescription.Text.Trim().ToLower()), oException);
                    }
                }
            }
            finally
            {
                settingsForm?.Dispose();
            }
            // Only a confirmed edit sets Dirty, so a cancelled dialog writes nothing and skips the
            // reload.
            if (Dirty)
            {
                item.Text = oException.Description;
                item.Name = oException.Key;
                SaveExceptionsToDB();
                InitializePrivateExceptionCollection();
            }
            item.Selected = true;
        }

        /// <summary>
        /// Writes the server's exceptions to a user-chosen XML file and returns true only when the
        /// file was saved. Unsaved edits are offered for saving first; if accepted, Settings is
        /// reloaded from the server so the file reflects what was just saved. The file contents
        /// come from Settings.colExceptions rather than the working dictionary.
        /// </summary>
        private bool ExportExceptions()
        {
            if (Dirty && VigilMessageBox.Show(Languages.GetLanString("IDS_PR_SAVE_SETTINGS_MSG"), Languages.GetLanString("IDS_SM_MSG_SAVE_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                SaveExceptionsToDB();
                if (Settings.Server != null)
                {
                    CVPOSSettings oSet = CVPOSClient.VPOSLoadSettingsData(Settings.Server, true);
                    if (oSet != null)
                    {
                        CVPOSClient.VPOSLoadExceptionCollection(oSet);
                        Settings = oSet;
                    }
                }
            }
            // An empty name means the save dialog was cancelled or failed; the method then returns
            // false with no message.
            string sFileName = GetExceptionFileName(true);

            if (sFileName.Length > 0)
            {
                Cursor = Cursors.WaitCursor;
                XmlDocument root = new XmlDocument();
                if (root.DocumentElement != null)
                {
                    root.RemoveChild(root.DocumentElement);
                }
                // Every exception becomes a child of a single root element named Exceptions.
                root.AppendChild(root.CreateElement("Exceptions"));

                foreach (CVPOSException exception in Settings.colExceptions.Values)
                {
                    root.DocumentElement?.AppendChild(exception.ToXML(root));
                }

                // Shift analysis settings are offered for inclusion only when advanced reporting
                // exists and shift analysis version 1 is active.
                if (_server.AdvancedReportingVersion > 0 && _server.ShiftAnalysisVersion == 1 &&
                     VigilMessageBox.Show(Languages.GetLanString("IDS_INCLUDE_SHIFT_ANALYSIS_SETTINGS"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    root.DocumentElement.AppendChild(ShiftAnalysisHelper.ExportSettingsXml(_server, root));
                }

                // Any existing file is deleted before writing, so the save never merges with old
                // content.
                if (File.Exists(sFileName))
                {
                    File.Delete(sFileName);
                }

                try
                {
                    root.Save(sFileName);
                    // The export audit event is sent only after the file has been written.
                    CUserAudit.SendUserAuditVPOSExportExceptionEvent(_server, sFileName);
                    return true;
                }
                catch (Exception)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORTED_CONF_FAIL"),
                        COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    // Runs on both success and failure, so the wait cursor set above is always
                    // cleared once a file name was chosen.
                    Cursor = Cursors.Default;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the save dialog when exporting and the open dialog otherwise, returning the chosen
        /// path or an empty string on cancel or error. Both dialogs are reset to an empty name, the
        /// XML default extension, the shared filter and the user's Documents folder on every call,
        /// and the chosen name is copied into the other dialog so both hold the last path used.
        /// </summary>
        private string GetExceptionFileName(bool bExporting)
        {
            string result = string.Empty;
            dlgOpen.FileName = "";
            dlgOpen.DefaultExt = ".xml";
            dlgOpen.Filter = FILE_FILTER;
            dlgOpen.Title = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_IMPORTINGFROM"));
            dlgOpen.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            dlgSave.FileName = "";
            dlgSave.DefaultExt = ".xml";
            dlgSave.Filter = FILE_FILTER;
            dlgSave.Title = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_EXPORTINGTO"));
            dlgSave.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            try
            {
                if (bExporting)
                {
                    if (DialogResult.Cancel != dlgSave.ShowDialog())
                    {
                        dlgOpen.FileName = dlgSave.FileName;
                        result = dlgOpen.FileName;
                    }
                    return result;
                }
                if (DialogResult.Cancel != dlgOpen.ShowDialog())
                {
                    dlgSave.FileName = dlgOpen.FileName;
                    result = dlgSave.FileName;
                }
                return result;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Replaces exceptions with those read from an XML file and saves them to the server in one
        /// call. With no file name and no suppression the user picks a file; an empty name
        /// (cancelled dialog, or suppressed with no name) counts as success, so no failure message
        /// appears. Any thrown error, a file that fails to load, or a file without Exception
        /// elements leaves success false and, unless suppressed, shows the failure message with the
        /// path.
        /// </summary>
        private void ImportExceptions(string sFileName = "", bool bSuppressMessageBox = false)
        {
            bool success = false;
            try
            {
                if (sFileName.Length == 0 && !bSuppressMessageBox)
                {
                    sFileName = GetExceptionFileName(false);
                }
                if (sFileName.Length > 0)
                {
                    Cursor = Cursors.WaitCursor;
                    XmlDocument root = new XmlDocument();
                    bool bParseImportedSettings;
                    try
                    {
                        root.Load(sFileName);
                        bParseImportedSettings = true;
                    }
                    catch (Exception)
                    {
                        bParseImportedSettings = false;
                    }
                    if (bParseImportedSettings)
                    {
                        // Reads Exception elements anywhere in the document, whatever their
                        // parent.
                        XmlNodeList colNodes = root.GetElementsByTagName("Exception");
                        Dictionary<string, CVPOSException> colToAdd = new Dictionary<string, CVPOSException>();
                        // Indexed by lower-cased GUID; entries whose GUID appears in the file are
                        // removed as the file is read.
                        Dictionary<string, CVPOSException> colFromServer = new Dictionary<string, CVPOSException>();
                        foreach (CVPOSException oException in Settings.colExceptions.Values)
                        {
                            CVPOSException ex = oException;
                            if (!colFromServer.ContainsKey(ex.GUID.ToLower()))
                            {
                                colFromServer.Add(ex.GUID.ToLower(), ex);
                            }
                        }
                        // Imported entries are keyed by lower-cased Key and the first occurrence
                        // wins: three elements whose keys are "_A", "_a" and "_b" yield two
                        // entries.
                        foreach (XmlElement xmlEle in colNodes)
                        {
                            CVPOSException ex = new CVPOSException();
                            ex.FromXML(xmlEle);
                            if (!colToAdd.ContainsKey(ex.Key.ToLower()))
                            {
                                colToAdd.Add(ex.Key.ToLower(), ex);
                            }
                            if (colFromServer.ContainsKey(ex.GUID.ToLower()))
                            {
                                colFromServer.Remove(ex.GUID.ToLower());
                            }
                        }
                        if (colToAdd.Count > 0)
                        {
                            List<long> colDeletedIDs = new List<long>();
                            // Each imported Idx is sent as a deletion and every imported exception
                            // gets a Delete audit event followed by a Create event, so two
                            // imported entries queue four events.
                            foreach (CVPOSException ex in colToAdd.Values)
                            {
                                colDeletedIDs.Add(ex.Idx);
                                vposAuditEvents.Add(new() { Type = VPOSAuditEvent.EventType.Delete, Exception = ex });
                            }

                            foreach (CVPOSException ex in colToAdd.Values)
                            {
                                vposAuditEvents.Add(new() { Type = VPOSAuditEvent.EventType.Create, Exception = ex });
                            }

                            // Saves only the imported set against the current Settings, not the
                            // form's working dictionary.
                            if (SaveExceptionCollection(colToAdd, colDeletedIDs))
                            {
                                SendAuditInfo();
                                CUserAudit.SendUserAuditVPOSImportExceptionEvent(_server, sFileName);
                                success = true;
                            }

                            // The queue is emptied even when the save failed, so these events
                            // cannot be sent by a later unrelated save.
                            vposAuditEvents.Clear();

                            // Reloads both the server-side collection in Settings and the form's
                            // working set so the list shows what the server now holds.
                            CVPOSClient.VPOSLoadExceptionCollection(Settings);
                            InitializePrivateExceptionCollection();
                        }
                        // Shift analysis settings are imported only when the server supports
                        // version 1 with advanced reporting, the file contains a ShiftAnalysis
                        // element and the user agrees; this runs even when the file had no
                        // exceptions.
                        if (_server.AdvancedReportingVersion > 0 
                            && _server.ShiftAnalysisVersion == 1 
                            && root.GetElementsByTagName("ShiftAnalysis").Count > 0 
                            && VigilMessageBox.Show(Languages.GetLanString("IDS_IMPORT_SHIFT_ANALYSIS_SETTINGS_PROMPT"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ShiftAnalysisHelper.ImportSettingsXml(_server, root);
                        }
                    }
                    Cursor = Cursors.Default;
                }
                else
                {
                    success = true;
                }
            }
            catch (Exception)
            {
            }
            if ((!success) && (!bSuppressMessageBox))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_IMPORTED_CONF_FAIL") + Environment.NewLine + Environment.NewLine + sFileName,
                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads everything from the server: reuses or creates the dictionary, fetches Settings,
        /// loads its exception collection, copies each exception in under Key.ToLower() with the
        /// first occurrence winning, clears Dirty and redraws the list. If the settings cannot be
        /// loaded the dictionary stays empty and the list is cleared.
        /// </summary>
        private void InitializePrivateExceptionCollection()
        {
            if (m_colExceptions == null)
            {
                m_colExceptions = new Dictionary<string, CVPOSException>();
            }
            else
            {
                m_colExceptions.Clear();
            }

            Settings = CVPOSClient.VPOSLoadSettingsData(_server, true);

            if (Settings != null)
            {
                CVPOSClient.VPOSLoadExceptionCollection(Settings);
            }

            if (Settings != null && Settings.colExceptions != null)
            {
                foreach (CVPOSException value in Settings.colExceptions.Values)
                {
                    CVPOSException oException = value;
                    if (!m_colExceptions.ContainsKey(oException.Key.ToLower()))
                    {
                        m_colExceptions.Add(oException.Key.ToLower(), oException.Clone());
                    }
                }
            }
            Dirty = false;
            RefreshListview();
        }
        private void LvwExceptions_DoubleClick(object eventSender, EventArgs eventArgs)
        {
            EditException();
        }

        /// <summary>
        /// Rebuilds the list view from the working dictionary: each item is named by the
        /// exception's Key as stored, shows the description, and adds a second column reading
        /// enabled or disabled from AlertEnabled. Toolbar states are recomputed afterwards because
        /// the selection is gone.
        /// </summary>
        private void RefreshListview()
        {
            lvwExceptions.Items.Clear();
            foreach (CVPOSException value in m_colExceptions.Values)
            {
                if (!lvwExceptions.Items.ContainsKey(value.Key))
                {
                    lvwExceptions.Items.Add(value.Key, value.Description, "").SubItems.Add(Languages.GetLanString(value.AlertEnabled ? "IDS_ENABLED" : "IDS_DISABLED"));
                }
            }
            UpdateToolbarButtons();
        }

        /// <summary>
        /// Single path to the server write; callers pass the exceptions to save and the Idx values
        /// to delete.
        /// </summary>
        private bool SaveExceptionCollection(Dictionary<string, CVPOSException> colExceptions, List<long> colDeleted)
        {
            return CVPOSClient.VPOSSaveExceptionCollection(Settings, colExceptions, colDeleted);
        }

        /// <summary>
        /// Copies every control of the open settings dialog into the exception, so it must run
        /// while that dialog is still alive. Numeric fields fall back to sentinels: price values
        /// become 0 when the box is disabled or the text is not a currency amount in the current
        /// culture (in en-US "$12.50" gives 12.50, "abc" gives 0).
        /// </summary>
        private void SaveExceptionSettings(CVPOSException oException)
        {
            oException.Description = _frmVPOSExceptionSettings.txtDescription.Text;
            string sItem = _frmVPOSExceptionSettings.cboItem.Text.Trim();
            oException.Item = sItem;
            // Missing combo selections default to 0 before the cast to the compare type.
            oException.CompareType = (CGlobals.EnumPriceCompareType)ListComboBoxItemData<string, int>.GetCurrentSelectedData(_frmVPOSExceptionSettings.cboValueCompare, 0);
            oException.QuantityCompareType = (CGlobals.EnumPriceCompareType)ListComboBoxItemData<string, int>.GetCurrentSelectedData(_frmVPOSExceptionSettings.cboQuantityCompare, 0);
            if (_frmVPOSExceptionSettings.txtValue.Enabled && decimal.TryParse(_frmVPOSExceptionSettings.txtValue.Text, NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out var price))
            {
                oException.Price = price;
            }
            else
            {
                oException.Price = 0m;
            }
            if (_frmVPOSExceptionSettings.txtValueMax.Enabled && decimal.TryParse(_frmVPOSExceptionSettings.txtValueMax.Text, NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out var priceMax))
            {
                oException.PriceMax = priceMax;
            }
            else
            {
                oException.PriceMax = 0m;
            }
            oException.Cashier = _frmVPOSExceptionSettings.txtCashier.Text;
            oException.Code = _frmVPOSExceptionSettings.ValueCode;
            oException.WholeDollarAmounts = _frmVPOSExceptionSettings.chkWholeDollarAmounts.Checked;
            oException.VoidNoSaleTransactions = _frmVPOSExceptionSettings.chkVoidNoSaleTransactions.Checked;
            oException.DisplayInReportPredefinedExceptionsList = _frmVPOSExceptionSettings.chkDisplayInReportPredefinedExceptionsList.Checked;
            // Register and terminal text that does not convert falls back to 0.
            oException.Register = NoneExceptionConvert.ToInt32WithDefault(_frmVPOSExceptionSettings.txtRegister.Text,0);
            oException.Terminal = NoneExceptionConvert.ToInt32WithDefault(_frmVPOSExceptionSettings.txtTerminal.Text, 0);
            // Empty quantity text stores -1 as the no-quantity marker; non-empty text that fails
            // to parse as a double leaves 0.
            if (_frmVPOSExceptionSettings.txtQuantity.Text != "")
            {
                double.TryParse(_frmVPOSExceptionSettings.txtQuantity.Text, out var quantity);
                oException.Quantity = new decimal(quantity);
            }
            else
            {
                oException.Quantity = -1m;
            }
            // A disabled time range is stored as hours of -1 with zero minutes and seconds;
            // otherwise hour, minute and second come from the two pickers.
            if (_frmVPOSExceptionSettings.dtpStartTime.Enabled)
            {
                oException.StartHour = _frmVPOSExceptionSettings.dtpStartTime.Value.Hour;
                oException.EndHour = _frmVPOSExceptionSettings.dtpEndTime.Value.Hour;
                oException.StartMinute = _frmVPOSExceptionSettings.dtpStartTime.Value.Minute;
                oException.EndMinute = _frmVPOSExceptionSettings.dtpEndTime.Value.Minute;
                oException.StartSecond = _frmVPOSExceptionSettings.dtpStartTime.Value.Second;
                oException.EndSecond = _frmVPOSExceptionSettings.dtpEndTime.Value.Second;
            }
            else
            {
                oException.StartHour = -1;
                oException.EndHour = -1;
                oException.StartMinute = 0;
                oException.EndMinute = 0;
                oException.StartSecond = 0;
                oException.EndSecond = 0;
            }
            oException.ItemCaseSensitive = _frmVPOSExceptionSettings.chkCaseSensitive.Checked;
            oException.AlertEnabled = _frmVPOSExceptionSettings.chkAlertEnabled.Checked;
            oException.TriggerServerAlarm = _frmVPOSExceptionSettings.chkServerAlarm.Checked;
            // int.Parse throws if the priority box holds non-numeric text.
            oException.AlarmPriority = int.Parse(_frmVPOSExceptionSettings.cmbAlarmPriority.Text);
            oException.EmailEnabled = _frmVPOSExceptionSettings.chkScheduledAlert.Checked;
            oException.EmailIsHTML = _frmVPOSExceptionSettings.optHTML.Checked;
            oException.EmailPeriod = (int)_frmVPOSExceptionSettings.nudPeriod.Value;
            // The period combo is offset by one, so index 0 maps to -1 and index 2 maps to 1 of
            // the period enum.
            oException.EmailPeriodType = (CVPOS.EnumPeriodType)(_frmVPOSExceptionSettings.cboPeriodType.SelectedIndex - 1);
            oException.EmailSpecificDayEnabled = _frmVPOSExceptionSettings.chkSpecificDay.Checked;
            // Day enum values are taken directly from the combo's index.
            oException.EmailSpecificDay = (CVPOS.EnumDay)_frmVPOSExceptionSettings.cboSpecificDay.SelectedIndex;
            oException.EmailSpecificHourEnabled = _frmVPOSExceptionSettings.chkSpecificHour.Checked;
            oException.EmailSpecificHour = _frmVPOSExceptionSettings.dtpSpecificHour.Value.Hour;
            // Threshold is stored only when its checkbox is checked; otherwise 0.
            oException.EmailExceptionThreshold = (_frmVPOSExceptionSettings.chkExceptionThreshold.Checked ? ((int)_frmVPOSExceptionSettings.nudExceptionThreshold.Value) : 0);
            oException.VAEnabled = _frmVPOSExceptionSettings.VAFilter.FilterEnabled;
            oException.VACamera = _frmVPOSExceptionSettings.VAFilter.Camera;
            oException.VARuleName = _frmVPOSExceptionSettings.VAFilter.Rulename;
            oException.VACompare = _frmVPOSExceptionSettings.VAFilter.CompareType;
            oException.VAValue = _frmVPOSExceptionSettings.VAFilter.Value;
            oException.Item2 = _frmVPOSExceptionSettings.cboItem2.Text.Trim();
            oException.Item2InNextReceipt = _frmVPOSExceptionSettings.optNextTrans.Checked;
            // Recipients are rebuilt from scratch: To, then CC, then BCC, each keeping its checked
            // state as Enabled.
            oException.ClearEmailCollection();
            for (int i = 0; i < _frmVPOSExceptionSettings.lvwTo.Items.Count; i++)
            {
                oException.AddEmail(new CVPOSEmailRecipient
                {
                    Address = _frmVPOSExceptionSettings.lvwTo.Items[i].Text,
                    RecipientType = CVPOSEmailRecipient.EMailRecipientType.eTo,
                    Enabled = _frmVPOSExceptionSettings.lvwTo.Items[i].Checked
                });
            }
            for (int i = 0; i < _frmVPOSExceptionSettings.lvwCC.Items.Count; i++)
            {
                oException.AddEmail(new CVPOSEmailRecipient
                {
                    Address = _frmVPOSExceptionSettings.lvwCC.Items[i].Text,
                    RecipientType = CVPOSEmailRecipient.EMailRecipientType.eCC,
                    Enabled = _frmVPOSExceptionSettings.lvwCC.Items[i].Checked
                });
            }
            for (int i = 0; i < _frmVPOSExceptionSettings.lvwBCC.Items.Count; i++)
            {
                oException.AddEmail(new CVPOSEmailRecipient
                {
                    Address = _frmVPOSExceptionSettings.lvwBCC.Items[i].Text,
                    RecipientType = CVPOSEmailRecipient.EMailRecipientType.eBCC,
                    Enabled = _frmVPOSExceptionSettings.lvwBCC.Items[i].Checked
                });
            }
            oException.FilterConjunctionAND = _frmVPOSExceptionSettings.optAnd.Checked;
            // New exceptions get an upper-case GUID once; existing GUIDs are kept.
            if (string.IsNullOrEmpty(oException.GUID))
            {
                oException.GUID = Guid.NewGuid().ToString().ToUpper();
            }
        }

        /// <summary>
        /// Writes pending changes and returns true on success; returns false without any work when
        /// nothing is dirty. When ranking is supported, each exception's Rank becomes its list view
        /// position: with items A, B, C after C is moved up, the ranks become A 0, C 1, B 2. Item
        /// names are lower-cased to match dictionary keys. A failed save shows a message and leaves
        /// Dirty set, so closing the form tries again.
        /// </summary>
        private bool SaveExceptionsToDB()
        {
            if (Dirty)
            {
                if (_server.SupportsVPOSExceptionRank)
                {
                    for (int i = 0; i < lvwExceptions.Items.Count; i++)
                    {
                        if (m_colExceptions.ContainsKey(lvwExceptions.Items[i].Name.ToLower()))
                        {
                            m_colExceptions[lvwExceptions.Items[i].Name.ToLower()].Rank = i;
                        }
                    }
                }
                if (SaveExceptionCollection(m_colExceptions, m_colDeletedExceptionIDs))
                {
                    SendAuditInfo();
                    Dirty = false;
                    return true;
                }
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_SAVE_VPOS_EXCEPTIONS"),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// Sends queued audit events in the order they were queued, each to the matching user audit
        /// call, then empties the queue.
        /// </summary>
        private void SendAuditInfo()
        {
            foreach (VPOSAuditEvent eventItem in vposAuditEvents)
            {
                switch (eventItem.Type)
                {
                    case VPOSAuditEvent.EventType.Create:
                        CUserAudit.SendUserAuditVPOSCreateExceptionEvent(_server, eventItem.Exception);
                        break;
                    case VPOSAuditEvent.EventType.Rename:
                        CUserAudit.SendUserAuditVPOSRenameExceptionEvent(_server, eventItem.Exception);
                        break;
                    case VPOSAuditEvent.EventType.Update:
                        CUserAudit.SendUserAuditVPOSUpdateExceptionEvent(_server, eventItem.Exception);
                        break;
                    case VPOSAuditEvent.EventType.Delete:
                        CUserAudit.SendUserAuditVPOSDeleteExceptionEvent(_server, eventItem.Exception);
                        break;
                }
            }
            vposAuditEvents.Clear();
        }
        #endregion


        #region Event Handlers
        private void TbrPOSExceptions_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            bool isServerLocal = false;
            if (Settings.Server.RemoteServer == "localhost" || Settings.Server.RemoteServer == "127.0.0.1")
            {
                isServerLocal = true;
            }
            else
            {
                IPAddress[] IPs = Dns.GetHostAddresses(Dns.GetHostName());
                foreach (IPAddress ip in IPs)
                {
                    if (ip.ToString() == Settings.Server.RemoteServer)
                    {
                        isServerLocal = true;
                        break;
                    }
                }
            }

            if (!isServerLocal && !(bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                try
                {
                    if (!NetworkHelper.IsConnected)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NO_NETWORK_CONNECTION"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                catch (NetworkInformationException ex)
                {
                    // A NetworkInformationException with exactly this message is only logged, and
                    // the click goes on as if connected; any other error stops the action.
                    if (ex.Message.Trim().ToLower().Equals("invalid access to memory location"))
                    {
                        _logger.InfoFormat(ex.GetType().ToString() + Environment.NewLine + "{0}", new object[] { ex.Message + Environment.NewLine + ex.StackTrace });
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NETWORKERROR"), Languages.GetLanString("IDS_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.None);
                        return;
                    }
                }
                catch
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NETWORKERROR"), Languages.GetLanString("IDS_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.None);
                    return;
                }
            }

            // Dispatch uses the Tag set in the designer; the move and activity buttons have their
            // own handlers and no Tag.
            string sTag = ((ToolStripItem)eventSender).Tag.ToString();
            switch (sTag)
            {
                case "Add":
                    frmVPOSExceptionSettings settingsForm;
                    // The using block disposes the dialog after saving, so SaveExceptionSettings
                    // runs while it is still open in memory.
                    using (settingsForm = (_frmVPOSExceptionSettings = new frmVPOSExceptionSettings(Settings, m_colExceptions)))
                    {
                        if (_frmVPOSExceptionSettings.ShowDialog() == DialogResult.OK)
                        {
                            // Rejects a description whose "_"-prefixed lower-cased form already
                            // exists in the working set, for example "Voids" when "_voids" is
                            // present.
                            if (m_colExceptions.ContainsKey("_" + _frmVPOSExceptionSettings.txtDescription.Text.Trim().ToLower()))
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRSERVEREXISTS"),
                                    Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                try
                                {
                                    Dirty = true;
                                    CVPOSException item = new CVPOSException();
                                    SaveExceptionSettings(item);
                                    string key = (item.Key);

                                    if (!m_colExceptions.ContainsKey(key.ToLower()))
                                    {
                                        m_colExceptions.Add(key.ToLower(), item);
                                    }

                                    // The new list item is named with the lower-cased key and
                                    // becomes the only selected item.
                                    if (!lvwExceptions.Items.ContainsKey(key.ToLower()))
                                    {
                                        for (int i = 0; i < lvwExceptions.Items.Count; i++)
                                        {
                                            lvwExceptions.Items[i].Selected = false;
                                        }
                                        ListViewItem lvItem = lvwExceptions.Items.Add(key.ToLower(), item.Description, "");
                                        lvItem.SubItems.Add(Languages.GetLanString(item.AlertEnabled ? "IDS_ENABLED" : "IDS_DISABLED"));
                                        lvItem.Selected = true;
                                    }
                                    // The Create event is sent only if the save below succeeds;
                                    // the reload afterwards rebuilds the list from the server.
                                    vposAuditEvents.Add(new() { Type = VPOSAuditEvent.EventType.Create, Exception = item });
                                    SaveExceptionsToDB();
                                    InitializePrivateExceptionCollection();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    break;
                case "Edit":
                    EditException();
                    break;
                case "Delete":
                    DeleteExceptions();
                    break;
                case "Run":
                    // Requires the first selected item to resolve in the dictionary; the form is
                    // minimized while the report is shown.
                    if (lvwExceptions.SelectedItems.Count > 0 &&
                        m_colExceptions.ContainsKey(lvwExceptions.SelectedItems[0].Name.ToLower()))
                    {
                        WindowState = FormWindowState.Minimized;
                        LocalServices.VPOSReport.ShowReport(Settings,
                            (CVPOSException)m_colExceptions[lvwExceptions.SelectedItems[0].Name.ToLower()]);
                    }
                    break;
                case "Import":
                    ImportExceptions();
                    break;
                case "Export":
                    ExportExceptions();
                    break;
            }
            // Recomputes button states after any action, since each can change the items or
            // selection.
            UpdateToolbarButtons();
        }
        #endregion

        /// <summary>
        /// Deletes the selected exceptions after one confirmation, then saves and reloads. When
        /// shift analysis version 1 is active, each exception used as a rule data source, matched
        /// by GUID, needs its own Yes/No/Cancel answer. No keeps that exception, and Cancel stops
        /// the whole delete before anything is removed, because removal only starts after every
        /// selected key has been checked.
        /// </summary>
        private void DeleteExceptions()
        {
            if (lvwExceptions.SelectedItems.Count == 0)
            {
                return;
            }

            string prompt = "";

            // One selection puts its text into the single-item prompt; several use a generic
            // prompt.
            if (lvwExceptions.SelectedItems.Count == 1)
            {
                prompt = Languages.GetLanString("IDS_PROMPT_REMOVE_EXCEPTION_X").Replace("[XXX]", lvwExceptions.SelectedItems[0].Text);
            }
            else
            {
                prompt = Languages.GetLanString("IDS_DELETE_SELECTED_EXCEPTIONS");
            }

            if (VigilMessageBox.Show(prompt, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                List<ShiftAnalysisRule> shiftAnalysisRules = new List<ShiftAnalysisRule>();
                if (_server.ShiftAnalysisVersion == 1)
                {
                    shiftAnalysisRules.AddRange(ShiftAnalysisHelper.GetReportRules(_server));
                }

                // Keys are copied into a list first because items are removed from the list view
                // later.
                List<string> keysToDelete = lvwExceptions.SelectedItems.Cast<ListViewItem>().Select(item => item.Name.ToLower()).ToList();
                List<string> removedKeys = new List<string>();                

                foreach (string key in keysToDelete)
                {
                    if (m_colExceptions.ContainsKey(key))
                    {
                        var exception = m_colExceptions[key];

                        // Check if this exception has shift analysis rules
                        if (shiftAnalysisRules.Any(r => r.DataSource == exception.GUID))
                        {
                            var result = VigilMessageBox.Show(
                                Languages.GetLanString("IDS_REMOVE_SHIFT_ANALYSIS_EXCEPTION").Replace("[XXX]", exception.Description),
                                Text,
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning);

                            if (result == DialogResult.Cancel)
                            {
                                return;
                            }

                            if (result == DialogResult.No)
                            {
                                continue;
                            }
                        }

                        removedKeys.Add(key);
                    }
                }

                // If every candidate was skipped, nothing is saved and Dirty stays unchanged.
                if (removedKeys.Count > 0)
                {
                    foreach (string key in removedKeys)
                    {
                        lvwExceptions.Items.RemoveByKey(key);
                        CVPOSException exception = (CVPOSException)m_colExceptions[key];

                        // Each removed exception's Idx joins the list sent with the save, and a
                        // Delete audit event is queued for it.
                        if (!m_colDeletedExceptionIDs.Contains(exception.Idx))
                        {
                            m_colDeletedExceptionIDs.Add(exception.Idx);
                        }

                        m_colExceptions.Remove(key);
                        vposAuditEvents.Add(new() { Type = VPOSAuditEvent.EventType.Delete, Exception = exception });
                    }

                    Dirty = true;
                    SaveExceptionsToDB();
                    InitializePrivateExceptionCollection();
                }
            }
        }




        /// <summary>
        /// Delete needs any selection, Edit and Run exactly one, and Export at least one item; Add
        /// and Import are never disabled here. Move Up is off at the top and Move Down at the
        /// bottom; SelectedIndices[0] is read only when exactly one item is selected, since the
        /// &amp;&amp; stops evaluation otherwise.
        /// </summary>
        private void UpdateToolbarButtons()
        {
            bool haveSelection = lvwExceptions.SelectedItems.Count > 0;
            bool singleSelection = lvwExceptions.SelectedItems.Count == 1;
            bool haveItems = lvwExceptions.Items.Count > 0;

            tbrPOSExceptions_Delete.Enabled = haveItems && haveSelection;
            tbrPOSExceptions_Edit.Enabled = haveItems && singleSelection;
            tbrPOSExceptions_Run.Enabled = haveItems && singleSelection;
            tbrPOSExceptions_Export.Enabled = haveItems;

            moveUp.Enabled = singleSelection && lvwExceptions.SelectedIndices[0] > 0;
            moveDown.Enabled = singleSelection && lvwExceptions.SelectedIndices[0] < lvwExceptions.Items.Count - 1;
        }

        private void LvwExceptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateToolbarButtons();
        }

        /// <summary>
        /// Opens the recent activity dialog modally for this server and disposes it on close.
        /// </summary>
        private void TsbActivity_Click(object sender, EventArgs e)
        {
            using (var dialog = new frmVPOSActivity(_server))
            {
                dialog.ShowDialog(this);
            }
        }

        private void FrmVPOSExceptions_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        private void MoveUp_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void MoveDown_Click(object sender, EventArgs e)
        {
            MoveDown();
        }
        /// <summary>
        /// Moves the selected item one place up: with A, B, C and B selected, removing index 1 and
        /// inserting at 0 gives B, A, C. This relies on the button being disabled at index 0, and
        /// the new order reaches the server as ranks only at the next save, such as on closing.
        /// </summary>
        private void MoveUp()
        {
            int index = lvwExceptions.SelectedIndices[0];
            ListViewItem item = lvwExceptions.Items[index];

            lvwExceptions.Items.RemoveAt(index);
            lvwExceptions.Items.Insert(index - 1, item);

            Dirty = true;
        }

        /// <summary>
        /// Mirror of MoveUp; relies on the button being disabled for the last item, where index + 1
        /// would be out of range.
        /// </summary>
        private void MoveDown()
        {
            int index = lvwExceptions.SelectedIndices[0];
            ListViewItem item = lvwExceptions.Items[index];

            lvwExceptions.Items.RemoveAt(index);
            lvwExceptions.Items.Insert(index + 1, item);

            Dirty = true;
        }

        /// <summary>
        /// Saves pending changes, such as reorders, when the form closes; does nothing when not
        /// dirty.
        /// </summary>
        private void FrmVPOSExceptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveExceptionsToDB();
        }

        /// <summary>
        /// Swaps the form icon and each toolbar image for the themed versions.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "exceptions_ico");
            tbrPOSExceptions_Add.Image = VigilThemeManager.LoadResourceIcon(tbrPOSExceptions_Add.Image, "Add", IconSizeType.Small);
            tbrPOSExceptions_Edit.Image = VigilThemeManager.LoadResourceIcon(tbrPOSExceptions_Edit.Image, "Edit", IconSizeType.Small);
            tbrPOSExceptions_Delete.Image = VigilThemeManager.LoadResourceIcon(tbrPOSExceptions_Delete.Image, "Delete", IconSizeType.Small);
            moveUp.Image = VigilThemeManager.LoadResourceIcon(moveUp.Image, "up", IconSizeType.Small);
            moveDown.Image = VigilThemeManager.LoadResourceIcon(moveDown.Image, "down", IconSizeType.Small);
            tbrPOSExceptions_Run.Image = VigilThemeManager.LoadResourceIcon(tbrPOSExceptions_Run.Image, "run", IconSizeType.Small);
            tbrPOSExceptions_Import.Image = VigilThemeManager.LoadResourceIcon(tbrPOSExceptions_Import.Image, "import", IconSizeType.Small);
            tbrPOSExceptions_Export.Image = VigilThemeManager.LoadResourceIcon(tbrPOSExceptions_Export.Image, "export", IconSizeType.Small);
            tsbActivity.Image = VigilThemeManager.LoadResourceIcon(tsbActivity.Image, "auditlog", IconSizeType.Small);
        }

        /// <summary>
        /// One pending audit record: what happened and to which exception, kept until SendAuditInfo
        /// runs after a successful save.
        /// </summary>
        private class VPOSAuditEvent
        {
            public enum EventType
            {
                Create,
                Rename,
                Update,
                Delete
            }

            public EventType Type { get; set; }
            public CVPOSException Exception { get; set; }
        }
    }
}
