/*
 * Lets the user review and change a caller-supplied list of input devices, each shown with its
 * device name and COM port. The list is kept by reference, so adds, edits and deletes change the
 * caller's list directly. On load, and after each change, the list view is rebuilt from that list.
 * Toolbar buttons and a double-click on the list lead to AddDevice, EditDevice or an inline
 * delete. Add and edit open a frmEditInputDevice dialog, write back the result, and call SetDirty
 * to enable OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VIGILClient.ClientSettings.UI
{
    internal partial class frmInputDeviceSettings
    {
        /// <summary>
        /// Used only to fetch the table of device names, which is indexed by each device's
        /// DeviceType.
        /// </summary>
        readonly ATLINPUTDEVICELib.InputDevice m_oInputDevice;

        public frmInputDeviceSettings(List<InputDeviceInfo> settings, IComPortConflictCheck comConflictChecker)
        {
            InputDevices = settings;
            MyComPortConflictChecker = comConflictChecker;

            // This is created before InitializeComponent, and the renderer is set after it,
            // because tb only exists once InitializeComponent has run.
            m_oInputDevice = new ATLINPUTDEVICELib.InputDeviceClass();
            InitializeComponent();

            tb.Renderer = new Vigil.Gui.NoneWhiteLineToolStripRenderer();
            InitializeVigilForm(false, 120);
        }

        #region Properties

        /// <summary>
        /// This is the same list instance the constructor received, so callers read the edited
        /// devices from it.
        /// </summary>
        public List<InputDeviceInfo> InputDevices 
        { 
            get; 
            private set; 
        }

        /// <summary>
        /// This may be null; AddDevice and EditDevice check it before handing it the device list.
        /// </summary>
        private IComPortConflictCheck MyComPortConflictChecker { get; set; }

        #endregion

        #region Localization

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            // The Add, Edit and Delete items are looked up by the Name values the designer
            // assigns, so renaming them would break these lookups.
            Text = Vigil.Localization.Languages.GetLanString("IDS_KEYBOARDSETTINGS");
            tb.Items["Add"].Text = Vigil.Localization.Languages.GetLanString("IDS_ADD");
            tb.Items["Edit"].Text = Vigil.Localization.Languages.GetLanString("IDS_EDIT");
            tb.Items["Delete"].Text = Vigil.Localization.Languages.GetLanString("IDS_DELETE");
            _lvw_ColumnHeader_1.Text = Vigil.Localization.Languages.GetLanString("IDS_DEVICE");
            _lvw_ColumnHeader_2.Text = Vigil.Localization.Languages.GetLanString("IDS_LOCATION");
            cmdOK.Text = Vigil.Localization.Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Vigil.Localization.Languages.GetLanString("IDS_CANCEL");
        }

        #endregion

        #region ListView methods

        private void SetDirty()
        {
            // OK starts disabled in the designer and is only enabled here, after a real add, edit
            // or delete.
            cmdOK.Enabled = true;
        }

        // A list view of Each KeyboardDevice's device name and location
        //PRQA S 6069 1
        private void RefreshDeviceList(int nSelectedIdx = 0)
        {
            // The view is rebuilt in list order, so a row's Index always equals its position in
            // InputDevices; Edit and Delete rely on this. For example, DeviceType 2 with COMPort 3
            // shows devNames[2] and "COM3".
            lvw.Items.Clear();
            var devNames = (string[])m_oInputDevice.GetDeviceNames();
            foreach (var dev in InputDevices)
            {
                lvw.Items.Add(devNames[(int)dev.DeviceType]).SubItems.Add("COM" + dev.COMPort);
            }

            // An index outside the rows selects nothing, for example 0 when the list has become
            // empty.
            if (nSelectedIdx >= 0 && nSelectedIdx < lvw.Items.Count)
            {
                lvw.Items[nSelectedIdx].Selected = true;
                if (lvw.FocusedItem != null)
                {
                    lvw.FocusedItem.EnsureVisible();
                }
            }
            EnableDisableButtons();
        }

        private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void CmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void Lvw_DoubleClick(object eventSender, EventArgs eventArgs)
        {
            System.Windows.Forms.ListViewItem item = lvw.FocusedItem;
            // With no focused row, a double-click falls back to adding a new device.
            if (item == null)
            {
                AddDevice();
                return;
            }

            EditDevice(item.Index);
            // Passing the same index re-selects the edited row after the rebuild.
            RefreshDeviceList(item.Index);
        }

        private void EnableDisableButtons()
        {
            // Edit and Delete are enabled only while a row is selected.
            bool itemSelected = lvw.SelectedItems.Count > 0 && lvw.SelectedItems[0] != null;
            tb.Items["Edit"].Enabled = itemSelected;
            tb.Items["Delete"].Enabled = itemSelected;
        }

        #endregion

        private void Tb_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            ToolStripItem button = (ToolStripItem)eventSender;
            // With several rows selected, only the last selected row is acted on.
            System.Windows.Forms.ListViewItem item = (lvw.SelectedItems.Count > 0 ?
                lvw.SelectedItems[(lvw.SelectedItems.Count - 1)] : // use the last selected item
                null);
            switch (button.Name)
            {
                case "Add":
                    // Add a new device
                    AddDevice();
                    break;
                case "Edit":
                    // Edit the selected device
                    if (item != null)
                    {
                        EditDevice(item.Index);
                        RefreshDeviceList(item.Index);
                    }
                    break;
                case "Delete":
                    // Remove the selected device from the list
                    if (item != null)
                    {
                        // The row index can be used as the list index because the view mirrors the
                        // list order.
                        InputDevices.RemoveAt(item.Index);
                        RefreshDeviceNumbers();
                        RefreshDeviceList(0);
                        SetDirty();
                    }
                    break;
            }
        }
      
        private void EditDevice(int inputDeviceIndex)
        {
            InputDeviceInfo deviceInfo = InputDevices[inputDeviceIndex];
            if (MyComPortConflictChecker != null)
            {
                // The checker is given the live list, which still includes the device being
                // edited; AddDevice passes a copy instead.
                MyComPortConflictChecker.InputDevices = InputDevices;
            }

            using (frmEditInputDevice frmEdit = new(MyComPortConflictChecker, deviceInfo))
            {
                if (frmEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The edited result replaces the entry at the same position.
                    InputDevices[inputDeviceIndex] = frmEdit.EditingInputDevice;
                    SetDirty();
                }
            }
        }

        private void AddDevice()
        {
            if (MyComPortConflictChecker != null)
            {
                List<InputDeviceInfo> copy = new List<InputDeviceInfo>();
                foreach (InputDeviceInfo info in InputDevices)
                {
                    copy.Add(info);
                }
                MyComPortConflictChecker.InputDevices = copy;
            }

            using (frmEditInputDevice frmEdit = new(MyComPortConflictChecker, null))
            {
                if (frmEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var device = frmEdit.EditingInputDevice;
                    // The number is taken before the add, so with 3 devices the new one gets 3.
                    // The list is then sorted with the dialog's comparer, and the row at index 3
                    // is selected.
                    device.DeviceNumber = InputDevices.Count;
                    InputDevices.Add(device);
                    InputDevices.Sort(new frmEditInputDevice.InputDeviceInfoComparer());
                    RefreshDeviceList(device.DeviceNumber);
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Renumbers devices so each DeviceNumber matches its position. For example, after deleting
        /// index 1 of 3, the remaining two devices get 0 and 1.
        /// </summary>
        private void RefreshDeviceNumbers()
        {
            for (int i = 0; i < InputDevices.Count; i++)
            {
                InputDeviceInfo inputDevice = InputDevices[i];
                inputDevice.DeviceNumber = i;
                // Writing the entry back stores the change in the list whether InputDeviceInfo is
                // a value type or a reference type.
                InputDevices[i] = inputDevice;
            }
        }

        private void Lvw_Click(object sender, EventArgs e)
        {
            // Selection changes by mouse click re-evaluate the Edit and Delete buttons.
            EnableDisableButtons();
        }

        private void FrmInputDeviceSettings_Load(object sender, EventArgs e)
        {
            // The first fill of the view selects the first device, if there is one.
            RefreshDeviceList(0);
        }
    }
}
