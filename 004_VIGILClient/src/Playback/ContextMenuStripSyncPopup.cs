/*
 * Builds a right-click menu of playback synchronization commands and turns item clicks into events
 * for its owner. The constructor creates the items and then replaces their default texts with
 * localized strings. UpdateMenu shows or hides each command from the chosen playback's sync flag
 * and two counts from RunningPlaybacksManager. A click is matched by item name and raised as one
 * of four events, and the two sync events also carry whether the playback acts as master.
 */
using System;
using System.Windows.Forms;

using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback
{
	public class ContextMenuStripSyncPopup : ContextMenuStripBase
	{
		private System.ComponentModel.IContainer components;
        private ToolStripMenuItem mnuUnsync;
        private ToolStripMenuItem mnuUnsyncAll;
        private ToolStripSeparator mnuSyncSep;
        private ToolStripMenuItem mnuSyncToMaster;
        private ToolStripMenuItem mnuSyncAsMaster;
        private ToolStripMenuItem mnuSyncAllToMaster;
        private ToolStripMenuItem mnuSyncAllAsMaster;

        public event EventHandler Unsynchronize;
        public event EventHandler UnsynchronizeAll;
        public event SyncEventHandler Synchronize;
        public event SyncEventHandler SynchronizeAll;

		public ContextMenuStripSyncPopup()
		{
			// InitializeComponent must run first, because LoadResourceStrings writes to the items
			// it creates.
			InitializeComponent();

            LoadResourceStrings();
		}

        protected override void LoadResourceStrings()
        {
            mnuUnsync.Text          = Languages.GetLanString("IDS_UNSYNC_PLAYBACK", false);
            mnuUnsyncAll.Text       = Languages.GetLanString("IDS_UNSYNC_ALL_PLAYBACKS", false);
            mnuSyncToMaster.Text    = Languages.GetLanString("IDS_SYNC_TO_MASTER", false);
            mnuSyncAsMaster.Text    = Languages.GetLanString("IDS_SYNC_AS_MASTER", false);
            mnuSyncAllToMaster.Text = Languages.GetLanString("IDS_SYNC_ALL_TO_MASTER", false);
            mnuSyncAllAsMaster.Text = Languages.GetLanString("IDS_SYNC_ALL_AS_MASTER", false);
        }

        /// <summary>
        /// An index outside 0 to 15, or an empty slot, returns without changes, so the items keep
        /// the visibility set by the previous call.
        /// </summary>
        public void UpdateMenu(int nPlaybackIndex)
        {
            if (nPlaybackIndex >= 0 && nPlaybackIndex < 16)
            {
                CPlayback playback = RunningPlaybacksManager.AllPlaybacks[nPlaybackIndex];
                if (playback == null)
                    return;

                mnuSyncSep.Visible = true;
                // Example: if the first count is 3, the second is 1 and this playback is unsynced,
                // every item except Unsync is shown, and so is the separator.
                int nTotalPlaybackCount = RunningPlaybacksManager.GetPlaybackCount(false, null, false);
                int nSynchedPlaybackCount = RunningPlaybacksManager.GetPlaybackCount(true, null, false);

                mnuUnsync.Visible = playback.SynchronizedPlayback;
                mnuUnsyncAll.Visible = (nSynchedPlaybackCount>0);

                mnuSyncAsMaster.Visible = !playback.SynchronizedPlayback;
                mnuSyncToMaster.Visible = !playback.SynchronizedPlayback && (nSynchedPlaybackCount>0);
                mnuSyncAllAsMaster.Visible = (nTotalPlaybackCount>1) && (nSynchedPlaybackCount!=nTotalPlaybackCount);
                mnuSyncAllToMaster.Visible = (nSynchedPlaybackCount>0) && (nSynchedPlaybackCount!=nTotalPlaybackCount);

                // The separator shows only when the unsync group and the sync group each have at
                // least one visible item.
                mnuSyncSep.Visible = (mnuUnsync.Visible || mnuUnsyncAll.Visible) && (mnuSyncAsMaster.Visible || mnuSyncToMaster.Visible || mnuSyncAllAsMaster.Visible || mnuSyncAllToMaster.Visible);
            }
        }

        private void ContextMenuStripSyncPopup_ItemClicked(object sender, EventArgs eventArgs)
        {
            // Items are told apart by Name, so each case label must match the Name set in
            // InitializeComponent, and a renamed item would raise nothing.
            switch ((sender as ToolStripItem).Name)
            {
                case "mnuUnsync":
                    // Subscribers receive a null sender rather than this menu or the clicked item.
                    Unsynchronize?.Invoke(null, new EventArgs());
                    break;

                case "mnuUnsyncAll":
                    UnsynchronizeAll?.Invoke(null, new EventArgs());
                    break;

                case "mnuSyncToMaster":
                    // AsMaster is false for the ToMaster items and true for the AsMaster items.
                    Synchronize?.Invoke(null, new SyncEventArgs{ AsMaster = false });
                    break;

                case "mnuSyncAsMaster":
                    Synchronize?.Invoke(null, new SyncEventArgs { AsMaster = true });
                    break;

                case "mnuSyncAllToMaster":
                    SynchronizeAll?.Invoke(null, new SyncEventArgs { AsMaster = false });
                    break;

                case "mnuSyncAllAsMaster":
                    SynchronizeAll?.Invoke(null, new SyncEventArgs { AsMaster = true });
                    break;
            }
        }

        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				// components is the container created in InitializeComponent, and it is released
				// only on an explicit dispose.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuUnsync = new ToolStripMenuItem();
            this.mnuUnsyncAll = new ToolStripMenuItem();
            this.mnuSyncSep = new ToolStripSeparator();
            this.mnuSyncToMaster = new ToolStripMenuItem();
            this.mnuSyncAsMaster = new ToolStripMenuItem();
            this.mnuSyncAllToMaster = new ToolStripMenuItem();
            this.mnuSyncAllAsMaster = new ToolStripMenuItem();
            // 
            // mnuUnsync
            // 
            this.mnuUnsync.Available = true;
            this.mnuUnsync.Checked = false;
            this.mnuUnsync.Enabled = true;
            this.mnuUnsync.Name = "mnuUnsync";
            this.mnuUnsync.Text = "_Unsync this Playback";
            this.mnuUnsync.Click += new System.EventHandler(this.ContextMenuStripSyncPopup_ItemClicked);
            // 
            // mnuUnsyncAll
            // 
            this.mnuUnsyncAll.Available = true;
            this.mnuUnsyncAll.Checked = false;
            this.mnuUnsyncAll.Enabled = true;
            this.mnuUnsyncAll.Name = "mnuUnsyncAll";
            this.mnuUnsyncAll.Text = "_Unsync All Playbacks";
            this.mnuUnsyncAll.Click += new System.EventHandler(this.ContextMenuStripSyncPopup_ItemClicked);
            // 
            // mnuSyncSep
            // 
            this.mnuSyncSep.Available = true;
            this.mnuSyncSep.Enabled = true;
            this.mnuSyncSep.Name = "mnuSyncSep";
            // 
            // mnuSyncToMaster
            // 
            this.mnuSyncToMaster.Available = true;
            this.mnuSyncToMaster.Checked = false;
            this.mnuSyncToMaster.Enabled = true;
            this.mnuSyncToMaster.Name = "mnuSyncToMaster";
            this.mnuSyncToMaster.Text = "_Sync this Playback";
            this.mnuSyncToMaster.Click += new System.EventHandler(this.ContextMenuStripSyncPopup_ItemClicked);
            // 
            // mnuSyncAsMaster
            // 
            this.mnuSyncAsMaster.Available = true;
            this.mnuSyncAsMaster.Checked = false;
            this.mnuSyncAsMaster.Enabled = true;
            this.mnuSyncAsMaster.Name = "mnuSyncAsMaster";
            this.mnuSyncAsMaster.Text = "_Sync this Playback and Set Timestamp";
            this.mnuSyncAsMaster.Click += new System.EventHandler(this.ContextMenuStripSyncPopup_ItemClicked);
            // 
            // mnuSyncAllToMaster
            // 
            this.mnuSyncAllToMaster.Available = true;
            this.mnuSyncAllToMaster.Checked = false;
            this.mnuSyncAllToMaster.Enabled = true;
            this.mnuSyncAllToMaster.Name = "mnuSyncAllToMaster";
            this.mnuSyncAllToMaster.Text = "_Sync All Playbacks";
            this.mnuSyncAllToMaster.Click += new System.EventHandler(this.ContextMenuStripSyncPopup_ItemClicked);
            // 
            // mnuSyncAllAsMaster
            // 
            this.mnuSyncAllAsMaster.Available = true;
            this.mnuSyncAllAsMaster.Checked = false;
            this.mnuSyncAllAsMaster.Enabled = true;
            this.mnuSyncAllAsMaster.Name = "mnuSyncAllAsMaster";
            this.mnuSyncAllAsMaster.Text = "_Sync All Playbacks and Set Timestamp";
            this.mnuSyncAllAsMaster.Click += new System.EventHandler(this.ContextMenuStripSyncPopup_ItemClicked);
           // 
            // ContextMenuStripSyncPopup
            // 
            this.Items.AddRange(new ToolStripItem[] { this.mnuUnsync, this.mnuUnsyncAll, this.mnuSyncSep, this.mnuSyncToMaster, this.mnuSyncAsMaster, this.mnuSyncAllToMaster, this.mnuSyncAllAsMaster});
        }

        public delegate void SyncEventHandler(object s, SyncEventArgs e);
    }

    public class SyncEventArgs : EventArgs
    {
        /// <summary>
        /// True when the playback should sync and set the timestamp as master, false when it syncs
        /// to an existing master.
        /// </summary>
        public bool AsMaster { get; set; }
    }
}
