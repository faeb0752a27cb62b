/*
 * Connects the client to a Garbenia server and keeps its door, camera, zone and event data
 * available to the main window and the live viewers. Initialize reads the first configured login,
 * builds the API client and two background updaters, and then calls LoadScope. LoadScope fetches
 * the server's scope, filters it by the UI's allowed server aliases and starts polling. Updater
 * callbacks store events under eventsLock and use BeginInvoke to move work onto the UI form's
 * thread, where the UI, the live events form and the live-feed OSD are refreshed. Deinitialize
 * stops the updaters, detaches the handlers and closes the forms; Initialize calls it first, so
 * the provider can be initialized again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClientSettings = VIGILClient.ClientSettings;
using Garbenia = VIGILClient.Garbenia;
using Localization = Vigil.Localization;
using Vigil.Gui;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.API;
using VIGILClient.Garbenia.UI;
using VIGILClient.Live;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders {
	internal class GarbeniaProvider : ILocalServiceProvider {
		/// <summary>
		/// Returned through the explicit ILocalServiceProvider.StartOption property; it defaults to
		/// starting after the main UI is displayed.
		/// </summary>
		private readonly LocalServiceStartOption startOption;

		private Garbenia.UI.IGarbeniaUI ui;
		private GarbeniaAPI api;
		private Garbenia.DoorStatusUpdater doorStatusUpdater;
		private Garbenia.EventUpdater eventUpdater;

		/// <summary>
		/// The three form fields hold at most one open instance each; the Show methods reuse that
		/// instance until it is disposed, and CloseForms resets the fields to null.
		/// </summary>
		private Garbenia.UI.frmGarbeniaPeople peopleForm;
		private Garbenia.UI.frmGarbeniaLiveEvents doorEventsForm;
		private Garbenia.UI.frmGarbeniaSearchEvents doorEventsSearchForm;

		private readonly object eventsLock = new object();
		/// <summary>
		/// Rolling buffer of at most 100 events, oldest first. It is written on the updater
		/// callback and read by GetCurrentEvents, so every access takes eventsLock. It is null
		/// until the first update and again after Deinitialize.
		/// </summary>
		private List<EventInfo> currentEvents;
		/// <summary>
		/// Only read and written in UpdateLiveOSD, which always runs on the UI form's thread
		/// through BeginInvoke.
		/// </summary>
		private string lastEventUpdaterGuid;

		/// <summary>
		/// Server-side minimum refresh intervals, loaded by LoadScope; the poll interval used is
		/// whichever is larger, this or the configured one.
		/// </summary>
		private RefreshRates refreshRates;
		
		public bool UsingGarbenia { get; private set; }
		
		public ClientSettings.GarbeniaSettings.LoginSettings LoginSettings { get; private set; }

		public IEnumerable<DoorStatusItem> CurrentDoors { get; private set; }
		public IEnumerable<Camera> CurrentCameras { get; private set; }
		public IEnumerable<Zone> CurrentZones { get; private set; }
		public IEnumerable<VideoAppliance> CurrentApplicances { get; private set; }
		public IEnumerable<EventAlarmLevel> EventAlarmLevels { get; private set; }

		public GarbeniaProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartAfterMainUiDisplayed) {
			this.startOption = startOption;
		}

		public int CurrentLiveEventsAlarmLevel {
			get {
				if (eventUpdater == null) {
					return 0;
				}

				return eventUpdater.CurrentAlarmLevel;
			}
			// Changing the level restarts the event updater with the new level. The OSD is cleared
			// on every live form that shows the Garbenia OSD, so records from the old level do not
			// mix with the new ones. Setting the current value again does nothing.
			set {
				if (eventUpdater != null && eventUpdater.CurrentAlarmLevel != value) {
					eventUpdater.Stop();

					eventUpdater.CurrentAlarmLevel = value;

					if (doorEventsForm != null && !(doorEventsForm.IsDisposed)) {
						doorEventsForm.SelectEventAlarmLevel(value);
					}
					foreach (ILiveViewerForm liveForm in LocalServices.LiveProvider.LiveForms.Where(f => (f != null && f.LiveFeed != null && f.LiveFeed.OSDVisible && f.LiveFeed.OSDFeed == COSDConfig.EnumOSDFeed.Garbenia && f.LiveFeed.LiveFeedObject != null))) {
						((ATLLIVEFEEDCLIENTLib.ILiveFeed)liveForm.LiveFeed.LiveFeedObject).OSDClear(false);
					}

					// Takes the larger of the configured interval in milliseconds and the server's
					// rate, e.g. a setting of 2 s gives 2000, and a server rate of 5000 gives
					// 5000.
					int refreshRate = Math.Max((int)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>().EventUpdateIntervalSeconds * 1000, refreshRates.EventRefreshRate);
					eventUpdater.Start("", refreshRate);
				}
			}
		}

		public void Initialize(Garbenia.UI.IGarbeniaUI ui) {
			// Tears down any earlier updaters and forms first, so a second call does not leave the
			// old handlers attached.
			Deinitialize();
			
			ClientSettings.GarbeniaSettings settings = ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>();
			if (!settings.GarbeniaEnabled) {
				return;
			}
			
			// When Garbenia is disabled or has no logins, the method returns before ui is stored
			// and UsingGarbenia stays false.
			if (settings.Logins.Value.Count == 0) {
				return;
			}

			this.ui = ui;

			// Only the first configured login is used, even when more are present.
			LoginSettings = settings.Logins.Value[0];
			
			UsingGarbenia = true;
			api = new GarbeniaAPI(
				LoginSettings.APIEndpoint,
				LoginSettings.APIUsername,
				LoginSettings.APIPassword,
				LoginSettings.UseTokenAuth,
				LoginSettings.LicenseKey,
				(int)settings.APITimeoutSeconds);

			doorStatusUpdater = new Garbenia.DoorStatusUpdater(LoginSettings);
			doorStatusUpdater.OnUpdate += new EventHandler<Garbenia.DoorStatusUpdater.DoorStatusUpdateArgs>(DoorStatusUpdater_OnUpdate);

			eventUpdater = new Garbenia.EventUpdater(LoginSettings);
			eventUpdater.OnUpdate += new EventHandler<Garbenia.EventUpdater.EventUpdateArgs>(EventUpdater_OnUpdate);
			
			ui.UpdateGarbeniaEnabled();
			LoadScope();
		}

		public void Deinitialize() {
			CloseForms();

			if (doorStatusUpdater != null) {
				doorStatusUpdater.Stop();
				// Removing with a new delegate works because delegate equality compares the target
				// and the method, not the instance.
				doorStatusUpdater.OnUpdate -= new EventHandler<Garbenia.DoorStatusUpdater.DoorStatusUpdateArgs>(this.DoorStatusUpdater_OnUpdate);
			}
			if (eventUpdater != null) {
				eventUpdater.Stop();
				eventUpdater.OnUpdate -= new EventHandler<Garbenia.EventUpdater.EventUpdateArgs>(EventUpdater_OnUpdate);
			}

			currentEvents = null;
			UsingGarbenia = false;
			if (ui != null) {
				ui.UpdateGarbeniaEnabled();
			}
		}

		public void LoadScope() {
			ui.StartBusy();
			// Polling is stopped and forms are closed before the scope reloads, because the forms
			// and updaters were built from the old door list.
			doorStatusUpdater.Stop();
			eventUpdater.Stop();

			CloseForms();
			
			// When any API call throws, the remaining steps are skipped and both updaters stay
			// stopped until the next successful LoadScope.
			bool doFlagError = false;
			try {
				api.LoadVersion();

				api.ClearScope();

				refreshRates = api.GetRefreshRates();

				EventAlarmLevels = api.GetEventAlarmLevels().Values;

				CurrentZones = api.GetZones((int)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>().MaxZones).Values;

				// Keying by Id removes duplicate doors; the last item seen for an Id wins.
				Dictionary<string, DoorStatusItem> d = new Dictionary<string, DoorStatusItem>();
				foreach (DoorStatusItem ds in api.GetDoorStatuses(null, "").Values) {
					d[ds.Id] = ds;
				}
				CurrentDoors = d.Values;

				// Gathers the distinct camera ids referenced by any door, so each camera is
				// requested once; when no door has a camera, the API call is skipped.
				Dictionary<string, string> camIdsHash = new Dictionary<string, string>();
				foreach (DoorStatusItem ds in CurrentDoors) {
					if (!string.IsNullOrEmpty(ds.InCameraId)) {
						camIdsHash[ds.InCameraId] = ds.InCameraId;
					}
					if (!string.IsNullOrEmpty(ds.OutCameraId)) {
						camIdsHash[ds.OutCameraId] = ds.OutCameraId;
					}
				}
				if (camIdsHash.Count > 0) {
					GetCamerasResponse cams = api.GetCameras(camIdsHash.Keys.ToList());
					CurrentCameras = cams.Values;
				} else {
					CurrentCameras = new List<Camera>();
				}

				// Has to run after the cameras are loaded, since doors are kept or dropped by
				// whether their cameras survive the filter.
				FilterDoorsAndCamerasByAllowedServerAliases();

				if (ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>().LoadVideoAppliances.Value) {
					GetVideoAppliancesResponse vaRes = api.GetVideoAppliances(null);
					CurrentApplicances = vaRes.Values;
				} else {
					CurrentApplicances = new List<VideoAppliance>();
				}

				// Stays null when no alias filter is active; otherwise it lists exactly the doors
				// that survived filtering.
				List<string> doorIdsToPoll = null;
				if (ui.AllowedServerAliases != null && ui.AllowedServerAliases.Count() > 0) {
					doorIdsToPoll = new List<string>();
					foreach (DoorStatusItem ds in CurrentDoors) {
						doorIdsToPoll.Add(ds.Id);
					}
				}

				int refreshRate = Math.Max((int)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>().DoorUpdateIntervalSeconds * 1000, refreshRates.DoorStatusRefreshRate);
				doorStatusUpdater.Start(doorIdsToPoll, refreshRate);

				refreshRate = Math.Max((int)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>().EventUpdateIntervalSeconds * 1000, refreshRates.EventRefreshRate);
				eventUpdater.Start("", refreshRate);
			} catch (GarbeniaAPIException) {
				doFlagError = true;
			}

			// The UI is updated and busy state is cleared before the modal error box, so the box
			// does not appear while the UI still shows busy.
			ui.UpdateGarbeniaUI(doFlagError);
			ui.StopBusy();
			if (doFlagError) {
				VigilMessageBox.Show(Localization.Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), ui.Form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void RefreshDoorStatus(string doorId = "") {
			List<string> doorIds = new List<string>();
			// A null or empty id produces an empty list rather than a list holding an empty
			// string.
			if (!string.IsNullOrEmpty(doorId)) {
				doorIds.Add(doorId);
			}
			RefreshDoorStatus(doorIds);
		}
		public void RefreshDoorStatus(IEnumerable<string> doorIds) {
			ui.StartBusy();

			bool doFlagError = false;
			GetDoorStatusesResponse res = null;
			try {
				res = api.GetDoorStatuses(doorIds, "");
			} catch (GarbeniaAPIException) {
				doFlagError = true;
			}

			// The UI receives statuses only when the call succeeded, because res is still null
			// after a failure.
			if (!doFlagError) {
				ui.UpdateDoorStatuses(res.Values);
			}

			ui.StopBusy();
			if (doFlagError) {
				VigilMessageBox.Show(Localization.Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), ui.Form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void UnlockDoor(string doorId) {
			ui.StartBusy();

			bool doFlagError = false;
			try {
				// Failures are reported only by the message box; no result is returned to the
				// caller.
				api.UnlockDoor(doorId, -1);
			} catch (GarbeniaAPIException) {
				doFlagError = true;
			}

			ui.StopBusy();
			if (doFlagError) {
				VigilMessageBox.Show(Localization.Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), ui.Form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void ShowPeople() {
			if (peopleForm == null || peopleForm.IsDisposed) {
				peopleForm = new frmGarbeniaPeople(api);
				peopleForm.Show(ui.Form);
			} else {
				if (peopleForm.WindowState == FormWindowState.Minimized) {
					peopleForm.WindowState = FormWindowState.Normal;
				}
				peopleForm.BringToFront();
			}
		}

		public frmGarbeniaLiveEvents ShowLiveEvents(string doorId, bool? docked = null) {
			// Returns null until LoadScope has loaded the alarm levels while Garbenia is in use.
			if (!UsingGarbenia || EventAlarmLevels == null) {
				return null;
			}

			if (doorEventsForm == null || doorEventsForm.IsDisposed) {
				// The last argument is true only when no docked state was requested.
				doorEventsForm = new(CurrentDoors, doorId, !docked.HasValue);
				doorEventsForm.Show(ui.Form);
			} else {
				doorEventsForm.Show();
				if (doorEventsForm.WindowState == FormWindowState.Minimized) {
					doorEventsForm.WindowState = FormWindowState.Normal;
				}
				doorEventsForm.SelectDoor(doorId);
			}
			// A requested docked state is applied to both new and reused forms.
			if (docked.HasValue) {
				doorEventsForm.ToggleDockedState(docked.Value);
			}

			return doorEventsForm;
		}

		public void ShowEventSearch(string doorId) {
			if (doorEventsSearchForm == null || doorEventsSearchForm.IsDisposed) {
				// Thumbnail use follows the same rule as the scope filter: it is on only when the
				// UI supplies at least one allowed alias.
				bool useVigilUserThumbnails = ui.AllowedServerAliases != null && ui.AllowedServerAliases.Count() > 0;
				doorEventsSearchForm = new(api, CurrentDoors, doorId, useVigilUserThumbnails);
				doorEventsSearchForm.Show(ui.Form);
			} else {
				if (doorEventsSearchForm.WindowState == FormWindowState.Minimized) {
					doorEventsSearchForm.WindowState = FormWindowState.Normal;
				}
				doorEventsSearchForm.BringToFront();
				doorEventsSearchForm.SelectDoor(doorId);
			}
		}

		public DoorStatusItem GetAssociatedDoor(string vigilConnectAlias, int serverCameraNumber) {
			if (CurrentCameras == null || CurrentCameras.Count() == 0 || string.IsNullOrEmpty(vigilConnectAlias)) {
				return null;
			}
			
			// Turns the zero-based server camera number into the one-based value stored in
			// DvrCamera, e.g. camera 0 on alias "abc" matches a camera with serial "ABC" and
			// DvrCamera "1".
			serverCameraNumber += 1;

			// The serial comparison ignores case by uppercasing both sides; cameras without a
			// serial never match.
			Camera cam = CurrentCameras.FirstOrDefault(c => !string.IsNullOrEmpty(c.DvrSerial) && c.DvrSerial.ToUpper() == vigilConnectAlias.ToUpper() && c.DvrCamera == serverCameraNumber.ToString());
			if (cam != null) {
				// Returns the first door that uses the camera as either its in camera or its out
				// camera.
				return CurrentDoors.FirstOrDefault(d => d.InCameraId == cam.Id || d.OutCameraId == cam.Id);
			}

			return null;
		}

		/// <summary>
		/// Returns a copy taken under the lock, so callers can enumerate it while updates keep
		/// arriving; null means no update has been received yet.
		/// </summary>
		public IList<EventInfo> GetCurrentEvents() {
			lock (eventsLock) {
				if (currentEvents == null) {
					return null;
				}

				List<EventInfo> list = new List<EventInfo>();
				foreach (EventInfo me in currentEvents) {
					list.Add(me);
				}

				return list;
			}
		}

		public IList<EventInfo> GetEventHistory(DateTime startTimeUTC, DateTime endTimeUTC, IEnumerable<string> doorIds, int minAlarmValue) {
			GetEventHistoryResponse response = null;

			bool doFlagError = false;
			ui.StartBusy();

			try {
				response = api.GetEventHistory(startTimeUTC, endTimeUTC, doorIds, null, null, minAlarmValue, 100);
			} catch (GarbeniaAPIException) {
				doFlagError = true;
			}

			ui.StopBusy();
			if (doFlagError) {
				VigilMessageBox.Show(Localization.Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), ui.Form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}

			// Results come back in reverse of the order the API returned them; null means the
			// request failed and the user has already been shown an error.
			return response.Values.Reverse().ToList();
		}

		/// <summary>
		/// API failures are swallowed here and come back as null, without a message box.
		/// </summary>
		public System.Drawing.Image GetPersonImage(string personId) {
			try {
				return api.GetPersonImage(personId);
			} catch (GarbeniaAPIException) {
			}

			return null;
		}

		public void CloseForms() {
			if (peopleForm != null && !(peopleForm.IsDisposed)) {
				peopleForm.Close();
				// Each field is nulled after Close, so the next Show call creates a fresh form.
				peopleForm = null;
			}
			if (doorEventsForm != null && !(doorEventsForm.IsDisposed)) {
				doorEventsForm.Close();
				doorEventsForm = null;
			}
			if (doorEventsSearchForm != null && !(doorEventsSearchForm.IsDisposed)) {
				doorEventsSearchForm.Close();
				doorEventsSearchForm = null;
			}
		}

		private void DoorStatusUpdater_OnUpdate(object sender, Garbenia.DoorStatusUpdater.DoorStatusUpdateArgs e) {
			// Updates that arrive before the form has a window handle are dropped, since
			// BeginInvoke needs one; a null status set is passed on as null.
			if (ui.Form.IsHandleCreated) {
				IEnumerable<DoorStatusItem> doors = e.DoorStatuses?.Values;
				ui.Form.BeginInvoke((MethodInvoker) (() => ui.UpdateDoorStatuses(doors)));
			}
		}

		private void EventUpdater_OnUpdate(object sender, Garbenia.EventUpdater.EventUpdateArgs e) {
			List<EventInfo> newEvents = new List<EventInfo>();
			List<EventInfo> newDoorEvents = new List<EventInfo>();
			lock (eventsLock) {
				if (currentEvents == null) {
					currentEvents = new List<EventInfo>();
				}

				// the events returned by the update are in the reverse order (newest at index 0) but
				// to make better sense in the forms we want them stored in the correct order (oldest at index 0).
				for (int i = e.Events.Count - 1; i >= 0; --i) {
					EventInfo ev = e.Events[i];

					currentEvents.Add(ev);
					newEvents.Add(ev);

					if (!string.IsNullOrEmpty(ev.DoorId)) {
						newDoorEvents.Add(ev);
					}

					// only keep track of the newest 100 events.
					if (currentEvents.Count > 100) {
						currentEvents.RemoveAt(0);
					}
				}
			}

			if (ui.Form.IsHandleCreated) {
				// Both lists were built under the lock, and the work is queued to the UI thread,
				// which owns the forms and the live feeds.
				ui.Form.BeginInvoke((MethodInvoker) (() => UpdateDoorEventsForm(newEvents, e.UpdaterGuid)));
				ui.Form.BeginInvoke((MethodInvoker) (() => UpdateLiveOSD(newDoorEvents, e.UpdaterGuid)));
			}
		}
		private void UpdateDoorEventsForm(IList<EventInfo> events, string updaterGuid) {
			if (doorEventsForm != null && !(doorEventsForm.IsDisposed)) {
				doorEventsForm.AddEvents(events, updaterGuid);
			}
		}
		private void UpdateLiveOSD(IList<EventInfo> events, string updaterGuid) {
			// only update the live OSD with new events.
			if (this.lastEventUpdaterGuid != updaterGuid) {
				this.lastEventUpdaterGuid = updaterGuid;
				return;
			}

			ClientSettings.GarbeniaSettings settings = ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>();
			// Walks newest to oldest, because events arrive stored oldest first.
			for (int i = events.Count - 1; i >= 0; --i) {
				EventInfo e = events[i];

				foreach (ILiveViewerForm liveForm in LocalServices.LiveProvider.LiveForms.Where(f => (f != null && f.HasGarbeniaDoor(e.DoorId) && f.LiveFeed != null && f.LiveFeed.LiveFeedObject != null))) {
					if (liveForm.LiveFeed.OSDVisible && liveForm.LiveFeed.OSDFeed == COSDConfig.EnumOSDFeed.Garbenia) {
						COSDConfig.OSDAddRecordGarbenia(liveForm.LiveFeed.LiveFeedObject, e, liveForm.Server);
					}

					// A failed image fetch is ignored, so the remaining live forms and events
					// still get their OSD records.
					if (!string.IsNullOrEmpty(e.PersonId) && settings.ShowPersonImageOnLive.Value) {
						try {
							liveForm.ShowPersonImage(api.GetPersonImage(e.PersonId));
						} catch (GarbeniaAPIException) {
						}
					}
				}
			}
		}

		private void FilterDoorsAndCamerasByAllowedServerAliases() {
			// With no alias list, every door and camera is kept.
			if (ui.AllowedServerAliases == null || ui.AllowedServerAliases.Count() == 0) {
				return;
			}

			// Aliases are uppercased so matching against DvrSerial ignores case; empty aliases are
			// skipped.
			Dictionary<string, bool> aliases = new Dictionary<string, bool>();
			foreach (string alias in ui.AllowedServerAliases) {
				if (!string.IsNullOrEmpty(alias)) {
					aliases[alias.ToUpper()] = true;
				}
			}

			List<Camera> cameras = new List<Camera>();
			Dictionary<string, bool> camIds = new Dictionary<string, bool>();
			foreach (Camera c in CurrentCameras.Where(c => !string.IsNullOrEmpty(c.DvrSerial))) {
				if (aliases.ContainsKey(c.DvrSerial.ToUpper())) {
					cameras.Add(c);
					camIds[c.Id] = true;
				}
			}
			CurrentCameras = cameras;

			List<DoorStatusItem> doors = new List<DoorStatusItem>();
			foreach (DoorStatusItem d in CurrentDoors) {
				// A door is kept when either its in camera or its out camera passed the filter,
				// e.g. a door whose in camera was dropped but whose out camera is allowed stays.
				if (!string.IsNullOrEmpty(d.InCameraId) && camIds.ContainsKey(d.InCameraId) || !string.IsNullOrEmpty(d.OutCameraId) && camIds.ContainsKey(d.OutCameraId)) {
					doors.Add(d);
				}
			}
			CurrentDoors = doors;
		}


		/// <summary>
		/// Intentionally empty: setup happens in Initialize, not when the service runs.
		/// </summary>
		void ILocalServiceProvider.Run() {
		}

		void ILocalServiceProvider.Destroy() {
			Deinitialize();
		}

		LocalServiceStartOption ILocalServiceProvider.StartOption => startOption;
	}
}
