using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.ServerSettings
{
	/// <summary>
	/// One step of a camera sequence: the camera shown and how many seconds it stays. CSequence
	/// fills the camera list and reads the choice back after OK.
	/// </summary>
	internal partial class frmSequence : FormVigilBase
	{
		public frmSequence()
		{
			InitializeComponent();
			InitializeVigilForm(false);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_SEQUENCE", false);
			fraSequence.Text = Languages.GetLanString("IDS_SEQUENCEITEM", false);
			lblCamera.Text = Languages.GetLanString("IDS_CAMERA", false) + ":";
			lblDwell.Text = Languages.GetLanString("IDS_DWELL", false) + ":";
			lblSeconds.Text = Languages.GetLanString("IDS_SECONDS", false);
			cmdOK.Text = Languages.GetLanString("IDS_OK", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}
	}
}
