/*
 * Binds the search settings page to a SearchSettings object in both directions. The constructor
 * builds the controls and wires their change handlers, then copies each stored setting into its
 * control, clamping values or converting units where the stored form differs from the one shown.
 * After that, each handler writes its control's value back into the matching setting and calls
 * OnChanging. Because the handlers are already wired, loading can also fire them. The multi-server
 * checkbox also enables or disables other frames, unless the client runs as the main interface.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Patterns.Setting;
using Localization = Vigil.Localization;

namespace VIGILClient.ClientSettings.UI
{
    internal partial class SearchCategoryUI : SettingGroupUIBase
    {
        /// <summary>
        /// The loader reads from this settings object and every handler writes to it. It is fetched
        /// once for each page instance.
        /// </summary>
        private readonly SearchSettings _searchSettings = SettingsManager.GetSettingInstance<SearchSettings>();

        public SearchCategoryUI() : base(SettingsManager.GetSettingInstance<SearchSettings>())
        {
            // This must run first, because it creates the controls and wires the handlers that the
            // loader below then triggers.
            InitializeComponent();
            fraSearch.Dock = DockStyle.Fill;
            // Any assignment here that differs from the designer's initial value raises that
            // control's change handler. The handler then writes the shown value back into the
            // setting and calls OnChanging.
            IntializeSettingsToUI();
        }
        private void IntializeSettingsToUI()
        {
            // The multi-server group is hidden when the client runs as the main interface, as its
            // handler reads that setting.
            gbMultiServerSearch.Visible = !SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;

            // Clamps the stored pre-event seconds into the spinner's range, whose upper bound is
            // 180. For example, a stored 300 shows as 180.
            udAlarmPlayPreEvent.Value = Math.Max(udAlarmPlayPreEvent.Minimum, Math.Min(udAlarmPlayPreEvent.Maximum, _searchSettings.AlarmEventPlaybackPreInterval));
            chkQuickRetrieve.Checked = _searchSettings.QuichRetrieveIntervalEnabled;
            // The stored count is one less than the number shown, so the code adds one and clamps
            // the result to 1..20. A stored 4 shows as 5, and a stored 25 shows as 20.
            udPOSSearchHistory.Value = Math.Min(udPOSSearchHistory.Maximum, Math.Max((_searchSettings.POSSearchLastSearchedItemCount + 1), udPOSSearchHistory.Minimum));
            chkUserServerTime.Checked = _searchSettings.UseServerTime;
            // The timeout is stored in seconds but shown in minutes, clamped to 5..45. A stored
            // 600 shows as 10, a stored 120 shows as 5, and a stored 3600 shows as 45.
            udConnectionTimeoutMinutes.Value = Math.Min(udConnectionTimeoutMinutes.Maximum, Math.Max(udConnectionTimeoutMinutes.Minimum, (_searchSettings.SearchConnectionTimeout / 60)));
            string[] strConnectionTimeout = new string[11];
            strConnectionTimeout[0] = Localization.Languages.GetLanString("IDS_DISABLED");
            for (int i = 1; i < 11; i++)
            {
                strConnectionTimeout[i] = i.ToString();
            }
            chkVisualSearch.Checked = _searchSettings.VisualSearchDefaultEnabled;
            // This is assigned without clamping, so the stored value is expected to lie within the
            // control's 1..9999 range.
            udVisualSearchResults.Value = _searchSettings.VisualSearchResultsPerPage;
            chkAutoSearch.Checked = _searchSettings.AutoSearchDefaultEnabled;
            chkAutoReset.Checked = _searchSettings.AutoSearchResetEnabled;
            
            // If the stored value is true, the change fires the multi-server handler, which
            // enables the preserve box and disables three frames. If it is false, no event fires,
            // and the designer's state already matches: the box is unchecked, preserve is disabled
            // and the frames are enabled.
            chkMultiServerSearch.Checked = _searchSettings.MultiServerSearchEnabled;
            chkPreserveSelected.Checked = _searchSettings.PreserveSelectedServersOnReset;
            // Clamped like the pre-event value, with the same upper bound of 180.
            udAlarmPlayPostEvent.Value = Math.Min(udAlarmPlayPostEvent.Maximum, Math.Max(udAlarmPlayPostEvent.Minimum, _searchSettings.AlarmEventPlaybackPostInterval));
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings. Labels that sit
        /// before a spinner get a trailing colon.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            fraQuickRetrieve.Text = Localization.Languages.GetLanString("IDS_QUICKRETRIEVE");
            chkQuickRetrieve.Text = Localization.Languages.GetLanString("IDS_SHORTINTERVALS");
            lblRememberPOS.Text = Localization.Languages.GetLanString("IDS_REMEMBER_LAST");
            lblSearchItems.Text = Localization.Languages.GetLanString("IDS_NUMBER_OF_ITEMS_SEARCHED");
            fraPOSSearchHistory.Text = Localization.Languages.GetLanString("IDS_POS_SEARCH_HISTORY");
            chkUserServerTime.Text = Localization.Languages.GetLanString("IDS_CLIENT_ENABLE_SERVER_TIME");
            fraUserServerTime.Text = Localization.Languages.GetLanString("IDS_CLIENT_USE_SERVER_TIME");
            lblConnectionTimeout.Text = Localization.Languages.GetLanString("IDS_CONNECTIONTIMEOUT") + @":";
            fraConnectionTimeout.Text = Localization.Languages.GetLanString("IDS_FOOTAGE_SEARCH_TIMEOUT");
            lblTimeoutMinutes.Text = Localization.Languages.GetLanString("IDS_MINUTES");
            fraSearch.Text = Localization.Languages.GetLanString("IDS_TAB_SEARCH");
            fraAlarmSearch.Text = Localization.Languages.GetLanString("IDS_ALARMS");
            lblAlarmPlayPreEvent.Text = Localization.Languages.GetLanString("IDS_ALARM_PLAY_PRE_EVENT") + @":";
            lblAlarmPlayPreEventSeconds.Text = Localization.Languages.GetLanString("IDS_SECONDS");
            lblAlarmPlayPostEvent.Text = Localization.Languages.GetLanString("IDS_ALARM_PLAY_POST_EVENT") + @":";
            lblAlarmPlayPostEventSeconds.Text = Localization.Languages.GetLanString("IDS_SECONDS");
            fraVisualSearch.Text = Localization.Languages.GetLanString("IDS_VISUAL_SEARCH");
            chkVisualSearch.Text = Localization.Languages.GetLanString("IDS_ENABLE_VISUAL_SEARCH_DEFAULT");
            lblVisualSearchRows.Text = Localization.Languages.GetLanString("IDS_RESULTS_PER_PAGE") + @":";
            fraAutoSearch.Text = Localization.Languages.GetLanString("IDS_AUTO_SEARCH");
            chkAutoSearch.Text = Localization.Languages.GetLanString("IDS_ENABLE_AUTO_SEARCH_DEFAULT");
            fraAutoReset.Text = Localization.Languages.GetLanString("IDS_SEARCH_AUTO_RESET");
            chkAutoReset.Text = Localization.Languages.GetLanString("IDS_SEARCH_AUTO_RESET_DESC");
            
            gbMultiServerSearch.Text = Localization.Languages.GetLanString("IDS_MULTI_SERVER_SEARCH");
            chkMultiServerSearch.Text = Localization.Languages.GetLanString("IDS_ENABLE_MULTI_SERVER_SEARCH");
            chkPreserveSelected.Text = Localization.Languages.GetLanString("IDS_PRESERVE_SERVERS_RESET_SEARCH");
        }


        #region Event Handlers 
        /// <summary>
        /// Selecting the whole number on entry lets typed digits replace it instead of appending to
        /// it.
        /// </summary>
        private void UdAlarmPlayPreEvent_Enter(object sender, System.EventArgs e)
        {
            ((VigilNumericUpDown)sender).SelectAll();
        }

        /// <summary>
        /// Every value handler follows the same pattern: copy the control's value into its
        /// setting's Value, then call OnChanging.
        /// </summary>
        private void UdAlarmPlayPreEvent_ValueChanged(System.Object sender, System.EventArgs e)
        {
            _searchSettings.AlarmEventPlaybackPreInterval.Value = (int)udAlarmPlayPreEvent.Value;
            OnChanging(new System.EventArgs());
        }

        /// <summary>
        /// Same select-all behaviour as the pre-event spinner.
        /// </summary>
        private void UdAlarmPlayPostEvent_Enter(object sender, System.EventArgs e)
        {
            ((VigilNumericUpDown)sender).SelectAll();
        }

        private void UdAlarmPlayPostEvent_ValueChanged(System.Object sender, System.EventArgs e)
        {
            _searchSettings.AlarmEventPlaybackPostInterval.Value = (int)udAlarmPlayPostEvent.Value;
            OnChanging(new System.EventArgs());
        }

        private void ChkQuickRetrieve_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            _searchSettings.QuichRetrieveIntervalEnabled.Value = chkQuickRetrieve.Checked;
            OnChanging(new System.EventArgs());
        }

        private void ChkUserServerTime_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            _searchSettings.UseServerTime.Value = chkUserServerTime.Checked;
            OnChanging(new System.EventArgs());
        }

        private void UdPOSSearchHistory_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Reverses the +1 applied on load, so showing 5 stores 4.
            _searchSettings.POSSearchLastSearchedItemCount.Value = (int)udPOSSearchHistory.Value - 1;
            OnChanging(new System.EventArgs());
        }

        private void TxtConnectionTimeoutMinutes_ValueChanged(object sender, EventArgs e)
        {
            // Converts minutes back to seconds, so 10 minutes stores 600.
            _searchSettings.SearchConnectionTimeout.Value = (int)udConnectionTimeoutMinutes.Value * 60;
            OnChanging(new System.EventArgs());
        }

        private void ChkVisualSearch_CheckedChanged(object sender, EventArgs e)
        {
            _searchSettings.VisualSearchDefaultEnabled.Value = chkVisualSearch.Checked;
            OnChanging(new System.EventArgs());
        }

        /// <summary>
        /// Runs on key presses in the spinners wired to it. It reports a change and enables OK even
        /// before the typed text reaches Value. The page must be hosted by frmClientSettings;
        /// otherwise the as-cast yields null and the member access throws.
        /// </summary>
        private void Ud_KeyDown(object sender, KeyEventArgs e)
        {
            OnChanging(new System.EventArgs());

            (ParentForm as frmClientSettings).cmdOK.Enabled = true;
        }

        private void ChkAutoSearch_CheckedChanged(object sender, EventArgs e)
        {
            _searchSettings.AutoSearchDefaultEnabled.Value = chkAutoSearch.Checked;
            OnChanging(new System.EventArgs());
        }

        private void ChkAutoReset_CheckedChanged(object sender, EventArgs e)
        {
            _searchSettings.AutoSearchResetEnabled.Value = chkAutoReset.Checked;
            OnChanging(new System.EventArgs());
        }

        private void ChkMultiServerSearch_CheckedChanged(object sender, EventArgs e)
        {
            // While the group is hidden (client as main interface) a change writes nothing and
            // leaves the other frames' enabled state as the designer set it. Visible itself reads
            // false while the page is being built, so the stored setting decides.
            if (SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
                return;

            // Preserve is usable only while multi-server search is on, and server time, auto reset
            // and auto search are usable only while it is off. For example, checking the box
            // enables chkPreserveSelected and greys out those three frames.
            chkPreserveSelected.Enabled = chkMultiServerSearch.Checked;
            
            fraUserServerTime.Enabled = fraAutoReset.Enabled = fraAutoSearch.Enabled = !chkMultiServerSearch.Checked;

            _searchSettings.MultiServerSearchEnabled.Value = chkMultiServerSearch.Checked;
            OnChanging(new System.EventArgs());
            
        }

        /// <summary>
        /// This handler only stores the flag. Whether the box can be clicked is set by the
        /// multi-server handler.
        /// </summary>
        private void ChkPreserveSelected_CheckedChanged(object sender, EventArgs e)
        {
            _searchSettings.PreserveSelectedServersOnReset.Value = chkPreserveSelected.Checked;
            OnChanging(new System.EventArgs());
        }

        private void UdVisualSearchResults_ValueChanged(object sender, EventArgs e)
        {
            // The spinner limits this value to 1..9999, so the stored page size always lies in
            // that range.
            _searchSettings.VisualSearchResultsPerPage.Value = (int)udVisualSearchResults.Value;
            OnChanging(new System.EventArgs());
        }
		#endregion
    }
}
