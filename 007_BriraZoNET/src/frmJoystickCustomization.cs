/*
 * A modal dialog that lets the user assign an action and value to the down and up events of each
 * joystick button, plus a dead-zone switch. Display takes the caller's CUIAction dictionary, and
 * InitDynamicControls builds one ButtonSetting row per distinct button index, filling its combos
 * from the actions. Edits raise events that mark the form dirty, which is what enables OK. OK
 * copies the combo selections back into the same CUIAction objects, and optionally persists them
 * and the dead-zone flag to the current user's registry. The _Loading flag keeps the initial
 * population from counting as user edits.
 */
using Microsoft.Win32;

using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Vigil.Core;
using Vigil.Gui;
using Vigil.Localization;

namespace BriraZo.NET
{
    internal partial class frmJoystickCustomization : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// The caller's action dictionary, not a copy; SaveSettings writes the user's choices
        /// straight into these CUIAction objects.
        /// </summary>
        private Dictionary<string, CUIAction> _uiActionsDictionary;
        
        /// <summary>
        /// True only while InitDynamicControls fills the controls, so change handlers and the Dirty
        /// setter ignore those programmatic changes.
        /// </summary>
        private bool _Loading;
        /// <summary>
        /// Result reported by Display; reset to false on each call and set true only by the OK
        /// button.
        /// </summary>
        private bool _OK;

        #region Default Instance

        private static frmJoystickCustomization m_vb6FormDefInstance;

        /// <summary>
        /// Lazily creates the shared instance, and creates a new one again once the previous
        /// instance has been disposed.
        /// </summary>
        public static frmJoystickCustomization DefInstance
        {
            get
            {
                if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
                    m_vb6FormDefInstance = new frmJoystickCustomization();
                return m_vb6FormDefInstance;
            }
            set => m_vb6FormDefInstance = value;
        }
        #endregion

        /// <summary>
        /// One ButtonSetting row per distinct button index, in the order the indexes were first met
        /// in the dictionary; SaveSettings matches actions to rows by Index.
        /// </summary>
        private List<ButtonSetting> settings = new List<ButtonSetting>();

        /// <summary>
        /// When false, OK still copies the choices into the CUIAction objects but skips action.Save
        /// and the registry write.
        /// </summary>
        private bool _saveOnOK = true;
        public frmJoystickCustomization()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }


        /// <summary>
        /// Returns true only if the user closed the dialog with OK. With a null dictionary nothing
        /// is shown and the result is false.
        /// </summary>
        public bool Display(Dictionary<string, CUIAction> colUIActions, bool saveOnOK = true)
        {
            _OK = false;
            _uiActionsDictionary = colUIActions;

            _saveOnOK = saveOnOK;

            if (_uiActionsDictionary != null)
            {
                // The designer laid the form out at a font width of 6, so this is the DPI scale
                // factor; at a current width of 7.5 the factor is 1.25 and the width grows by a
                // quarter.
                var currentScale = this.CurrentAutoScaleDimensions.Width / 6;
                Width = (int)(Width * currentScale);

                // The rows must exist before ShowDialog, which blocks until the form closes.
                InitDynamicControls();
                ShowDialog();
            }
            return _OK;
        }

        /// <summary>
        /// For every action, finds the row whose Index equals the action's ButtonIndex and reads
        /// the down or up combos according to the action's event type. The action type comes from
        /// the selected item's Data; Param is the selected value item's ToString, or an empty
        /// string when no value is selected. The selection is read even from a disabled value
        /// combo.
        /// </summary>
        private void SaveSettings(bool actuallySaveToRegistry = true)
        {
            foreach (CUIAction action in _uiActionsDictionary.Values)
            {
                foreach (ButtonSetting setting in settings)
                {
                    if (setting.Index == action.ButtonIndex)
                    {
                        switch (action.ButtonEventType)
                        {
                            case CUIAction.EnumButtonEventType.eButtonDown:
                                //Down event...
                                action.Action = ((ListComboBoxItemData<string, CUIAction.EnumUIActionType>)setting.cboDownAction.SelectedItem).Data;
                                if (setting.cboDownValue.SelectedIndex > -1)
                                    action.Param = setting.cboDownValue.SelectedItem.ToString();
                                else
                                    action.Param = string.Empty;

                                break;
                            case CUIAction.EnumButtonEventType.eButtonUp:
                                //Up event...
                                action.Action = ((ListComboBoxItemData<string, CUIAction.EnumUIActionType>)setting.cboUpAction.SelectedItem).Data;
                                if (setting.cboUpValue.SelectedIndex > -1)
                                    action.Param = setting.cboUpValue.SelectedItem.ToString();
                                else
                                    action.Param = string.Empty;

                                break;
                        }
                    }
                }
                // Each action is saved individually, once per action, after its matching rows have
                // been applied.
                if (actuallySaveToRegistry)
                    action.Save("");
            }

            // Stored as "1" or "0"; InitDynamicControls treats anything except "0" as enabled.
            if (actuallySaveToRegistry)
                CRegistry.WriteRegKey(RegistryValueKind.ExpandString, Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil DVR\\JoystickCustomization", "EnableJoystickdeadzone", chkEnableDeadZone.Checked ? "1" : "0");

            // Disables OK again now that the form matches what was applied.
            Dirty = false;
        }

        private void cmdCancel_Click(object eventSender, EventArgs eventArgs)
        {
            Close();
        }

        private void cmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            // Set before saving so the caller sees true even when saveOnOK was false and nothing
            // reached the registry.
            _OK = true;

            SaveSettings(_saveOnOK);
            Close();
        }

        private void frmJoystickCustomization_Load(object eventSender, EventArgs eventArgs)
        {
            // Replaces the designer's English captions with localized strings when the form loads.
            Text = Languages.GetLanString("IDS_USB_JOYSTICK_CUSTOMIZATION", false);

            lblAction.Text = Languages.GetLanString("IDS_ACTION", false);
            lblParam.Text = Languages.GetLanString("IDS_VALUE", false);
            chkEnableDeadZone.Text = Languages.GetLanString("IDS_ENABLE_JOYSTICK_DEADZONE", false);
        }

        /// <summary>
        /// Backed by the OK button's enabled state, so the form counts as dirty exactly when OK is
        /// clickable. The designer starts OK disabled, and the setter does nothing during loading.
        /// </summary>
        private bool Dirty
        {
            get
            {
                return cmdOK.Enabled;
            }
            set
            {
                if (_Loading == false)
                {
                    cmdOK.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Fills an action combo with every supported action type, the no-action entry first in
        /// parentheses, then selects the entry whose Data equals eAction. If none matches, the
        /// selection is left unchanged.
        /// </summary>
        private void LoadActionComboBox(ComboBox cbo, CUIAction.EnumUIActionType eAction)
        {
            cbo.Items.Clear();

                cbo.Items.AddRange(new ListComboBoxItemData<string, CUIAction.EnumUIActionType>[] {
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>("(" + Languages.GetLanString("IDS_NO_ACTION", false) + ")", CUIAction.EnumUIActionType.eNoAction),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_CHANGE_CAMERA", false), CUIAction.EnumUIActionType.eChangeCamera),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_TOGGLE_COLLAPSED", false), CUIAction.EnumUIActionType.eToggleCollapsed),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_ZOOM", false), CUIAction.EnumUIActionType.eZoom),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_FOCUS", false), CUIAction.EnumUIActionType.eFocus),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_IRIS", false), CUIAction.EnumUIActionType.eIris),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_GOTO_PRESET", false), CUIAction.EnumUIActionType.eGotoPreset),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_SAVE_PRESET", false), CUIAction.EnumUIActionType.eSavePreset),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_RUN_PATTERN", false), CUIAction.EnumUIActionType.eRunPattern),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_RECORD_PATTERN", false), CUIAction.EnumUIActionType.eRecordPattern),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_TOGGLE_TOUR", false), CUIAction.EnumUIActionType.eToggleTour),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_MENU_SHOW", false), CUIAction.EnumUIActionType.eMenuShow),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_MENU_HIDE", false), CUIAction.EnumUIActionType.eMenuHide),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_MENU_UP", false), CUIAction.EnumUIActionType.eMenuUp),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_MENU_DOWN", false), CUIAction.EnumUIActionType.eMenuDown),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_MENU_LEFT", false), CUIAction.EnumUIActionType.eMenuLeft),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_MENU_RIGHT", false), CUIAction.EnumUIActionType.eMenuRight),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_MENU_SELECT", false), CUIAction.EnumUIActionType.eMenuSelect),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_STOP", false), CUIAction.EnumUIActionType.eStop),
                    new ListComboBoxItemData<string, CUIAction.EnumUIActionType>(Languages.GetLanString("IDS_CHANGE_MONITOR", false), CUIAction.EnumUIActionType.eChangeMonitor),
            });


            for (int i = 0; i <= cbo.Items.Count - 1; i++)
            {
                if (((ListComboBoxItemData<string, CUIAction.EnumUIActionType>)cbo.Items[i]).Data == eAction)
                {
                    cbo.SelectedIndex = i;
                    break;
                }
            }

            // Aligns the column header with this combo.
            lblAction.Left = cbo.Left;
        }

        /// <summary>
        /// Repopulates a value combo for the given action type and selects a default. Called both
        /// while loading and whenever the user changes an action, so a change of action resets the
        /// value to that type's default.
        /// </summary>
        private void LoadParamComboBox(CUIAction.EnumUIActionType actionType, ComboBox cbo)
        {
            cbo.Items.Clear();
            // Re-enabled first because the default branch may have disabled this combo for an
            // earlier action type.
            cbo.Enabled = true;

            switch (actionType)
            {
                case CUIAction.EnumUIActionType.eZoom:
                case CUIAction.EnumUIActionType.eFocus:
                case CUIAction.EnumUIActionType.eIris:

                    // Labels and stored numbers have opposite signs: "100%" carries -100 and
                    // "-100%" carries 100.
                    cbo.Items.Add(new ListComboBoxItemData<string, int>("100%", -100));
                    cbo.Items.Add(new ListComboBoxItemData<string, int>("50%", -50));
                    cbo.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_STOP", false), 0));
                    cbo.Items.Add(new ListComboBoxItemData<string, int>("-50%", 50));
                    cbo.Items.Add(new ListComboBoxItemData<string, int>("-100%", 100));
                    // Index 2 is the stop entry with value 0, so a new zoom, focus or iris action
                    // starts stopped.
                    cbo.SelectedIndex = 2;
                    break;

                case CUIAction.EnumUIActionType.eChangeCamera:
                case CUIAction.EnumUIActionType.eChangeMonitor:

                    // Next carries -1 and previous carries 0; next is the default.
                    cbo.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_NEXT", false), -1));
                    cbo.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_PREV", false), 0));
                    cbo.SelectedIndex = 0;
                    break;

                case CUIAction.EnumUIActionType.eGotoPreset:
                case CUIAction.EnumUIActionType.eRunPattern:

                    // Preset and pattern numbers 1 through 128, so index 0 selects number 1.
                    for (int i = 1; i <= 128; i++)
                    {
                        cbo.Items.Add(new ListComboBoxItemData<string, int>(i.ToString(), i));
                    }

                    cbo.SelectedIndex = 0;
                    break;

                // Action types that take no value get an empty, disabled combo, so SaveSettings
                // stores an empty Param for them.
                default:
                    cbo.Text = "";
                    cbo.Enabled = false;
                    break;
            }

            lblParam.Left = cbo.Left;
        }

        /// <summary>
        /// Selects the item whose Item text equals the stored Param and enables the combo. With no
        /// match the default chosen by LoadParamComboBox stays selected.
        /// </summary>
        private void SetParamValue(ComboBox cbo, string sParam)
        {
            for (int i = 0; i <= cbo.Items.Count - 1; i++)
            {
                if (((ListComboBoxItemData<string, int>)cbo.Items[i]).Item == sParam)
                {
                    cbo.Enabled = true;
                    cbo.SelectedIndex = i;
                    break;
                }
            }

            // An empty Param disables the combo even after LoadParamComboBox enabled it and picked
            // a default; that default selection is still read back on save.
            if (sParam == "")
            {
                cbo.Enabled = false;
            }
        }

        /// <summary>
        /// Must run with _Loading set, otherwise every combo filled below would mark the form dirty
        /// through the row events.
        /// </summary>
        private void InitDynamicControls()
        {
            _Loading = true;

            if (_uiActionsDictionary != null)
            {
                // Distinct button indexes in first-seen order; each button has its own row even
                // when it owns both a down and an up action.
                List<int> listButtonIndexes = new List<int>();
                foreach (CUIAction action in _uiActionsDictionary.Values)
                {
                    if (!listButtonIndexes.Contains(action.ButtonIndex))
                        listButtonIndexes.Add(action.ButtonIndex);
                }
               
                foreach (int buttonIndex in listButtonIndexes)
                {
                    ButtonSetting _setting = new ButtonSetting();
                    _setting.Index = buttonIndex;
                    // Handlers are attached before the combos are filled, but both ignore events
                    // while _Loading is true.
                    _setting.ActionChanged += ActionActionChanged;
                    _setting.ParamChanged += setting_ParamChanged;

                    foreach (CUIAction action in _uiActionsDictionary.Values)
                    {
                        if (action.ButtonIndex == buttonIndex)
                        {
                            // Actions with any other event type leave this row's combos unfilled.
                            switch (action.ButtonEventType)
                            {
                                case CUIAction.EnumButtonEventType.eButtonDown:
                                    //Down event...
                                    LoadActionComboBox(_setting.cboDownAction, action.Action);
                                    LoadParamComboBox(action.Action, _setting.cboDownValue);
                                    SetParamValue(_setting.cboDownValue, action.Param);
                                    break;
                                case CUIAction.EnumButtonEventType.eButtonUp:
                                    //Up event...
                                    LoadActionComboBox(_setting.cboUpAction, action.Action);
                                    LoadParamComboBox(action.Action, _setting.cboUpValue);
                                    SetParamValue(_setting.cboUpValue, action.Param);
                                    break;
                            }
                        }

                    }

                    // Hides the separator of the row whose index equals the number of distinct
                    // buttons minus one; with indexes 0 to 3 that is button 3.
                    if (buttonIndex == listButtonIndexes.Count - 1) //hide the last seperator
                        _setting.HideSeperator();

                    flowLayoutPanel1.Controls.Add(_setting);

                    settings.Add(_setting);

                    // Re-aligns the headers with the row's up combos, offset by twice the panel's
                    // left position, overriding the alignment set inside the load helpers.
                    lblAction.Left = _setting.cboUpAction.Left + flowLayoutPanel1.Left * 2;
                    lblParam.Left = _setting.cboUpValue.Left + flowLayoutPanel1.Left * 2;
                }

                // A missing value defaults to "1", so the dead zone is on unless "0" was stored.
                chkEnableDeadZone.Checked = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil DVR\\JoystickCustomization", "EnableJoystickdeadzone", "1") != "0";

                cmdOK.Text = Languages.GetLanString("IDS_OK", false);
                cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
            }

            _Loading = false;
        }

        void setting_ParamChanged(object sender, System.EventArgs e)
        {
            if (!_Loading)
                Dirty = true;
        }

        /// <summary>
        /// The row passes the new action type and its paired value combo, so only that combo is
        /// repopulated before OK is enabled.
        /// </summary>
        void ActionActionChanged(object sender, SettingArgs e)
        {
            if (!_Loading)
            {
                LoadParamComboBox(e.ActionType, e.ParamCombo);
                Dirty = true;
            }
        }

        /// <summary>
        /// Only a user toggle enables OK; the registry value applied during loading is ignored
        /// because _Loading is set.
        /// </summary>
        private void chkEnableDeadZone_CheckedChanged(object sender, EventArgs e)
        {
            if (!_Loading)
            {
                Dirty = true;
            }
        }
    }
}
