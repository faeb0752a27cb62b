// Example: the channel settings control (002) on a form. One capture card bank of four cameras,
// all recording, and a bank for one licensed network camera.
using System;
using System.Drawing;
using System.Windows.Forms;
using ChannelSettings.NET;

static class Program
{
	[STAThread]
	static void Main()
	{
		var channels = new Channels { Dock = DockStyle.Fill };
		channels.DVRBoard = Channels.EnumLanlanexBoards.eCPROHD4000;   // the board before CameraType
		channels.CameraType = Channels.EnumCameraType.eNTSC;
		channels.CamerasPerBank = 4;
		channels.MaxFPSPerBank = 120;        // frames per second shared by a bank's cameras
		channels.MaxFPSHiResPerBank = 60;    // the same while one camera records at full size
		channels.HWCamerasNum = 4;
		channels.CamerasNum = 5;
		channels.RegIPCamerasNum = 1;        // the network cameras the licence allows
		channels.ADCExBanks = 1;
		channels.Initialize();
		for (int i = 0; i < 4; i++)
		{
			channels.SetCameraName(i, "Camera " + (i + 1));
			channels.SetActiveCamera(i, true);
			channels.SetChannelCaptureFPS(i, 30);
		}
		channels.SetIPCamera(4, true);
		channels.SetCameraName(4, "Door");
		channels.FillCameraCombos();
		channels.SetCurrentCamera(0);
		channels.FPSChanged += (s, e) => Console.WriteLine($"Camera {e.nCamera + 1}: {e.dNewFPS} fps");
		channels.InsufficientBandwidth += (s, e) => Console.WriteLine("Insufficient bandwidth");

		var form = new Form { Text = "Channel settings", ClientSize = new Size(400, 260) };
		form.Controls.Add(channels);
		Application.Run(form);
	}
}
