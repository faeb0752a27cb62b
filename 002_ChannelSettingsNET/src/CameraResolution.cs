/*
 * Holds one resolution's lookup key, description and dimensions, from which SizePerFrame gives
 * bytes per frame.
 */
using System;

namespace ChannelSettings.NET {
	public class CameraResolution {
		public int PKey {
			get { return m_nPKey; }
			set { m_nPKey = value; }
		}

		public int SizePerFrame {
			// Width times height times Global.g_nBitsPerPixel over 8; 640x480 at 16 bits gives
			// 614400.
			get { return m_nResolutionWidth * m_nResolutionHeight * Global.g_nBitsPerPixel / 8; }
		}

		private int m_nResolutionWidth;

		public int ResolutionHeight {
			get { return m_nResolutionHeight; }
			set { m_nResolutionHeight = value; }
		}

		public int ResolutionWidth {
			get { return m_nResolutionWidth; }
			set { m_nResolutionWidth = value; }
		}

		private string m_sDescription = String.Empty;
		public string Description {
			get { return m_sDescription; }
			set { m_sDescription = value; }
		}
		private int m_nResolutionHeight;
		private int m_nPKey;

		/// <summary>
		/// Sets all four values in one call; PKey is the value Camera.SizePerFrame matches against.
		/// </summary>
		public void FillResolution(String sDescription, int nWidth, int nHeight, int nKey) {
			Description = sDescription;
			ResolutionHeight = nHeight;
			ResolutionWidth = nWidth;
			PKey = nKey;
		}
	}
}
