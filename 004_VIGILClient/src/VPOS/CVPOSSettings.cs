/*
 * Holds the POS module's settings as public fields, with a deep-enough copy (Clone), a
 * field-by-field change test (IsDirty) and alarm-flag colour lookup. Clone shares the report
 * parser and server by reference but gives the copy its own cloned alarm flags, so editing flags
 * on a copy leaves the source unchanged. The static members keep per-user alarm-column visibility
 * and order in the current user's registry as strings: a character-per-column 1/0 mask and a
 * comma-separated list of 1-based positions. A missing value or an empty value falls back to
 * built-in defaults.
 */
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Microsoft.Win32;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Utils;
using Vigil.Core;

namespace VIGILClient.VPOS
{
	public class CVPOSSettings
	{
		#region Methods
		/// <summary>
		/// Matches by exact name. SingleOrDefault throws if two flags share the name. An unknown
		/// name returns default(Color), and a known one converts its OLE colour value.
		/// </summary>
		public Color GetAlarmFlagColor(string sFlag)
		{
			VPOSAlarmFlag oFlag = AlarmFlags.SingleOrDefault(delegate(VPOSAlarmFlag f) { return f.FlagName == sFlag; });
			return oFlag != null ? ColorTranslator.FromOle(oFlag.FlagColor) : default(Color);
		}

		public CVPOSSettings Clone()
		{
			CVPOSSettings oClone = new CVPOSSettings();
			oClone.CopyFrom(this);
			return oClone;
		}

		/// <summary>
		/// Fields not assigned here keep the defaults of a new instance. AlarmFlags on the source
		/// must be non-null, and the flag list is rebuilt so that only the flags themselves are
		/// cloned.
		/// </summary>
		private void CopyFrom(CVPOSSettings oSource)
		{
			this.AudioAlertType = oSource.AudioAlertType;
			this.AudioFileDirectory = oSource.AudioFileDirectory;
			this.CSSDirectory = oSource.CSSDirectory;
			this.ContactNumber = oSource.ContactNumber;
			this.CustomTemplateEnabled = oSource.CustomTemplateEnabled;
			this.DBIntervalMinutes = oSource.DBIntervalMinutes;
			this.DBMaxRecordSize = oSource.DBMaxRecordSize;
			this.DBMaxRecordDays = oSource.DBMaxRecordDays;
			this.DBMaxRecordMethod = oSource.DBMaxRecordMethod;
			this.DBAcknowledgeAlertDays = oSource.DBAcknowledgeAlertDays;
			this.DBAcknowledgeAlertDaysFlag = oSource.DBAcknowledgeAlertDaysFlag;
			this.DVRPassword = oSource.DVRPassword;
			this.DVRUserName = oSource.DVRUserName;
			this.EmailCharset = oSource.EmailCharset;
			this.EmailFromAddress = oSource.EmailFromAddress;
			this.EmailFromName = oSource.EmailFromName;
			this.EmailPassword = oSource.EmailPassword;
			this.EmailRequiresAuth = oSource.EmailRequiresAuth;
			this.EmailRequiresSSL = oSource.EmailRequiresSSL;
			this.EmailUsername = oSource.EmailUsername;
			this.EmailAttachmentImagesFullResolution = oSource.EmailAttachmentImagesFullResolution;
			this.LoadDistinctItems = oSource.LoadDistinctItems;
			this.LoginEnabled = oSource.LoginEnabled;
			this.ManagerName = oSource.ManagerName;
			this.MaxHTMLRecordCount = oSource.MaxHTMLRecordCount;
			this.Password = oSource.Password;
			this.SMTPServer = oSource.SMTPServer;
			this.SMTPPort = oSource.SMTPPort;
			this.SiteLocation = oSource.SiteLocation;
			this.SiteName = oSource.SiteName;
			this.TemplateDirectory = oSource.TemplateDirectory;
			this.Username = oSource.Username;
			this.ExceptionAutoSyncEnabled = oSource.ExceptionAutoSyncEnabled;
			this.ExceptionAutoSyncFile = oSource.ExceptionAutoSyncFile;
			this.IncludeSiteInfoTextReports = oSource.IncludeSiteInfoTextReports;
			this.SuppressAlarmsDuringPlayback = oSource.SuppressAlarmsDuringPlayback;
			this.CloseOnSave = oSource.CloseOnSave;
			this.UseDVRDestinations = oSource.UseDVRDestinations;
			this.UseDVRLogins = oSource.UseDVRLogins;
			this.AutoLogoffTime = oSource.AutoLogoffTime;
			this.AutoLogoffEnabled = oSource.AutoLogoffEnabled;
			this.PopupAlarm = oSource.PopupAlarm;
			this.MaxThumbnails = oSource.MaxThumbnails;
			this.PlaybackTimeFrame = oSource.PlaybackTimeFrame;
			this.AllowAcknowledgeAll = oSource.AllowAcknowledgeAll;
			this.AllowAlarmFlagNotesInAlert = oSource.AllowAlarmFlagNotesInAlert;
			this.AllowClearAcknowledged = oSource.AllowClearAcknowledged;
			this.OnlyAcknowledgeOnPlayback = oSource.OnlyAcknowledgeOnPlayback;
			this.AcknowledgeOnView = oSource.AcknowledgeOnView;
			this.m_rsReport = oSource.m_rsReport;
			this.AlarmFlags = new List<VPOSAlarmFlag>();
			this.Server = oSource.Server;
			foreach (VPOSAlarmFlag flag in oSource.AlarmFlags)
				this.AlarmFlags.Add(flag.Clone());
		}

		public bool IsDirty(CVPOSSettings oSource)
		{
			bool bIsDirty = false;
			// Each test is OR-chained, so comparisons stop mattering after the first difference;
			// the result is true when any compared field differs.
			bIsDirty = bIsDirty || !(this.AudioAlertType == oSource.AudioAlertType);
			bIsDirty = bIsDirty || this.AudioFileDirectory != oSource.AudioFileDirectory;
			bIsDirty = bIsDirty || this.CSSDirectory != oSource.CSSDirectory;
			bIsDirty = bIsDirty || this.ContactNumber != oSource.ContactNumber;
			bIsDirty = bIsDirty || !(this.CustomTemplateEnabled == oSource.CustomTemplateEnabled);
			bIsDirty = bIsDirty || !this.DBIntervalMinutes.Equals(oSource.DBIntervalMinutes);
			bIsDirty = bIsDirty || !this.DBMaxRecordSize.Equals(oSource.DBMaxRecordSize);
			bIsDirty = bIsDirty || !this.DBMaxRecordDays.Equals(oSource.DBMaxRecordDays);
			bIsDirty = bIsDirty || !this.DBMaxRecordMethod.Equals(oSource.DBMaxRecordMethod);
			bIsDirty = bIsDirty || !this.DBAcknowledgeAlertDays.Equals(oSource.DBAcknowledgeAlertDays);
			bIsDirty = bIsDirty || !(this.DBAcknowledgeAlertDaysFlag == oSource.DBAcknowledgeAlertDaysFlag);
			bIsDirty = bIsDirty || this.EmailCharset != oSource.EmailCharset;
			bIsDirty = bIsDirty || this.EmailFromAddress != oSource.EmailFromAddress;
			bIsDirty = bIsDirty || this.EmailFromName != oSource.EmailFromName;
			bIsDirty = bIsDirty || this.EmailPassword != oSource.EmailPassword;
			bIsDirty = bIsDirty || !(this.EmailRequiresAuth == oSource.EmailRequiresAuth);
			bIsDirty = bIsDirty || !(this.EmailRequiresSSL == oSource.EmailRequiresSSL);
			bIsDirty = bIsDirty || this.EmailUsername != oSource.EmailUsername;
			bIsDirty = bIsDirty || !(this.EmailAttachmentImagesFullResolution == oSource.EmailAttachmentImagesFullResolution);
			bIsDirty = bIsDirty || !(this.LoadDistinctItems == oSource.LoadDistinctItems);
			bIsDirty = bIsDirty || !(this.LoginEnabled == oSource.LoginEnabled);
			bIsDirty = bIsDirty || this.ManagerName != oSource.ManagerName;
			bIsDirty = bIsDirty || !this.MaxHTMLRecordCount.Equals(oSource.MaxHTMLRecordCount);
			bIsDirty = bIsDirty || this.Password != oSource.Password;
			bIsDirty = bIsDirty || this.SMTPServer != oSource.SMTPServer;
			bIsDirty = bIsDirty || !this.SMTPPort.Equals(oSource.SMTPPort);
			bIsDirty = bIsDirty || this.SiteLocation != oSource.SiteLocation;
			bIsDirty = bIsDirty || this.SiteName != oSource.SiteName;
			bIsDirty = bIsDirty || this.TemplateDirectory != oSource.TemplateDirectory;
			bIsDirty = bIsDirty || this.Username != oSource.Username;
			bIsDirty = bIsDirty || !(this.ExceptionAutoSyncEnabled == oSource.ExceptionAutoSyncEnabled);
			bIsDirty = bIsDirty || this.ExceptionAutoSyncFile != oSource.ExceptionAutoSyncFile;
			bIsDirty = bIsDirty || !(this.IncludeSiteInfoTextReports == oSource.IncludeSiteInfoTextReports);
			bIsDirty = bIsDirty || !(this.SuppressAlarmsDuringPlayback == oSource.SuppressAlarmsDuringPlayback);
			bIsDirty = bIsDirty || !(this.CloseOnSave == oSource.CloseOnSave);
			bIsDirty = bIsDirty || !(this.UseDVRDestinations == oSource.UseDVRDestinations);
			bIsDirty = bIsDirty || !(this.UseDVRLogins == oSource.UseDVRLogins);
			bIsDirty = bIsDirty || !(this.AutoLogoffTime == oSource.AutoLogoffTime);
			bIsDirty = bIsDirty || !(this.AutoLogoffEnabled == oSource.AutoLogoffEnabled);
			bIsDirty = bIsDirty || !(this.PopupAlarm == oSource.PopupAlarm);
			bIsDirty = bIsDirty || !(this.MaxThumbnails == oSource.MaxThumbnails);
			bIsDirty = bIsDirty || !this.PlaybackTimeFrame.Equals(oSource.PlaybackTimeFrame);
			bIsDirty = bIsDirty || !(this.AllowAcknowledgeAll == oSource.AllowAcknowledgeAll);
			bIsDirty = bIsDirty || !(this.AllowAlarmFlagNotesInAlert == oSource.AllowAlarmFlagNotesInAlert);
			bIsDirty = bIsDirty || !(this.AllowClearAcknowledged == oSource.AllowClearAcknowledged);
			bIsDirty = bIsDirty || !(this.OnlyAcknowledgeOnPlayback == oSource.OnlyAcknowledgeOnPlayback);
			bIsDirty = bIsDirty || !(this.AcknowledgeOnView == oSource.AcknowledgeOnView);
			// Flags are compared position by position only when the counts match, so a reordered
			// but otherwise equal list counts as dirty.
			bIsDirty = bIsDirty || !(this.AlarmFlags.Count == oSource.AlarmFlags.Count);
			if (!bIsDirty)
			{
				for (int i = 0; i < oSource.AlarmFlags.Count; i++)
				{
					bIsDirty = bIsDirty || !this.AlarmFlags[i].Equals(oSource.AlarmFlags[i]);
				}
			}

			return bIsDirty;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Falls back to "localhost" when there is no server or RemoteServer is empty; a null
		/// RemoteServer is returned as null, because only the empty string is replaced.
		/// </summary>
		public string ServerName // This really is a remote address (IP or hostname)
		{
			get
			{
				string sLocalServer = string.Empty;
				if (this.Server != null)
				{
					sLocalServer = this.Server.RemoteServer;
				}

				if (sLocalServer == "")
				{
					sLocalServer = "localhost"; //just default to localhost
				}

				return sLocalServer;
			}
		}

		public string ServerIP
		{
			get
			{
				// Unlike ServerName, this needs a non-null Server; only a null RemoteServer maps
				// to the loopback address.
				return Server.RemoteServer == null ? "127.0.0.1" : Server.RemoteServer;
			}
		}

		#endregion

		#region Static

		public static bool IsAlarmColumnVisible(int nColumn)
		{
			string sRegorder = CRegistry.ReadRegKey(Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", "1011111001011");
			// An empty stored mask uses the default. A short mask is padded with '0', so columns
			// it lacks read as hidden; for example "101" becomes "1010000000000" and column 5 is
			// hidden.
			if (sRegorder.Length == 0)
			{
				sRegorder = "1011111001011";
			}
			else if (sRegorder.Length < "1011111001011".Length)
			{
				sRegorder = sRegorder.PadRight("1011111001011".Length, '0');
			}

			// Columns past the end of the mask count as visible; a negative column reads the first
			// character.
			return (sRegorder.Length <= nColumn) || sRegorder.Substring(Math.Max(0, nColumn), 1) != "0";
		}

		public static void SetAlarmColumnVisible(int nColumn, bool bVisible)
		{
			string sRegorder = CRegistry.ReadRegKey(Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", "1011111001011");
			if (sRegorder.Length == 0)
			{
				sRegorder = "1011111001011";
			}
			else if (sRegorder.Length < "1011111001011".Length)
			{
				sRegorder = sRegorder.PadRight("1011111001011".Length, '0');
			}

			// For a column beyond the mask, the mask is extended with '1' up to nColumn+1
			// characters; for example a 13-character mask and column 15 gives 16 characters.
			if (sRegorder.Length <= nColumn)
			{
				sRegorder = (sRegorder + "1111111111111111").Substring(0, Math.Min(nColumn + 1, (sRegorder + "1111111111111111").Length));
			}

			// Replaces the single character at nColumn. For example, hiding column 2 in
			// "1011111001011" gives "1001111001011".
			sRegorder = sRegorder.Substring(0, Math.Min(Math.Max(0, nColumn), sRegorder.Length)) + (bVisible ? "1" : "0") + sRegorder.Substring(nColumn + 1);
			CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", sRegorder);
		}

		public static int GetAlarmColumnOrder(int nColumn)
		{
			string sRegorder = CRegistry.ReadRegKey(Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnOrder", "1,2,3,4,5,6,7,8,9,10,11,12,13");
			if (sRegorder.Length == 0)
			{
				sRegorder = "1,2,3,4,5,6,7,8,9,10,11,12,13";
			}

			// Stored positions are 1-based and returned 0-based: column 0 of the default reads "1"
			// and returns 0. A column with no entry passes 14 as the fallback, giving 13.
			return NoneExceptionConvert.ToInt32WithDefault(sRegorder.Split(',').ElementAtOrDefault(nColumn), 14) - 1;
		}

		public static void SetAlarmColumnOrder(int nColumn, int nPosition)
		{
			string sRegorder = CRegistry.ReadRegKey(Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnOrder", "1,2,3,4,5,6,7,8,9,10,11,12,13");
			if (sRegorder.Length == 0)
			{
				sRegorder = "1,2,3,4,5,6,7,8,9,10,11,12,13";
			}

			string[] regOrderArry = sRegorder.Split(',');
			// When the column is past the end, at least 16 empty entries are appended; for example
			// column 20 of 13 entries appends 20, making 33, and the gaps are written as empty
			// items between commas.
			if (regOrderArry.GetLength(0) <= nColumn)
			{
				List<string> list = regOrderArry.ToList();
				list.AddRange(Enumerable.Repeat(string.Empty, Math.Max(nColumn, 16)));
				regOrderArry = list.ToArray();
			}

			// Stores nPosition+1 so the value matches the 1-based format GetAlarmColumnOrder reads
			// back.
			regOrderArry.SetValue((nPosition + 1).ToString(), nColumn);
			CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnOrder", string.Join(",", regOrderArry));
		}
		#endregion

		#region Fields

		public string AudioFileDirectory = string.Empty;
		public string CSSDirectory = string.Empty;
		public string ContactNumber = string.Empty;
		public string DVRPassword = string.Empty;
		public string DVRUserName = string.Empty;
		public string EmailCharset = string.Empty;
		public string EmailFromAddress = string.Empty;
		public string EmailFromName = string.Empty;
		public string EmailPassword = string.Empty;
		/// <summary>
		/// Report parser shared by reference with clones and with CVPOSPlaybackContext, which moves
		/// its current record.
		/// </summary>
		public Parser m_rsReport;
		public int m_hReportQuery;

		/// <summary>Kinds of report query m_hReportQuery is compared with; 0 means none runs.</summary>
		public static class REPORTQUERY_OS
		{
			public const int VPOSREPORTQUERY_MSACCESS = 1;
		}

		public System.Collections.Generic.Dictionary<string, CVPOSException> colExceptions;
		/// <summary>
		/// Must be non-null for CopyFrom, IsDirty and GetAlarmFlagColor; IsDirty treats its order
		/// as significant.
		/// </summary>
		public System.Collections.Generic.List<VPOSAlarmFlag> AlarmFlags;
		/// <summary>
		/// Shared by reference between clones, not copied.
		/// </summary>
		public CServer Server;
		public modVPOSSettings.EnumAudioType AudioAlertType;
		public bool AlarmsVAEnabled = false;
		public bool CustomTemplateEnabled;
		public int DBIntervalMinutes;
		public int DBMaxRecordSize;
		public int DBMaxRecordDays;
		public int DBMaxRecordMethod;
		public int DBAcknowledgeAlertDays;
		public bool DBAcknowledgeAlertDaysFlag;
		public bool EmailRequiresAuth;
		public bool EmailRequiresSSL;
		public bool EmailAttachmentImagesFullResolution;
		public bool LoadDistinctItems;
		public bool LoginEnabled;
		public string EmailUsername = string.Empty;
		public string ManagerName = string.Empty;
		public int MaxHTMLRecordCount;
		public int MaxEmailReportRecords;
		public string Password = string.Empty;
		public string SMTPServer = string.Empty;
		public long SMTPPort;
		public string SiteLocation = string.Empty;
		public string SiteName = string.Empty;
		public string TemplateDirectory = string.Empty;
		public int TotalRecords;
		public string Username = string.Empty;
		public bool ExceptionAutoSyncEnabled;
		public string ExceptionAutoSyncFile = string.Empty;
		public bool IncludeSiteInfoTextReports;
		public bool SuppressAlarmsDuringPlayback;
		public bool CloseOnSave;
		public bool UseDVRDestinations;
		public bool UseDVRLogins;
		public int AutoLogoffTime;
		public bool AutoLogoffEnabled;
		public bool PopupAlarm;
		public int MaxThumbnails;
		/// <summary>
		/// Used by CVPOSPlaybackContext as minutes on each side of a transaction's time.
		/// </summary>
		public int PlaybackTimeFrame;
		public bool AllowAcknowledgeAll;
		public bool AllowAlarmFlagNotesInAlert;
		public bool AllowClearAcknowledged;
		public bool OnlyAcknowledgeOnPlayback;
		public bool AcknowledgeOnView;
		#endregion
	}
}
