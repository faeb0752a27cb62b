/*
 * A WinForms user control for choosing a video analytics camera, one of that camera's enabled
 * rules, a comparison operator and a numeric value, which reports each user edit through the
 * Changed event. On load it localizes its labels and fills the combos. When Exception holds a
 * camera, it connects to Server to list cameras and selects that camera. Picking a camera reloads
 * its rules from VASettings, and RefreshUI enables controls based on the check box and on whether
 * real entries exist. Entries whose data is -1 act as "no active camera" and "no active rule"
 * placeholders.
 */
namespace VIGILClient.VPOS.UI;

using global::VIGILClient.ServerSettings;
using global::VIGILClient.VIGILCom.VigilCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Utils;

public class VAFilter : UserControl
{
    /// <summary>
    /// True only while VAFilter_Load fills the combos, so that SetDirty stays silent during setup.
    /// </summary>
    private bool _bLoading;
    private IContainer components;
    private GroupBox fraFilter;
    private Label lblValue;
    private Label lblRulename;
    private Label lblCamera;
    private CheckBox chkVAEnable;
    private VigilTextBox txtValue;
    private TableLayoutPanel tableLayoutPanel1;
    private VigilComboBox cboCompare;
    private VigilComboBox cboRulename;
    private VigilComboBox cboCamera;

    public delegate void ChangedHandler(object Sender, EventArgs e);

    public event ChangedHandler Changed;

    #region GUI Build Init
    public VAFilter()
    {
        this.InitializeComponent();
    }
    public CServer Server { get; set; }
    public CVPOSException Exception { get; set; }

    /// <summary>
    /// Fills the compare list in a fixed order, then fills the camera and rule combos. They get
    /// placeholders when Exception is null or its camera is below 0; otherwise Connect lists the
    /// real cameras and the stored camera is selected.
    /// </summary>
    private void InitComboBoxes()
    {
        ((ComboBox)this.cboCompare).Items.Clear();
        ((ComboBox)this.cboCompare).Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Languages.GetLanString("IDS_GREATER_EQUAL"), CGlobals.EnumPriceCompareType.eGreaterOrEqual));
        ((ComboBox)this.cboCompare).Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Languages.GetLanString("IDS_EQUAL"), CGlobals.EnumPriceCompareType.eEqualTo));
        ((ComboBox)this.cboCompare).Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Languages.GetLanString("IDS_LESS_EQUAL"), CGlobals.EnumPriceCompareType.eLessOrEqual));
        ((ComboBox)this.cboCompare).Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Languages.GetLanString("IDS_GREATER_THAN"), CGlobals.EnumPriceCompareType.eStrictlyGreater));
        ((ComboBox)this.cboCompare).Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Languages.GetLanString("IDS_LESS_THAN"), CGlobals.EnumPriceCompareType.eStrictlyLess));

        if (Exception == null)
        {
            ((ComboBox)this.cboCompare).SelectedIndex = 0;
            InitCameraCombo();
            InitRuleCombo();
        }
        else
        {
            if (Exception.VACamera >= 0)
            {
                Connect();
                // VACompare minus one is used as an index into the compare list, so a stored 1
                // selects the first item, greater-or-equal. A camera that is not in the list
                // clears the selection.
                this.Camera = Exception.VACamera;
                ((ComboBox)this.cboCompare).SelectedIndex = Exception.VACompare - 1;
            }
            else
            {
                ((ComboBox)this.cboCompare).SelectedIndex = 0;
                InitCameraCombo();
                InitRuleCombo();
            }
        }
    }

    public void LoadResourceString()
    {
        this.fraFilter.Text = Languages.GetLanString("IDS_VIDEO_ANALYTICS_FILTER");
        this.chkVAEnable.Text = Languages.GetLanString("IDS_ENABLED");
        this.lblCamera.Text = Languages.GetLanString("IDS_CAMERA");
        this.lblRulename.Text = Languages.GetLanString("IDS_RULE_NAME");
        this.lblValue.Text = Languages.GetLanString("IDS_VALUE");
    }

    #endregion

    #region Public members

    /// <summary>
    /// Reads true only when the box is ticked and both the camera and rule combos hold real entries
    /// rather than -1 placeholders.
    /// </summary>
    public bool FilterEnabled
    {
        get
        {
            return this.chkVAEnable.Checked && this.CameraEnabled() && this.RuleEnabled();
        }

        set 
        {
            if (value)
            {
                // Combos are rebuilt before Checked is set. The CheckStateChanged handler then
                // runs Connect; a box already ticked raises no event, so Connect runs here.
                InitComboBoxes();
                if (this.chkVAEnable.Checked)
                    Connect();
            }
           this.chkVAEnable.Checked = value; 
        }
    }

    /// <summary>
    /// The getter returns -1 when the filter is off or no camera is selected. The setter matches on
    /// the channel number stored in each item; for example, 5 against items for channels 2 and 5
    /// selects index 1. A negative or unknown value clears the selection.
    /// </summary>
    public int Camera
    {
        get
        {
            if (!FilterEnabled)
                return -1;

            var selectedCamera = ((ComboBox)this.cboCamera).SelectedItem as ListComboBoxItemData<string, int>;
            return selectedCamera != null ? selectedCamera.Data : -1;
        }
        set
        {
            if (value >= 0)
            {
                for (int i = 0; i < ((ComboBox)this.cboCamera).Items.Count; i++)
                {
                    if (((ListComboBoxItemData<string, int>)((ComboBox)this.cboCamera).Items[i]).Data == value)
                    {
                        ((ComboBox)this.cboCamera).SelectedIndex = i;
                        return;
                    }
                }
            }
            ((ComboBox)this.cboCamera).SelectedIndex = -1;
        }
    }

    /// <summary>
    /// The getter returns the displayed text of the selected rule, or an empty string when the
    /// filter is off. The setter matches that text exactly and does nothing when only the
    /// placeholder is present or no item matches.
    /// </summary>
    public string Rulename
    {
        get
        {

            if (!FilterEnabled)
                return "";

            var selectedRule = ((ComboBox)this.cboRulename).SelectedItem as ListComboBoxItemData<string, int>;
            return selectedRule.Item;
        }
        set
        {
            if (RuleEnabled())
            {
                for (int i = 0; i < ((ComboBox)this.cboRulename).Items.Count; i++)
                {
                    if (((ListComboBoxItemData<string, int>)((ComboBox)this.cboRulename).Items[i]).Item.Equals(value)) 
                    {
                        ((ComboBox)this.cboRulename).SelectedIndex = i;
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads the text box through ToInt32WithDefault with 0 as the default.
    /// </summary>
    public int Value
    {
        get
        {
            return NoneExceptionConvert.ToInt32WithDefault(this.txtValue.Text, 0);
        }
        set
        {
            this.txtValue.Text = value.ToString();
        }
    }

    /// <summary>
    /// The getter returns the selected enum's integer value, or 0 when nothing is selected. The
    /// setter selects the item whose enum value equals the argument; with no match the selection is
    /// left unchanged.
    /// </summary>
    public int CompareType
    {
        get
        {
            if (((ComboBox)this.cboCompare).SelectedItem != null)
                return (int)((ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>)((ComboBox)this.cboCompare).SelectedItem).Data;
            else
                return 0;
        }
        set
        {
            ListComboBoxItemData<string, CGlobals.EnumPriceCompareType> setItem = null;

            foreach (ListComboBoxItemData<string, CGlobals.EnumPriceCompareType> item in ((ComboBox)this.cboCompare).Items)
            {
                if ((int)item.Data == value)
                {
                    setItem = item;
                    ((ComboBox)this.cboCompare).SelectedItem = setItem;
                }
            }

            if (setItem != null && ((int)setItem.Data) < 0)
                ((ComboBox)this.cboCompare).SelectedIndex = 0;
        }
    }

    #endregion

    #region Combo box initialisers

    /// <summary>
    /// Server must be set before this runs. Without the ReviewRecordings privilege, only a message
    /// is shown and the camera list is left as it is. Otherwise the list is rebuilt from
    /// ChannelsByDisplayOrder. Per-camera permission only decides whether the warning appears; it
    /// does not decide which channels are added. There is one return, and it is true.
    /// </summary>
    public bool Connect()
    {
        this.Cursor = Cursors.WaitCursor;

        bool bFilteredStatus = false;

        if (this.Server.HasPermission(Security.SecurityUserPrivilege.ReviewRecordings))
        {
            ((ComboBox)this.cboCamera).Items.Clear();

            //for each camera, add its details
            foreach (int channel in this.Server.ChannelsByDisplayOrder)
            {
                if (this.Server.HasPermissionToCamera(channel))
                {
                    bFilteredStatus = true;
                }
                string strCameraName = this.Server.GetCameraName(channel);
                // A channel is listed only when it has a non-empty name and is active. Its channel
                // number becomes the item data that the Camera property reads.
                if (strCameraName.Length > 0 && this.Server.GetCameraActive(channel))
                    ((ComboBox)this.cboCamera).Items.Add(new ListComboBoxItemData<string, int>(strCameraName, channel));
            }

            if (!bFilteredStatus)
            {
                this.Cursor = Cursors.Default;
                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PLAYBACK_PERM"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
                if (((ComboBox)this.cboCamera).Items.Count == 0)
                InitCameraCombo();

            // Clearing the list resets the selection to -1, so this raises SelectedIndexChanged,
            // which loads the rules for the first camera.
            if (((ComboBox)this.cboCamera).Items.Count > 0)
                ((ComboBox)this.cboCamera).SelectedIndex = 0; //Select first camera
        }
        else
        {
            this.Cursor = Cursors.Default;
            VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PLAYBACK_PERM"), Languages.GetLanString("IDS_WSAEACCES").Replace(".", ""), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        // When the list holds only the placeholder, the check box is greyed. Nothing in this class
        // enables it again.
        if (!CameraEnabled())
        {
            this.chkVAEnable.Enabled = false;
        }

        this.Cursor = Cursors.Default;
        return true;
    }


    /// <summary>
    /// The -1 data makes CameraEnabled report false, which keeps the camera row greyed out.
    /// </summary>
    void InitCameraCombo()
    {
        ((ComboBox)this.cboCamera).Items.Clear();
        ((ComboBox)this.cboCamera).Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_NO_ACTIVE_CAMERA"), -1));
        ((ComboBox)this.cboCamera).SelectedIndex = 0; //Select first camera
    }

    /// <summary>
    /// Rules are reloaded before Changed is raised, so listeners see the new camera's rule list.
    /// </summary>
    void cboCamera_SelectedIndexChanged(object sender, EventArgs e)
    {
        PopulateRuleNames();
        SetDirty();
    }

    /// <summary>
    /// Each rule's data is its position in the VASettings lists, so skipped entries leave gaps. For
    /// example, names A, empty, C, all enabled, give items A(0) and C(2). When the placeholder
    /// camera is selected, the rule combo is left unchanged, but RefreshUI still runs.
    /// </summary>
    void PopulateRuleNames()
    {
        if (((ComboBox)this.cboCamera).SelectedIndex >= 0)
        {
            int cameraId = ((ComboBox)this.cboCamera).SelectedItem is ListComboBoxItemData<string, int> selectedItem ? selectedItem.Data : -1;
            if (cameraId >= 0)
            {
                VASettings vaSettings = new VASettings(this.Server);
                ((ComboBox)this.cboRulename).Items.Clear();
                List<string> ruleNames = vaSettings.GetRuleNames(cameraId);
                List<bool> ruleIsEnabled = vaSettings.GetRuleEnabled(cameraId);
                for (int i = 0; i < ruleNames.Count; i++)
                {
                    if (!string.IsNullOrEmpty(ruleNames[i]) && ruleIsEnabled[i])
                        ((ComboBox)this.cboRulename).Items.Add(new ListComboBoxItemData<string, int>(ruleNames[i], i));
                }
                // When no named, enabled rule exists, the placeholder is shown so that RuleEnabled
                // reports false.
                if (((ComboBox)this.cboRulename).Items.Count == 0)
                    InitRuleCombo();
                ((ComboBox)this.cboRulename).SelectedIndex = 0;
            }  

            RefreshUI();
        }
    }


    /// <summary>
    /// Looks only at the first item, because the placeholder is only ever added as the sole item.
    /// An empty list, or a first item with data -1, means no usable camera.
    /// </summary>
    public bool CameraEnabled()
    {
        if (((ComboBox)this.cboCamera).Items.Count != 0 && !(((ComboBox)this.cboCamera).Items[0] is ListComboBoxItemData<string, int> ? (ListComboBoxItemData<string, int>)((ComboBox)this.cboCamera).Items[0] : null).Data.Equals(-1))
            return true;
        else
            return false;
    }

    /// <summary>
    /// Uses the same first-item test as CameraEnabled, applied to the rule combo and its -1
    /// placeholder.
    /// </summary>
    public bool RuleEnabled()
    {
        if (((ComboBox)this.cboRulename).Items.Count != 0 && !(((ComboBox)this.cboRulename).Items[0] is ListComboBoxItemData<string, int> ? (ListComboBoxItemData<string, int>)((ComboBox)this.cboRulename).Items[0] : null).Data.Equals(-1))
            return true;
        else
            return false;
    }

    void InitRuleCombo()
    {
        ((ComboBox)this.cboRulename).Items.Clear();
        ((ComboBox)this.cboRulename).Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_NO_ACTIVE_RULE"), -1));
        ((ComboBox)this.cboRulename).SelectedIndex = 0;
    }

    /// <summary>
    /// The camera row follows the check box and whether a real camera exists. The rule, compare and
    /// value controls also need a real rule. The check box's own Enabled state is not changed here.
    /// </summary>
    void RefreshUI()
    {
        bool bCameraActive = this.CameraEnabled();
        bool bRuleActive = this.RuleEnabled();
        bool bFilterEnabled = this.chkVAEnable.Checked && bCameraActive;

        this.lblCamera.Enabled = bFilterEnabled;
        this.cboCamera.Enabled = bFilterEnabled;
        this.lblRulename.Enabled = lblValue.Enabled = cboRulename.Enabled = 
        this.cboCompare.Enabled = this.txtValue.Enabled = bFilterEnabled && bRuleActive;
    }

    #endregion

    #region Control Events

    /// <summary>
    /// Labels are localized first. The loading flag brackets the combo filling, so the selection
    /// events it causes do not raise Changed.
    /// </summary>
    private void VAFilter_Load(object sender, EventArgs e)
    {
        LoadResourceString();
        this._bLoading = true;
        InitComboBoxes();
        this._bLoading = false;
    }

    /// <summary>
    /// Only the check box is greyed; the other controls keep whatever state RefreshUI last gave
    /// them.
    /// </summary>
    public void Disable()
    {
        this.chkVAEnable.Enabled = false;
    }

    /// <summary>
    /// Ticking the box rebuilds the camera list, which in turn reloads rules and refreshes
    /// enabling. Unticking only greys the controls and keeps the current selections.
    /// </summary>
    private void ChkVAEnable_CheckStateChanged(object sender, EventArgs e)
    {
        if (chkVAEnable.Checked)
        {
            Connect();
        }
        else
        {
            RefreshUI();
        }
        SetDirty();
    }

    /// <summary>
    /// Raises Changed with null EventArgs, and only outside the loading phase.
    /// </summary>
    private void SetDirty()
    {
        if (this.Changed != null && !this._bLoading)
        {
            this.Changed(this,null);
        }
    }

    private void cboRulename_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetDirty();
    }

    private void cboCompare_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetDirty();
    }

    private void txtValue_TextChanged(object sender, EventArgs e)
    {
        SetDirty();
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Disposes the designer's component container before the base control is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The check box spans all three columns of row 0. The camera and rule combos span two columns.
    /// The compare combo and value box share row 3. LoadResourceString replaces the texts set here
    /// when the control loads. The value box accepts only numbers, with at most 20 characters.
    /// </summary>
    private void InitializeComponent()
    {
        this.fraFilter = new GroupBox();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.chkVAEnable = new CheckBox();
        this.txtValue = new VigilTextBox();
        this.lblCamera = new Label();
        this.cboCompare = new VigilComboBox();
        this.lblRulename = new Label();
        this.lblValue = new Label();
        this.cboRulename = new VigilComboBox();
        this.cboCamera = new VigilComboBox();
        this.fraFilter.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // fraFilter
        // 
        this.fraFilter.AutoSize = true;
        this.fraFilter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.fraFilter.Controls.Add(this.tableLayoutPanel1);
        this.fraFilter.Dock = DockStyle.Fill;
        this.fraFilter.Location = new Point(0, 0);
        this.fraFilter.Name = "fraFilter";
        this.fraFilter.Size = new Size(322, 124);
        this.fraFilter.TabIndex = 0;
        this.fraFilter.TabStop = false;
        this.fraFilter.Text = "Video Analytics Filter";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.chkVAEnable, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.txtValue, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this.lblCamera, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.cboCompare, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.lblRulename, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblValue, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.cboRulename, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.cboCamera, 1, 1);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(3, 17);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.Size = new Size(316, 104);
        this.tableLayoutPanel1.TabIndex = 8;
        // 
        // chkVAEnable
        // 
        this.chkVAEnable.Anchor = AnchorStyles.Left;
        this.chkVAEnable.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.chkVAEnable, 3);
        this.chkVAEnable.Location = new Point(3, 3);
        this.chkVAEnable.Name = "chkVAEnable";
        this.chkVAEnable.Size = new Size(58, 17);
        this.chkVAEnable.TabIndex = 0;
        this.chkVAEnable.Text = "Enable";
        this.chkVAEnable.UseVisualStyleBackColor = true;
        this.chkVAEnable.CheckStateChanged += new EventHandler(this.ChkVAEnable_CheckStateChanged);
        // 
        // txtValue
        // 
        this.txtValue.AcceptOnlyNumber = true;
        this.txtValue.Anchor = AnchorStyles.Left;
        this.txtValue.AutoSelectAll = false;
        this.txtValue.Font = new Font("Microsoft Sans Serif", 8.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.txtValue.Location = new Point(219, 80);
        this.txtValue.MaxLength = 20;
        this.txtValue.Name = "txtValue";
        this.txtValue.Size = new Size(94, 21);
        this.txtValue.TabIndex = 7;
        this.txtValue.Text = "0";
        this.txtValue.TextAlign = HorizontalAlignment.Right;
        this.txtValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
        // 
        // lblCamera
        // 
        this.lblCamera.Anchor = AnchorStyles.Left;
        this.lblCamera.AutoSize = true;
        this.lblCamera.Location = new Point(3, 30);
        this.lblCamera.Name = "lblCamera";
        this.lblCamera.Size = new Size(48, 13);
        this.lblCamera.TabIndex = 1;
        this.lblCamera.Text = "Camera:";
        // 
        // cboCompare
        // 
        this.cboCompare.BackColor = SystemColors.Window;
        this.cboCompare.Dock = DockStyle.Fill;
        this.cboCompare.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboCompare.ForeColor = SystemColors.WindowText;
        this.cboCompare.FormattingEnabled = true;
        this.cboCompare.Location = new Point(71, 80);
        this.cboCompare.Name = "cboCompare";
        this.cboCompare.Size = new Size(142, 21);
        this.cboCompare.TabIndex = 6;
        this.cboCompare.SelectedIndexChanged += new EventHandler(this.cboCompare_SelectedIndexChanged);
        // 
        // lblRulename
        // 
        this.lblRulename.Anchor = AnchorStyles.Left;
        this.lblRulename.AutoSize = true;
        this.lblRulename.Location = new Point(3, 57);
        this.lblRulename.Name = "lblRulename";
        this.lblRulename.Size = new Size(62, 13);
        this.lblRulename.TabIndex = 2;
        this.lblRulename.Text = "Rule Name:";
        // 
        // lblValue
        // 
        this.lblValue.Anchor = AnchorStyles.Left;
        this.lblValue.AutoSize = true;
        this.lblValue.Location = new Point(3, 84);
        this.lblValue.Name = "lblValue";
        this.lblValue.Size = new Size(61, 13);
        this.lblValue.TabIndex = 3;
        this.lblValue.Text = "Rule Value:";
        // 
        // cboRulename
        // 
        this.cboRulename.BackColor = SystemColors.Window;
        this.tableLayoutPanel1.SetColumnSpan(this.cboRulename, 2);
        this.cboRulename.Dock = DockStyle.Fill;
        this.cboRulename.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboRulename.ForeColor = SystemColors.WindowText;
        this.cboRulename.FormattingEnabled = true;
        this.cboRulename.Location = new Point(71, 53);
        this.cboRulename.Name = "cboRulename";
        this.cboRulename.Size = new Size(242, 21);
        this.cboRulename.TabIndex = 5;
        this.cboRulename.SelectedIndexChanged += new EventHandler(this.cboRulename_SelectedIndexChanged);
        // 
        // cboCamera
        // 
        this.cboCamera.BackColor = SystemColors.Window;
        this.tableLayoutPanel1.SetColumnSpan(this.cboCamera, 2);
        this.cboCamera.Dock = DockStyle.Fill;
        this.cboCamera.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboCamera.ForeColor = SystemColors.WindowText;
        this.cboCamera.FormattingEnabled = true;
        this.cboCamera.Location = new Point(71, 26);
        this.cboCamera.Name = "cboCamera";
        this.cboCamera.Size = new Size(242, 21);
        this.cboCamera.TabIndex = 4;
        this.cboCamera.SelectedIndexChanged += new EventHandler(this.cboCamera_SelectedIndexChanged);
        // 
        // VAFilter
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.fraFilter);
        this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.Name = "VAFilter";
        this.Size = new Size(322, 124);
        this.Load += new EventHandler(this.VAFilter_Load);
        this.fraFilter.ResumeLayout(false);
        this.fraFilter.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
