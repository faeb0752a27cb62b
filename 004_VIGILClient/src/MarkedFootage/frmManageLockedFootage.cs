using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using App.Resources;

namespace VIGILClient.MarkedFootage
{
	internal class frmManageLockedFootage : frmManageMarkedFootage
	{
		public frmManageLockedFootage(VIGILClient.VIGILCom.VigilCommon.CServer server) : base(server)
		{
			Icon = Resources.ManageLockedFootage;
		}

		protected override void LayoutForm()
		{
			base.LayoutForm();

			// The &= keeps any restriction the base class applied, so the buttons only show when
			// both it and the server permission allow.
			Edit.Available &= Server.CanManageLockedVideo;
			Clear.Available &= Server.CanManageLockedVideo;
		}

		protected override string LoadFailedPrompt => Languages.GetLanString("IDS_FAIL_LOAD_LOCKED_VIDEO");

		protected override string ClearItemPrompt => Languages.GetLanString("IDS_PROMPT_CLEAR_VIDEO_LOCK");

		protected override string ClearItemFailedPrompt => Languages.GetLanString("IDS_FAIL_CLEAR_VIDEO_LOCK");

		#region Form Human Factors
		protected override void LoadResourceStrings()
		{
			// This is called during the InitializeVigilForm step, so no strings can be null at this point.
			// Can be called at other times i.e. in response to language change, but cannot be called before
			// InitializeVigilForm (if needed an init flag could be used).
			base.LoadResourceStrings();

			// Server description is added to the title so windows for several servers can be told
			// apart.
			Text = Languages.GetLanString("IDS_MANAGE_LOCKED_VIDEO") + " [" + Server.Description + "]";

			Clear.Text = Languages.GetLanString("IDS_CLEAR_LOCK");

			CreatedDate.Text = Languages.GetLanString("IDS_LOCKED_ON");
		}

		#endregion

		/// <summary>
		/// Requests the locked footage list through a playback command; the server reply is
		/// returned as a Parser for the base class to read.
		/// </summary>
		protected override Parser ExecuteGetData()
		{
			CRequest request = new CRequest
			{
				ServerCommand = eCommand.eMarkedFootageCommand
			};
			request.AddParam("Operation", "GetLockedFootage");

			// Use the SmartSearch port to get the data from the server.
			return Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), request, false, 0, true);
		}

		/// <summary>
		/// Locked footage never shows the compatibility warning or the optional message.
		/// </summary>
		protected override frmEditMarkedFootage GetEditForm()
		{
			return new frmEditMarkedFootage(false, false, false);
		}
	}
}
