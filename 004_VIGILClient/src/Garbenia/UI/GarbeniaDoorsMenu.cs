/*
 * Builds the context-menu items for one door and sends each click to the shared
 * LocalServices.Garbenia service, passing the door id stored by the constructor. SetupMenu creates
 * four action items plus an event-filtering submenu that has one checkable entry per alarm level
 * the service reports. Check marks are set only while the menu is built, from the service's
 * current live-events alarm level.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Vigil.Localization;

using VIGILClient.Garbenia.API;


namespace VIGILClient.Garbenia.UI {

  public class GarbeniaDoorsMenu {

    public List<ToolStripMenuItem> MenuItems { get; private set; } = null!;

    public GarbeniaDoorsMenu(string doorId) {
      this.doorId = doorId;
      SetupMenu();
    }

    void SetupMenu() {
      // MenuItems gets a new list each time, so calling this again would not append duplicates to
      // an old list.
      MenuItems = [];

      ToolStripMenuItem mnuMomentaryUnlock = new() { Text = Languages.GetLanString("IDS_GARBENIA_MOMENTARY_UNLOCK"), AutoSize = true };
      mnuMomentaryUnlock.Click += MnuMomentaryUnlock_Click;

      ToolStripMenuItem mnuLiveEvents = new() { Text = Languages.GetLanString("IDS_GARBENIA_LIVE_EVENTS"), AutoSize = true };
      mnuLiveEvents.Click += MnuLiveEvents_Click;

      ToolStripMenuItem mnuSearchEvents = new() { Text = Languages.GetLanString("IDS_GARBENIA_SEARCH_EVENTS"), AutoSize = true };
      mnuSearchEvents.Click += MnuSearchEvents_Click;

      ToolStripMenuItem mnuRefreshStatus = new() { Text = Languages.GetLanString("IDS_GARBENIA_REFRESH_STATUS"), AutoSize = true };
      mnuRefreshStatus.Click += MnuRefreshStatus_Click;

      ToolStripMenuItem mnuEventFiltering = new() { Text = Languages.GetLanString("IDS_GARBENIA_EVENT_FILTERING"), AutoSize = true };
      // The service must be set before a menu is built; the null-forgiving operator turns a
      // missing service into a NullReferenceException here.
      foreach (EventAlarmLevel eal in LocalServices.Garbenia!.EventAlarmLevels) {
        // Only the entry whose Level equals the current level is checked; with levels 1, 2 and 3
        // and a current level of 2, just the second entry shows a check.
        EventLevelToolStripMenuItem mnuEFLevel = new() { Text = eal.DisplayName, AutoSize = true, Checked = LocalServices.Garbenia.CurrentLiveEventsAlarmLevel == eal.Level, Level = eal.Level };
        mnuEFLevel.Click += MnuEventLevel_Click;
        mnuEventFiltering.DropDownItems.Add(mnuEFLevel);
      }

      // The order of these adds is the order the items appear in the menu.
      MenuItems.Add(mnuMomentaryUnlock);
      MenuItems.Add(mnuLiveEvents);
      MenuItems.Add(mnuSearchEvents);
      MenuItems.Add(mnuRefreshStatus);
      MenuItems.Add(mnuEventFiltering);
    }

    void MnuMomentaryUnlock_Click(object? sender, EventArgs e) {
      LocalServices.Garbenia!.UnlockDoor(doorId!);
    }

    void MnuLiveEvents_Click(object? sender, EventArgs e) {
      LocalServices.Garbenia!.ShowLiveEvents(doorId!);
    }

    void MnuSearchEvents_Click(object? sender, EventArgs e) {
      LocalServices.Garbenia!.ShowEventSearch(doorId!);
    }

    void MnuRefreshStatus_Click(object? sender, EventArgs e) {
      LocalServices.Garbenia!.RefreshDoorStatus(doorId!);
    }

    void MnuEventLevel_Click(object? sender, EventArgs e) {
      // This handler is attached only to EventLevelToolStripMenuItem instances, so the cast holds.
      LocalServices.Garbenia!.CurrentLiveEventsAlarmLevel = ((EventLevelToolStripMenuItem)sender!).Level;
    }

    readonly string doorId;

    /// <summary>
    /// Carries the alarm level number with the menu entry so one shared click handler can tell
    /// which level was picked.
    /// </summary>
    class EventLevelToolStripMenuItem : ToolStripMenuItem {
      public int Level { get; set; }
    }
  }
}
