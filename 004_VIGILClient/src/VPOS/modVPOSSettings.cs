/*
 * Moves POS client settings between a CVPOSSettings object and the server, and keeps a list of
 * custom search presets in a local XML file. Loading scans a Parser of rows and picks each value
 * by field_type ("Local" or "Global") and field_name; alarm flags come from rows that carry an
 * alarmflag_idx. A setting with no matching row takes its string from the Defaults region, so a
 * null parser gives all defaults. Saving goes the other way: one CRequest gets a SaveSettings
 * subcommand, then one group of parameters per setting and per alarm flag, and is sent through
 * CVPOSClient.VPOSSaveSettingsData. The custom search presets live in the static
 * m_cCustomSearchSettings list, which LoadPosCustomSearchSettings fills from disk and which is
 * rewritten to disk after each add or remove.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using ATLPARSERLib;
using VIGILClient.POS;
using VIGILClient.VIGILCom.Common;
using Vigil.Crypto;
using Vigil.Utils;
using static VIGILClient.VIGILCom.VigilCommon.CGlobals;


namespace VIGILClient.VPOS
{
    /// <summary>
    /// The only mutable state in this static class is the custom search list, which every caller in
    /// the process shares; everything else either reads or builds settings for a caller-supplied
    /// CVPOSSettings.
    /// </summary>
    public static class modVPOSSettings
    {
        /// <summary>
        /// Joined to the folder path from SpecialFolderHelper by plain string concatenation, with
        /// no separator added here, for both loading and saving the custom search file.
        /// </summary>
        private const string GS_POS_LOCAL_CUSTOM_SEARCH_FILE = "POSCustomSearchSettings.xml";
        /// <summary>
        /// GS_ keys name rows whose field_type is "Global". The same string finds a value on load
        /// and labels it on save, so renaming one would stop the client from finding any value the
        /// server already holds under the old name.
        /// </summary>
        private const string GS_CUSTOM_TEMPLATE_ENABLED = "CustomHTMLTemplateEnabled";
        private const string GS_EMAIL_CHARSET = "EmailCharset";
        private const string GS_EMAIL_FROM_ADDRESS = "EmailFromAddress";
        private const string GS_EMAIL_FROM_NAME = "EmailFromName";
        private const string GS_EMAIL_ATTACHMENT_IMAGE_FULL_QUALITY = "EmailAttachmentImageFullQuality";
        private const string GS_HTML_REPORT_CSS = "HTMLReportCSS";
        private const string GS_HTML_REPORT_TEMPLATE = "HTMLReportTemplate";
        private const string GS_MAX_HTML_RECORD_COUNT = "MaxHTMLRecordCount";
        private const string GS_MAX_EMAIL_REPORT_RECORDS = "MaxEmailReportRecords";
        private const string GS_MAX_RECORDS = "MaxRecords";
        private const string GS_MAX_RECORDS_DAY = "MaxRecordDays";
        private const string GS_MAX_RECORDS_METHOD = "MaxRecordMethod";
        private const string GS_ACKNOWLEDGE_ALERT_DAYS = "AcknowledgeAlertDays";
        private const string GS_ACKNOWLEDGE_ALERT_DAYS_FLAG = "AcknowledgeAlertDaysFlag";
        private const string GS_REPLICATION_INTERVAL = "ReplicationInterval";
        private const string GS_SITE_CONTACT_NUMBER = "DVRSiteContactNumber";
        private const string GS_SMTP_AUTH = "SMTPRequiresAuth";
        private const string GS_SMTP_SSL = "SMTPRequiresSSL";
        private const string GS_SMTP_PASSWORD = "SMTPPassword";
        private const string GS_SMTP_SERVER = "SMTPServer";
        private const string GS_SMTP_PORT = "SMTPPort";
        private const string GS_SMTP_USERNAME = "SMTPUser";
        private const string GS_SITE_LOCATION = "DVRSiteLocation";
        private const string GS_SITE_MANAGER = "DVRSiteManager";
        private const string GS_SITE_NAME = "DVRSiteName";
        private const string GS_EXCEPTION_AUTO_SYNC_ENABLED = "ExceptionAutoSyncEnabled";
        private const string GS_EXCEPTION_AUTO_SYNC_FILE = "ExceptionAutoSyncLocation";
        private const string GS_INCLUDE_SITE_INFO_TEXT_REPORTS = "IncludeSiteInfoTextReports";
        private const string GS_CLEAR_ACKNOWLEDGED_ENABLED = "AllowClearAcknowledged";
        private const string GS_ACK_ALL_ENABLED = "AllowAcknowledgeAll";
        private const string GS_USE_DVR_DESTINATIONS = "UseDVRDestinations";
        private const string GS_USE_DVR_LOGINS = "UseDVRLogins";
        private const string GS_AUTO_LOGOFF_TIME = "AutoLogoffTime";
        private const string GS_AUTO_LOGOFF_ENABLED = "AutoLogoffEnabled";
        private const string GS_MAX_THUMBNALS = "MaxThumbnails";
        private const string GS_POPUP_ALARM_SCREEN = "PopupAlarmScreen";
        private const string GS_ALARM_FLAG_NOTES_IN_ALERT = "AllowFlagNotesInAlert";
        private const string GS_ONLY_ACKNOWLEDGE_ON_PLAYBACK = "OnlyAcknowledgeOnPlayback";
        private const string GS_ACKNOWLEDGE_ON_VIEW = "AcknowledgeOnView";
        /// <summary>
        /// REG_KEY_ keys name rows whose field_type is "Local". On save each one is sent with a
        /// RegistryValueKind number as reg_type: DWord for flag and enum values, String for text.
        /// </summary>
        private const string REG_KEY_AUDIO_FILE_ENABLED = "AudioFileEnabled";
        private const string REG_KEY_AUDIO_FILE_PATH = "AudioFilePath";
        private const string REG_KEY_LOAD_DISTINCT_ITEMS = "LoadDistinctItems";
        private const string REG_KEY_LOGIN_ENABLED = "LoginEnabled";
        /// <summary>
        /// The login name and password go through VigilCrypto.EncodeText before sending and
        /// DecodeText after reading, so the stored field_value holds only the encoded form.
        /// </summary>
        private const string REG_KEY_PASSWORD = "LoginPWD";
        private const string REG_KEY_PLAYBACK_TIME_FRAME = "PlaybackTimeFrame";
        private const string REG_KEY_USERNAME = "LoginName";
        private const string REG_KEY_SUPPRESS_ALARMS_DURING_PLAYBACK = "SuppressAlarmsDuringPlayback";
        private const string REG_KEY_CLOSE_ON_SAVE = "PlaybackCloseOnSave";
        public const string REG_KEY_ALARM_COLUMN_VISIBLE = "AlarmColumnVisible";
        public const string REG_KEY_RECENT_POS = "RecentPOS";
        public const string REG_KEY_ALARM_COLUMN_ORDER = "AlarmColumnOrder";

        /// <summary>
        ///     Enum referencing the various type of audio that can be set for alarms.
        /// </summary>
        public enum EnumAudioType
        {
            /// <summary>
            /// Stored as the underlying integer: eNoAudio is 0, eSystemBeep 1 and eAudioFile 2. So
            /// the default "0" for REG_KEY_AUDIO_FILE_ENABLED loads as eNoAudio.
            /// </summary>
            eNoAudio,
            eSystemBeep,
            eAudioFile
        }

        #region ''Defaults'

        /// <summary>
        /// Most defaults are strings because they go through the same string-to-value conversion as
        /// a value read from the server, so a missing row and a stored row follow one path. The
        /// bool and int defaults are passed straight in as conversion fallbacks instead.
        /// </summary>
        private const string DEFAULT_AUDIO_FILE_ENABLED = "0";
        private const string DEFAULT_AUDIO_FILE_PATH = "";
        private const string DEFAULT_CUSTOM_TEMPLATE_ENABLED = "0";
        private const string DEFAULT_EMAIL_CHARSET = "iso-8859-1";
        private const string DEFAULT_EMAIL_FROM_ADDRESS = "";
        private const string DEFAULT_EMAIL_FROM_NAME = "POS Reporter";
        private const string DEFAULT_EMAIL_ATTACHMENT_IMAGE_FULL_QUALITY = "0";
        private const string DEFAULT_HTML_REPORT_CSS = "";
        private const string DEFAULT_HTML_REPORT_TEMPLATE = "";
        private const string DEFAULT_LOAD_DISTINCT_ITEMS = "0";
        private const string DEFAULT_LOGIN_ENABLED = "1";
        private const string DEFAULT_MAX_HTML_RECORD_COUNT = "10000";
        private const string DEFAULT_MAX_EMAIL_REPORT_RECORDS = "30";
        private const string DEFAULT_MAX_RECORDS = "5000000";
        private const string DEFAULT_MAX_RECORDS_DAY = "60";
        /// <summary>
        /// Kept as an int because it is used twice: turned into a string as the default when the
        /// row is missing, and passed as is as the fallback when the stored text does not convert.
        /// </summary>
        private const int DEFAULT_MAX_RECORDS_METHOD = 2;
        private const string DEFAULT_MAX_ACKNOWLEDGE_ALERT_DAYS = "90";
        private const string DEFAULT_MAX_ACKNOWLEDGE_ALERT_DAYS_FLAG = "0";
        private const string DEFAULT_PASSWORD = "";
        private const string DEFAULT_PLAYBACK_TIME_FRAME = "1";
        /// <summary>
        /// Loaded into DBIntervalMinutes, which the loader raises to at least 1; a stored "0"
        /// therefore loads as 1.
        /// </summary>
        private const string DEFAULT_REPLICATION_INTERVAL = "5";
        private const string DEFAULT_SITE_CONTACT_NUMBER = "";
        private const string DEFAULT_SITE_LOCATION = "";
        private const string DEFAULT_SITE_MANAGER = "";
        private const string DEFAULT_SITE_NAME = "";
        private const string DEFAULT_SMTP_AUTH = "0";
        private const string DEFAULT_SMTP_SSL = "0";
        private const string DEFAULT_SMTP_PASSWORD = "";
        private const string DEFAULT_SMTP_SERVER = "";
        private const string DEFAULT_SMTP_USERNAME = "";
        private const string DEFAULT_USERNAME = "";
        private const string DEFAULT_EXCEPTION_AUTO_SYNC_ENABLED = "0";
        private const string DEFAULT_INCLUDE_SITE_INFO_TEXT_REPORTS = "1";
        private const bool DEFAULT_ACK_ALL_ENABLED = true;
        private const bool DEFAULT_CLEAR_ACKNOWLEDGED_ENABLED = false;
        private const string DEFAULT_SUPPRESS_ALARMS_DURING_PLAYBACK = "0";
        private const string DEFAULT_CLOSE_ON_SAVE = "1";
        /// <summary>
        /// A string although the setting is a bool. The loader converts this "1" with
        /// ToBooleanVerboseWithDefault to get the fallback for UseDVRDestinations; the same holds
        /// for the three string defaults that follow.
        /// </summary>
        private const string DEFAULT_USE_DVR_DESTINATIONS_LOCALHOST = "1";
        private const string DEFAULT_USE_DVR_LOGINS = "1";
        private const string DEFAULT_AUTO_LOGOFF_TIME = "120000"; // 2 minutes
        private const string DEFAULT_AUTO_LOGOFF_ENABLED = "0";
        private const string DEFAULT_POPUP_ALARM_SCREEN = "1";
        /// <summary>
        /// Thirteen characters, the same count as the entries in DEFAULT_ALARM_COLUMN_ORDER.
        /// </summary>
        public const string DEFAULT_ALARM_COLUMN_VISIBLE = "1011111001011";
        private const bool DEFAULT_ALARM_FLAG_NOTES_IN_ALERT = false;

        /// <summary>
        /// Turned into a string as the read default for MaxThumbnails. Stored text that does not
        /// convert falls back to 0, not to this number.
        /// </summary>
        public const int DEFAULT_MAX_THUMBNAILS = 1000;
        public const bool DEFAULT_ONLY_ACKNOWLEDGE_ON_PLAYBACK = false;
        public const bool DEFAULT_ACKNOWLEDGE_ON_VIEW = true;

        public const string DEFAULT_ALARM_COLUMN_ORDER = "1,2,3,4,5,6,7,8,9,10,11,12,13";

        #endregion ''Defaults'

        #region Subs

        /// <summary>
        ///     Load all or some settings from the server.
        /// </summary>
        public static void VPOSLoadAllSettings(CVPOSSettings oSettings, Parser pars = null)
        {
            // Each step rescans the same parser from its first row, so no step depends on where
            // another left the cursor. With a null parser every setting gets its default and
            // AlarmFlags becomes an empty list.
            VPOSLoadLocalSettings(oSettings, pars);
            VPOSLoadGlobalSettings(oSettings, pars);
            VPOSLoadAlarmFlagsSettings(oSettings, pars);
        }

        /// <summary>
        ///     Sends the local, global and alarm flag settings to the POS server. Returns true only
        ///     when the server accepted them.
        /// </summary>
        public static bool VPOSSaveAllSettings(CVPOSSettings oSettings)
        {
            // One request carries everything: the SaveSettings subcommand, then four parameters
            // per local or global setting and five per alarm flag, added in this order.
            var req = new CRequest { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
            req.AddParam("SubCommand", "SaveSettings");

            VPOSSaveLocalSettings(oSettings, req);
            VPOSSaveGlobalSettings(oSettings, req);
            VPOSSaveAlarmFlagsSettings(oSettings, req);
            
            // The result is whatever VPOSSaveSettingsData reports for oSettings.Server; nothing
            // here retries or changes oSettings when it fails.
            return CVPOSClient.VPOSSaveSettingsData(oSettings.Server, req);
        }


        /// <summary>
        /// Adds the four parameters for one global value. reg_type is always "0" here because only
        /// local values carry a RegistryValueKind. The group order is field_name, field_value,
        /// field_type, reg_type, while the local writer sends reg_type before field_type.
        /// </summary>
        private static void VPOSWriteGlobalSetting(CRequest req, string sFieldName, string sFieldValue)
        {
            req.AddParam("field_name", sFieldName);
            req.AddParam("field_value", sFieldValue);
            req.AddParam("field_type", "Global");
            req.AddParam("reg_type", 0.ToString());
        }

        /// <summary>
        /// Fills the local settings from "Local" rows. Numeric text that does not convert gives 0
        /// for AudioAlertType and PlaybackTimeFrame, not the default string, because 0 is the
        /// conversion fallback passed here.
        /// </summary>
        private static void VPOSLoadLocalSettings(CVPOSSettings oSettings, Parser pars = null)
        {
            // The int is cast to EnumAudioType with no range check, so a stored 5 becomes an enum
            // value with no name.
            oSettings.AudioAlertType =
                (EnumAudioType)NoneExceptionConvert.ToInt32WithDefault(VPOSReadLocalSetting(pars, REG_KEY_AUDIO_FILE_ENABLED, DEFAULT_AUDIO_FILE_ENABLED), 0);
            oSettings.AudioFileDirectory = VPOSReadLocalSetting(pars, REG_KEY_AUDIO_FILE_PATH, DEFAULT_AUDIO_FILE_PATH);
            // Flags pass their "0"/"1" default strings through the same converter as stored text.
            oSettings.LoadDistinctItems =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadLocalSetting(pars, REG_KEY_LOAD_DISTINCT_ITEMS, DEFAULT_LOAD_DISTINCT_ITEMS));
            oSettings.LoginEnabled =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadLocalSetting(pars, REG_KEY_LOGIN_ENABLED, DEFAULT_LOGIN_ENABLED));
            // DecodeText undoes the EncodeText that VPOSSaveLocalSettings applies, so the password
            // is only in readable form inside oSettings.
            oSettings.Password = VigilCrypto.DecodeText(VPOSReadLocalSetting(pars, REG_KEY_PASSWORD, DEFAULT_PASSWORD));
            oSettings.PlaybackTimeFrame =
                NoneExceptionConvert.ToInt32WithDefault(VPOSReadLocalSetting(pars, REG_KEY_PLAYBACK_TIME_FRAME, DEFAULT_PLAYBACK_TIME_FRAME), 0);
            oSettings.Username = VigilCrypto.DecodeText(VPOSReadLocalSetting(pars, REG_KEY_USERNAME, DEFAULT_USERNAME));
            oSettings.SuppressAlarmsDuringPlayback =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadLocalSetting(pars, REG_KEY_SUPPRESS_ALARMS_DURING_PLAYBACK, DEFAULT_SUPPRESS_ALARMS_DURING_PLAYBACK));
            // CloseOnSave defaults to "1", so a server with no stored row loads it as enabled.
            oSettings.CloseOnSave = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadLocalSetting(pars, REG_KEY_CLOSE_ON_SAVE,
                DEFAULT_CLOSE_ON_SAVE));
        }

        /// <summary>
        /// Writes every local setting into the request. req must be non-null despite its default,
        /// because VPOSWriteLocalSetting calls AddParam on it directly.
        /// </summary>
        private static void VPOSSaveLocalSettings(CVPOSSettings oSettings, CRequest req = null)
        {
            // The enum is sent as its integer, e.g. eAudioFile goes out as "2" with DWord kind.
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.DWord, REG_KEY_AUDIO_FILE_ENABLED, ((int)oSettings.AudioAlertType).ToString());
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.String, REG_KEY_AUDIO_FILE_PATH, oSettings.AudioFileDirectory);
            // Convert.ToByte turns true into 1 and false into 0, so these flags go out as "1" or
            // "0", in line with their DWord kind.
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.DWord, REG_KEY_LOAD_DISTINCT_ITEMS, ((int)Convert.ToByte(oSettings.LoadDistinctItems)).ToString());
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.DWord, REG_KEY_LOGIN_ENABLED, ((int)Convert.ToByte(oSettings.LoginEnabled)).ToString());
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.String, REG_KEY_PASSWORD, VigilCrypto.EncodeText(oSettings.Password));
            // PlaybackTimeFrame is sent with String kind although the loader reads it as a number.
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.String, REG_KEY_PLAYBACK_TIME_FRAME, oSettings.PlaybackTimeFrame.ToString());
            // Encoded the same way as the password before it leaves the client.
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.String, REG_KEY_USERNAME, VigilCrypto.EncodeText(oSettings.Username));
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.DWord, REG_KEY_SUPPRESS_ALARMS_DURING_PLAYBACK,
                ((int)Convert.ToByte(oSettings.SuppressAlarmsDuringPlayback)).ToString());
            VPOSWriteLocalSetting(req, Microsoft.Win32.RegistryValueKind.DWord, REG_KEY_CLOSE_ON_SAVE,
                ((int)Convert.ToByte(oSettings.CloseOnSave)).ToString());
        }

        /// <summary>
        /// reg_type carries the numeric RegistryValueKind: DWord becomes "4" and String becomes
        /// "1".
        /// </summary>
        private static void VPOSWriteLocalSetting(CRequest req, Microsoft.Win32.RegistryValueKind nType, string sFieldName, string sFieldValue)
        {
            req.AddParam("field_name", sFieldName);
            req.AddParam("field_value", sFieldValue);
            req.AddParam("reg_type", ((int)nType).ToString());
            req.AddParam("field_type", "Local");
        }

        /// <summary>
        ///     Load the global settings from the server's settings data.
        /// </summary>
        private static void VPOSLoadGlobalSettings(CVPOSSettings oSettings, Parser pars = null)
        {
            // Most reads here pass a default string, so a missing row converts like a stored one.
            // The later reads pass "" and give the fallback to the converter instead, so for those
            // a missing row and an unconvertible value both end at the same default.
            oSettings.CustomTemplateEnabled =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_CUSTOM_TEMPLATE_ENABLED, DEFAULT_CUSTOM_TEMPLATE_ENABLED));
            oSettings.EmailCharset = VPOSReadGlobalSetting(pars, GS_EMAIL_CHARSET, DEFAULT_EMAIL_CHARSET);
            oSettings.EmailFromAddress = VPOSReadGlobalSetting(pars, GS_EMAIL_FROM_ADDRESS, DEFAULT_EMAIL_FROM_ADDRESS);
            oSettings.EmailFromName = VPOSReadGlobalSetting(pars, GS_EMAIL_FROM_NAME, DEFAULT_EMAIL_FROM_NAME);
            // CSS and template locations are plain text, read with an empty default.
            oSettings.CSSDirectory = VPOSReadGlobalSetting(pars, GS_HTML_REPORT_CSS, DEFAULT_HTML_REPORT_CSS);
            oSettings.TemplateDirectory = VPOSReadGlobalSetting(pars, GS_HTML_REPORT_TEMPLATE, DEFAULT_HTML_REPORT_TEMPLATE);
            // With 0 as the conversion fallback, a stored "abc" loads as 0 while a missing row
            // loads the default 10000.
            oSettings.MaxHTMLRecordCount =
                NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_MAX_HTML_RECORD_COUNT, DEFAULT_MAX_HTML_RECORD_COUNT), 0);
            oSettings.MaxEmailReportRecords =
                NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_MAX_EMAIL_REPORT_RECORDS, DEFAULT_MAX_EMAIL_REPORT_RECORDS), 0);
            oSettings.MaxThumbnails = NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_MAX_THUMBNALS, DEFAULT_MAX_THUMBNAILS.ToString()), 0);
            // Same pattern: a missing row gives 5000000, unconvertible text gives 0.
            oSettings.DBMaxRecordSize = NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_MAX_RECORDS, DEFAULT_MAX_RECORDS), 0);
            oSettings.DBMaxRecordDays = NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_MAX_RECORDS_DAY, DEFAULT_MAX_RECORDS_DAY), 0);
            // DEFAULT_MAX_RECORDS_METHOD appears twice, so both a missing row and unconvertible
            // text give 2.
            oSettings.DBMaxRecordMethod = NoneExceptionConvert.ToInt32WithDefault(
                VPOSReadGlobalSetting(pars, GS_MAX_RECORDS_METHOD, DEFAULT_MAX_RECORDS_METHOD.ToString()),
                DEFAULT_MAX_RECORDS_METHOD);
            // Raised to at least 1: a stored "0", a negative number or unconvertible text all load
            // as 1, and a missing row loads as 5.
            oSettings.DBIntervalMinutes =
                Math.Max(1, NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_REPLICATION_INTERVAL, DEFAULT_REPLICATION_INTERVAL), 0));
            oSettings.ContactNumber = VPOSReadGlobalSetting(pars, GS_SITE_CONTACT_NUMBER, DEFAULT_SITE_CONTACT_NUMBER);
            // SMTP flags default to "0", so they are off when no row exists.
            oSettings.EmailRequiresAuth = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_SMTP_AUTH, DEFAULT_SMTP_AUTH));
            oSettings.EmailRequiresSSL = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_SMTP_SSL, DEFAULT_SMTP_SSL));
            oSettings.EmailAttachmentImagesFullResolution =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_EMAIL_ATTACHMENT_IMAGE_FULL_QUALITY,
                    DEFAULT_EMAIL_ATTACHMENT_IMAGE_FULL_QUALITY));
            // The SMTP password and user name are decoded here and encoded again in
            // VPOSSaveGlobalSettings.
            oSettings.EmailPassword = VigilCrypto.DecodeText(VPOSReadGlobalSetting(pars, GS_SMTP_PASSWORD, DEFAULT_SMTP_PASSWORD));
            oSettings.SMTPServer = VPOSReadGlobalSetting(pars, GS_SMTP_SERVER, DEFAULT_SMTP_SERVER);
            // The read default is "", so a missing row reaches the fallback 25. The result is then
            // held to 1 to 65535: "70000" loads as 65535 and "0" as 1.
            oSettings.SMTPPort = Math.Max(1, Math.Min(65535, NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_SMTP_PORT, ""), 25)));
            oSettings.EmailUsername = VigilCrypto.DecodeText(VPOSReadGlobalSetting(pars, GS_SMTP_USERNAME, DEFAULT_SMTP_USERNAME));
            oSettings.SiteLocation = VPOSReadGlobalSetting(pars, GS_SITE_LOCATION, DEFAULT_SITE_LOCATION);
            oSettings.ManagerName = VPOSReadGlobalSetting(pars, GS_SITE_MANAGER, DEFAULT_SITE_MANAGER);
            oSettings.SiteName = VPOSReadGlobalSetting(pars, GS_SITE_NAME, DEFAULT_SITE_NAME);
            // With no stored site name, the server's Description is used, or ServerIP if that is
            // empty too. With no Server object the name stays as read.
            if (string.IsNullOrEmpty(oSettings.SiteName) && oSettings.Server != null)
                oSettings.SiteName = !string.IsNullOrEmpty(oSettings.Server.Description) ? oSettings.Server.Description : oSettings.ServerIP;
            // The fallback true applies both when the row is missing and when its text does not
            // convert.
            oSettings.AllowAcknowledgeAll = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_ACK_ALL_ENABLED, ""), DEFAULT_ACK_ALL_ENABLED);
            oSettings.AllowClearAcknowledged = NoneExceptionConvert.ToBooleanVerboseWithDefault(
                VPOSReadGlobalSetting(pars, GS_CLEAR_ACKNOWLEDGED_ENABLED, ""),
                DEFAULT_CLEAR_ACKNOWLEDGED_ENABLED);

            // The fallback is itself got by converting the string constant "1" to a bool.
            oSettings.UseDVRDestinations = NoneExceptionConvert.ToBooleanVerboseWithDefault(
                VPOSReadGlobalSetting(pars, GS_USE_DVR_DESTINATIONS, ""),
                NoneExceptionConvert.ToBooleanVerboseWithDefault(DEFAULT_USE_DVR_DESTINATIONS_LOCALHOST, false));

            oSettings.UseDVRLogins = NoneExceptionConvert.ToBooleanVerboseWithDefault(
                VPOSReadGlobalSetting(pars, GS_USE_DVR_LOGINS, ""),
                NoneExceptionConvert.ToBooleanVerboseWithDefault(DEFAULT_USE_DVR_LOGINS, false));

            // Raised to at least 1. A missing or unconvertible value uses 120000, converted from
            // DEFAULT_AUTO_LOGOFF_TIME.
            oSettings.AutoLogoffTime = Math.Max(1, Math.Min(int.MaxValue, NoneExceptionConvert.ToInt32WithDefault(
                VPOSReadGlobalSetting(pars, GS_AUTO_LOGOFF_TIME, ""),
                NoneExceptionConvert.ToInt32WithDefault(DEFAULT_AUTO_LOGOFF_TIME))));

            oSettings.AutoLogoffEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_AUTO_LOGOFF_ENABLED, ""), 
                NoneExceptionConvert.ToBooleanVerboseWithDefault(DEFAULT_AUTO_LOGOFF_ENABLED));

            // PopupAlarm falls back to true, from the string default "1".
            oSettings.PopupAlarm = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_POPUP_ALARM_SCREEN, ""), 
                NoneExceptionConvert.ToBooleanVerboseWithDefault(DEFAULT_POPUP_ALARM_SCREEN));

            // These three use their bool constants directly as fallbacks, with no string step.
            oSettings.AllowAlarmFlagNotesInAlert = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_ALARM_FLAG_NOTES_IN_ALERT, ""), DEFAULT_ALARM_FLAG_NOTES_IN_ALERT);
            oSettings.OnlyAcknowledgeOnPlayback = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_ONLY_ACKNOWLEDGE_ON_PLAYBACK, ""), DEFAULT_ONLY_ACKNOWLEDGE_ON_PLAYBACK);
            oSettings.AcknowledgeOnView = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_ACKNOWLEDGE_ON_VIEW, ""), DEFAULT_ACKNOWLEDGE_ON_VIEW);

            oSettings.ExceptionAutoSyncEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_EXCEPTION_AUTO_SYNC_ENABLED, DEFAULT_EXCEPTION_AUTO_SYNC_ENABLED));
            // No default constant exists for the sync location; an empty string is used.
            oSettings.ExceptionAutoSyncFile = VPOSReadGlobalSetting(pars, GS_EXCEPTION_AUTO_SYNC_FILE, "");
            // IncludeSiteInfoTextReports defaults to "1", so it is on when no row exists.
            oSettings.IncludeSiteInfoTextReports = NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_INCLUDE_SITE_INFO_TEXT_REPORTS,
                DEFAULT_INCLUDE_SITE_INFO_TEXT_REPORTS));

            // The acknowledge-days settings are read last, by a helper, from the same parser.
            VPOSLoadAcknowledgeAlarmsGlobals(oSettings, pars);
        }

        private static void VPOSLoadAcknowledgeAlarmsGlobals(CVPOSSettings oSettings, Parser pars = null)
        {
            // A missing row gives 90 days; unconvertible text gives 0.
            oSettings.DBAcknowledgeAlertDays = NoneExceptionConvert.ToInt32WithDefault(VPOSReadGlobalSetting(pars, GS_ACKNOWLEDGE_ALERT_DAYS, DEFAULT_MAX_ACKNOWLEDGE_ALERT_DAYS),
                0);
            // The day-count flag defaults to "0", so it is off when no row exists.
            oSettings.DBAcknowledgeAlertDaysFlag =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(VPOSReadGlobalSetting(pars, GS_ACKNOWLEDGE_ALERT_DAYS_FLAG,
                    DEFAULT_MAX_ACKNOWLEDGE_ALERT_DAYS_FLAG));
        }

        /// <summary>
        ///     Adds all global setting options to the save request (Name-value pair).
        /// </summary>
        private static void VPOSSaveGlobalSettings(CVPOSSettings oSettings, CRequest oReq = null)
        {
            // Flags here are sent in two forms. Some go through Convert.ToByte as "1"/"0"; others
            // use ToString, which gives "True"/"False" for a bool. The server therefore holds both
            // forms, and the loader reads each through ToBooleanVerboseWithDefault.
            VPOSWriteGlobalSetting(oReq, GS_CUSTOM_TEMPLATE_ENABLED, ((int)Convert.ToByte(oSettings.CustomTemplateEnabled)).ToString());
            VPOSWriteGlobalSetting(oReq, GS_EMAIL_CHARSET, oSettings.EmailCharset);
            VPOSWriteGlobalSetting(oReq, GS_EMAIL_FROM_ADDRESS, oSettings.EmailFromAddress);
            VPOSWriteGlobalSetting(oReq, GS_EMAIL_FROM_NAME, oSettings.EmailFromName);
            VPOSWriteGlobalSetting(oReq, GS_HTML_REPORT_CSS, oSettings.CSSDirectory);
            VPOSWriteGlobalSetting(oReq, GS_HTML_REPORT_TEMPLATE, oSettings.TemplateDirectory);
            VPOSWriteGlobalSetting(oReq, GS_MAX_HTML_RECORD_COUNT, oSettings.MaxHTMLRecordCount.ToString());
            // Numbers use the current culture's ToString for int.
            VPOSWriteGlobalSetting(oReq, GS_MAX_RECORDS, oSettings.DBMaxRecordSize.ToString());
            VPOSWriteGlobalSetting(oReq, GS_MAX_RECORDS_DAY, oSettings.DBMaxRecordDays.ToString());
            // Cast to int so the method is sent as a plain number such as "2".
            VPOSWriteGlobalSetting(oReq, GS_MAX_RECORDS_METHOD, ((int)oSettings.DBMaxRecordMethod).ToString());
            VPOSWriteGlobalSetting(oReq, GS_MAX_THUMBNALS, oSettings.MaxThumbnails.ToString());
            VPOSWriteGlobalSetting(oReq, GS_ACKNOWLEDGE_ALERT_DAYS, oSettings.DBAcknowledgeAlertDays.ToString());
            // Written with ToString, so this flag goes out as text such as "True" rather than "1".
            VPOSWriteGlobalSetting(oReq, GS_ACKNOWLEDGE_ALERT_DAYS_FLAG, oSettings.DBAcknowledgeAlertDaysFlag.ToString());
            // The value sent is the already raised one, at least 1 when it came from the loader.
            VPOSWriteGlobalSetting(oReq, GS_REPLICATION_INTERVAL, oSettings.DBIntervalMinutes.ToString());
            VPOSWriteGlobalSetting(oReq, GS_SITE_CONTACT_NUMBER, oSettings.ContactNumber);
            VPOSWriteGlobalSetting(oReq, GS_SMTP_AUTH, ((int)Convert.ToByte(oSettings.EmailRequiresAuth)).ToString());
            VPOSWriteGlobalSetting(oReq, GS_SMTP_SSL, ((int)Convert.ToByte(oSettings.EmailRequiresSSL)).ToString());
            VPOSWriteGlobalSetting(oReq, GS_EMAIL_ATTACHMENT_IMAGE_FULL_QUALITY, ((int)Convert.ToByte(oSettings.EmailAttachmentImagesFullResolution)).ToString());
            // Encoded before adding, matching the DecodeText on load.
            VPOSWriteGlobalSetting(oReq, GS_SMTP_PASSWORD, VigilCrypto.EncodeText(oSettings.EmailPassword));
            VPOSWriteGlobalSetting(oReq, GS_SMTP_SERVER, oSettings.SMTPServer);
            // The port was held to 1 to 65535 on load, so a loaded value round-trips unchanged.
            VPOSWriteGlobalSetting(oReq, GS_SMTP_PORT, Convert.ToString(oSettings.SMTPPort));
            VPOSWriteGlobalSetting(oReq, GS_SMTP_USERNAME, VigilCrypto.EncodeText(oSettings.EmailUsername));
            VPOSWriteGlobalSetting(oReq, GS_SITE_LOCATION, oSettings.SiteLocation);
            VPOSWriteGlobalSetting(oReq, GS_SITE_MANAGER, oSettings.ManagerName);
            VPOSWriteGlobalSetting(oReq, GS_SITE_NAME, oSettings.SiteName);
            // ToString form, unlike the ByteConvert form used for the template and SMTP flags
            // above.
            VPOSWriteGlobalSetting(oReq, GS_EXCEPTION_AUTO_SYNC_ENABLED, oSettings.ExceptionAutoSyncEnabled.ToString());
            VPOSWriteGlobalSetting(oReq, GS_EXCEPTION_AUTO_SYNC_FILE, oSettings.ExceptionAutoSyncFile);
            VPOSWriteGlobalSetting(oReq, GS_INCLUDE_SITE_INFO_TEXT_REPORTS, oSettings.IncludeSiteInfoTextReports.ToString());
            VPOSWriteGlobalSetting(oReq, GS_ACK_ALL_ENABLED, ((int)Convert.ToByte(oSettings.AllowAcknowledgeAll)).ToString());
            VPOSWriteGlobalSetting(oReq, GS_CLEAR_ACKNOWLEDGED_ENABLED, ((int)Convert.ToByte(oSettings.AllowClearAcknowledged)).ToString());
            // The DVR destination and login flags, and the auto-logoff flag below, also use the
            // ToString form.
            VPOSWriteGlobalSetting(oReq, GS_USE_DVR_DESTINATIONS, oSettings.UseDVRDestinations.ToString());
            VPOSWriteGlobalSetting(oReq, GS_USE_DVR_LOGINS, oSettings.UseDVRLogins.ToString());
            VPOSWriteGlobalSetting(oReq, GS_AUTO_LOGOFF_TIME, oSettings.AutoLogoffTime.ToString());
            VPOSWriteGlobalSetting(oReq, GS_AUTO_LOGOFF_ENABLED, oSettings.AutoLogoffEnabled.ToString());            
            VPOSWriteGlobalSetting(oReq, GS_POPUP_ALARM_SCREEN, oSettings.PopupAlarm.ToString());
            // The three alarm acknowledge flags go back to the "1"/"0" form.
            VPOSWriteGlobalSetting(oReq, GS_ALARM_FLAG_NOTES_IN_ALERT, ((int)Convert.ToByte(oSettings.AllowAlarmFlagNotesInAlert)).ToString());
            VPOSWriteGlobalSetting(oReq, GS_ONLY_ACKNOWLEDGE_ON_PLAYBACK, ((int)Convert.ToByte(oSettings.OnlyAcknowledgeOnPlayback)).ToString());
            VPOSWriteGlobalSetting(oReq, GS_ACKNOWLEDGE_ON_VIEW, ((int)Convert.ToByte(oSettings.AcknowledgeOnView)).ToString());
        }

        #endregion

        #region Functions

        /// <summary>
        /// Scans from the first row for a row whose field_type is "Local" and whose field_name
        /// equals sFieldName exactly, using case-sensitive string equality. The first match wins
        /// and later duplicates are ignored. A null parser or no match returns sDefaultValue, which
        /// is also passed as the Field call's default argument for the matched row.
        /// </summary>
        private static string VPOSReadLocalSetting(Parser pars, string sFieldName, string sDefaultValue = "")
        {
            string sVPOSReadLocalSetting = sDefaultValue;
            if (pars != null)
            {
                // MoveFirst matters because every read shares one parser; without it a read would
                // start wherever the previous read stopped and miss earlier rows.
                pars.MoveFirst();
                while (!pars.IsEOF())
                {
                    if (pars.Field("field_type", "") == "Local")
                    {
                        if (pars.Field("field_name", "") == sFieldName)
                        {
                            sVPOSReadLocalSetting = pars.Field("field_value", sDefaultValue);
                            // break leaves the cursor on the matched row; the next read resets it
                            // anyway.
                            break;
                        }
                    }

                    // Rows of the wrong type or name are stepped past until IsEOF.
                    pars.MoveNext();
                }
            }

            return sVPOSReadLocalSetting;
        }

        /// <summary>
        /// The same scan as VPOSReadLocalSetting, but for "Global" rows. Each call is a full pass,
        /// so loading all global settings walks the rows once per key.
        /// </summary>
        private static string VPOSReadGlobalSetting(Parser pars, string sFieldName, string sDefaultValue = "")
        {
            string sVPOSReadGlobalSetting = sDefaultValue;
            if (pars != null)
            {
                pars.MoveFirst();
                while (!pars.IsEOF())
                {
                    if (pars.Field("field_type", "") == "Global")
                    {
                        if (pars.Field("field_name", "") == sFieldName)
                        {
                            sVPOSReadGlobalSetting = pars.Field("field_value", sDefaultValue);
                            break;
                        }
                    }

                    pars.MoveNext();
                }
            }

            return sVPOSReadGlobalSetting;
        }

        private static void VPOSSaveAlarmFlagsSettings(CVPOSSettings oSettings, CRequest req)
        {
            // With a null request no flag parameters are added.
            if (req != null)
            {
                // Five parameters per flag, in AlarmFlags order, all in the same request as the
                // settings.
                foreach (VPOSAlarmFlag flag in oSettings.AlarmFlags)
                {
                    req.AddParam("alarmflag_idx", flag.FlagIndex.ToString());
                    req.AddParam("alarmflag_name", flag.FlagName);
                    req.AddParam("alarmflag_color", flag.FlagColor.ToString());
                    // EmailEnabled is sent in its ToString form; the loader reads it back with
                    // ToBooleanVerboseWithDefault.
                    req.AddParam("alarmflag_email_enabled", flag.EmailEnabled.ToString());
                    req.AddParam("alarmflag_email_recipients", flag.EmailRecipients);
                }
            }
        }

        /// <summary>
        /// Builds a fresh list from every row with a non-empty alarmflag_idx, whatever its
        /// field_type. The list always replaces oSettings.AlarmFlags, and is empty when the parser
        /// is null or has no such rows.
        /// </summary>
        private static void VPOSLoadAlarmFlagsSettings(CVPOSSettings oSettings, Parser pars = null)
        {
            var alarmFlags = new List<VPOSAlarmFlag>();

            if (pars != null)
            {
                pars.MoveFirst();
                while (!pars.IsEOF())
                {
                    // The static Equals on two strings compares their text, so only rows with some
                    // index text are taken.
                    if (!Equals(pars.Field("alarmflag_idx", ""), ""))
                    {
                        var flag = new VPOSAlarmFlag()
                        {
                            FlagIndex = NoneExceptionConvert.ToInt32WithDefault(pars.Field("alarmflag_idx", ""), 0),
                            FlagName = pars.Field("alarmflag_name", ""),
                            FlagColor = NoneExceptionConvert.ToInt32WithDefault(pars.Field("alarmflag_color", ""), 0),
                            EmailEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("alarmflag_email_enabled", ""), false),
                            EmailRecipients = pars.Field("alarmflag_email_recipients", "")
                        };

                        alarmFlags.Add(flag);
                    }

                    pars.MoveNext();
                }
            }

            // Assigned even when empty, so flags loaded earlier are dropped.
            oSettings.AlarmFlags = alarmFlags;
        }

        #endregion Functions

        #region Private Variables

        /// <summary>
        /// Shared in-memory list of custom search presets. It is null until
        /// LoadPosCustomSearchSettings or AddPosCustomSearchSetting first runs, and it is the
        /// source that SaveCustomSearchSettings writes out.
        /// </summary>
        private static List<CPOSCustomSearchSettings> m_cCustomSearchSettings;

        #endregion Private Variables

        /// <summary>
        ///     Returns the current POS custom search settings from memory.
        /// </summary>
        public static List<CPOSCustomSearchSettings> GetCustomSearchSettings()
        {
            // Returns the stored list itself, so a caller's changes to it are seen here. Before
            // any load or add it returns a new empty list on each call, and that list is not kept.
            return m_cCustomSearchSettings == null ? new List<CPOSCustomSearchSettings>() : m_cCustomSearchSettings;
        }

        /// <summary>
        ///     Loads the POS custom search settings from a local storage file.
        /// </summary>
        public static bool LoadPosCustomSearchSettings()
        {
            var doc = new XmlDocument();
            bool success = false;
            string fileName = SpecialFolderHelper.GetProgramLocalAppDataPath("ZENLELIX Tech\\Vigil Client") + GS_POS_LOCAL_CUSTOM_SEARCH_FILE;
            // The stored list is replaced by a new empty one before the file is read, so a missing
            // or unreadable file leaves it empty rather than keeping earlier entries.
            m_cCustomSearchSettings = new List<CPOSCustomSearchSettings>();

            // The method returns true once the file parses and the node query runs, even if the
            // file holds no CustomSearch elements.
            if (LoadXmlFromFile(doc, fileName))
            {
                // The root element must be named LocalCustomSearchSettings, the same name
                // SaveCustomSearchSettings writes.
                XmlNodeList all = doc.SelectNodes("LocalCustomSearchSettings/CustomSearch");

                if (all != null)
                {
                    foreach (XmlNode node in all)
                    {
                        // Each child element below is optional; a missing one leaves that field as
                        // CPOSCustomSearchSettings sets it on construction.
                        var customSettings = new CPOSCustomSearchSettings();

                        XmlNode subNode = node.SelectSingleNode("Description");
                        if (subNode != null)
                        {
                            customSettings.Description = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("StartTime");
                        if (subNode != null)
                        {
                            customSettings.StartTime = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("EndTime");
                        if (subNode != null)
                        {
                            customSettings.EndTime = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("Item");
                        if (subNode != null)
                        {
                            customSettings.Item = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("IsCaseSensitive");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            // Accepts "True"/"False", which the save path writes, and numbers,
                            // where any non-zero value is true: "1" gives true and "0" false. Text
                            // that is neither reaches double.Parse, which throws, and this method
                            // does not catch it.
                            if (!bool.TryParse(val, out customSettings.IsCaseSensitive))
                            {
                                customSettings.IsCaseSensitive = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("Compare");
                        if (subNode != null)
                        {
                            // Unconvertible text becomes 0, which is then cast to
                            // EnumPriceCompareType.
                            customSettings.Compare = (EnumPriceCompareType)NoneExceptionConvert.ToInt32WithDefault(subNode.InnerText, 0);
                        }

                        subNode = node.SelectSingleNode("CompareValue");
                        if (subNode != null)
                        {
                            // Parsed with the invariant culture, matching how the save path
                            // formats it, so "1.5" reads the same under any regional setting; the
                            // decimal result is cast to double.
                            customSettings.CompareValue = (double)NoneExceptionConvert.ToDecimalWithDefault(subNode.InnerText, System.Globalization.CultureInfo.InvariantCulture, 0);
                        }

                        subNode = node.SelectSingleNode("CompareValueMax");
                        if (subNode != null)
                        {
                            // Same parse for the upper bound; unconvertible text gives 0.
                            customSettings.CompareValueMax = (double)NoneExceptionConvert.ToDecimalWithDefault(subNode.InnerText, System.Globalization.CultureInfo.InvariantCulture, 0);
                        }

                        subNode = node.SelectSingleNode("Quantity");
                        if (subNode != null)
                        {
                            // Quantity uses the same EnumPriceCompareType as Compare, with 0 for
                            // bad text.
                            customSettings.Quantity = (EnumPriceCompareType)NoneExceptionConvert.ToInt32WithDefault(subNode.InnerText, 0);
                        }

                        subNode = node.SelectSingleNode("QuantityValue");
                        if (subNode != null)
                        {
                            // QuantityValue stays a decimal; no double cast here.
                            customSettings.QuantityValue = NoneExceptionConvert.ToDecimalWithDefault(subNode.InnerText, CultureInfo.InvariantCulture, 0);
                        }

                        subNode = node.SelectSingleNode("Code");
                        if (subNode != null)
                        {
                            customSettings.Code = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("Cashier");
                        if (subNode != null)
                        {
                            customSettings.Cashier = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("Reg");
                        if (subNode != null)
                        {
                            customSettings.Reg = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("IsAndOr");
                        if (subNode != null)
                        {
                            // Unlike the other flags, IsAndOr goes through
                            // ToBooleanVerboseWithDefault with false as the fallback instead of
                            // TryParse and double.Parse.
                            customSettings.IsAndOr = NoneExceptionConvert.ToBooleanVerboseWithDefault(subNode.InnerText, false);
                        }

                        subNode = node.SelectSingleNode("Term");
                        if (subNode != null)
                        {
                            customSettings.Term = subNode.InnerText;
                        }

                        // The remaining Is… and VAFilterEnabled flags repeat the bool-then-number
                        // parse shown for IsCaseSensitive.
                        subNode = node.SelectSingleNode("IsWholeAmounts");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsWholeAmounts))
                            {
                                customSettings.IsWholeAmounts = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsVoidNoSale");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsVoidNoSale))
                            {
                                customSettings.IsVoidNoSale = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsNewestRecordsFirst");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsNewestRecordsFirst))
                            {
                                customSettings.IsNewestRecordsFirst = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("VAFilterEnabled");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.VAFilterEnabled))
                            {
                                customSettings.VAFilterEnabled = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("VAFilterCamera");
                        if (subNode != null)
                        {
                            // The camera, compare and value filter fields fall back to 0 when the
                            // text does not convert.
                            customSettings.VAFilterCamera = NoneExceptionConvert.ToInt32WithDefault(subNode.InnerText, 0);
                        }

                        subNode = node.SelectSingleNode("VAFilterRuleName");
                        if (subNode != null)
                        {
                            customSettings.VAFilterRuleName = subNode.InnerText;
                        }

                        subNode = node.SelectSingleNode("VAFilterCompare");
                        if (subNode != null)
                        {
                            customSettings.VAFilterCompare = NoneExceptionConvert.ToInt32WithDefault(subNode.InnerText, 0);
                        }

                        subNode = node.SelectSingleNode("VAFilterValue");
                        if (subNode != null)
                        {
                            customSettings.VAFilterValue = NoneExceptionConvert.ToInt32WithDefault(subNode.InnerText, 0);
                        }

                        subNode = node.SelectSingleNode("IsItemChecked");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsItemChecked))
                            {
                                customSettings.IsItemChecked = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsValueChecked");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsValueChecked))
                            {
                                customSettings.IsValueChecked = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsQuantityChecked");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsQuantityChecked))
                            {
                                customSettings.IsQuantityChecked = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsCodeChecked");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsCodeChecked))
                            {
                                customSettings.IsCodeChecked = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsCashierChecked");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsCashierChecked))
                            {
                                customSettings.IsCashierChecked = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsPOSRegisterChecked");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsPOSRegisterChecked))
                            {
                                customSettings.IsPOSRegisterChecked = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        subNode = node.SelectSingleNode("IsPOSTerminalChecked");
                        if (subNode != null)
                        {
                            string val = subNode.InnerText;
                            if (!bool.TryParse(val, out customSettings.IsPOSTerminalChecked))
                            {
                                customSettings.IsPOSTerminalChecked = Convert.ToBoolean(double.Parse(val));
                            }
                        }

                        // Skips an entry that Contains reports as already present; what counts as
                        // equal is decided by CPOSCustomSearchSettings.
                        if (!m_cCustomSearchSettings.Contains(customSettings))
                        {
                            m_cCustomSearchSettings.Add(customSettings);
                        }
                    }

                    // Set once the node list exists, whether or not any entry was added.
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Removes the given preset if it is present, then writes the whole list back to the file.
        /// The save runs even when nothing was removed, and writes nothing if the list was never
        /// created.
        /// </summary>
        public static void RemoveCustromSearchSetting(CPOSCustomSearchSettings removeCustomSearch)
        {
            if (m_cCustomSearchSettings != null && removeCustomSearch != null)
            {
                if (m_cCustomSearchSettings.Contains(removeCustomSearch))
                {
                    m_cCustomSearchSettings.Remove(removeCustomSearch);
                }
            }

            // Save the new list to local storage.
            SaveCustomSearchSettings();
        }

        /// <summary>
        ///     Adds a Custom Search Setting to the POS Settings.
        /// </summary>
        /// <param name="newCustomSearch"></param>
        internal static void AddPosCustomSearchSetting(CPOSCustomSearchSettings newCustomSearch)
        {
            if (m_cCustomSearchSettings == null)
            {
                // [] is a collection expression, here making an empty List.
                m_cCustomSearchSettings = [];
            }

            // Null entries and entries already present are not added, but the file is still
            // rewritten.
            if (newCustomSearch != null && !m_cCustomSearchSettings.Contains(newCustomSearch))
            {
                m_cCustomSearchSettings.Add(newCustomSearch);
            }

            // Save the new list to local storage.
            SaveCustomSearchSettings();
        }

        /// <summary>
        /// Builds the whole file from the in-memory list and overwrites it. Newlines and spaces are
        /// added by hand as text nodes, so the output is indented to match the levels passed to
        /// CreateSubNode.
        /// </summary>
        private static void SaveCustomSearchSettings()
        {
            var doc = new XmlDocument();
            // The root is only attached to the document after all its children are built.
            XmlNode main = doc.CreateElement("LocalCustomSearchSettings");

            // When the list is null nothing is written and any existing file is left as it was. An
            // empty list still writes a root with no CustomSearch children.
            if (m_cCustomSearchSettings != null)
            {
                // cycle through each of the file search settings.
                for (int i = 0; i <= m_cCustomSearchSettings.Count - 1; i++)
                {
                    CPOSCustomSearchSettings settings = m_cCustomSearchSettings[i];

                    // Create new format
                    XmlNode mainNode = CreateSubNode(main, "CustomSearch", "", 1);

                    CreateSubNode(mainNode, "Description", settings.Description, 2);
                    CreateSubNode(mainNode, "StartTime", settings.StartTime, 2);
                    CreateSubNode(mainNode, "EndTime", settings.EndTime, 2);
                    CreateSubNode(mainNode, "Item", settings.Item, 2);
                    // Booleans are written as "True"/"False", which the loader's bool.TryParse
                    // reads back directly.
                    CreateSubNode(mainNode, "IsCaseSensitive", settings.IsCaseSensitive.ToString(), 2);
                    CreateSubNode(mainNode, "Compare", ((int)settings.Compare).ToString(), 2);
                    // Invariant culture keeps the decimal point a dot, so 2.5 is written as "2.5"
                    // under any regional setting and the loader's invariant parse reads it back.
                    CreateSubNode(mainNode, "CompareValue", settings.CompareValue.ToString(CultureInfo.InvariantCulture), 2);
                    CreateSubNode(mainNode, "CompareValueMax", settings.CompareValueMax.ToString(CultureInfo.InvariantCulture), 2);
                    // Enum fields are written as their integer, which the loader casts back.
                    CreateSubNode(mainNode, "Quantity", ((int)settings.Quantity).ToString(), 2);
                    CreateSubNode(mainNode, "QuantityValue", settings.QuantityValue.ToString(CultureInfo.InvariantCulture), 2);
                    CreateSubNode(mainNode, "Code", settings.Code, 2);
                    CreateSubNode(mainNode, "Cashier", settings.Cashier, 2);
                    CreateSubNode(mainNode, "Reg", settings.Reg, 2);
                    CreateSubNode(mainNode, "IsAndOr", settings.IsAndOr.ToString(), 2);
                    CreateSubNode(mainNode, "Term", settings.Term, 2);
                    CreateSubNode(mainNode, "IsWholeAmounts", settings.IsWholeAmounts.ToString(), 2);
                    CreateSubNode(mainNode, "IsVoidNoSale", settings.IsVoidNoSale.ToString(), 2);
                    CreateSubNode(mainNode, "IsNewestRecordsFirst", settings.IsNewestRecordsFirst.ToString(), 2);
                    CreateSubNode(mainNode, "VAFilterEnabled", settings.VAFilterEnabled.ToString(), 2);
                    CreateSubNode(mainNode, "VAFilterCamera", settings.VAFilterCamera.ToString(), 2);
                    CreateSubNode(mainNode, "VAFilterRuleName", settings.VAFilterRuleName, 2);
                    CreateSubNode(mainNode, "VAFilterCompare", settings.VAFilterCompare.ToString(), 2);
                    CreateSubNode(mainNode, "VAFilterValue", settings.VAFilterValue.ToString(), 2);
                    CreateSubNode(mainNode, "IsItemChecked", settings.IsItemChecked.ToString(), 2);
                    CreateSubNode(mainNode, "IsValueChecked", settings.IsValueChecked.ToString(), 2);
                    CreateSubNode(mainNode, "IsQuantityChecked", settings.IsQuantityChecked.ToString(), 2);
                    CreateSubNode(mainNode, "IsCodeChecked", settings.IsCodeChecked.ToString(), 2);
                    CreateSubNode(mainNode, "IsCashierChecked", settings.IsCashierChecked.ToString(), 2);
                    CreateSubNode(mainNode, "IsPOSRegisterChecked", settings.IsPOSRegisterChecked.ToString(), 2);
                    CreateSubNode(mainNode, "IsPOSTerminalChecked", settings.IsPOSTerminalChecked.ToString(), 2);

                    // A newline plus four spaces before the closing CustomSearch tag lines it up
                    // with its opening tag at level 1.
                    mainNode.AppendChild(mainNode.OwnerDocument.CreateTextNode(Environment.NewLine));
                    mainNode.AppendChild(mainNode.OwnerDocument.CreateTextNode(new string(' ', 4)));
                }

                // The final newline puts the root's closing tag on its own line.
                main.AppendChild(main.OwnerDocument.CreateTextNode(Environment.NewLine));

                if (doc.DocumentElement != null) doc.RemoveChild(doc.DocumentElement);
                doc.AppendChild(main);

                // Same folder and file name as the loader, so saving then loading gives back the
                // same list.
                doc.Save(SpecialFolderHelper.GetProgramLocalAppDataPath("ZENLELIX Tech\\Vigil Client") + GS_POS_LOCAL_CUSTOM_SEARCH_FILE);
            }
        }

        /// <summary>
        /// Returns false when the file does not exist, and also when Load throws for any reason,
        /// such as malformed XML. The exception is discarded, so callers cannot tell the two cases
        /// apart. On false the document is left without a root.
        /// </summary>
        private static bool LoadXmlFromFile(XmlDocument oDOM, string frmXmlPath)
        {
            bool loadXmlFromFile = false;

            try
            {
                if (File.Exists(frmXmlPath))
                {
                    // The flag is only set after Load returns, so a failed load never reports
                    // true.
                    oDOM.Load(frmXmlPath);
                    loadXmlFromFile = true;
                }
            }
            catch (Exception)
            {
                loadXmlFromFile = false;
            }

            return loadXmlFromFile;
        }

        private static XmlNode CreateSubNode(XmlNode parent, string node_name, string node_value, int node_level)
        {
            // Adds a newline and node_level * 4 spaces as text nodes, then the element itself;
            // level 2 gives eight spaces of indent.
            parent.AppendChild(parent.OwnerDocument.CreateTextNode(Environment.NewLine));
            int number = node_level * 4;
            parent.AppendChild(parent.OwnerDocument.CreateTextNode(new string(' ', number)));
            XmlNode newChild = parent.OwnerDocument.CreateElement(node_name);
            // InnerText stores the value as text, not as markup, so characters such as < are
            // escaped when the file is saved.
            newChild.InnerText = node_value;
            parent.AppendChild(newChild);

            // The new element is returned so callers can nest further elements under it, as
            // SaveCustomSearchSettings does with each CustomSearch.
            return newChild;
        }
    }
}
