using System.Drawing;
using System.IO;
using QRCoder;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.DVRsSetup
{
	/// <summary>
	/// Shows a server's serial number as a QR code, for a phone to scan. The serial number is how
	/// VIGIL Connect finds the server, so the dialog says when the server doesn't use it.
	/// </summary>
	public partial class frmQRCode : FormVigilBase
	{
		public frmQRCode()
		{
			InitializeComponent();
		}

		public bool IsUseVigilConnect { get; set; }

		public string SerialNumber { get; set; } = string.Empty;

		protected override void OnLoad(System.EventArgs e)
		{
			using (var generator = new QRCodeGenerator())
			using (QRCodeData data = generator.CreateQrCode(SerialNumber, QRCodeGenerator.ECCLevel.Q))
			{
				byte[] png = new PngByteQRCode(data).GetGraphic(8);
				picQRCode.Image = Image.FromStream(new MemoryStream(png));
			}
			lblSerialNumber.Text = SerialNumber;
			lblVigilConnect.Visible = !IsUseVigilConnect;
			InitializeVigilForm(false);
			base.OnLoad(e);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_QR_CODE", false);
			lblVigilConnect.Text = Languages.GetLanString("IDS_VIGIL_CONNECT_NOT_ENABLED", false);
			cmdClose.Text = Languages.GetLanString("IDS_CLOSE", false);
		}
	}
}
