/*
 * Holds the cameras of one capture bank and derives per-bank figures from them. Every query walks
 * Cameras and counts only cameras whose Recording is true and whose ChannelSource equals the
 * requested source. MaxAnalogFPS combines HasResCameras and NumRecordingChannels with the frame
 * limits in Global to give each recording analog channel its share of the bank's budget.
 */
using System;
using System.Collections.Generic;

namespace ChannelSettings.NET {
	class ADCBank {
		public int Index { get; set; }
		private List<Camera> m_colCameras;
		public List<Camera> Cameras {
			get {
				// Created on first read, so callers can add cameras without assigning a list;
				// after null is assigned, the next read makes a fresh empty list.
				if (m_colCameras == null)
					m_colCameras = new List<Camera>();
				return m_colCameras;
			}
			set { m_colCameras = value; }
		}

		/// <summary>
		/// Stops at the first recording camera of the given source and resolution; the source
		/// defaults to analog.
		/// </summary>
		public bool HasResCameras(Channels.EnumChannelResolutions eResolution,
				Channels.EnumChannelSource eChannelSource = Channels.EnumChannelSource.csAnalog) {
			bool bReturn = false;
			foreach (Camera c in Cameras) {
				if (c.Recording && c.ChannelSource == eChannelSource && c.Resolution == eResolution) {
					bReturn = true;
					break;
				}
			}
			return bReturn;
		}

		public int ResolutionCount(Channels.EnumChannelResolutions eRes) {
			int nReturn = 0;
			foreach (Camera c in Cameras) {
				if (c.Recording && c.ChannelSource == Channels.EnumChannelSource.csAnalog &&
						c.Resolution == eRes) {
					nReturn++;
				}
			}
			return nReturn;
		}
		/// <summary>
		/// Picks the bank's total frame budget from Global according to the board and the
		/// resolutions of its recording analog cameras, then splits it evenly across them.
		/// </summary>
		public int MaxAnalogFPS() {
			int nMaxFPS;
			int nRecordingChannels = NumRecordingChannels();
			if (Global.g_bHik) {
				if (Global.g_bHikSupportNonRealTime && Global.g_bHikNonRealTime) {
					if (Global.g_sHikBoardName == "DS4216HFV" || Global.g_sHikBoardName == "DS4216HC"
							|| Global.g_sHikBoardName == "DS4208HFV" || Global.g_sHikBoardName == "DS4316HFV"
							|| Global.g_sHikBoardName == "DS4316HCV" || Global.g_sHikBoardName == "DS4308HFV"
							|| Global.g_sHikBoardName == "DS4308HCV") {
						// On these boards in non-real-time mode, a full-size camera halves the
						// high-res budget and quad or DCIF takes two thirds; a budget of 300 gives
						// 150 or 200.
						if (HasResCameras(Channels.EnumChannelResolutions.eFullSize))
							nMaxFPS = Global.g_nMaxFPSHiResPerBank / 2;
						else if (HasResCameras(Channels.EnumChannelResolutions.eFullQuadsize)
								|| HasResCameras(Channels.EnumChannelResolutions.eDCIFSize))
							nMaxFPS = Global.g_nMaxFPSHiResPerBank * 2 / 3;
						else
							nMaxFPS = Global.g_nMaxFPSHiResPerBank;
					} else if (HasResCameras(Channels.EnumChannelResolutions.eFullSize)
							|| HasResCameras(Channels.EnumChannelResolutions.e1080PSize))
						nMaxFPS = Global.g_nMaxFPSHiResPerBank;
					else
						nMaxFPS = Global.g_nMaxFPSPerBank;
				} else {
					if (HasResCameras(Channels.EnumChannelResolutions.eFullQuadsize)
							|| HasResCameras(Channels.EnumChannelResolutions.e1080PSize))
						nMaxFPS = Global.g_nMaxFPSHiResPerBank;
					else
						nMaxFPS = Global.g_nMaxFPSPerBank;
				}
			} else if (HasResCameras(Channels.EnumChannelResolutions.eFullQuadsize)
					|| HasResCameras(Channels.EnumChannelResolutions.eFullSize))
				nMaxFPS = Global.g_nMaxFPSHiResPerBank;
			else
				nMaxFPS = Global.g_nMaxFPSPerBank;
			// With no recording analog cameras this returns 0; otherwise 400 over 3 channels gives
			// 133.
			if (nRecordingChannels <= 0)
				return 0;
			else
				return nMaxFPS / nRecordingChannels;
		}

		public int Bandwidth(Channels.EnumChannelSource eChannelSource = Channels.EnumChannelSource.csAll) {
			int nReturn = 0;
			foreach (Camera c in Cameras) {
				if (c.Recording && c.ChannelSource == eChannelSource)
					nReturn += c.Bandwidth;
			}
			return nReturn;
		}

		public int NumRecordingChannels(Channels.EnumChannelSource eChannelSource = Channels.EnumChannelSource.csAnalog) {
			int nReturn = 0;
			foreach (Camera c in Cameras)
				if (c.Recording && c.ChannelSource == eChannelSource)
					nReturn++;
			return nReturn;
		}

		/// <summary>
		/// Each CaptureFPS is cast to int before adding, so 12.5 counts as 12.
		/// </summary>
		public int TotalFPS(Channels.EnumChannelSource eChannelSource = Channels.EnumChannelSource.csAll) {
			int nReturn = 0;
			foreach (Camera c in Cameras)
				if (c.Recording && c.ChannelSource == eChannelSource)
					nReturn += (int)c.CaptureFPS;
			return nReturn;
		}
	}
}
