using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Lists the server's POS mappings (terminal, register and the camera that shows it) so that
    /// a register can be picked by its camera; Register is the chosen register number.
    /// </summary>
    internal partial class frmVPOSRegisterCameraMap : FormVigilBase
    {
        public frmVPOSRegisterCameraMap()
        {
            InitializeComponent();
            InitializeVigilForm(false);
            cmdOK.Enabled = false;
        }

        /// <summary>The register of the chosen row, or the one given to LoadData when none is chosen.</summary>
        public string Register { get; private set; } = string.Empty;

        /// <summary>
        /// Fills the list from oSettings.Server.POSMappings ("terminal:register:camera", the
        /// terminal and register 0-based) and selects the row of sRegister.
        /// </summary>
        public void LoadData(CVPOSSettings oSettings, string sRegister)
        {
            Register = sRegister;
            lvwMap.Items.Clear();
            foreach (string mapping in oSettings.Server.POSMappings)
            {
                string[] fields = mapping.Split(':');
                if (fields.Length < 3)
                {
                    continue;
                }
                int nTerminal = NoneExceptionConvert.ToInt32WithDefault(fields[0], -1) + 1;
                int nRegister = NoneExceptionConvert.ToInt32WithDefault(fields[1], -1) + 1;
                int nCamera = NoneExceptionConvert.ToInt32WithDefault(fields[2], -1);
                var item = lvwMap.Items.Add(nTerminal.ToString());
                item.SubItems.Add(nRegister.ToString());
                item.SubItems.Add(nCamera >= 0 ? oSettings.Server.GetCameraName(nCamera) : string.Empty);
                item.Tag = nRegister.ToString();
                item.Selected = item.Tag.Equals(sRegister.Trim());
            }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_LOOKUP_REGISTER");
            colTerminal.Text = Languages.GetLanString("IDS_TERMINAL");
            colRegister.Text = Languages.GetLanString("IDS_DEFAULTREGISTER");
            colCamera.Text = Languages.GetLanString("IDS_CAMERANAME");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void LvwMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmdOK.Enabled = lvwMap.SelectedItems.Count > 0;
        }

        private void LvwMap_DoubleClick(object sender, EventArgs e)
        {
            if (lvwMap.SelectedItems.Count > 0)
            {
                CmdOK_Click(sender, e);
                DialogResult = DialogResult.OK;
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            Register = (string)lvwMap.SelectedItems[0].Tag;
        }
    }
}
