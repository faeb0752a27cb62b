/*
 * Checks a channel-settings control that keeps a recording rate, resolution, name and network flag
 * for each camera, and splits each bank's frame budget among the cameras recording in it. Every
 * test builds the control through Make, marks cameras as recording with Record, then calls
 * FillCameraCombos and SetCurrentCamera before reading or changing the combos, in that order.
 * Changes made through a combo are then checked two ways: through the getters, and through the
 * FPSChanged, SettingsDirty and InsufficientBandwidth events.
 */
using System.Linq;
using System.Windows.Forms;
using ChannelSettings.NET;
using Xunit;
using static ChannelSettings.NET.Channels;

namespace Program.Tests.ChannelSettings
{
	/// <summary>
	/// The control keeps its resolution tables and frame budgets in process-wide statics, so all
	/// its tests stay in this one class and run one after another.
	/// </summary>
	public class ChannelsTests
	{
		/// <summary>Sets the control up as a caller does: the board and its modes before the video standard.</summary>
		static Channels Make(EnumLanlanexBoards board, EnumCameraType type = EnumCameraType.eNTSC, int cameras = 4,
			int hwCameras = 4, int banks = 1, int regIPCameras = 0, int maxFPS = 120, int maxFPSHiRes = 60,
			string hikBoardName = "", bool hikNonRealTimeOnly = false)
		{
			var c = new Channels();
			c.DVRBoard = board;
			c.HIKBoardName = hikBoardName;
			c.HIKSupportNonRealTime = hikNonRealTimeOnly;
			c.HIKNonRealTime = false;
			c.CameraType = type;
			c.ADCBanks = banks;
			c.CamerasPerBank = 4;
			c.MaxFPSPerBank = maxFPS;
			c.MaxFPSHiResPerBank = maxFPSHiRes;
			c.HWCamerasNum = hwCameras;
			c.CamerasNum = cameras;
			c.RegIPCamerasNum = regIPCameras;
			// An extra bank is set only when network cameras are registered.
			c.ADCExBanks = regIPCameras > 0 ? 1 : 0;
			// Initialize runs after every setting above, because it builds the banks from them.
			c.Initialize();
			return c;
		}

		/// <summary>
		/// Each camera is switched on before its rate is set. The stored rate can be lower than
		/// fps, since the bank budget and the video standard cap it.
		/// </summary>
		static void Record(Channels c, int fps, params int[] cameras)
		{
			foreach (int n in cameras)
			{
				c.SetActiveCamera(n, true);
				c.SetChannelCaptureFPS(n, fps);
			}
		}

		/// <summary>
		/// Find also searches nested controls. Single fails the test if the name is missing or
		/// appears twice.
		/// </summary>
		static ComboBox Combo(Channels c, string name) => (ComboBox)c.Controls.Find(name, true).Single();

		static string[] Items(ComboBox cbo) => cbo.Items.Cast<object>().Select(o => o.ToString()).ToArray();

		[Fact]
		public void LabelsShowTheEnglishTable()
		{
			Channels c = Make(EnumLanlanexBoards.eCPROHD4000, cameras: 5, regIPCameras: 1);
			Assert.Equal("Camera:", c.Controls.Find("lblCamera1", true).Single().Text);
			Assert.Equal("Network Camera", ((TabControl)c.Controls.Find("SSTab1", true).Single()).TabPages[1].Text);
		}

		[Fact]
		public void PickingASpeedStoresItAndRaisesTheEvents()
		{
			Channels c = Make(EnumLanlanexBoards.eCPROHD4000);
			Record(c, 30, 0, 1, 2, 3);
			c.FillCameraCombos();
			c.SetCurrentCamera(1);
			FPSChangedEventArgs changed = null;
			int dirty = 0;
			c.FPSChanged += (s, e) => changed = e;
			c.SettingsDirty += (s, e) => dirty++;

			ComboBox speed = Combo(c, "cboSpeed1");
			Assert.Equal("30 FPS", speed.Text);
			// Selecting by text keeps the test working wherever "10 FPS" sits in the list.
			speed.SelectedIndex = System.Array.IndexOf(Items(speed), "10 FPS");

			// One selection raises one FPSChanged for the current camera, stores the rate, and
			// marks the settings dirty once.
			Assert.Equal(1, changed.nCamera);
			Assert.Equal(10, changed.dNewFPS);
			Assert.Equal(10, c.GetChannelCaptureFPS(1));
			Assert.Equal(1, dirty);

			// The last entry switches recording off.
			speed.SelectedIndex = speed.Items.Count - 1;
			Assert.Equal(-1, c.GetChannelCaptureFPS(1));
			Assert.Equal(2, dirty);
		}

		[Fact]
		public void BankBudgetIsSplitAmongItsRecordingCameras()
		{
			// Two banks of four cameras with 60 frames a second each: four recording cameras get 15
			// each, two in the other bank 30.
			Channels c = Make(EnumLanlanexBoards.eNOCARD, cameras: 8, hwCameras: 8, banks: 2, maxFPS: 60);
			Record(c, 30, 0, 1, 2, 3, 4, 5);
			c.FillCameraCombos();
			c.SetCurrentCamera(0);

			// The first bank's 60 frames over its four recording cameras give 15 each, so the 30
			// asked for is cut to 15. Cameras 4 and 5 share the second bank's 60 and keep their
			// 30.
			Assert.Equal(15, c.GetMaxFPSForCurrentChannel());
			Assert.Equal(15, c.GetChannelCaptureFPS(3));
			Assert.Equal(30, c.GetChannelCaptureFPS(4));

			// PAL video stops at 25 whatever the budget.
			c = Make(EnumLanlanexBoards.eNOCARD, EnumCameraType.ePAL, maxFPS: 120);
			Record(c, 30, 0, 1);
			c.FillCameraCombos();
			c.SetCurrentCamera(0);
			// Two recording cameras on a 120 budget could have 60 each, but the PAL cap of 25
			// wins.
			Assert.Equal(25, c.GetMaxFPSForCurrentChannel());
			Assert.Equal(25, c.GetChannelCaptureFPS(0));
		}

		[Fact]
		public void FullSizeResolutionBeyondTheHighResolutionBudgetReportsInsufficientBandwidth()
		{
			Channels c = Make(EnumLanlanexBoards.eCPROHD4000, maxFPSHiRes: 2);
			Record(c, 30, 0, 1, 2, 3);
			c.FillCameraCombos();
			c.SetCurrentCamera(0);
			int insufficient = 0, dirty = 0;
			c.InsufficientBandwidth += (s, e) => insufficient++;
			c.SettingsDirty += (s, e) => dirty++;

			ComboBox resolution = Combo(c, "cboResolution1");
			resolution.SelectedIndex = System.Array.IndexOf(Items(resolution), "720x480");

			// The event may fire more than once, so the test only requires that it fired.
			// SettingsDirty must still fire exactly once.
			Assert.True(insufficient > 0);
			Assert.Equal(1, dirty);
			Assert.Equal(EnumChannelResolutions.eFullSize, c.GetChannelResolution(0));
			// Two frames a second over four cameras leave none for the full-size camera: it stops
			// recording and offers only to start again.
			Assert.Equal(-1, c.GetChannelCaptureFPS(0));
			Assert.Single(Combo(c, "cboSpeed1").Items);
		}

		[Theory]
		[InlineData(EnumLanlanexBoards.eNOCARD, EnumCameraType.eNTSC, "", false, "352x240,704x480")]
		[InlineData(EnumLanlanexBoards.eCPROHV4000, EnumCameraType.ePAL, "", false, "352x288,704x576")]
		[InlineData(EnumLanlanexBoards.eCPROHD4000, EnumCameraType.eNTSC, "", false, "360x240,720x480,1280×720,1920×1080")]
		[InlineData(EnumLanlanexBoards.eHIKx, EnumCameraType.ePAL, "DS4304HFH", false, "352x288,528x384,960×540,1920×1080")]
		[InlineData(EnumLanlanexBoards.eHIKx, EnumCameraType.eNTSC, "DS4216HFV", true, "352x240")]
		public void ResolutionChoicesFollowTheBoard(EnumLanlanexBoards board, EnumCameraType type, string hikBoardName,
			bool hikNonRealTimeOnly, string expected)
		{
			// Each case pairs a board and video standard with the exact list it must offer. The
			// last case runs a named board in non-real-time-only mode, which offers a single
			// resolution.
			Channels c = Make(board, type, hikBoardName: hikBoardName, hikNonRealTimeOnly: hikNonRealTimeOnly);
			Record(c, 10, 0);
			c.FillCameraCombos();
			c.SetCurrentCamera(0);

			// Items are compared in order, so the order of the list is part of what is checked.
			Assert.Equal(expected.Split(','), Items(Combo(c, "cboResolution1")));
			// Where only one resolution is offered, any other is replaced by it.
			c.SetChannelResolution(0, EnumChannelResolutions.eFullSize);
			Assert.Equal(hikNonRealTimeOnly ? EnumChannelResolutions.eQuadsize : EnumChannelResolutions.eFullSize,
				c.GetChannelResolution(0));
		}

		[Fact]
		public void NetworkCamerasBeyondTheHardwareAreLimitedToTheRegisteredCount()
		{
			// Cameras 4 to 7 lie beyond the four hardware inputs, and only two of them may be
			// network cameras, the registered count.
			Channels c = Make(EnumLanlanexBoards.eNOCARD, cameras: 8, hwCameras: 4, regIPCameras: 2);
			for (int n = 4; n < 7; n++)
			{
				c.SetIPCamera(n, true);
				c.SetCameraName(n, "IP " + n);
			}

			// Camera 6 is the third request, so it is refused: its flag stays off, its name stays
			// empty and it is not recording.
			Assert.True(c.GetIPCamera(4));
			Assert.Equal("IP 5", c.GetCameraName(5));
			Assert.False(c.GetIPCamera(6));
			Assert.Equal("", c.GetCameraName(6));
			Assert.Equal(-1, c.GetChannelCaptureFPS(6));

			// A camera switched off keeps its licensed place.
			c.SetIPCamera(5, false);
			c.SetIPCamera(6, true);
			Assert.False(c.GetIPCamera(6));

			c.FillCameraCombos();
			// Each entry shows the camera number counted from one, then the stored name.
			Assert.Equal(new[] { "(5) - IP 4", "(6) - IP 5" }, Items(Combo(c, "cboCamera2")));
		}

		[Fact]
		public void InitializeAgainAfterTheCameraCountChangesRebuildsTheBanks()
		{
			// Dropping from eight cameras to six and calling Initialize again leaves four cameras
			// in the first bank and two in the second.
			Channels c = Make(EnumLanlanexBoards.eNOCARD, cameras: 8, hwCameras: 8, banks: 2);
			c.CamerasNum = 6;
			c.HWCamerasNum = 6;
			c.Initialize();
			c.FillCameraCombos();

			Assert.Equal(4, Combo(c, "cboCamera1").Items.Count);
			Assert.Equal(2, Combo(c, "cboCamera2").Items.Count);
		}

		[Fact]
		public void HikBitrateIsSplitAmongTheBanksRecordingCameras()
		{
			Channels c = Make(EnumLanlanexBoards.eHIKx);
			Record(c, 10, 0, 1, 2, 3);
			// With four cameras recording in one bank, the board name passed in changes the
			// per-camera figure. A board of another type gets its own value regardless of
			// recording.
			Assert.Equal(1000, c.HikChannelMaxBitrate(0));
			Assert.Equal(16000, c.HikChannelMaxBitrate(0, "DS4216HFV"));

			c = Make(EnumLanlanexBoards.eCPROHD4000);
			Assert.Equal(10000, c.HikChannelMaxBitrate(0));
		}
	}
}
