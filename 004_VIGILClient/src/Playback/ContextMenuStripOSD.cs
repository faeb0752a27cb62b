/*
 * Builds the playback OSD context menu: fixed items that open the OSD configuration or pick an OSD
 * feed, followed by a list of register items that callers add, check and clear. Clicking a feed
 * item raises OSDFeedSelected with the matching feed value. Clicking a register item raises
 * RegisterSelected with that item's register number. Register items are tracked in
 * registerMenuItems as well as in the strip's Items, and one separator goes in before the first of
 * them and is removed when they are cleared, so both collections must be changed through
 * AddRegister and ClearRegisters together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using VIGILClient.VIGILCom.VigilCommon;

using Vigil.General;
using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback;

public class ContextMenuStripOSD : ContextMenuStripBase
{
  /// <summary>
  /// Raised with the register number of the clicked register item.
  /// </summary>
  public event RegisterSelectedHandler RegisterSelected;

  public delegate void RegisterSelectedHandler(int register);

  public event OSDFeedSelectedHandler OSDFeedSelected;

  public delegate void OSDFeedSelectedHandler(COSDConfig.EnumOSDFeed osdFeed);

  /// <summary>
  /// This is a public delegate field, not an event; OnOSDToggledEventHanler invokes it with this
  /// strip as sender when it is set.
  /// </summary>
  public EventHandler OSDToggledEventHanler;

  protected virtual void OnOSDToggledEventHanler(EventArgs e)
  {
    OSDToggledEventHanler?.Invoke(this, e);
  }

  /// <summary>
  /// Register items currently in the strip, in the order they were added; they sit after the
  /// register separator at the end of Items.
  /// </summary>
  private readonly List<RegisterMenuItem> registerMenuItems = new List<RegisterMenuItem>();

  public ContextMenuStripOSD() : base()
  {
    // This call is required by the designer.
    InitializeComponent();
  }

  protected override void LoadResourceStrings()
  {
    // Only the configure item gets ellipses appended; its click calls COSDConfig.OSDDisplayConfig.
    mnuOSDConfig.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CONFIGUREOSD", false));
    mnuSwitchToLeftTopCorner.Text = Languages.GetLanString("IDS_SWITCH_TO_LEFT_TOP_CORNER", false);
    mnuSwitchToMiddleOfTopEdge.Text = Languages.GetLanString("IDS_SWITCH_TO_MIDDLE_OF_TOP_EDGE", false);
    mnuSwitchToMiddleOfScreen.Text = Languages.GetLanString("IDS_SWITCH_TO_MIDDLE_OF_SCREEN", false);
    mnuSwitchToMiddleOfLeftEdge.Text = Languages.GetLanString("IDS_SWITCH_TO_MIDDLE_OF_LEFT_EDGE", false);
    mnuOSDTypePOS.Text = Languages.GetLanString("IDS_POS", false);
    mnuOSDTypeGarbenia.Text = Languages.GetLanString("IDS_GARBENIA_DOOR_EVENTS", false);
  }

  private void MnuOSDConfig_Click(object sender, EventArgs e)
  {
    COSDConfig.OSDDisplayConfig();
  }

  /// <summary>
  /// Adds a register item, or, if one with the same register number exists, only replaces its text,
  /// so repeated calls never duplicate a register. For example, AddRegister(2, "A") then
  /// AddRegister(2, "B") leaves one item for 2 showing "B".
  /// </summary>
  public void AddRegister(int register, string text)
  {
    foreach (RegisterMenuItem r in registerMenuItems)
    {
      if (r.Register == register)
      {
        r.Text = text;
        return;
      }
    }
    RegisterMenuItem registerMenuItem = new RegisterMenuItem
    {
      Register = register,
      Text = text
    };
    registerMenuItem.Click += RegisterItem_Click;
    // The first register item is preceded by a separator, which ClearRegisters later removes as
    // the strip's last item.
    if (registerMenuItems.Count == 0)
    {
      this.Items.Add(new ToolStripSeparator());
    }
    registerMenuItems.Add(registerMenuItem);
    this.Items.Add(registerMenuItem);
  }

  public void ClearRegisters()
  {
    if (registerMenuItems == null || registerMenuItems.Count == 0)
    {
      return;
    }
    // Removing index a shifts the next item down, so --a keeps a at 0 and each pass removes the
    // first remaining item until the list is empty.
    for (int a = 0; a < registerMenuItems.Count; ++a)
    {
      this.Items.Remove(registerMenuItems[a]);
      registerMenuItems.Remove(registerMenuItems[a]);
      --a;
    }
    if (registerMenuItems.Count == 0)
    {
      // Reached only when registers existed, so this takes off the separator that AddRegister put
      // before them.
      this.Items.RemoveAt(this.Items.Count - 1);
    }
  }

  /// <summary>
  /// Checks the item whose register matches and unchecks the rest; if none match and any exist, the
  /// first register item is checked instead. With registers 1, 2, 3 and a call for 5, only the item
  /// for 1 ends up checked.
  /// </summary>
  public void SelectRegister(int register)
  {
    bool selected = false;
    foreach (RegisterMenuItem item in registerMenuItems)
    {
      selected |= item.Register == register;
      item.Checked = item.Register == register;
    }
    if (!selected && registerMenuItems.Count > 0)
    {
      registerMenuItems[0].Checked = true;
    }
  }

  private void RegisterItem_Click(object sender, EventArgs e)
  {
    // Only RegisterMenuItem instances are wired to this handler, in AddRegister.
    RegisterMenuItem mnu = sender as RegisterMenuItem;
    RegisterSelected?.Invoke(mnu.Register);
  }

  private void MnuOSDTypePOS_Click(object sender, EventArgs e)
  {
    OSDFeedSelected?.Invoke(COSDConfig.EnumOSDFeed.POS);
  }

  private void MnuOSDTypeGarbenia_Click(object sender, EventArgs e)
  {
    OSDFeedSelected?.Invoke(COSDConfig.EnumOSDFeed.Garbenia);
  }

  private class RegisterMenuItem : ToolStripMenuItem
  {
    /// <summary>
    /// Stays -1 until AddRegister sets the real register number.
    /// </summary>
    public int Register = -1;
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
  public ToolStripSeparator mnuOSDSep;
  public ToolStripMenuItem mnuOSDConfig;
  public ToolStripMenuItem mnuOSD;
  internal ToolStripMenuItem mnuSwitchToLeftTopCorner;
  internal ToolStripMenuItem mnuSwitchToMiddleOfLeftEdge;
  internal ToolStripMenuItem mnuSwitchToMiddleOfScreen;
  internal ToolStripMenuItem mnuSwitchToMiddleOfTopEdge;
  internal ToolStripMenuItem mnuOSDTypePOS;
  internal ToolStripMenuItem mnuOSDTypeGarbenia;
  internal ToolStripSeparator mnuOSDTypeSep;
  //NOTE: The following procedure is required by the Windows Form Designer
  //It can be modified using the Windows Form Designer.  
  //Do not modify it using the code editor.
  private void InitializeComponent()
  {
    this.mnuOSD = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuOSDSep = new System.Windows.Forms.ToolStripSeparator();
    this.mnuOSDConfig = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuOSDTypePOS = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuOSDTypeGarbenia = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuOSDTypeSep = new System.Windows.Forms.ToolStripSeparator();
    this.mnuSwitchToLeftTopCorner = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuSwitchToMiddleOfTopEdge = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuSwitchToMiddleOfScreen = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuSwitchToMiddleOfLeftEdge = new System.Windows.Forms.ToolStripMenuItem();
    this.SuspendLayout();
    //
    //mnuOSD
    //
    this.mnuOSD.Name = "mnuOSD";
    this.mnuOSD.Size = new System.Drawing.Size(32, 19);
    this.mnuOSD.Text = "OSD";
    //
    //mnuOSDSep
    //
    this.mnuOSDSep.Name = "mnuOSDSep";
    this.mnuOSDSep.Size = new System.Drawing.Size(244, 6);
    //
    //mnuOSDConfig
    //
    this.mnuOSDConfig.Name = "mnuOSDConfig";
    this.mnuOSDConfig.Size = new System.Drawing.Size(247, 22);
    this.mnuOSDConfig.Text = "_Configure OSD";
    this.mnuOSDConfig.Click += new System.EventHandler(this.MnuOSDConfig_Click);
    //
    //mnuOSDTypePOS
    //
    this.mnuOSDTypePOS.Name = "mnuOSDTypePOS";
    this.mnuOSDTypePOS.Size = new System.Drawing.Size(247, 22);
    this.mnuOSDTypePOS.Text = "_POS/ATM Data";
    this.mnuOSDTypePOS.Click += new System.EventHandler(this.MnuOSDTypePOS_Click);
    //
    //mnuOSDTypeGarbenia
    //
    this.mnuOSDTypeGarbenia.Name = "mnuOSDTypeGarbenia";
    this.mnuOSDTypeGarbenia.Size = new System.Drawing.Size(247, 22);
    this.mnuOSDTypeGarbenia.Text = "_Garbenia Events";
    this.mnuOSDTypeGarbenia.Click += new System.EventHandler(this.MnuOSDTypeGarbenia_Click);
    //
    //mnuOSDTypeSep
    //
    this.mnuOSDTypeSep.Name = "mnuOSDTypeSep";
    this.mnuOSDTypeSep.Size = new System.Drawing.Size(244, 6);
    //
    //mnuSwitchToLeftTopCorner
    //
    this.mnuSwitchToLeftTopCorner.Name = "mnuSwitchToLeftTopCorner";
    this.mnuSwitchToLeftTopCorner.Size = new System.Drawing.Size(247, 22);
    this.mnuSwitchToLeftTopCorner.Text = "mnuSwitchToLeftTopCorner";
    //
    //mnuSwitchToMiddleOfTopEdge
    //
    this.mnuSwitchToMiddleOfTopEdge.Name = "mnuSwitchToMiddleOfTopEdge";
    this.mnuSwitchToMiddleOfTopEdge.Size = new System.Drawing.Size(247, 22);
    this.mnuSwitchToMiddleOfTopEdge.Text = "mnuSwitchToMiddleOfTopEdge";
    //
    //mnuSwitchToMiddleOfScreen
    //
    this.mnuSwitchToMiddleOfScreen.Name = "mnuSwitchToMiddleOfScreen";
    this.mnuSwitchToMiddleOfScreen.Size = new System.Drawing.Size(247, 22);
    this.mnuSwitchToMiddleOfScreen.Text = "mnuSwitchToMiddleOfScreen";
    //
    //mnuSwitchToMiddleOfLeftEdge
    //
    this.mnuSwitchToMiddleOfLeftEdge.Name = "mnuSwitchToMiddleOfLeftEdge";
    this.mnuSwitchToMiddleOfLeftEdge.Size = new System.Drawing.Size(247, 22);
    this.mnuSwitchToMiddleOfLeftEdge.Text = "mnuSwitchToMiddleOfLeftEdge";
    //
    //ContextMenuStripOSD
    //
    this.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
    this.Items.AddRange(new ToolStripItem[] { this.mnuOSDConfig, this.mnuOSDSep, this.mnuOSDTypePOS, this.mnuOSDTypeGarbenia, this.mnuOSDTypeSep, this.mnuSwitchToLeftTopCorner, this.mnuSwitchToMiddleOfTopEdge, this.mnuSwitchToMiddleOfScreen, this.mnuSwitchToMiddleOfLeftEdge });
    this.Size = new System.Drawing.Size(248, 120);
    this.ResumeLayout(false);
  }
  #endregion
}
