/*
 * A dockable window that lists the door events recorded with a camera's playback, follows the
 * playback position by selecting the matching event, and lets the user jump playback to an event.
 * When the form is shown, LoadEvents fills the list from the playback's event data and shows the
 * associated door, then the saved dock state is restored. Closing the form unsubscribes from frame
 * updates and saves the dock state. The loading flag is shared between LoadEvents and the filter
 * combo handler, which asks the playback to rebuild its event data at the chosen alarm level and
 * then reloads the list. Times are converted both ways between server time (UTC plus a bias in
 * minutes) and local time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using VIGILClient.Garbenia.API;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using static VIGILClient.Garbenia.UI.GarbeniaItemView;

namespace VIGILClient.Garbenia.UI {
    public partial class frmGarbeniaPlaybackEvents : FormVigilBase {
        private readonly CPlayback playback;
        private IContainer components = null;
        private GarbeniaEventsView eventsView;
        private TableLayoutPanel tableLayoutMain;
        private Label lblDoorValue;
        private Label lblFiltering;
        private ComboBox cboEventFilter;
        /// <summary>
        /// Starts true so the combo handler ignores index changes until the first LoadEvents has
        /// finished.
        /// </summary>
        private bool loading = true;

        public frmGarbeniaPlaybackEvents(CPlayback playback) {
            this.playback = playback;
            this.playback.FrameStatusChanged += Playback_FrameStatusChanged;

            InitializeComponent();
            InitializeVigilForm(false);
            Shown += FrmGarbeniaPlaybackEvents_Shown;
        }

        /// <summary>
        /// Server time minus the bias gives UTC, which is then converted to local time; for
        /// example, with a bias of 60, a frame at 14:00 server time becomes 13:00 UTC before the
        /// local conversion.
        /// </summary>
        private void Playback_FrameStatusChanged(object sender, EventArgs e) {
            // pass the current frame time down so the event list selection can track playback position
            SelectItem(DateTime.SpecifyKind(playback.Container.LastFrameTimestamp.AddMinutes(-playback.Server.TimeZoneBiasMinutes), DateTimeKind.Utc).ToLocalTime());
        }

        protected override void LoadResourceStrings() {
            Text = Vigil.Localization.Languages.GetLanString("IDS_GARBENIA_PLAYBACK_EVENTS");

            lblFiltering.Text = $"{Vigil.Localization.Languages.GetLanString("IDS_GARBENIA_EVENT_FILTERING")}:";
            eventsView.EmptyMessage = Vigil.Localization.Languages.GetLanString("IDS_GARBENIA_NO_EVENTS");

            cboEventFilter.Items.Clear();
            // One entry per alarm level, in the order the service returns them; Value keeps the
            // level number so LoadEvents can match it against playback.GarbeniaAlarmLevel.
            foreach (EventAlarmLevel level in LocalServices.Garbenia.EventAlarmLevels) {
                cboEventFilter.Items.Add(new EventFilterItem(level.DisplayName, level.Level));
            }

            // guard against an empty level list
            if (cboEventFilter.Items.Count > 0) {
                cboEventFilter.SelectedIndex = 0;
            }
        }

        public void LoadEvents() {
            // Guards the combo sync below, so that setting SelectedIndex does not call
            // UpdateGarbeniaData and re-enter LoadEvents.
            loading = true;
            eventsView.Clear();
            // Lets pending window messages run, so the cleared view can repaint before a possibly
            // long reload.
            Application.DoEvents();

            // Show the door name this camera is associated with
            DoorStatusItem door = LocalServices.Garbenia.GetAssociatedDoor(playback.Server.VigilConnectAlias, playback.CameraNumber);
            lblDoorValue.Text = door != null ? door.Door : Vigil.Localization.Languages.GetLanString("IDS_UNKNOWN");

            AddEvents(playback.GarbeniaData);

            // Selects the entry for the playback's current alarm level; if no entry matches, the
            // previous selection is left unchanged.
            for (int i = 0; i < cboEventFilter.Items.Count; ++i) {
                if (((EventFilterItem)cboEventFilter.Items[i]).Value == playback.GarbeniaAlarmLevel) {
                    cboEventFilter.SelectedIndex = i;
                    break;
                }    
            }

            loading = false;
        }

        public void AddEvents(IList<EventInfo> events) {
            if (events == null) return;

            // The busy animation and wait cursor are shown only for lists of 50 or more events.
            bool showBusy = events.Count >= 50;
            if (showBusy) {
                LocalServices.BusyAnimation.Show(this, false);
                Cursor = Cursors.WaitCursor;
            }

            // Updates are locked around the loop so the view does not redraw after every added
            // item.
            eventsView.LockUpdates();

            foreach (EventInfo @event in events) {
                eventsView.AddEvent(@event, false);
            }

            eventsView.UnlockUpdates();

            if (showBusy) {
                LocalServices.BusyAnimation.Hide();
                Cursor = Cursors.Default;
            }
        }

        private void RestoreDockedState() {
            string docked = Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Garbenia", "PlaybackEventsDocked", "");
            // The form is docked only when the stored value converts to true.
            if (Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(docked)) {
                DockController.DockDockableForm(this, Vigil.Localization.Languages.GetLanString("IDS_GARBENIA_PLAYBACK_EVENTS"));
            }
        }

        private void SaveDockedState() {
            // Only Docked is saved as docked. Every other dock status is stored as 0.
            bool docked = DockStatus == Vigil.Gui.Forms.DockStatus.Docked;
            // Stored as a DWORD with the value 1 or 0, which RestoreDockedState reads back.
            Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Garbenia", "PlaybackEventsDocked", docked ? "1" : "0");
        }

        private void FrmGarbeniaPlaybackEvents_Shown(object sender, EventArgs e) {
            LoadEvents();
            RestoreDockedState();
        }

        private void FrmGarbeniaEvents_FormClosing(object sender, FormClosingEventArgs e) {
            // Removing the handler stops the playback from calling into this form after it closes.
            playback.FrameStatusChanged -= Playback_FrameStatusChanged;

            SaveDockedState();
        }

        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);

            // Docking messages are forwarded after the base handling, and only while docking is
            // enabled.
            if (DisableDocking == false) {
                DockController.ProcessProc(m, this, Vigil.Localization.Languages.GetLanString("IDS_GARBENIA_PLAYBACK_EVENTS"));
            }
        }

        private void EventsView_ItemClicked(object sender, GarbeniaItemViewArgs e) {
            // This reverses the conversion in Playback_FrameStatusChanged: local time to UTC, then
            // plus the bias to get server time. Playback is paused first, so it holds at the cued
            // event.
            DateTime ts = ((GarbeniaEventItem)e.Item).LocalDate;
            if (!playback.Paused) {
                playback.Paused = true;
            }
            playback.CueToTime(ts.ToUniversalTime().AddMinutes(playback.Server.TimeZoneBiasMinutes));
        }

        /// <summary>
        /// Matching is done on formatted strings down to the second, so sub-second differences are
        /// ignored. The first item with that second is selected, and if nothing matches, the
        /// selection stays as it was. The date must be in local time.
        /// </summary>
        public void SelectItem(DateTime date) {
            string ts = date.ToString("yyyyMMddHHmmss");
            for (int i = 0; i < eventsView.Items.Count; ++i) {
                if (eventsView.Items[i] is GarbeniaEventItem item && item.LocalDate.ToString("yyyyMMddHHmmss") == ts) {
                    eventsView.SelectItem(i, false);
                    return;
                }
            }
        }

        /// <summary>
        /// The selected item's Value is the alarm level that the playback uses to rebuild its event
        /// data.
        /// </summary>
        private void CboEventFilter_SelectedIndexChanged(object sender, EventArgs e) {
            if (loading == false) {
                // update the data and reload the list of events
                playback.UpdateGarbeniaData(((EventFilterItem)cboEventFilter.SelectedItem).Value);
                LoadEvents();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The layout has three rows: the door name spanning both columns, then the filter label
        /// and combo, and then the event list, which fills the remaining height.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGarbeniaPlaybackEvents));
            tableLayoutMain = new TableLayoutPanel();
            cboEventFilter = new VigilComboBox();
            eventsView = new GarbeniaEventsView();
            lblDoorValue = new Label();
            lblFiltering = new Label();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(cboEventFilter, 1, 1);
            tableLayoutMain.Controls.Add(eventsView, 0, 2);
            tableLayoutMain.Controls.Add(lblDoorValue, 0, 0);
            tableLayoutMain.Controls.Add(lblFiltering, 0, 1);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 3;
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutMain.Size = new System.Drawing.Size(272, 461);
            tableLayoutMain.TabIndex = 5;
            // 
            // cboEventFilter
            // 
            cboEventFilter.Dock = DockStyle.Fill;
            cboEventFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEventFilter.FormattingEnabled = true;
            cboEventFilter.Location = new System.Drawing.Point(95, 28);
            cboEventFilter.Name = "cboEventFilter";
            cboEventFilter.Size = new System.Drawing.Size(174, 21);
            cboEventFilter.TabIndex = 7;
            cboEventFilter.SelectedIndexChanged += CboEventFilter_SelectedIndexChanged;
            // 
            // eventsView
            // 
            eventsView.BackColor = System.Drawing.Color.White;
            tableLayoutMain.SetColumnSpan(eventsView, 2);
            eventsView.Dock = DockStyle.Fill;
            eventsView.EmptyMessage = "";
            eventsView.ItemsReversed = false;
            eventsView.Location = new System.Drawing.Point(3, 55);
            eventsView.Name = "eventsView";
            eventsView.Size = new System.Drawing.Size(266, 403);
            eventsView.TabIndex = 4;
            eventsView.ItemClicked += EventsView_ItemClicked;
            // 
            // lblDoorValue
            // 
            lblDoorValue.Anchor = AnchorStyles.None;
            lblDoorValue.AutoSize = true;
            tableLayoutMain.SetColumnSpan(lblDoorValue, 2);
            lblDoorValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblDoorValue.Location = new System.Drawing.Point(98, 6);
            lblDoorValue.Margin = new Padding(0, 6, 0, 6);
            lblDoorValue.Name = "lblDoorValue";
            lblDoorValue.Size = new System.Drawing.Size(76, 13);
            lblDoorValue.TabIndex = 5;
            lblDoorValue.Text = "_Door Name";
            // 
            // lblFiltering
            // 
            lblFiltering.Anchor = AnchorStyles.Right;
            lblFiltering.AutoSize = true;
            lblFiltering.Location = new System.Drawing.Point(3, 32);
            lblFiltering.Name = "lblFiltering";
            lblFiltering.Size = new System.Drawing.Size(86, 13);
            lblFiltering.TabIndex = 6;
            lblFiltering.Text = "_Event Filtering:";
            // 
            // frmGarbeniaPlaybackEvents
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 473);
            Controls.Add(tableLayoutMain);
            DockedImageKey = "GarbeniaEvents";
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MinimumSize = new System.Drawing.Size(300, 200);
            Name = "frmGarbeniaPlaybackEvents";
            Padding = new Padding(6);
            Text = "_Playback Door Events";
            FormClosing += FrmGarbeniaEvents_FormClosing;
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// A combo entry that pairs a display name with an alarm level; ToString supplies the text
        /// the combo shows.
        /// </summary>
        private class EventFilterItem {
            public string Text { get; set; }
            public int Value { get; set; }

            public EventFilterItem(string text, int value) {
                Text = text;
                Value = value;
            }

            public override string ToString() {
                return Text;
            }
        }

    }
}
