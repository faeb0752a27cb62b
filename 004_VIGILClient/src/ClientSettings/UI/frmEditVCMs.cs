/*
 * Manages a list of VCM server entries that the caller passes in: edits go straight into that same
 * list object. Each toolbar action changes VCMServers first and then calls RefreshVCMList, which
 * rebuilds every row so that a row's index always equals its list index. The handlers depend on
 * that match when they read VCMServers[FocusedItem.Index]. Adding or editing opens frmVCMSettings
 * as a modal dialog. Any change enables the OK button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Controls;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings.UI
{
    internal partial class frmEditVCMs : Vigil.Gui.Forms.FormVigilBase
    {
        #region Ctor

        public frmEditVCMs(List<CVCMInfo> vcmSettings)
        {
            VCMServers = vcmSettings;
            // InitializeComponent must run before RefreshVCMList, because it creates lvwVCM and
            // tbVCM, which the refresh reads and updates.
            InitializeComponent();
            RefreshVCMList();
            tbVCM.Renderer = new NoneWhiteLineToolStripRenderer();

            this.InitializeVigilForm(false, 120);
        }
        #endregion

        #region Properties

        public List<CVCMInfo> VCMServers { get; private set; }

        /// <summary>
        /// The last row index chosen by a refresh or a mouse hit; LvwVCM_MouseUp falls back to it
        /// when a click lands on no row.
        /// </summary>
        private int SelectedIndex { get; set; }
        #endregion

        #region Utils

        /// <summary>
        /// Rebuilds all rows inside BeginUpdate/EndUpdate, then selects, focuses and scrolls to the
        /// row nSelectedIdx when it is in range. An out-of-range index leaves no row selected.
        /// </summary>
        private void RefreshVCMList(int nSelectedIdx = 0)
        {
            SelectedIndex = nSelectedIdx;
            lvwVCM.BeginUpdate();
            lvwVCM.Items.Clear();
            foreach (CVCMInfo curEditingDevice in VCMServers)
            {
                var newItem = lvwVCM.Items.Add(curEditingDevice.Name);
                // The sub-items are added in the designer's column order: IP, port, login type,
                // username.
                newItem.SubItems.Add(curEditingDevice.IPAddress);
                newItem.SubItems.Add(curEditingDevice.Port);
                // The login type column shows one of two localized labels, chosen by UseDVRAuth.
                newItem.SubItems.Add(Vigil.Localization.Languages.GetLanString(curEditingDevice.UseDVRAuth ? "IDS_VIGIL_DVR" : "IDS_VCM", false));
                newItem.SubItems.Add(curEditingDevice.Username);
            }

            if (nSelectedIdx >= 0 && nSelectedIdx < lvwVCM.Items.Count)
            {
                lvwVCM.Items[nSelectedIdx].Selected = true;
                lvwVCM.Items[nSelectedIdx].Focused = true;
                lvwVCM.Items[nSelectedIdx].EnsureVisible();
                lvwVCM.Select();
            }

            lvwVCM.EndUpdate();

            // Runs even when nothing was selected. On an empty list with index 0, item stays null
            // and Edit, Delete, Up and Down are all disabled.
            ChangeButtonsEnableStatus(nSelectedIdx);
        }

        /// <summary>
        /// The default of true marks a change.
        /// </summary>
        private void SetVCMSettingsChanged(bool isChanged = true)
        {
            cmdOK.Enabled = isChanged;
        }

        private void LvwVCM_DoubleClick(object eventSender, System.EventArgs eventArgs)
        {
            if (lvwVCM.FocusedItem != null)
            {
                // Edits the double-clicked row. The copy is written back only when the dialog
                // returns OK, and the refresh keeps that row selected.
                var deviceItem = VCMServers[lvwVCM.FocusedItem.Index];
                if (EditVCM(ref deviceItem))
                {
                    VCMServers[lvwVCM.FocusedItem.Index] = deviceItem;
                    SetVCMSettingsChanged();
                }
                RefreshVCMList(lvwVCM.FocusedItem.Index);
            }
        }

        private void ChangeButtonsEnableStatus(int nSelectedIdx)
        {
            ListViewItem item = null;
            if (nSelectedIdx < lvwVCM.Items.Count)
            {
                item = lvwVCM.Items[nSelectedIdx];
            }

            if (item == null)
            {
                // Toolbar items are looked up by their Name, which must match the designer names
                // "Edit", "Delete", "Up" and "Down".
                tbVCM.Items["Edit"].Enabled = false;
                tbVCM.Items["Delete"].Enabled = false;
                tbVCM.Items["Up"].Enabled = false;
                tbVCM.Items["Down"].Enabled = false;
            }
            else
            {
                tbVCM.Items["Edit"].Enabled = true;
                tbVCM.Items["Delete"].Enabled = true;
                // Up needs index at least 1 and Down needs a row below. With 3 rows, index 0 gives
                // Up off and Down on, and index 2 gives Up on and Down off.
                tbVCM.Items["Up"].Enabled = VCMServers.Count > 1 && item.Index + 1 > 1;
                tbVCM.Items["Down"].Enabled = VCMServers.Count > 1 && item.Index + 1 < VCMServers.Count;
            }
        }

        private void TbVCM_ButtonClick(object eventSender, System.EventArgs eventArgs)
        {
            var curButton = (ToolStripItem)eventSender;
            var curItem = lvwVCM.FocusedItem;
            bool needApply = false;
            // All five toolbar buttons share this handler and are told apart by item Name. The
            // focused row is the target.
            switch (curButton.Name)
            {
                case "Add":
                    // AddVCM refreshes the list itself, and only when the dialog returns OK.
                    needApply = AddVCM();
                    break;

                case "Edit":
                    if (curItem != null)
                    {
                        var deviceItem = VCMServers[curItem.Index];
                        needApply = EditVCM(ref deviceItem);
                        if (needApply)
                        {
                            VCMServers[curItem.Index] = deviceItem;
                        }
                        RefreshVCMList(curItem.Index);
                    }

                    break;

                case "Delete":
                    if (curItem != null)
                    {
                        VCMServers.RemoveAt(curItem.Index);
                        needApply = true;
                        // Selects the row above the deleted one. Deleting index 2 of 4 selects
                        // index 1; deleting index 0 selects the new first row, or nothing if the
                        // list is now empty.
                        RefreshVCMList(curItem.Index > 0 ? curItem.Index - 1 : 0);
                    }

                    break;

                case "Up":
                    if (curItem != null)
                    {
                        // Up is disabled on the first row, so newIndex here is at least 0.
                        int newIndex = curItem.Index - 1;
                        needApply = MoveDevice(curItem.Index, newIndex);
                        RefreshVCMList(newIndex);
                    }

                    break;

                case "Down":
                    if (curItem != null)
                    {
                        int newIndex = curItem.Index + 1;
                        needApply = MoveDevice(curItem.Index, newIndex);
                        RefreshVCMList(newIndex);
                    }

                    break;
            }

            // OK is switched on by any action that changed the list; a later cancelled edit or
            // failed move leaves it on.
            if (needApply)
            {
                SetVCMSettingsChanged();
            }
        }

        /// <summary>
        /// Removes the item and inserts it at the target index. Moving 0 to 1 in [A,B,C] gives
        /// [B,C] and then [B,A,C]. Returns false and changes nothing when both indices are equal.
        /// </summary>
        private bool MoveDevice(int nCurIdx, int nNewIDX)
        {
            if (nCurIdx != nNewIDX)
            {
                CVCMInfo curDevice = VCMServers[nCurIdx];
                VCMServers.RemoveAt(nCurIdx);
                //if bigger than
                if (nCurIdx > nNewIDX)
                {
                    VCMServers.Insert(nNewIDX, curDevice);
                }
                else
                {
                    VCMServers.Insert(nNewIDX, curDevice);
                }

                return true;
            }

            return false;
        }

        private bool EditVCM(ref CVCMInfo vcmEditingTarget)
        {
            bool needApply = false;
            // The dialog gets a Clone, so a cancelled edit leaves the entry in the list unchanged.
            // On OK, the ref argument is replaced with the dialog's EditingVCM.
            using (var vcmSettingUI = new frmVCMSettings(vcmEditingTarget.Clone(), VCMServers))
            {
                if (vcmSettingUI.ShowDialog() == DialogResult.OK)
                {
                    vcmEditingTarget = vcmSettingUI.EditingVCM;
                    needApply = true;
                }
            }

            return needApply;
        }

        private bool AddVCM()
        {
            bool needApply = false;

            // Passing null opens the dialog for a new entry. On OK, the new entry is appended and
            // the new last row is selected.
            using (var vcmSettingUI = new frmVCMSettings(null, VCMServers))
            {
                if (vcmSettingUI.ShowDialog() == DialogResult.OK)
                {
                    VCMServers.Add(vcmSettingUI.EditingVCM);
                    RefreshVCMList(VCMServers.Count - 1);
                    needApply = true;
                }
            }
            return needApply;
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings for the title, toolbar
        /// buttons, column headers and dialog buttons.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Vigil.Localization.Languages.GetLanString("IDS_VCM_SETTINGS", false);

            tbVCM.Items["Add"].Text = Vigil.Localization.Languages.GetLanString("IDS_ADD", false);
            tbVCM.Items["Edit"].Text = Vigil.Localization.Languages.GetLanString("IDS_EDIT", false);
            tbVCM.Items["Delete"].Text = Vigil.Localization.Languages.GetLanString("IDS_DELETE", false);
            tbVCM.Items["Up"].Text = Vigil.Localization.Languages.GetLanString("IDS_UP", false);
            tbVCM.Items["Down"].Text = Vigil.Localization.Languages.GetLanString("IDS_DOWN", false);

            this.colName.Text = Vigil.Localization.Languages.GetLanString("IDS_VCM_NAME", false);
            this.colIP.Text = Vigil.Localization.Languages.GetLanString("IDS_IPADDRESS", false);
            this.colPort.Text = Vigil.Localization.Languages.GetLanString("IDS_PORT", false);
            this.colLoginType.Text = Vigil.Localization.Languages.GetLanString("IDS_LOGIN_TYPE", false);
            this.colUsername.Text = Vigil.Localization.Languages.GetLanString("IDS_USERNAME_ONE_WORD", false);

            // Column widths are resized to fit the new header texts, so this must come after the
            // headers are set.
            lvwVCM.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            cmdOK.Text = Vigil.Localization.Languages.GetLanString("IDS_OK", false);
            cmdCancel.Text = Vigil.Localization.Languages.GetLanString("IDS_CANCEL", false);
        }

        private void LvwVCM_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A click on empty space finds no item, so the previous SelectedIndex is kept and
            // reselected by the refresh, which keeps a row selected.
            var vwitem = lvwVCM.GetItemAt(e.X, e.Y);
            if (vwitem != null)
            {
                SelectedIndex = vwitem.Index;
            }
            RefreshVCMList(SelectedIndex);
        }
        #endregion
    }
}
