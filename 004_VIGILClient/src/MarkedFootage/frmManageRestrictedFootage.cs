/*
 * Restricted-footage variant of the marked-footage management form. It overrides hooks of
 * frmManageMarkedFootage to supply the restriction prompts, caption and button text, and it
 * fetches its list with a GetRestrictedFootage request. It hides the disk usage and max locked
 * labels and drops the disk usage column, because those do not apply to restrictions. For editing
 * it returns a frmEditMarkedFootage built with its first flag true and the other two false.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ATLPARSERLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;

namespace VIGILClient.MarkedFootage
{
    internal class frmManageRestrictedFootage : frmManageMarkedFootage
    {

        public frmManageRestrictedFootage(CServer server) : base(server)
        {
            Icon = App.Resources.Resources.ManageRestrictedFootage;

            InitializeComponent();
        }

        protected override string LoadFailedPrompt
        {
            get
            {
                return Languages.GetLanString("IDS_FAIL_LOAD_RESTRICTED_VIDEO");
            }
        }

        protected override string ClearItemPrompt
        {
            get
            {
                return Languages.GetLanString("IDS_PROMPT_CLEAR_VIDEO_RESTRICTION");
            }
        }

        protected override string ClearItemFailedPrompt
        {
            get
            {
                return Languages.GetLanString("IDS_FAIL_CLEAR_VIDEO_RESTRICTION");
            }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            // The caption names the server by its description, and the clear button and
            // created-date column use restriction wording.
            Text = Languages.GetLanString("IDS_RESTRICTED_VIDEO") + " [" + Server.Description + "]";
            Clear.Text = Languages.GetLanString("IDS_CLEAR_RESTRICTION");
            CreatedDate.Text = Languages.GetLanString("IDS_RESTRICTED_ON");
        }


        protected override ATLPARSERLib.Parser ExecuteGetData()
        {
            CRequest request = new CRequest()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eMarkedFootageCommand
            };
            request.AddParam("Operation", "GetRestrictedFootage");

            // Sent to the smart-search port, like the other marked-footage requests in
            // MarkedFootageHelper.
            return Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort),
                request);
        }

        protected override void LayoutForm()
        {
            base.LayoutForm();

            // Only the restriction list is shown here, so the disk usage and max locked labels are
            // hidden.
            lblDiskUsage.Visible = false;
            lblMaxLocked.Visible = false;
        }


        protected override void SetupColumns()
        {
            base.SetupColumns();

            lvwMarkedFootage.Columns.Remove(DiskUsage);
        }

        protected override frmEditMarkedFootage GetEditForm()
        {
            // The meaning of the three flags is defined by frmEditMarkedFootage; this form passes
            // true, false, false.
            return new frmEditMarkedFootage(true, false, false);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmManageRestrictedFootage));
            SuspendLayout();
            ClientSize = new System.Drawing.Size(284, 262);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmManageRestrictedFootage";
            ResumeLayout(false);
        }
    }
}
