using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using VIGILClient.Garbenia.API;
using VIGILClient.MainUI;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.Garbenia.UI
{
	public partial class frmGarbeniaLiveEvents : FormVigilBase
	{
		/// <summary>
		/// DoorItem contains information about a dropdown item in the doors dropdown
		/// </summary>
		private class DoorItem
		{
			public string Name { get; set; }
			public string Id { get; set; }

			public override string ToString()
			{
				return Name;
			}
		}

		private class EventFilterItem
		{
			public string Text { get; set; }
			public int Value { get; set; }

			public EventFilterItem(string text, int value)
			{
				this.Text = text;
				this.Value = value;
			}

			public override string ToString()
			{
				return this.Text;
			}
		}

		/// <summary>
		/// Maps door ID to boolean telling us whether it has cameras assigned.
		/// </summary>
		private readonly Dictionary<string, bool> doorHasCameras = new Dictionary<string, bool>();

		private bool shown;
		private int lastSelectedDropdownIndex;
		private readonly bool loading;
		private readonly bool restoreDockedState;

		/// <summary>
		/// When we load new events, the backend tells us what request they are for.
		/// In the (unlikely) ase that we call LoadEvents more than once in rapid succession, an earlier LoadEvents
		/// call might finish after a later one.  In this case, we do not want to show the first batch of events returned.
		/// </summary>
		private string lastUpdaterGuid = "";

		/// <summary>
		/// Gets the ID of the selected door.  If this is blank, the user is viewing all events.
		/// </summary>
		public string SelectedDoor
		{
			get
			{
				// Assumes an item is always selected; SetupDoors always sets SelectedIndex, at
				// minimum to the "All doors" item.
				return ((DoorItem) this.doorsDropdown.SelectedItem).Id;
			}
		}

		/// <summary>
		/// Creates an instance of the current events form.
		/// </summary>
		/// <param name="doors">List of doors to show in the dropdown box.</param>
		/// <param name="selectedDoorId">The ID of the door to preselect.</param>
		/// <param name="restoreDockedState">true to restore dialog to its last docked/undocked state.
		/// When the form is first loaded, true should only be specified when it is part of a larger workflow (e.g.,
		/// Garbenia statistics) and not when the user opens a live event view directly.</param>
		public frmGarbeniaLiveEvents(IEnumerable<DoorStatusItem> doors, string selectedDoorId, bool restoreDockedState)
		{
			this.restoreDockedState = restoreDockedState;

			this.InitializeComponent();
			this.InitializeVigilForm(false, 120);

			this.Shown += this.FrmGarbeniaEvents_Shown;

			// The loading flag is set around setup so CboEventFilter_SelectedIndexChanged ignores
			// the selections made while the dropdowns are filled, which would otherwise clear the
			// view and write the alarm level back to LocalServices.Garbenia.
			this.loading = true;
			this.SetupEventFilter();
			// SetupDoors raises DoorsDropdown_SelectedIndexChanged, but shown is still false here,
			// so no events are loaded until the form is shown.
			this.SetupDoors(doors, selectedDoorId);
			this.loading = false;
		}

		/// <summary>
		/// Selects the event alarm level the user is currently viewing.
		/// </summary>
		/// <param name="value">Event alarm level to select.</param>
		public void SelectEventAlarmLevel(int value)
		{
			for (int i = 0; i < this.cboEventFilter.Items.Count; ++i)
			{
				// If no item has this value, the current selection is left unchanged.
				if (((EventFilterItem) cboEventFilter.Items[i]).Value == value)
				{
					// Assigning only on change avoids raising SelectedIndexChanged when the level
					// is already selected.
					if (this.cboEventFilter.SelectedIndex != i)
					{
						this.cboEventFilter.SelectedIndex = i;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Selects a particular door given its ID
		/// </summary>
		/// <param name="doorId">Door ID to select.  If this is blank, "<All doors>" will be selected.</param>
		public void SelectDoor(string doorId)
		{
			if (string.IsNullOrEmpty(doorId))
			{
				// Index 0 is always the "All doors" item added first by SetupDoors.
				this.doorsDropdown.SelectedIndex = 0;
				return;
			}

			foreach (DoorItem item in this.doorsDropdown.Items)
			{
				if (item.Id == doorId)
				{
					this.doorsDropdown.SelectedItem = item;
					return;
				}
			}
		}

		/// <summary>
		/// This is just a wrapper for DockForm and UndockForm so they can be called by statistics.
		/// </summary>
		/// <param name="docked">true to dock this form, false to undock it.</param>
		public void ToggleDockedState(bool docked)
		{
			if (docked)
			{
				this.DockForm();
			}
			else
			{
				this.UndockForm();
			}
		}

		/// <summary>
		/// Given a list of doors, loads all the doors into memory.
		/// </summary>
		/// <param name="doors">Door list.</param>
		/// <param name="selectedDoorId">If specified, the door ID to initially select.  We may not have
		/// data for other doors, so when viewing statistics we will only show the doors for which we have data.</param>
		private void SetupDoors(IEnumerable<DoorStatusItem> doors, string selectedDoorId)
		{
			this.doorsDropdown.Items.Clear();

			// Add the default item as the first item.
			this.doorsDropdown.Items.Add(new DoorItem() { Name = "<" + Languages.GetLanString("IDS_GARBENIA_ALL_DOORS", false) + ">" });

			// Stays 0 ("All doors") when selectedDoorId is null, empty or matches no door.
			int selectedIndex = 0;

			// Sort the doors by name.
			var sortedDoors = from d in doors
							  orderby d.Door
							  select d;

			// Go through each sorted door, adding it to the combo box.
			foreach (var door in sortedDoors)
			{
				// Store the index of the door if it's the selected door.
				int index = this.doorsDropdown.Items.Add(new DoorItem { Name = door.Door, Id = door.Id });

				// The "All doors" item has a null Id, so an empty selectedDoorId never matches it.
				if (selectedDoorId == door.Id) selectedIndex = index;

				// Remember whether the door has cameras so we can show the Thumbnail and Video option appropriately.
				bool hasCameras = ((!string.IsNullOrEmpty(door.InCameraId)) || (!string.IsNullOrEmpty(door.OutCameraId)));
				this.doorHasCameras[door.Id] = hasCameras;
			}

			// Now select the selected door.
			this.doorsDropdown.SelectedIndex = selectedIndex;
		}

		#region Globalization

		/// <summary>
		/// Load any resource strings from the unmanaged VIGIL DLL.
		/// </summary>
		protected override void LoadResourceStrings()
		{
			this.Text = Languages.GetLanString("IDS_GARBENIA_LIVE_EVENTS", false);

			this.lblDoor.Text = Languages.GetLanString("IDS_GARBENIA_DOOR", false) + ":";
			this.lblEventFiltering.Text = Languages.GetLanString("IDS_GARBENIA_EVENT_FILTERING", false) + ":";

			this.eventsView.EmptyMessage = Languages.GetLanString("IDS_GARBENIA_LOADING_EVENTS", false);
		}

		#endregion

		/// <summary>
		/// Initializes the event filter dropdown box.
		/// </summary>
		private void SetupEventFilter()
		{
			this.cboEventFilter.Items.Clear();

			// Add a dropdown item for each event alarm level.  These levels include "Met", "Unmet", as well as
			// the numbered alarm levels in the user's configured locale.
			foreach (EventAlarmLevel level in LocalServices.Garbenia.EventAlarmLevels)
			{
				this.cboEventFilter.Items.Add(new EventFilterItem(level.DisplayName, level.Level));
			}

			// Select the first item by default.  We will override this selection when statistics
			// load via SelectEventAlarmLevel calls.
			if (this.cboEventFilter.Items.Count > 0)
			{
				// Runs before SelectEventAlarmLevel so a selection exists even if the stored level
				// is not in the list.
				this.cboEventFilter.SelectedIndex = 0;
			}

			// Select the current event alarm level .  By default, this value is Unmet.  Unless the application
			// is about to shut down, this selection will be preserved in future uses of statistics and live events.
			this.SelectEventAlarmLevel(LocalServices.Garbenia.CurrentLiveEventsAlarmLevel);
		}

		/// <summary>
		/// Loads events into the events list view and subscribes to new events.
		/// </summary>
		private void LoadEvents()
		{
			this.Text = Languages.GetLanString("IDS_GARBENIA_LIVE_EVENTS", false) + " - " + this.doorsDropdown.Text;

			// Clear all events out of the list.
			this.eventsView.Clear();
			// Lets the cleared list repaint before the possibly slow GetCurrentEvents call runs on
			// the UI thread.
			Application.DoEvents();

			// Load the current set of events.
			var events = LocalServices.Garbenia.GetCurrentEvents();
			// An empty updater GUID marks this as a direct load rather than an updater packet.
			this.AddEvents(events, "");

			this.eventsView.Focus();
		}

		/// <summary>
		/// Adds a bunch of events to the events view.
		/// </summary>
		/// <param name="events">Array of event items.  This parameter may be null or contain no items.</param>
		/// <param name="updaterGuid">Identifier identifying which view this events packet came from.
		/// Tells us to show the "No events recently" message.</param>
		public void AddEvents(IList<EventInfo> events, string updaterGuid)
		{
			// Only show the "No Events Recently" message if the user has configured for this form to receive updates
			// and this panel has just loaded.  Otherwise, the message will come in every time live events are retrieved.
			bool showNoEventsMessage = (!string.IsNullOrEmpty(updaterGuid) && this.lastUpdaterGuid != updaterGuid);
			this.lastUpdaterGuid = updaterGuid;

			// Filter out all events that aren't from the selected door.
			if (events != null)
			{
				string doorId = ((DoorItem) this.doorsDropdown.SelectedItem).Id;

				if (!string.IsNullOrEmpty(doorId))
				{
					// Iterates backwards so RemoveAt does not shift unvisited items and skip them.
					// This removes items from the caller's list itself.
					for (int i = events.Count - 1; i >= 0; --i)
					{
						if (events[i].DoorId != doorId)
						{
							events.RemoveAt(i);
						}
					}
				}
				else
				{
					// Filter out all events from doors that are not in the doors list.
					for (int i = events.Count - 1; i >= 0; --i)
					{
						// In "All doors" mode the keys of doorHasCameras act as the set of known
						// doors. Events with no DoorId are kept; events from doors not in the
						// dropdown are dropped.
						if ((!string.IsNullOrEmpty(events[i].DoorId)) && (!this.doorHasCameras.ContainsKey(events[i].DoorId)))
						{
							events.RemoveAt(i);
						}
					}
				}
			}

			// If there are no events, we're done.
			if (events is null || events.Count == 0)
			{
				if (showNoEventsMessage)
				{
					this.eventsView.EmptyMessage = Languages.GetLanString("IDS_GARBENIA_NO_EVENTS", false);
				}

				return;
			}

			// If this is a large number of events, give a visual indication of that.
			bool takesLong = events.Count >= 50;

			if (takesLong)
			{
				LocalServices.BusyAnimation.Show(this, false);
				this.Cursor = Cursors.WaitCursor;
			}

			// Add each event to the events list view.
			this.eventsView.LockUpdates();

			foreach (EventInfo item in events)
			{
				// Short-circuit order keeps the indexer from throwing for a door ID that was never
				// added. Unknown or empty IDs count as having no camera.
				bool hasCamera = (!string.IsNullOrEmpty(item.DoorId) && this.doorHasCameras.ContainsKey(item.DoorId) && this.doorHasCameras[item.DoorId]);

				// Add the item to the list.
				var addedItem = this.eventsView.AddEvent(item, hasCamera);

				// Attach to the actioin events.
				addedItem.LiveClick += this.Item_LiveClick;
				addedItem.PlaybackClick += this.Item_PlaybackClick;
				addedItem.ThumbnailClick += this.Item_ThumbnailClick;
			}

			this.eventsView.UnlockUpdates();

			// Hides the indicator only when it was shown above, using the same flag.
			if (takesLong)
			{
				LocalServices.BusyAnimation.Hide();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Called when a user clicks Playback on an event.
		/// </summary>
		private void Item_PlaybackClick(object sender, EventArgs e)
		{
			GarbeniaEventItem sendingItem = (GarbeniaEventItem) sender;

			// Begin playback.
			if (Program.MainForm.ShowGarbeniaPlayback(sendingItem.DoorId, sendingItem.LocalDate.ToUniversalTime()))
			{
				// If the form is docked, do not automatically minimize the application.
				if (this.DockStatus != DockStatus.Docked)
				{
					this.WindowState = FormWindowState.Minimized;
				}
			}
		}


		/// <summary>
		/// Called when a user clicks Live on an event.
		/// </summary>
		private void Item_LiveClick(object sender, EventArgs e)
		{
			GarbeniaEventItem sendingItem = (GarbeniaEventItem) sender;

			// Nothing else happens when live video could not be opened.
			if (!Program.MainForm.ShowGarbeniaLive(sendingItem.DoorId)) return;

			// If the form is docked, do not automatically minimize the application.
			if (this.DockStatus != DockStatus.Docked)
			{
				this.WindowState = FormWindowState.Minimized;
			}
		}

		/// <summary>
		/// Called when a user clicks thumbnail on an event.
		/// </summary>
		private void Item_ThumbnailClick(object sender, EventArgs e)
		{
			GarbeniaEventItem sendingItem = (GarbeniaEventItem) sender;

			// The thumbnail is shown without minimizing, unlike live video and playback.
			Program.MainForm.ShowGarbeniaThumbnail(sendingItem.DoorId, sendingItem.LocalDate.ToUniversalTime());
		}

		/// <summary>
		/// Possibly re-docks the form, if that was its state last time.
		/// </summary>
		private void RestoreDockedState()
		{
			// A missing or unreadable value converts to false, so the form stays undocked by
			// default.
			if (NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Garbenia", "LiveEventsDocked", ""), false))
			{
				this.DockForm();
			}
		}

		/// <summary>
		/// Attempts to dock events with the docking window.
		/// </summary>
		private void DockForm()
		{
			DockController.DockDockableForm(this, Languages.GetLanString("IDS_GARBENIA_LIVE_EVENTS", false));
		}

		/// <summary>
		/// Called when the user undocks the form.
		/// </summary>
		private void UndockForm()
		{
			DockController.Undock(this, false);
		}

		/// <summary>
		///  Called whenever the form closes or becomes undocked to remember whether or not to redock next time.
		/// </summary>
		private void SaveDockedState()
		{
			// Only the exact Docked status counts. Any other status is saved as undocked.
			bool isDocked = (this.DockStatus == DockStatus.Docked);

			// Written as a DWord of 1 or 0, which RestoreDockedState reads back as a boolean.
			CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Garbenia", "LiveEventsDocked", isDocked ? "1" : "0");
		}

		private void FrmGarbeniaEvents_Shown(object sender, EventArgs e)
		{
			// Must be set before LoadEvents, because later door changes reload only when shown is
			// true.
			this.shown = true;

			// Load the current events.
			this.LoadEvents();

			// Potentially restore the docked state.
			if (this.restoreDockedState)
			{
				// Docking happens after events load, and only when the caller asked for it.
				this.RestoreDockedState();
			}
		}

		private void FrmGarbeniaEvents_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Remember whether we were docked.
			this.SaveDockedState();
		}

		/// <summary>
		/// Called when a new item is selected in the doors combo box.
		/// </summary>
		private void DoorsDropdown_SelectedIndexChanged(object sender, EventArgs e)
		{
			// If the selected item changes after the user has given focus to the form,
			// that means that the user wants a fresh set of events.
			if (this.shown && (this.lastSelectedDropdownIndex != doorsDropdown.SelectedIndex))
			{
				// The user has changed the selected item.  Refresh the events.
				LoadEvents();
			}

			// Updated on every change, including those during construction, so the first user
			// change is compared against the initial selection.
			this.lastSelectedDropdownIndex = this.doorsDropdown.SelectedIndex;
		}

		/// <summary>
		/// Passes docking messages to the Docking library.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first, so the docking library sees each message after normal
			// form processing.
			base.WndProc(ref m);

			// When docking is disabled, messages are not passed to DockController.
			if (!this.DisableDocking)
			{
				DockController.ProcessProc(m, this, Languages.GetLanString("IDS_GARBENIA_LIVE_EVENTS", false));
			}
		}

		private void CboEventFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.loading) return;

			// When the event filter changes, reset all the events.

			this.eventsView.EmptyMessage = Languages.GetLanString("IDS_GARBENIA_LOADING_EVENTS", false);
			this.eventsView.Clear();

			// Only the shared alarm level is stored here and the view is cleared. New events
			// arrive through AddEvents, not through LoadEvents.
			LocalServices.Garbenia.CurrentLiveEventsAlarmLevel = ((EventFilterItem) this.cboEventFilter.SelectedItem).Value;
		}

		/// <summary>
		/// Free unmanaaged components from memory.
		/// </summary>
		/// <param name="disposing">True if unmanaged resources should be unloaded from memory.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
