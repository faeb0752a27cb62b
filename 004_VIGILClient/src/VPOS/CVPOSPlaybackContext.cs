/*
 * Builds the playback view of one POS transaction: SetContextData takes the shared settings and
 * report parser, finds the transaction's time, opens a footage window around it, looks up the
 * priority camera, and copies the report rows inside that window into a new parser (VPOSData).
 * ReloadPOSData re-runs the report query and then SetContextData with the stored alarm values, so
 * SetContextData must run first. Registered CPlayback objects get a back-reference to this context
 * and can all be cued to one time together. Dispose drops the playback list and the parser and
 * settings references.
 */
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using System.Linq;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.General;
using Vigil.Utils;
using System.Windows.Forms;

namespace VIGILClient.VPOS
{
	public class CVPOSPlaybackContext : IDisposable
	{
		#region Constructor
		public CVPOSPlaybackContext()
		{
			// OLE date 0 is the fallback timestamp, so a failed or skipped time parse still leaves
			// a usable window around that date.
			this.PlaybackInitialTimeStamp = DateTime.FromOADate(0.0);
			this.FootageStartTime = DateTime.FromOADate(0.0);
			this.FootageEndTime = DateTime.FromOADate(0.0);
			this.ExceptionName = string.Empty;
			this.AlarmNotes = string.Empty;
			this.AlarmFlag = string.Empty;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// IsDisposed makes repeat calls no-ops; the list is only touched on the managed path,
			// not from the finalizer.
			if (!this.IsDisposed)
			{
				if (disposing)
				{
					// Managed disposal
					this.m_colPlaybackObjects.Clear();
					this.m_colPlaybackObjects = null;
				}

				this.VPOSData = null;
				this.VPOSReportRawData = null;
				this.VPOSSettings = null;

				this.IsDisposed = true;
			}
		}

		~CVPOSPlaybackContext()
		{
			this.Dispose(false);
		}

		#endregion

		#region Properties

		public bool AlarmAcknowledged { get; set; }

		public bool AlarmPlayback { get; private set; }

		public string AlarmFlag { get; private set; }

		public long AlarmIDX { get; private set; }

		public string AlarmNotes { get; private set; }

		public long DefaultPOSIdx { get; private set; }

		public string ExceptionName { get; private set; }

		public int FirstRecordNo { get; private set; }

		public DateTime FootageEndTime { get; private set; }

		public DateTime FootageStartTime { get; private set; }

		public int LastRecordNo { get; private set; }

		public int NewCameraNoToDisplay { get; set; }

		public DateTime PlaybackInitialTimeStamp { get; private set; }

		public int PriorityCamNo { get; private set; }

		public int RegisterNo { get; private set; }

		/// <summary>
		/// Reads through VPOSSettings, so it only works between SetContextData and Dispose.
		/// </summary>
		public CServer Server
		{
			get
			{
				return this.VPOSSettings.Server;
			}
		}

		public int TerminalNo { get; private set; }

		public string VPOSCaptionAppendString
		{
			get
			{
				string sCaption = "";
				// Empty unless an alarm index is set; for example 42 becomes " - [<event id
				// label>:000042]", with the ID padded to six digits.
				if (this.AlarmIDX > 0L)
				{
					sCaption = LanguagesHelper.RTL(" - [" + Vigil.Localization.Languages.GetLanString("IDS_EVENT_ID") + ":" + this.AlarmIDX.ToString("000000") + "]");
				}

				return sCaption;
			}
		}

		public Parser VPOSData { get; private set; }

		public Parser VPOSReportRawData { get; private set; }

		public CVPOSSettings VPOSSettings { get; private set; }

		public string NewCameraName { get; set; }

		#endregion

		private bool m_bAscending;

		public bool IsDisposed;

		private List<CPlayback> m_colPlaybackObjects = new List<CPlayback>();

		public int ActiveVideoWnd { get; set; }

		#region Methods
		public void AddPlaybackObject(CPlayback oPlayback)
		{
			if (oPlayback != null)
			{
				// The back-reference is set even when the object is already registered; duplicates
				// are detected by reference and added only once.
				oPlayback.VPOSPlaybackContext = this;
				if (!m_colPlaybackObjects.Any(delegate(CPlayback oExistingPlayback)
				{
					return oExistingPlayback == oPlayback;
				}))
				{
					this.m_colPlaybackObjects.Add(oPlayback);
				}
			}
		}

		public void CuePlaybacksToCurrentTime(DateTime currentTime)
		{
			foreach (CPlayback oPlayback in this.m_colPlaybackObjects)
			{
				oPlayback.CueToTime(currentTime);
			}
		}

		public void RemovePlaybackObject(CPlayback oPlayback)
		{
			if (oPlayback != null)
			{
				// Removes only the first reference match; a null or unknown object leaves the list
				// unchanged.
				for (int loopTo = this.m_colPlaybackObjects.Count, i = 1; i <= loopTo; i++)
				{
					if (this.m_colPlaybackObjects[i - 1] == oPlayback)
					{
						this.m_colPlaybackObjects.RemoveAt(i - 1);
						return;
					}
				}
			}
		}

		public void SetContextData(CVPOSSettings oSettings, bool bAscending, long nAlarmIndex = 0L, long nPOSIdx = 0L, string sExceptionName = "", bool bAlarmAcknowledged = true, string sAlarmFlag = "", string sAlarmNotes = "", bool bAlarmPlayback = false, string sOverrideDateFrom = "", string sOverrideDateTo = "")
		{
			this.VPOSSettings = oSettings;
			this.VPOSReportRawData = oSettings.m_rsReport;
			this.m_bAscending = bAscending;
			this.AlarmIDX = nAlarmIndex;
			this.DefaultPOSIdx = nPOSIdx;
			this.ExceptionName = sExceptionName;
			this.AlarmAcknowledged = bAlarmAcknowledged;
			this.AlarmFlag = sAlarmFlag;
			this.AlarmNotes = sAlarmNotes;
			this.AlarmPlayback = bAlarmPlayback;
			// Moves the shared report to the record for nPOSIdx; the terminal and register numbers
			// read below come from that record.
			if (this.VPOSReportRawData != null)
			{
				this.VPOSReportRawData.FindRecord("idx", nPOSIdx.ToString());
				// The ".000" milliseconds suffix is stripped before parsing; if parsing fails, the
				// previous or initial timestamp is kept.
				if (DateTime.TryParse(this.VPOSReportRawData.Field("server_time", "").Replace(".000", ""), out DateTime dtPOSTime))
				{
					this.PlaybackInitialTimeStamp = dtPOSTime;
				}
			}

			// With no overrides, the window is PlaybackTimeFrame minutes on each side, e.g. 10:30
			// with 5 gives 10:25 to 10:35; an override that does not parse falls back to
			// DateTime.MinValue.
			if (string.IsNullOrEmpty(sOverrideDateFrom))
			{
				this.FootageStartTime = this.PlaybackInitialTimeStamp.AddMinutes((double) -this.VPOSSettings.PlaybackTimeFrame);
			}
			else
			{
				this.FootageStartTime = NoneExceptionConvert.ToDateTimeWithDefault(sOverrideDateFrom, DateTime.MinValue);
			}

			if (string.IsNullOrEmpty(sOverrideDateTo))
			{
				this.FootageEndTime = this.PlaybackInitialTimeStamp.AddMinutes(this.VPOSSettings.PlaybackTimeFrame);
			}
			else
			{
				this.FootageEndTime = NoneExceptionConvert.ToDateTimeWithDefault(sOverrideDateTo, DateTime.MinValue);
			}

			if (this.VPOSReportRawData != null)
			{
				this.TerminalNo = NoneExceptionConvert.ToInt32WithDefault(this.VPOSReportRawData.Field("terminal_num", ""), 0);
				this.RegisterNo = NoneExceptionConvert.ToInt32WithDefault(this.VPOSReportRawData.Field("register_num", ""), 0);
			}

			// The priority camera is 0 when there is no server; VPOSData stays null without report
			// data.
			this.PriorityCamNo = this.VPOSSettings.Server == null ? 0 : this.VPOSSettings.Server.GetPOSPriorityCam(this.TerminalNo, this.RegisterNo);
			this.VPOSData = this.VPOSReportRawData == null ? null : AdaptVPOSData2Playback();
		}

		public void ReloadPOSData(string overrideDateFrom = "", string overrideDateTo = "", long idx = 0L)
		{
			CVPOSSettings p = this.VPOSSettings;
			// An idx of 0 means reuse the idx of the report's current record.
			if (idx == 0L)
			{
				idx = NoneExceptionConvert.ToLongWithDefault(p.m_rsReport.Field("idx", ""), 0L);
			}

			var bReceiptMatch = false;
			// The report is regenerated into p by ref, then SetContextData re-applies the stored
			// alarm state with the new date overrides.
			CVPOSClient.VPOSGeneratePOSDataReport(ref p, CVPOS.CreateQueryStringByIDXOrReceipt(p, idx.ToString(), "", true, "", "", false, overrideDateFrom, overrideDateTo, true), ref bReceiptMatch, false);
			this.SetContextData(p, this.m_bAscending, this.AlarmIDX, this.DefaultPOSIdx, this.ExceptionName, this.AlarmAcknowledged, this.AlarmFlag, this.AlarmNotes, this.AlarmPlayback, overrideDateFrom, overrideDateTo);
		}

		private Parser AdaptVPOSData2Playback()
		{
			Parser parseData = new ParserClass();
			var request = new CRequest();
			Application.UseWaitCursor = true;
			// The two searches position the report at the window's end and start times; each
			// resulting record number is captured right after its search, so their order matters.
			CVPOS.ParserSearch(this.VPOSReportRawData, "server_time", CGlobals.FormatDateTime(this.FootageEndTime) + ".000", true, this.m_bAscending);
			LastRecordNo = this.VPOSReportRawData.CurrentRecord;
			CVPOS.ParserSearch(this.VPOSReportRawData, "server_time", CGlobals.FormatDateTime(this.FootageStartTime) + ".000", true, this.m_bAscending);
			FirstRecordNo = this.VPOSReportRawData.CurrentRecord;
			// In descending order the end time sits at the lower record number, so the bounds are
			// swapped; FirstRecordNo is then the lower number and LastRecordNo the higher in both
			// orders.
			if (this.m_bAscending == false)
			{
				var nTempFirst = this.VPOSReportRawData.CurrentRecord;
				this.VPOSReportRawData.CurrentRecord = LastRecordNo;
				FirstRecordNo = LastRecordNo;
				LastRecordNo = nTempFirst;
			}

			var nStartRecord = this.VPOSReportRawData.CurrentRecord;
			this.VPOSReportRawData.CurrentRecord = LastRecordNo;
			var loopTo = this.VPOSReportRawData.CurrentRecord;
			// Walks from LastRecordNo down to the start record. Rows are read through
			// MovePrevious, not iRecordNum, so the output lists the highest record first: with
			// records 12 to 15 it takes 15, 14, 13, 12. Source receipt_no is renamed receipt_num.
			for (int iRecordNum = loopTo; iRecordNum >= nStartRecord; iRecordNum -= 1)
			{
				request.AddParam("idx", this.VPOSReportRawData.Field("idx", ""));
				request.AddParam("server_time", LanguagesHelper.LTR(this.VPOSReportRawData.Field("server_time", "").Replace(".000", "")));
				request.AddParam("receipt_num", this.VPOSReportRawData.Field("receipt_no", ""));
				request.AddParam("Register_Num", this.VPOSReportRawData.Field("register_num", ""));
				request.AddParam("cashier", this.VPOSReportRawData.Field("cashier", ""));
				request.AddParam("value_char", this.VPOSReportRawData.Field("value_char", ""));
				request.AddParam("quantity", this.VPOSReportRawData.Field("quantity", ""));
				request.AddParam("item", this.VPOSReportRawData.Field("item", ""));
				request.AddParam("value_num", this.VPOSReportRawData.Field("value_num", ""));
				request.AddParam("terminal_num", this.VPOSReportRawData.Field("terminal_num", ""));
				this.VPOSReportRawData.MovePrevious();
			}

			// The accumulated request data is turned into the returned parser; the wait cursor
			// spans the whole copy.
			CClientServer.ChunkParsData(ref parseData, request.Data());
			Application.UseWaitCursor = false;
			return parseData;
		}

		public void UpdateAlarmData(string flag, string notes, bool acknowledged)
		{
			this.AlarmFlag = flag;
			this.AlarmNotes = notes;
			this.AlarmAcknowledged = acknowledged;
		}
		#endregion
	}
}
