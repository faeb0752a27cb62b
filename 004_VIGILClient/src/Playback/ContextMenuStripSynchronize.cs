/*
 * Offers two actions over RunningPlaybacksManager.RegularPlaybacks. The first starts every
 * playback in synchronized mode. The second takes all of them out of sync, keeping only the active
 * one running while the others pause. One click method picks the action from the clicked item's
 * position in Items, and it updates the Play and Pause buttons on each playback's toolbar when
 * that playback has a UI.
 */
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback;

public class ContextMenuStripSynchronize : ContextMenuStripBase
{
  public ContextMenuStripSynchronize() : base()
  {
    // This call is required by the designer.
    InitializeComponent();
  }

  public void MnuSynchronizePlaybackStreams_Click(object eventSender, System.EventArgs eventArgs)
  {
    int index;
    // The action depends on item order in Items, so reordering the items in InitializeComponent
    // changes which action runs; a sender not in Items gives -1 and matches no case.
    index = this.Items.IndexOf(eventSender as System.Windows.Forms.ToolStripMenuItem);

    switch (index)
    {
      case 0: // Sync all Playback Streams
        // Null entries in the list are skipped.
        foreach (CPlayback loopVarItem in RunningPlaybacksManager.RegularPlaybacks)
        {
          // start play
          if (loopVarItem != null)
          {
            loopVarItem.Play();
            loopVarItem.SynchronizedPlayback = true;
            // Toolbar buttons are looked up by the item keys "Play" and "Pause"; when the UI is
            // null only the playback state changes.
            IPlaybackUI iUI = loopVarItem.UI;
            if (iUI != null)
            {
              (iUI.TbrPlayback.Items["Pause"] as System.Windows.Forms.ToolStripButton).Checked = false;
              (iUI.TbrPlayback.Items["Play"] as System.Windows.Forms.ToolStripButton).Checked = true;
            }
          }
        }
        break;
      case 1: // Pause all Other Playback Streams
        foreach (CPlayback loopVarItem in RunningPlaybacksManager.RegularPlaybacks)
        {
          if (loopVarItem != null)
          {
            IPlaybackUI iUI = loopVarItem.UI;
            // Every playback leaves synchronized mode, including the active one.
            loopVarItem.SynchronizedPlayback = false;
            // Only the playback at the current active index keeps playing; the others set Paused,
            // which stops them without deactivating them.
            if (loopVarItem.ArrayIndex == RunningPlaybacksManager.CurrentActivePlaybackIndex)
            {
              //resume playback
              loopVarItem.Play();

              //resume UI
              if (iUI != null)
              {
                (iUI.TbrPlayback.Items["Pause"] as System.Windows.Forms.ToolStripButton).Checked = false;
                (iUI.TbrPlayback.Items["Play"] as System.Windows.Forms.ToolStripButton).Checked = true;
              }
            }
            else
            {
              //pause playback without deactivating playback
              loopVarItem.Paused = true;

              //pause UI
              if (iUI != null)
              {
                (iUI.TbrPlayback.Items["Pause"] as System.Windows.Forms.ToolStripButton).Checked = true;
                (iUI.TbrPlayback.Items["Play"] as System.Windows.Forms.ToolStripButton).Checked = false;
              }
            }
          }
        }
        break;
    }
  }
  #region Windows Form Designer generated code

  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (components is not null)
      {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }

  //Required by the Windows Form Designer
  private System.ComponentModel.IContainer components;

  //NOTE: The following procedure is required by the Windows Form Designer
  //It can be modified using the Windows Form Designer.  
  //Do not modify it using the code editor.

  private System.Windows.Forms.ToolStripMenuItem _mnuSynchronizePlaybackStreams_0;

  private System.Windows.Forms.ToolStripMenuItem _mnuSynchronizePlaybackStreams_1;
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this._mnuSynchronizePlaybackStreams_0 = new System.Windows.Forms.ToolStripMenuItem();
    this._mnuSynchronizePlaybackStreams_1 = new System.Windows.Forms.ToolStripMenuItem();
    // 
    // _mnuSynchronizePlaybackStreams_0
    // 
    this._mnuSynchronizePlaybackStreams_0.Available = true;
    this._mnuSynchronizePlaybackStreams_0.Checked = false;
    this._mnuSynchronizePlaybackStreams_0.Enabled = true;
    this._mnuSynchronizePlaybackStreams_0.Name = "_mnuSynchronizePlaybackStreams_0";
    this._mnuSynchronizePlaybackStreams_0.Text = "Sync All Playback Streams";
    this._mnuSynchronizePlaybackStreams_0.Click += new System.EventHandler(this.MnuSynchronizePlaybackStreams_Click);
    // 
    // _mnuSynchronizePlaybackStreams_1
    // 
    this._mnuSynchronizePlaybackStreams_1.Available = true;
    this._mnuSynchronizePlaybackStreams_1.Checked = false;
    this._mnuSynchronizePlaybackStreams_1.Enabled = true;
    this._mnuSynchronizePlaybackStreams_1.Name = "_mnuSynchronizePlaybackStreams_1";
    this._mnuSynchronizePlaybackStreams_1.Text = "Pause All Other Playback Streams";
    this._mnuSynchronizePlaybackStreams_1.Click += new System.EventHandler(this.MnuSynchronizePlaybackStreams_Click);
    // 
    // ContextMenuStripSynchronize
    // 
    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._mnuSynchronizePlaybackStreams_0, this._mnuSynchronizePlaybackStreams_1 });
  }

  #endregion
}
