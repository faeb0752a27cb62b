/*
 * Describes one camera channel and works out from its source, resolution and capture rate whether
 * it records and how many bytes per second it produces, looking frame sizes up in
 * Global.g_arrResolutions.
 */
using System;
using System.Linq;
using static ChannelSettings.NET.Channels;

namespace ChannelSettings.NET {
	class Camera {
		public Camera() {
			ChannelSource = EnumChannelSource.csAnalog;
		}
		public String CameraName { get; set; }
		public int RealCameraNum { get; set; }
		public EnumChannelResolutions Resolution { get; set; }
		public bool HIKIPCamera { get; set; }
		public bool MPEGIPCamera { get; set; }
		public EnumChannelSource ChannelSource { get; set; }

		private double m_dCaptureFPS;
		public double CaptureFPS {
			get { return m_dCaptureFPS; }
			// A rate of 0 is stored as -1, so Recording reads it as off and Bandwidth clamps it to
			// 0.
			set { m_dCaptureFPS = (value == 0) ? -1 : value; }
		}

		public bool IPCamera {
			get { return ChannelSource == EnumChannelSource.csNetwork; }
			set { ChannelSource = (value) ? EnumChannelSource.csNetwork : EnumChannelSource.csAnalog; }
		}

		private bool m_bActive;
		public bool Active {
			// Network cameras count as active even after Active is set false.
			get { return m_bActive || IPCamera; }
			set { m_bActive = value; }
		}

		public bool Recording {
			get {
				return Active && CaptureFPS > 0;
			}
		}

		public int Bandwidth {
			get {
				return SizePerFrame() * (int)Math.Max(0, CaptureFPS);
			}
		}

		public int SizePerFrame() {
			// Kept when no entry from index 1 onward has a matching PKey; entry 0 is never
			// checked.
			int nReturn = 0x0000000000029400;
			for (int x = 1; x < Global.g_arrResolutions.Length; x++) {
				if (Global.g_arrResolutions[x].PKey == (int)Resolution) {
					nReturn = (IPCamera) ? Global.g_arrResolutions[x].SizePerFrame / 10 :
						Global.g_arrResolutions[x].SizePerFrame;
					break;
				}
			}
			return nReturn;
		}
	}
}
