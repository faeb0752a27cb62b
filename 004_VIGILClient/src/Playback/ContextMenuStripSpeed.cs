/*
 * Builds a fast playback speed menu of eight fixed multiples, 1X through 120X, whose Tag strings
 * hold the multiple times Direction. Setting Direction rewrites the tags. The shared click handler
 * parses the clicked item's tag and locks that speed either through the manager's sync method or
 * on the current active playback alone.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.Playback;

public class ContextMenuStripSpeed : ContextMenuStripBase
{
  int _direction;
  /// <summary>
  /// direction defaults to 1; any int scales all eight tags.
  /// </summary>
  public ContextMenuStripSpeed(int direction = 1) : base()
  {
    // This call is required by the designer.
    InitializeComponent();
    // Must follow InitializeComponent, because the setter indexes Items[0] through Items[7] via
    // SetMenuItemTag.
    this.Direction = direction;
  }
  public int Direction
  {
    get
    {
      return _direction;
    }
    set
    {
      _direction = value;
      SetMenuItemTag();
    }
  }

  protected override void LoadResourceStrings()
  {
    // Texts are fixed literals, not localized, and follow the same order as the tag multipliers.
    Items[0].Text = "1X";
    Items[1].Text = "3X";
    Items[2].Text = "5X";
    Items[3].Text = "10X";
    Items[4].Text = "15X";
    Items[5].Text = "30X";
    Items[6].Text = "60X";
    Items[7].Text = "120X";
  }

  /// <summary>
  /// Each tag is the item's multiple times _direction as a string; with direction -1 the tags run
  /// "-1", "-3" and so on to "-120", while the texts stay positive.
  /// </summary>
  private void SetMenuItemTag()
  {
    Items[0].Tag = _direction.ToString();
    Items[1].Tag = (3 * _direction).ToString();
    Items[2].Tag = (5 * _direction).ToString();
    Items[3].Tag = (10 * _direction).ToString();
    Items[4].Tag = (15 * _direction).ToString();
    Items[5].Tag = (30 * _direction).ToString();
    Items[6].Tag = (60 * _direction).ToString();
    Items[7].Tag = (120 * _direction).ToString();
  }

  #region Windows Form Designer generated code

  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (components != null)
      {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }

  //Required by the Windows Form Designer
  private System.ComponentModel.IContainer components;
  private ToolStripMenuItem _mnuFastPlaybackSkipRate_0;

  private ToolStripMenuItem _mnuFastPlaybackSkipRate_1;

  private ToolStripMenuItem _mnuFastPlaybackSkipRate_2;

  private ToolStripMenuItem _mnuFastPlaybackSkipRate_3;

  private ToolStripMenuItem _mnuFastPlaybackSkipRate_4;

  private ToolStripMenuItem _mnuFastPlaybackSkipRate_5;

  private ToolStripMenuItem _mnuFastPlaybackSkipRate_6;

  private ToolStripMenuItem _mnuFastPlaybackSkipRate_7;

  //NOTE: The following procedure is required by the Windows Form Designer
  //It can be modified using the Windows Form Designer.  
  //Do not modify it using the code editor.
  private void InitializeComponent()
  {
    this.SuspendLayout();
    this._mnuFastPlaybackSkipRate_0 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_0.Name = "_mnuFastPlaybackSkipRate_0";
    this._mnuFastPlaybackSkipRate_0.Size = new System.Drawing.Size(93, 22);
    this._mnuFastPlaybackSkipRate_0.Text = "1X";
    this._mnuFastPlaybackSkipRate_0.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //_mnuFastPlaybackSkipRate_1
    //
    this._mnuFastPlaybackSkipRate_1 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_1.Name = "_mnuFastPlaybackSkipRate_1";
    this._mnuFastPlaybackSkipRate_1.Size = new System.Drawing.Size(93, 22);
    this._mnuFastPlaybackSkipRate_1.Text = "3X";
    this._mnuFastPlaybackSkipRate_1.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //_mnuFastPlaybackSkipRate_2
    //
    this._mnuFastPlaybackSkipRate_2 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_2.Name = "_mnuFastPlaybackSkipRate_2";
    this._mnuFastPlaybackSkipRate_2.Size = new System.Drawing.Size(93, 22);
    this._mnuFastPlaybackSkipRate_2.Text = "5X";
    this._mnuFastPlaybackSkipRate_2.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //_mnuFastPlaybackSkipRate_3
    //
    this._mnuFastPlaybackSkipRate_3 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_3.Name = "_mnuFastPlaybackSkipRate_3";
    this._mnuFastPlaybackSkipRate_3.Size = new System.Drawing.Size(93, 22);
    this._mnuFastPlaybackSkipRate_3.Text = "10X";
    this._mnuFastPlaybackSkipRate_3.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //_mnuFastPlaybackSkipRate_4
    //
    this._mnuFastPlaybackSkipRate_4 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_4.Name = "_mnuFastPlaybackSkipRate_4";
    this._mnuFastPlaybackSkipRate_4.Size = new System.Drawing.Size(93, 22);
    this._mnuFastPlaybackSkipRate_4.Text = "15X";
    this._mnuFastPlaybackSkipRate_4.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //_mnuFastPlaybackSkipRate_5
    //
    this._mnuFastPlaybackSkipRate_5 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_5.Name = "_mnuFastPlaybackSkipRate_5";
    this._mnuFastPlaybackSkipRate_5.Size = new System.Drawing.Size(93, 22);
    this._mnuFastPlaybackSkipRate_5.Text = "30X";
    this._mnuFastPlaybackSkipRate_5.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //_mnuFastPlaybackSkipRate_6
    //
    this._mnuFastPlaybackSkipRate_6 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_6.Name = "_mnuFastPlaybackSkipRate_6";
    this._mnuFastPlaybackSkipRate_6.Size = new System.Drawing.Size(93, 22);
    this._mnuFastPlaybackSkipRate_6.Text = "60X";
    this._mnuFastPlaybackSkipRate_6.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //_mnuFastPlaybackSkipRate_7
    //
    this._mnuFastPlaybackSkipRate_7 = new ToolStripMenuItem();
    this._mnuFastPlaybackSkipRate_7.Name = "_mnuFastPlaybackSkipRate_7";
    this._mnuFastPlaybackSkipRate_7.Size = new System.Drawing.Size(32, 19);
    this._mnuFastPlaybackSkipRate_7.Text = "120X";
    this._mnuFastPlaybackSkipRate_7.Click += new System.EventHandler(this.MnuFastPlaybackSkipRate_Click);
    //
    //ContextMenuStripSpeed
    //
    this.Items.AddRange(new ToolStripItem[] { this._mnuFastPlaybackSkipRate_0, this._mnuFastPlaybackSkipRate_1, this._mnuFastPlaybackSkipRate_2, this._mnuFastPlaybackSkipRate_3, this._mnuFastPlaybackSkipRate_4, this._mnuFastPlaybackSkipRate_5, this._mnuFastPlaybackSkipRate_6, this._mnuFastPlaybackSkipRate_7 });
    this.Size = new System.Drawing.Size(94, 158);
    this.ResumeLayout(false);
  }
  public void MnuFastPlaybackSkipRate_Click(object eventSender, EventArgs eventArgs)
  {
    // When the active playback is synchronized, the speed is locked through
    // RunningPlaybacksManager's sync method instead of on the active playback alone.
    if (RunningPlaybacksManager.CurrentActivePlayback.SynchronizedPlayback)
    {
      // A tag that doesn't parse as an int becomes 0 rather than throwing.
      RunningPlaybacksManager.LockFastPlaybackSpeedForSyncPlayback(NoneExceptionConvert.ToInt32WithDefault((eventSender as ToolStripMenuItem).Tag.ToString(), 0));
    }
    else
    {
      RunningPlaybacksManager.CurrentActivePlayback.LockFastPlaybackSpeed(NoneExceptionConvert.ToInt32WithDefault((eventSender as ToolStripMenuItem).Tag.ToString(), 0));
    }
  }
  #endregion
}
