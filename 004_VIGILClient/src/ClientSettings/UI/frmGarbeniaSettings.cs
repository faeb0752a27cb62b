/*
 * Edits the Garbenia settings through a modal dialog. The constructor copies the stored values
 * into the controls while the shared loading flag is set, so those assignments do not count as
 * user edits. Every change handler calls SetDirty, which enables OK, and BtnOK_Click writes the
 * control values back to the settings. The event filter combo is filled when the form is first
 * shown, from the cached alarm levels, or, when that cache is empty, by asking the API with the
 * first stored login; the refresh button always forces the API query.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Localization;
using VIGILClient.Garbenia.API;

namespace VIGILClient.ClientSettings.UI
{
    public partial class frmGarbeniaSettings : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// True while code, not the user, is assigning control values; SetDirty ignores changes
        /// made during that window so OK stays disabled.
        /// </summary>
        private bool loading;

        public frmGarbeniaSettings()
        {
            InitializeComponent();
            base.InitializeVigilForm(false, 120);
            // The combo is filled on Shown rather than here, so the window is already visible
            // before any API request runs.
            base.Shown += FrmGarbeniaSettings_Shown;
            // Stored values must lie within the designer ranges (1-9999 for the intervals, 1-999
            // for playback), or assigning NumericUpDown.Value throws. The designer starts those
            // controls at their maximum, so loading a smaller value fires ValueChanged and updates
            // the singular or plural unit label.
            LoadSettings();
        }

        protected override void LoadResourceStrings()
        {
            // The labels get a colon appended here, so the resource strings themselves carry no
            // trailing colon.
            Text = Languages.GetLanString("IDS_GARBENIA_SETTINGS");
            gbDoors.Text = Languages.GetLanString("IDS_DOORS");
            chkAutoUpdate.Text = Languages.GetLanString("IDS_AUTO_UDPATE_DOOR_STATUS");
            lblDoorsUpdateInterval.Text = Languages.GetLanString("IDS_GARBENIA_UPDATE_INTERVAL") + ":";
            lblDoorSeconds.Text = Languages.GetLanString("IDS_SECONDS_LCASE");
            chkShowDoorIcon.Text = Languages.GetLanString("IDS_GARBENIA_SHOW_DOOR_ICON_LIVE");
            chkShowDoorStatusIcons.Text = Languages.GetLanString("IDS_GARBENIA_SHOW_DOOR_STATUS_ICONS");

            gbEvents.Text = Languages.GetLanString("IDS_GARBENIA_EVENTS");
            lblEventsUpdateInterval.Text = Languages.GetLanString("IDS_LIVE_UPDATE_INTERVAL") + ":";
            lblEventsSeconds.Text = Languages.GetLanString("IDS_SECONDS_LCASE");
            lblEventPlaybackPrePost.Text = Languages.GetLanString("IDS_PLAYBACK_PRE_POST") + ":";
            lblPlaybackMinutes.Text = Languages.GetLanString("IDS_MINUTES_LCASE");
            lblEventFiltering.Text = Languages.GetLanString("IDS_GARBENIA_DEFAULT_EVENT_FILTERING") + ":";
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void FrmGarbeniaSettings_Shown(object sender, System.EventArgs e)
        {
            // Lets the newly shown form paint before LoadEventLevels possibly blocks on a network
            // call.
            Application.DoEvents();
            var settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
            // A non-empty cache is used as it is; an empty cache forces a query to the API.
            LoadEventLevels(settings.EventLevelsCache.VolatileValue.Count > 0);
        }

        private void LoadSettings()
        {
            loading = true;
            var settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
            chkAutoUpdate.Checked = settings.AutoUpdateDoors.VolatileValue;
            udDoorInterval.Value = settings.DoorUpdateIntervalSeconds.VolatileValue;
            chkShowDoorIcon.Checked = settings.ShowDoorIconOnLive.VolatileValue;
            chkShowDoorStatusIcons.Checked = settings.ShowDoorStatusIcons.VolatileValue;

            udEventsInterval.Value = settings.EventUpdateIntervalSeconds.VolatileValue;
            udEventPlayback.Value = settings.EventPlaybackPaddingMinutes.VolatileValue;
            loading = false;
        }

        /// <summary>
        /// Enables OK only for changes made after loading, so a dialog closed without any edits
        /// cannot be accepted.
        /// </summary>
        private void SetDirty()
        {
            if (!loading)
            {
                btnOK.Enabled = true;
            }
        }

        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            var settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
            settings.AutoUpdateDoors.Value = chkAutoUpdate.Checked;
            // The decimal to int casts cannot overflow because the controls cap values at 9999 and
            // 999.
            settings.DoorUpdateIntervalSeconds.Value = (int)udDoorInterval.Value;
            settings.ShowDoorIconOnLive.Value = chkShowDoorIcon.Checked;
            settings.ShowDoorStatusIcons.Value = chkShowDoorStatusIcons.Checked;

            settings.EventUpdateIntervalSeconds.Value = (int)udEventsInterval.Value;
            settings.EventPlaybackPaddingMinutes.Value = (int)udEventPlayback.Value;

            // With an empty combo the stored minimum alarm value is left unchanged.
            if (cboEventFilter.SelectedItem != null)
            {
                settings.EventMinAlarmValue.Value = ((EventFilterItem)cboEventFilter.SelectedItem).Value;
            }
        }

        private void ChkAutoUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            // The interval controls are usable only while auto-update is checked; the designer
            // starts them disabled to match an unchecked box.
            lblDoorsUpdateInterval.Enabled = udDoorInterval.Enabled = lblDoorSeconds.Enabled = chkAutoUpdate.Checked;
            SetDirty();
        }

        private void UdDoorInterval_ValueChanged(object sender, System.EventArgs e)
        {
            // Exactly 1 picks the singular string; for example 1 shows the singular form and 2
            // shows the plural.
            lblDoorSeconds.Text = Languages.GetLanString(udDoorInterval.Value == 1 ? "IDS_SECOND_LCASE" : "IDS_SECONDS_LCASE");
            SetDirty();
        }

        private void UdEventsInterval_ValueChanged(object sender, System.EventArgs e)
        {
            lblEventsSeconds.Text = Languages.GetLanString(udEventsInterval.Value == 1 ? "IDS_SECOND_LCASE" : "IDS_SECONDS_LCASE");
            SetDirty();
        }

        private void UdEventPlayback_ValueChanged(object sender, System.EventArgs e)
        {
            lblPlaybackMinutes.Text = Languages.GetLanString(udEventPlayback.Value == 1 ? "IDS_MINUTE_LCASE" : "IDS_MINUTES_LCASE");
            SetDirty();
        }

        private void ChkShowDoorIcon_CheckedChanged(object sender, System.EventArgs e)
        {
            SetDirty();
        }

        private void CboEventFilter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetDirty();
        }

        private void ChkShowDoorStatusIcons_CheckedChanged(object sender, System.EventArgs e)
        {
            SetDirty();
        }

        private void BtnRefreshEventLevels_Click(object sender, System.EventArgs e)
        {
            // Passing false skips the cache and queries the API, provided at least one login is
            // stored.
            LoadEventLevels(false);
        }

        /// <summary>
        /// When querying, only the first login is used. A GarbeniaAPIException leaves levels null,
        /// so the cache keeps its old contents and the combo is rebuilt from them. On success the
        /// cache is replaced and the form is marked dirty. Either way the combo is then rebuilt
        /// from the cache.
        /// </summary>
        private void LoadEventLevels(bool loadCached)
        {
            var settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
            if (!loadCached && settings.Logins.VolatileValue.Count > 0)
            {
                LocalServices.BusyAnimation.Show(this, false);
                Cursor = Cursors.WaitCursor;
                var api = new GarbeniaAPI(
                    settings.Logins.VolatileValue[0].APIEndpoint,
                    settings.Logins.VolatileValue[0].APIUsername,
                    settings.Logins.VolatileValue[0].APIPassword,
                    settings.Logins.VolatileValue[0].UseTokenAuth,
                    settings.Logins.VolatileValue[0].LicenseKey,
                    (int)settings.APITimeoutSeconds);

                GetEventAlarmLevelsResponse levels = null;
                try
                {
                    levels = api.GetEventAlarmLevels();
                }
                catch (GarbeniaAPIException)
                {
                }

                var cachedLevels = new List<GarbeniaSettings.EventLevelSettings>();
                if (levels != null)
                {
                    foreach (var level in levels.Values)
                    {
                        cachedLevels.Add(new GarbeniaSettings.EventLevelSettings
                        {
                            Name = level.Name,
                            DisplayName = level.DisplayName,
                            Level = level.Level
                        });
                    }
                    settings.EventLevelsCache.Value = cachedLevels;
                    SetDirty();
                }
                LocalServices.BusyAnimation.Hide();
                Cursor = Cursors.Default;
            }

            // Populate combo from cached levels
            cboEventFilter.Items.Clear();
            // Defaults to the first item when no cached level matches the stored minimum. For
            // example, levels 10, 20 and 30 with a stored value of 20 select index 1; if levels
            // repeat, the last match wins.
            int selectedIndex = 0;
            for (int i = 0; i < settings.EventLevelsCache.VolatileValue.Count; i++)
            {
                var level = settings.EventLevelsCache.VolatileValue[i];
                cboEventFilter.Items.Add(new EventFilterItem(level.DisplayName, level.Level));
                // Items[i] is the item just added, because the list was cleared first.
                if (((EventFilterItem)cboEventFilter.Items[i]).Value == settings.EventMinAlarmValue.VolatileValue)
                {
                    selectedIndex = i;
                }
            }

            // Suppresses SetDirty while the selection is set from code.
            loading = true;
            if (cboEventFilter.Items.Count > 0)
            {
                cboEventFilter.SelectedIndex = selectedIndex;
                cboEventFilter.Enabled = true;
            }
            else
            {
                // A disabled empty combo means BtnOK_Click will not touch the stored filter value.
                cboEventFilter.Enabled = false;
            }
            loading = false;
        }

        /// <summary>
        /// Pairs the display name shown in the combo, returned by ToString, with the numeric level
        /// that BtnOK_Click saves.
        /// </summary>
        private class EventFilterItem
        {
            public string Text { get; set; }
            public int Value { get; set; }

            public EventFilterItem(string text, int value)
            {
                Text = text;
                Value = value;
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
