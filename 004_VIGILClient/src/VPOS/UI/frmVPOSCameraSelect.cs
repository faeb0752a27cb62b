using System;
using System.Collections.Generic;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Asks which camera shows a register that has no priority camera mapped, before a POS
    /// playback, quick search or thumbnail is opened. SelectedCamera is the 0-based camera number.
    /// </summary>
    internal partial class frmVPOSCameraSelect : FormVigilBase
    {
        private readonly int m_nRegister;

        /// <summary>Offers every named camera of a server (CServer.CameraNames).</summary>
        public frmVPOSCameraSelect(Dictionary<int, string> colCameraNames) : this(-1)
        {
            foreach (KeyValuePair<int, string> camera in colCameraNames)
            {
                if (!string.IsNullOrEmpty(camera.Value))
                {
                    AddCamera(camera.Key, camera.Value);
                }
            }
        }

        /// <summary>Offers the cameras that a footage search found for the register.</summary>
        public frmVPOSCameraSelect(List<CSearchParameters> colResults, int nRegister) : this(nRegister)
        {
            var colAdded = new HashSet<int>();
            foreach (CSearchParameters result in colResults)
            {
                if (colAdded.Add(result.CameraNumber))
                {
                    AddCamera(result.CameraNumber, result.CameraName);
                }
            }
        }

        /// <summary>Offers the server's cameras that the logged on user may view.</summary>
        public frmVPOSCameraSelect(CVPOSSettings oSettings, int nRegister) : this(nRegister)
        {
            foreach (int nCamera in oSettings.Server.GetAvailableCameraNumbers())
            {
                if (oSettings.Server.HasPermissionToCamera(nCamera))
                {
                    AddCamera(nCamera, oSettings.Server.GetCameraName(nCamera));
                }
            }
        }

        private frmVPOSCameraSelect(int nRegister)
        {
            m_nRegister = nRegister;
            InitializeComponent();
            InitializeVigilForm(false);
            cmdOK.Enabled = false;
        }

        /// <summary>The chosen camera, or -1 before one is chosen.</summary>
        public int SelectedCamera
        {
            get
            {
                var item = lstCameras.SelectedItem as ListComboBoxItemData<string, int>;
                return item == null ? -1 : item.Data;
            }
        }

        public bool CamerasAvailable()
        {
            return lstCameras.Items.Count > 0;
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_SELECT_CAMERA");
            lblPrompt.Text = m_nRegister >= 0 ? Languages.GetLanString("IDS_DEFAULTREGISTER") + ": " + m_nRegister : Languages.GetLanString("IDS_SELECT_CAMERA");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void AddCamera(int nCamera, string sName)
        {
            lstCameras.Items.Add(new ListComboBoxItemData<string, int>((nCamera + 1) + " - " + sName, nCamera));
        }

        private void LstCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmdOK.Enabled = lstCameras.SelectedIndex >= 0;
        }

        private void LstCameras_DoubleClick(object sender, EventArgs e)
        {
            if (lstCameras.SelectedIndex >= 0)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
    }
}
