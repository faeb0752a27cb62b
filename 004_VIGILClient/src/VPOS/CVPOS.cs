using ATLPARSERLib;
using ATLPOSREPORTINGLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.POS;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.UI;
using Program = VIGILClient.Program;

namespace VIGILClient.VPOS
{
	public static class CVPOS
	{
		// Reg Keys
		public const string REG_PATH_IE_PAGE_SETUP = @"Software\Microsoft\Internet Explorer\PageSetup";

		public const string REG_KEY_PLAYBACK_POS_WIDTH = "PosWidth";
		public const string REG_KEY_PLAYBACK_STRETCH_ENABLED = "StretchEnabled";

		public const string REG_KEY_PLAYBACK_COLUMN_WIDTHS = "POSLiveColPositions";
		public const string REG_KEY_PLAYBACK_COLUMN_POSITIONS = "POSPlaybackColOrder";

		public const string REG_KEY_THUMBNAIL_COLUMN_WIDTHS = "POSThumbnailColPositions";
		public const string REG_KEY_THUMBNAIL_COLUMN_POSITIONS = "POSThumbnailColOrder";

		public const string REG_KEY_THUMBNAIL_ROWS = "ThumbnailRows";
		public const string REG_KEY_THUMBNAIL_COLS = "ThumbnailCols";

		public const string DEFAULT_PLAYBACK_POS_WIDTH = "1995";
		public const string DEFAULT_PLAYBACK_STRETCH_ENABLED = "0";
		public const int DEFAULT_THUMBNAIL_ROWS = 3;
		public const int DEFAULT_THUMBNAIL_COLS = 4;

		///  Set to _POS_MAX_QUERY_RECORDS_COUNT + one for our purposes
		public const string POS_MAX_QUERY_RECORDS_COUNT_PLUS_ONE = "500001";

		public enum EnumDay
		{
			eSunday,
			eMonday,
			eTuesday,
			eWednesday,
			eThursday,
			eFriday,
			eSaturday
		}

		public enum EnumPeriodType
		{
			eMinutes = -1,
			eHourly = 0,
			eDaily = 1,
			eWeekly = 2
		}

		public enum EnumTVCCodes
		{
			eAnyCode = 0,
			eAM,
			eCC,
			eCD,
			eCG,
			eCH,
			eCK,
			eCL,
			eCM,
			eCP,
			eCX,
			eDBATM,
			eDD,
			eDP,
			eDR,
			eDS,
			eEI,
			eEO,
			eFC,
			eFS,
			eGP,
			eGR,
			eII,
			eLO,
			eLS,
			eMC,
			eMT,
			eMX,
			eNS,
			eNT,
			eOV,
			ePC,
			ePL,
			ePO,
			eRA,
			eRF,
			eRT,
			eST,
			eSX,
			eTI,
			eTK,
			eTR,
			eTT,
			eTX,
			eVA,
			eVD,
			eVX,
			eXX,
			eZZ
		}

		public enum EnumVPOSAlarmColumns
		{
			eAlarmIdx = 0,
			eAlarmPOSIDX,
			eAlarmExceptionDescription,
			eAlarmTimestamp,
			eAlarmReceipt,
			eAlarmCashier,
			eAlarmRegisterNum,
			eAlarmCode,
			eAlarmQuantity,
			eAlarmItem,
			eAlarmPrice,
			eAlarmFlag,
			eAlarmNotes,
			eAlarmNumColumns
		}

		public enum EnumVPOSAlarmColumnsSettings
		{
			eAlarmIdx = 0,
			eAlarmExceptionDescription = 2,
			eAlarmTimestamp = 3,
			eAlarmCashier = 5,
			eAlarmRegisterNum = 6,
			eAlarmFlag = 11,
			eAlarmNotes = 12,
			eAlarmItem = 9,
			/// <summary>
			/// These values line up with the positions in EnumVPOSAlarmColumns. For example,
			/// eAlarmReceipt is 4 in both enums, so a value can be cast from one to the other.
			/// </summary>
			eAlarmReceipt = 4
		}

		public static string GetPOSCode(EnumTVCCodes eCode)
		{
			switch (eCode)
			{
				// Only VX and NS map to a code. Every other value, including eAnyCode, gives an
				// empty string.
				case EnumTVCCodes.eAnyCode: return "";
				case EnumTVCCodes.eVX: return "VX";
				case EnumTVCCodes.eNS: return "NS";
				default: return "";
			}
		}

		public static string AlarmGetColumnDBName(EnumVPOSAlarmColumns e)
		{
			string sColumnFriendlyName = string.Empty;

			switch (e)
			{
				case EnumVPOSAlarmColumns.eAlarmIdx: sColumnFriendlyName = "a.alarm_idx"; break;

				case EnumVPOSAlarmColumns.eAlarmPOSIDX: sColumnFriendlyName = "pd.idx"; break;

				case EnumVPOSAlarmColumns.eAlarmExceptionDescription: sColumnFriendlyName = "e.exception_description"; break;

				case EnumVPOSAlarmColumns.eAlarmTimestamp: sColumnFriendlyName = "pd.server_time"; break;

				case EnumVPOSAlarmColumns.eAlarmReceipt: sColumnFriendlyName = "pd.receipt_no"; break;

				case EnumVPOSAlarmColumns.eAlarmCashier: sColumnFriendlyName = "pd.cashier"; break;

				case EnumVPOSAlarmColumns.eAlarmRegisterNum: sColumnFriendlyName = "pd.register_num"; break;

				case EnumVPOSAlarmColumns.eAlarmCode: sColumnFriendlyName = "pd.value_char"; break;

				case EnumVPOSAlarmColumns.eAlarmQuantity: sColumnFriendlyName = "pd.quantity"; break;

				case EnumVPOSAlarmColumns.eAlarmItem: sColumnFriendlyName = "pd.item"; break;

				case EnumVPOSAlarmColumns.eAlarmPrice: sColumnFriendlyName = "pd.value_num"; break;

				case EnumVPOSAlarmColumns.eAlarmFlag: sColumnFriendlyName = "f.name"; break;
				case EnumVPOSAlarmColumns.eAlarmNotes: sColumnFriendlyName = "a.notes"; break;
			}

			return sColumnFriendlyName;
		}

		public static string AlarmGetColumnFriendlyName(EnumVPOSAlarmColumns e)
		{
			string sColumnFriendlyName = string.Empty;

			switch (e)
			{
				case EnumVPOSAlarmColumns.eAlarmIdx: sColumnFriendlyName = Languages.GetLanString("IDS_EVENT_ID", false); break;

				case EnumVPOSAlarmColumns.eAlarmPOSIDX: sColumnFriendlyName = Languages.GetLanString("IDS_IDX", false); break;

				case EnumVPOSAlarmColumns.eAlarmExceptionDescription: sColumnFriendlyName = Languages.GetLanString("IDS_DESCRIPTION", false); break;

				case EnumVPOSAlarmColumns.eAlarmTimestamp: sColumnFriendlyName = Languages.GetLanString("IDS_POSTIMESTAMP", false); break;

				case EnumVPOSAlarmColumns.eAlarmReceipt: sColumnFriendlyName = Languages.GetLanString("IDS_POSRECEIPTNUM", false); break;

				case EnumVPOSAlarmColumns.eAlarmCashier: sColumnFriendlyName = Languages.GetLanString("IDS_CASHIER", false); break;

				case EnumVPOSAlarmColumns.eAlarmRegisterNum: sColumnFriendlyName = Languages.GetLanString("IDS_DEFAULTREGISTER", false); break;

				case EnumVPOSAlarmColumns.eAlarmCode: sColumnFriendlyName = Languages.GetLanString("IDS_POSCODE", false); break;

				case EnumVPOSAlarmColumns.eAlarmQuantity: sColumnFriendlyName = Languages.GetLanString("IDS_QUANTITY", false); break;

				case EnumVPOSAlarmColumns.eAlarmItem: sColumnFriendlyName = Languages.GetLanString("IDS_POSITEM", false); break;

				case EnumVPOSAlarmColumns.eAlarmPrice: sColumnFriendlyName = Languages.GetLanString("IDS_VALUE", false); break;

				case EnumVPOSAlarmColumns.eAlarmFlag: sColumnFriendlyName = Languages.GetLanString("IDS_ALARM_FLAG", false); break;
				case EnumVPOSAlarmColumns.eAlarmNotes: sColumnFriendlyName = Languages.GetLanString("IDS_NOTES", false); break;
			}

			return sColumnFriendlyName;
		}

		public static void PrintWebBrowser(WebBrowser wb)
		{
			try
			{
				string sHeader = CRegistry.ReadRegKey(Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "header", "");
				string sFooter = CRegistry.ReadRegKey(Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "footer", "");

				// IE prints page headers and footers from these per-user PageSetup values. The old
				// header and footer are read first so they can be put back after printing.
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "header", @"&bPage &p of &P");
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "footer", "");
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "margin_left", "0.6");
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "margin_right", "0.6");
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "margin_top", "0.6");
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "margin_bottom", "0.6");

				wb.ShowPrintDialog();
				// DoEvents pumps messages so the print dialog's job can pick up the temporary
				// settings before the originals are restored.
				System.Windows.Forms.Application.DoEvents();

				// Only the header and footer are restored, so the 0.6 margins stay in the user's
				// IE settings. If an exception is thrown before this point, nothing is restored.
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "header", sHeader);
				CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH_IE_PAGE_SETUP, "footer", sFooter);
			}
			catch (Exception ex)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_PRINT_ERROR", false) +
					Environment.NewLine + Environment.NewLine + ex.Message, VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMProductName(
									   VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public static string GetPlaintextheader(CVPOSSettings oSettings)
		{
			string sReturn = string.Empty;

			if (oSettings.IncludeSiteInfoTextReports)
			{
				sReturn = Languages.GetLanString("IDS_SITENAME", false) + ": " + oSettings.SiteName + Environment.NewLine;
				sReturn = sReturn + Languages.GetLanString("IDS_PR_DVR_SITE_LOCATION", false) + ": " + oSettings.SiteLocation + Environment.NewLine;
				sReturn = sReturn + Languages.GetLanString("IDS_SITE_CONTACT", false) + ": " + oSettings.ManagerName + Environment.NewLine;
				sReturn = sReturn + Languages.GetLanString("IDS_PHONE_NUMBER", false) + ": " + oSettings.ContactNumber + Environment.NewLine;
				sReturn = sReturn + Languages.GetLanString("IDS_SERVER", false) + " " +
						  Languages.GetLanString("IDS_ADDRESS", false) + ": " + oSettings.ServerName + Environment.NewLine;
				// The IP line is added only when it differs from the server name, so the same
				// address is not printed twice.
				if (oSettings.ServerName != oSettings.ServerIP)
				{
					sReturn = sReturn + Languages.GetLanString("IDS_SERVER", false) + " " + Languages.GetLanString("IDS_IP", false) + ": " + oSettings.ServerIP + Environment.NewLine;
				}
				// The record total appears only once a report recordset exists.
				if (oSettings.m_rsReport != null)
				{
					sReturn = sReturn + Languages.GetLanString("IDS_TOTAL_RECORDS", false) + ": " + oSettings.TotalRecords.ToString() + Environment.NewLine + Environment.NewLine;
				}
			}

			return sReturn;
		}

		///  Useful function facilitating the use of multiple record sets within a data parser
		///  Attempts to locate a record containing the given value for the specified field
		///  Uses Binary Search if the data set is sorted by the given field, and linear search otherwise ///  Returns true if a matching record is found, and leaves the parser pointing at that record
		///    Returns false otherwise, and returns the parser to its original record
		///  Assumes the parser has already been populated with at least one record with the sought field
		///  Assumes that the field identified by sField is consistently popuated over each record in the parser, and of the same datatype
		///  @param pars Parser to search in
		///  @param sField Field to compare values against
		///  @param sValue Value to search for
		///  @param bSorted True if pars is sorted by sField
		///  @param bAscending True if pars is sorted by sField in ascending order
		///  Returns true if the value was found in the parser
		public static bool ParserSearch(Parser pars, string sField, string sValue, bool bSorted = false, bool bAscending = true)
		{
			bool bSuccess = false;

			if (bSorted)
			{
				// When the parser is empty, RecordCount - 1 is -1, so the sorted search returns
				// false at once.
				bSuccess = ParserSearchSorted(pars, sField, sValue, 0, (pars.RecordCount - 1), bAscending);
			}
			else
			{
				// The start record is saved so a failed linear search can put the parser back
				// where it was.
				int nInitialRecord = pars.CurrentRecord;
				pars.MoveFirst();
				while (!pars.IsEOF())
				{
					// The match is an exact, culture-sensitive string comparison, so values that
					// differ only in case or padding do not match.
					if (sValue.CompareTo(pars.Field(sField)) == 0)
					{
						bSuccess = true;
						break;
					}
					pars.MoveNext();
				}
				if (!bSuccess)
				{
					pars.CurrentRecord = nInitialRecord;
				}
			}

			return bSuccess;
		}

		private static bool ParserSearchSorted(Parser pars, string sField, string sValue, int nStart, int nEnd, bool bAscending)
		{
			if (nEnd >= nStart)
			{
				// Binary search over the inclusive range nStart..nEnd; the midpoint is stored in
				// the parser so the comparisons below read that record's field.
				pars.CurrentRecord = (nStart + nEnd) / 2;
			}
			else
			{
				///  Value was not found in the parser, assumes the parser is pointing at the desired location
				return false;
			}
			// Multiplying by -1 flips the comparison for descending data, so the same branches
			// narrow the range. With ascending values 10,20,30 and a search for 30, record 1 holds
			// 20, the result is positive, and nStart becomes 2.
			if ((sValue.CompareTo(pars.Field(sField)) * ((bAscending) ? 1 : -1)) < 0)
			{
				///  Sought value is lower than the value in the current record
				///  Set nEnd to the record immediately  below the current record
				nEnd = pars.CurrentRecord - 1;
			}
			else if ((sValue.CompareTo(pars.Field(sField)) * ((bAscending) ? 1 : -1)) > 0)
			{
				///  Sought value is greater than the value in the current record
				///  Set nStart to the record immediately above the current record
				nStart = pars.CurrentRecord + 1;
			}
			else
			{
				///  Current record contains the sought record
				///  Parser is already set to the sought record, return true
				return true;
			}
			// Each call halves the range, so recursion depth grows with the log of RecordCount. A
			// miss leaves the parser on the last record probed and does not restore the start
			// record the way the unsorted path does.
			return ParserSearchSorted(pars, sField, sValue, nStart, nEnd, bAscending);
		}

		public static void RunSQL(CServer srv, string sSQL, bool showStatus = true)
		{
			CVPOSClient.VPOSRunSQL(srv, sSQL, showStatus);
			return;
		}

		public static void InitFetcher(CVPOSSettings oSettings, ref ThumbnailFetcher oFetcher)
		{
			//  If a fetcher is already initialized, do nothing.
			if (oFetcher == null)
			{
				oFetcher = new ThumbnailFetcherClass
				{
					SearchPort = oSettings.Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort),
					PlaybackPort = oSettings.Server.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort),
					Server = oSettings.Server.RemoteServer,
					MaxThumbnails = oSettings.MaxThumbnails
				};
			}
		}

		public static void InitVAFilter(CVPOSSettings oSettings, ref VAFilter oVA)
		{
			oVA.Server = oSettings.Server;
		}

		public static string CreateQueryStringByIDXOrReceipt(CVPOSSettings oSettings, string sPOSIdx, string sReceiptNo,
			bool bIgnoreReceipt = false, string sDateFrom = "", string sDateTo = "", bool bCountOnly = false,
			string sOverrideDateFrom = "", string sOverrideDateTo = "", bool orderAscending = true)
		{
			string sRegister = string.Empty;
			string sServerTime = string.Empty;
			string sSQL = string.Empty;
			bool bAddTimeConstraint = false;
			bool bResultsFound = false;
			// This keeps the caller's receipt before VPOSGetReceiptByIdx can overwrite sReceiptNo
			// through ref. The receipt branch below restores it from here.
			string sReceiptNoReturnHack = sReceiptNo; ///  If sReceiptNo is faked when querying POSData by IDX - GetReceiptByIdx will wipe out a valid receipt search
			if (string.IsNullOrEmpty(sPOSIdx) && string.IsNullOrEmpty(sReceiptNo))
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_IGNORETEXTEMPTY", false),
					Languages.GetLanString("IDS_NODATA", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// A missing or unparsable index becomes 0, which sends the search down the receipt
				// branch. Only a positive index is looked up by idx.
				long lPOSIDX = NoneExceptionConvert.ToLongWithDefault(sPOSIdx, 0);

				///  Determined by POS idx
				if (lPOSIDX > 0)
				{
					string sSQLIDX = "SELECT server_time, receipt_no, register_num From [Vigil-POS].[dbo].[POSData] WHERE idx = " + lPOSIDX.ToString();

					///  If we have time constraints. Append.
					if (!string.IsNullOrEmpty(sDateFrom) && !string.IsNullOrEmpty(sDateTo))
						sSQLIDX += " AND Server_Time >= '" + sDateFrom.Replace("'", "''") + "' AND Server_Time <= '" + sDateTo.Replace("'", "''") + "'";

					if (CVPOSClient.VPOSGetReceiptByIdx(oSettings, sSQLIDX, ref sReceiptNo, ref sServerTime, ref sRegister))
					{
						///  If there's a record match - fetch the associated receipt number
						///  Get timestamp from the exception record
						if (DateTimeHelper.IsDate(sServerTime))
						{
							// The window is centred on the record's server time and spans
							// PlaybackTimeFrame minutes each way. With a frame of 5 and a time of
							// 12:00, the window is 11:55 to 12:05. An override replaces only its
							// own bound.
							if (string.IsNullOrEmpty(sOverrideDateFrom))
								sDateFrom =
									CGlobals.FormatDateTime(
										NoneExceptionConvert.ToDateTimeWithDefault(sServerTime, DateTime.MinValue).AddMinutes(-(oSettings.PlaybackTimeFrame)),
										true);
							else
								sDateFrom = CGlobals.FormatDateTime(NoneExceptionConvert.ToDateTimeWithDefault(sOverrideDateFrom, DateTime.MinValue), true);
							if (string.IsNullOrEmpty(sOverrideDateTo))
								sDateTo = CGlobals.FormatDateTime(
										NoneExceptionConvert.ToDateTimeWithDefault(sServerTime, DateTime.MinValue).AddMinutes(oSettings.PlaybackTimeFrame),
										true);
							else
								sDateTo = CGlobals.FormatDateTime(NoneExceptionConvert.ToDateTimeWithDefault(sOverrideDateTo, DateTime.MinValue), true);
							// The time constraint is added only when the idx lookup returned a
							// parsable date. Otherwise the query relies on the receipt and
							// register alone.
							bAddTimeConstraint = true;
						}

						bResultsFound = true;
					}
					else
					{
						VigilMessageBox.Show(Languages.GetLanString("IDS_PR_NO_POS_RECORDS_FOUND_MSG", false),
							Languages.GetLanString("IDS_NODATA", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
				{
					// When the index is 0 or negative, the query falls back to the receipt passed
					// in, trimmed, and never filters by register.
					sReceiptNo = sReceiptNoReturnHack.Trim();

					///  No register queried on the occurrence event
					sRegister = String.Empty;

					///  -1 signifies that we were queried by an All Receipts search in the front end
					if (lPOSIDX == -1)
					{
						if (!string.IsNullOrEmpty(sOverrideDateFrom))
							sDateFrom = CGlobals.FormatDateTime(NoneExceptionConvert.ToDateTimeWithDefault(sOverrideDateFrom, DateTime.MinValue), true);
						if (!string.IsNullOrEmpty(sOverrideDateTo))
							sDateTo = CGlobals.FormatDateTime(NoneExceptionConvert.ToDateTimeWithDefault(sOverrideDateTo, DateTime.MinValue), true);
					}

					// Both bounds must be non-empty before a time range is added. If only one is
					// set, no time filter is applied at all.
					bAddTimeConstraint = sDateFrom.Length > 0 && sDateTo.Length > 0;
					bResultsFound = true;
				}
			}

			// When both inputs are empty, or an idx lookup fails, the message has already been
			// shown and an empty string is returned. Callers treat an empty string as "no query".
			if (bResultsFound)
			{
				if (bCountOnly)
				{
					sSQL = "SELECT COUNT(*) AS report_count FROM [Vigil-POS].[dbo].[POSData] WHERE ";
				}
				else
				{
					// Asking for one row more than the maximum lets the caller tell that a result
					// was cut short.
					sSQL = "SELECT TOP " + POS_MAX_QUERY_RECORDS_COUNT_PLUS_ONE +
						   " * FROM [Vigil-POS].[dbo].[POSData] WHERE ";
				}

				if (!string.IsNullOrEmpty(sReceiptNo))
				{
					if (bIgnoreReceipt)
					{
						// 1=1 keeps the WHERE clause valid, so the AND conditions that follow
						// still attach when the receipt is ignored.
						sSQL += @"1=1";
					}
					else
					{
						sSQL += "receipt_no = N'" + sReceiptNo.Replace("'", "''") + "'";
					}
					if (bAddTimeConstraint) sSQL += " AND Server_Time >= '" + sDateFrom.Replace("'", "''") + "' AND Server_Time <= '" + sDateTo.Replace("'", "''") + "'";
					if (!string.IsNullOrEmpty(sRegister)) sSQL += " AND Register_Num = N'" + sRegister.Replace("'", "''") + "'";
				}
				else
				{
					// With no receipt, 1=1 keeps the WHERE clause valid, so the AND conditions that
					// follow still attach.
					sSQL += @"1=1";
					if (bAddTimeConstraint) sSQL += " AND Server_Time >= '" + sDateFrom.Replace("'", "''") + "' AND Server_Time <= '" + sDateTo.Replace("'", "''") + "'";
					if (!string.IsNullOrEmpty(sRegister)) sSQL += " AND Register_Num = N'" + sRegister.Replace("'", "''") + "'";
				}

				///  Add sorting if we're not making a count query
				if (!bCountOnly)
				{
					///  Order must be explicit. Otherwise, ties will be broken based on physical locality on disk
					var sSortOrder = orderAscending ? "ASC" : "DESC";
					// idx is the tie-breaker, so rows with the same server_time come back in a
					// stable order from one query to the next.
					sSQL += " ORDER BY server_time " + sSortOrder + ", idx " + sSortOrder;
				}
			}

			return sSQL;
		}

		public static bool LoadPlaybackByIdxOrReceipt(CVPOSSettings oSettings, string sIDX, string sReceipt, out VIGILClient.Playback.CPlayback newPlayback, long nAlarmIndex = 0, string sExceptionName = "", bool bAlarmAcknowledged = false, string sAlarmFlag = "", string sAlarmNotes = "", bool bAlarmPlayback = false, string sRecordsFoundMessageID = "IDS_PR_NO_POS_RECORDS_FOUND_MSG", string receiptTimestampHint = "")
		{
			bool bReturn = false;
			bool bBadQuery = false;
			newPlayback = null;

			CPOSSearchParameters sParams = new CPOSSearchParameters
							{
								POSIDX = sIDX,
								ReceiptNo = sReceipt
							};

			CUserAudit.SendUserAuditPOSSearchEvent(oSettings.Server, sParams);

			string sFrom = "";
			string sTo = "";

			// A parsable timestamp hint limits the search to one hour either side of it. An
			// unparsable or empty hint leaves the search without a time bound.
			if (DateTime.TryParse(receiptTimestampHint, out DateTime receiptTime))
			{
				sFrom = CGlobals.FormatDateTime(receiptTime.AddHours(-1), true);
				sTo = CGlobals.FormatDateTime(receiptTime.AddHours(1), true);
			}

			// In alarm playback the receipt filter is replaced by 1=1, so every record inside the
			// time window is returned.
			string sSQL = CreateQueryStringByIDXOrReceipt(oSettings, sIDX, sReceipt, bIgnoreReceipt: bAlarmPlayback, sDateFrom: sFrom, sDateTo: sTo);

			// An empty query means CreateQueryStringByIDXOrReceipt has already told the user why.
			// Nothing more is shown here.
			if (sSQL.Length > 0)
			{
				CVPOSClient.VPOSGeneratePOSDataReport(ref oSettings, sSQL, ref bBadQuery, true);

				///  No valid search parameters
				if (oSettings.m_rsReport != null && !bBadQuery)
				{
					///  No POS Records Found
					if (oSettings.m_rsReport.RecordCount != 0)
					{
						CVPOSCreatePlaybackAdapter createAdapter = new CVPOSCreatePlaybackAdapter();
						if (createAdapter.CreatePlaybackByIdxOrReceipt(oSettings, out newPlayback, nAlarmIndex, NoneExceptionConvert.ToLongWithDefault(sIDX, 0), sExceptionName, bAlarmAcknowledged, sAlarmFlag, sAlarmNotes, bAlarmPlayback))
							bReturn = true;
					}
					else
					{
						VigilMessageBox.Show(Languages.GetLanString(sRecordsFoundMessageID, false), Languages.GetLanString("IDS_NODATA", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else if (!bBadQuery)
				{
					VigilMessageBox.Show(Languages.GetLanString(sRecordsFoundMessageID, false), Languages.GetLanString("IDS_NODATA", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			return bReturn;
		}

		public static int GetLocalDVRDataPort()
		{
			// A missing or non-numeric registry value falls back to the same default port that is
			// passed as the read default.
			return NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\IPPorts", "Data", "22801"), 22801);
		}

		public static int GetLocalDVRPlaybackPort()
		{
			return NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\IPPorts", "Playback", "22803"), 22803);
		}

		public static int GetLocalDVRSmartSearchPort()
		{
			return NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\IPPorts", "SmartSearch", "22807"), 22807);
		}

		/// <summary>
		/// Constructs a query string that searches the Vigil POS database for POS records with the given receipt numbers
		///   within the given time range, widened by one minute on each side
		/// </summary>
		/// <param name="cReceiptNos">
		///         List containing receipt numbers of records to search for. <br/> 
		///         Use -1 to match a blank receipt column.</param>
		/// <param name="bNewestDateFirst">
		///         Determines whether the query returned records will be sorted by newest date first </param>
		/// <returns>
		///   A query string
		/// </returns>
		public static string CreateQueryStringByReceipts(List<int> cReceiptNos, string sFromTime, string sToTime, bool bNewestDateFirst)
		{
			//  Ensures input arguments do not evaluate to nullptr
			if (cReceiptNos == null)
			{
				// A null list yields an empty query rather than an exception.
				return String.Empty;
			}

			/// ***   Create Query String   ***
			///  Receipts
			System.Text.StringBuilder sReceipts = new System.Text.StringBuilder("1=0");
			int kDummyReceipt;
			// Receipts are joined with OR inside parentheses. An empty list leaves "(1=0)" in the
			// SQL, which matches no record.
			for (int i = 0; i < cReceiptNos.Count; i++)
			{
				kDummyReceipt = cReceiptNos[i];
				if (i == 0)
				{
					///  We can just hope that the NULL receipt column will accept a blank string...
					sReceipts = new System.Text.StringBuilder("receipt_no = N'" + ((kDummyReceipt == -1) ? (" ") : (kDummyReceipt.ToString())) + "'");
				}
				else
				{
					sReceipts.Append(" OR receipt_no = N'" + ((kDummyReceipt == -1) ? (" ") : (kDummyReceipt.ToString())) + "'");
				}
			}
			///  Times
			DateTime kFromDateTime;
			string sTimes = string.Empty;
			DateTime kToDateTime;
			// When either time fails to parse, no time filter is added.
			if (DateTime.TryParse(sFromTime, out kFromDateTime) && DateTime.TryParse(sToTime, out kToDateTime))
			{
				kFromDateTime = DateTime.Parse(sFromTime);
				kToDateTime = DateTime.Parse(sToTime);
				//  Add some kFromTime and kToTime buffer.
				kFromDateTime = kFromDateTime.AddMinutes(-1);
				kToDateTime = kToDateTime.AddMinutes(1);

				string sFormattedFromTime = CGlobals.FormatDateTime(kFromDateTime, true);
				string sFormattedToTime = CGlobals.FormatDateTime(kToDateTime, true);

				sTimes = "Server_Time >=" + " '" + sFormattedFromTime + "' " +
						 "AND Server_Time <=" + " '" + sFormattedToTime + "'";
			}

			///  Combine
			return string.Concat("SELECT TOP 50001 * FROM [Vigil-POS].[dbo].[POSData] WHERE", // MAX RESULTS
				" (", sReceipts, ")", " ", (sTimes.Length > 0) ? ("AND " + sTimes + " ") : (""), "ORDER BY Server_Time", " ",
				(bNewestDateFirst ? "DESC" : "ASC"));
		}

		// Uses the column information for the POS to build a list of distinct values for a given column
		public static List<string> GetDistinctAlarmColumnValues(CVPOSSettings settings, CVPOS.EnumVPOSAlarmColumns column)
		{
			List<string> distinctValues = new List<string>();

			// @column is swapped by text replacement, not bound as a SQL parameter. Only the fixed
			// column names in the switch below are put in its place.
			string sRecordCalculateSQL = "SELECT DISTINCT @column AS column_value FROM [Vigil-POS].[dbo].[POSData] pd INNER JOIN Alarm a ON a.pos_idx = pd.idx " +
			"ORDER BY @column ASC";

			string sAlarmRecordCalculateSQL = "SELECT DISTINCT @column AS column_value FROM [Vigil-POS].[dbo].[Alarm] " +
			"ORDER BY @column ASC";

			string sSQL;
			switch (column)
			{
				case CVPOS.EnumVPOSAlarmColumns.eAlarmCashier:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "cashier");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmCode:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "value_char");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmExceptionDescription:
					sSQL = "SELECT DISTINCT exception_description AS column_value FROM [Vigil-POS].[dbo].[Exception] " +
						"ORDER BY exception_description ASC";
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmFlag:
					sSQL = "SELECT DISTINCT [name] AS column_value FROM [Vigil-POS].[dbo].[AlarmFlag] " +
						"ORDER BY [name] ASC";
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmIdx:
					sSQL = sAlarmRecordCalculateSQL.Replace(@"@column", "alarm_idx");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmItem:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "item");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmNotes:
					sSQL = sAlarmRecordCalculateSQL.Replace(@"@column", "notes");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmPOSIDX:
					sSQL = sAlarmRecordCalculateSQL.Replace(@"@column", "pos_idx");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmPrice:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "value_num");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmQuantity:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "quantity");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmReceipt:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "receipt_no");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmRegisterNum:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "register_num");
					break;

				case CVPOS.EnumVPOSAlarmColumns.eAlarmTimestamp:
					sSQL = sRecordCalculateSQL.Replace(@"@column", "server_time");
					break;

				// A column with no distinct-value query returns an empty list without contacting
				// the server.
				default:
					return distinctValues;
			}

			CRequest oRequest = new CRequest();
			IPSocket oSocket = new IPSocket();

			oRequest.ServerCommand = eCommand.eVPOSCommon;
			oRequest.AddParam("SubCommand", "RunSQL");
			oRequest.AddParam("SQL", sSQL);

			Parser parser = new Parser();

			oSocket.Timeout = Program.SearchConnectionTimeout;
			oSocket.ShowProgressWnd = true;
			oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

			// The RunSQL request goes to the server's VPOS port. Results are read from the
			// column_value alias that every query above uses.
			NetworkHelper.ConnectSocket(oSocket, parser, settings.Server, oRequest, settings.Server.VPOSPort, true, true, false);

			parser.MoveFirst();
			while (!parser.IsEOF())
			{
				distinctValues.Add(parser.Field("column_value"));
				parser.MoveNext();
			}
			return distinctValues;
		}
	}
}
