using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// In kiosk mode, with the client as the machine's main interface, closing the client asks
    /// whether to shut the computer down, restart it, or stay.
    /// </summary>
    internal partial class frmShutdown : FormVigilBase
    {
        public enum EnumShutDownTypes
        {
            eCancel,
            eShutdown,
            eRestart
        }

        private EnumShutDownTypes m_eResponse = EnumShutDownTypes.eCancel;

        public frmShutdown()
        {
            InitializeComponent();
            InitializeVigilForm(false);
        }

        /// <summary>
        /// Shows the choice and returns it; closing the window cancels.
        /// </summary>
        public EnumShutDownTypes ReponseMode()
        {
            m_eResponse = EnumShutDownTypes.eCancel;
            ShowDialog(Program.MainForm);
            return m_eResponse;
        }

        protected override void LoadResourceStrings()
        {
            Text = COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient);
            lblMessage.Text = Languages.GetLanString("IDS_INFISEXITCAPTION");
            cmdShutdown.Text = Languages.GetLanString("IDS_SHUTDOWN");
            cmdRestart.Text = Languages.GetLanString("IDS_RESTART");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void CmdShutdown_Click(object sender, EventArgs e)
        {
            m_eResponse = EnumShutDownTypes.eShutdown;
            DialogResult = DialogResult.OK;
        }

        private void CmdRestart_Click(object sender, EventArgs e)
        {
            m_eResponse = EnumShutDownTypes.eRestart;
            DialogResult = DialogResult.OK;
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            m_eResponse = EnumShutDownTypes.eCancel;
            DialogResult = DialogResult.Cancel;
        }
    }
}
