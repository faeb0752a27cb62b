/*
 * Turns POS transaction records held by a parser into an HTML report. It copies a template line by
 * line and swaps marker comments for generated content. GenerateReport uses the caller's template
 * file when it contains a data-table marker, and the built-in resources otherwise. GetField
 * classifies each template line, and the data-table marker line is kept in m_sHeaderParams before
 * being handed to WriteParserData or WriteParserDataByReceiptNo. Those writers call
 * WriteTableHeader, which rebuilds m_cSelectedCols and m_cColWidths from that line's parameters,
 * so a header must be written before any data or blank row uses the column list. When no file name
 * is given, the report goes to a temporary file that is read back, deleted and returned as a
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using ATLPARSERLib;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;

using App.Resources;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.POS
{
    /// <summary>
    /// This class is used for reporting POS Information in HTML format.
    /// </summary>
    public class POSHTMLReporter : POSInformationReporter
    {

        /// <summary>
        /// Kinds of template line that GetField can report. eFieldUndefined covers every line that
        /// is copied to the output unchanged.
        /// </summary>
        private enum EnumField
        {
            eFieldUndefined = 0,
            eFieldContentType = 1,
            eFieldStyleSheet = 2,
            eFieldDataTable = 3,
            eFieldDateTimeStamp = 4,
            eFieldDocumentBodyBegin = 5,
            eFieldReportTitle = 6,
            eFieldSiteNameLabel = 7,
            eFieldSiteLocationLabel = 8,
            eFieldSiteManagerLabel = 9,
            eFieldSiteContactNumberLabel = 10,
            eFieldServerAddressLabel = 11,
            eFieldServerIPLabel = 12,
            eFieldTotalRecordsLabel = 13,
            eFieldReportGeneratedOnLabel = 14,
            eFieldCameraLabel = 15,
            eFieldTimestampLabel = 16,
            eFieldAlarmIdxLabel = 17,
            eFieldAlarmFlagLabel = 18,
            eFieldExceptionNameLabel = 19,
            eFieldAlarmNotes = 20,
        }


        /// <summary>
        /// Marker tokens that GetField looks for inside lines holding both HTML comment delimiters.
        /// A marker line is replaced as a whole, so any other text on it is dropped.
        /// </summary>
        private const string FIELD_CONTENTTYPE = "@ContentType";
        private const string FIELD_STYLESHEET = "@StyleSheet";
        private const string FIELD_DATATABLE = "@DataTable";
        private const string FIELD_DATETIMESTAMP = "@DateTimeStamp";
        private const string FIELD_SERVERADDRESS = "@ServerAddress";
        private const string FIELD_DOCUMENTBODYBEGIN = "@DocumentBodyBegin";
        private const string FIELD_REPORTTITLE = "@ReportTitle";
        private const string FIELD_SITENAME_LABEL = "@LabelSiteName";
        private const string FIELD_SITELOCATION_LABEL = "@LabelSiteLocation";
        private const string FIELD_SITEMANAGER_LABEL = "@LabelSiteContact";
        private const string FIELD_SITECONTACTNUMBER_LABEL = "@LabelPhone";
        private const string FIELD_SERVERADDRESS_LABEL = "@LabelServerAddress";
        private const string FIELD_SERVERIP_LABEL = "@LabelServerIP";
        private const string FIELD_TOTAL_RECORDS_LABEL = "@LabelTotalRecords";
        private const string FIELD_REPORTGENERATEDON_LABEL = "@LabelReportGeneratedOn";
        private const string FIELD_TIMESTAMP_LABEL = "@LabelTimeStamp";
        private const string FIELD_CAMERA_LABEL = "@LabelCamera";
        private const string FIELD_ALARM_IDX_LABEL = "@LabelAlarmIdx";
        private const string FIELD_ALARM_FLAG_LABEL = "@LabelAlarmFlag";
        private const string FIELD_ALARM_NOTES_LABEL = "@LabelAlarmNotes";
        private const string FIELD_EXCEPTION_NAME_LABEL = "@LabelExceptionName";


        /// <summary>
        /// Pseudo-column names for the link columns. They are not parser fields, but they are
        /// accepted in the "fields" list of the data-table marker in the same way as real field
        /// names.
        /// </summary>
        private const string FIELD_VIEW_VIDEO = "view_video";
        private const string FIELD_THUMBNAIL = "view_thumbnail";


        /// <summary>
        /// Parser field names read for each record. They also serve as column names in the "fields"
        /// parameter and as keys in m_cColWidths.
        /// </summary>
        private const string DB_FIELD_IDX = "idx";
        private const string DB_FIELD_RECEIPT_NO = "receipt_no";
        private const string DB_FIELD_SERVER_TIME = "server_time";
        private const string DB_FIELD_ITEM = "item";
        private const string DB_FIELD_VALUE_CHAR = "value_char";
        private const string DB_FIELD_VALUE_NUM = "value_num";
        private const string DB_FIELD_SEQUENCE_NUM = "sequence_num";

        private const string DB_FIELD_REGISTER_NUM = "register_num";
        private const string DB_FIELD_QUANTITY = "quantity";
        private const string DB_FIELD_CASHIER = "cashier";
        private const string DB_FIELD_TERMINAL_NUM = "terminal_num";

        /// <summary>
        /// A line counts as a marker only when it contains both delimiters. The same delimiters
        /// wrap the stylesheet text inside the generated style element.
        /// </summary>
        private const string HTML_COMMENT_BEGIN = "<!--";
        private const string HTML_COMMENT_END = "-->";

        private const int IDR_HTML_TEMPLATE = 103;
        private const int IDR_STYLESHEET = 105;
        /// <summary>
        /// Opening tag for the plain bordered full-width table, used for receipt title tables and
        /// for data tables whose marker has no "class" parameter.
        /// </summary>
        private const string TABLE = "<table style=\"border: 1px solid #000; border-collapse: collapse; width: 100%;\">";
        /// <summary>
        /// Opening tag for a column header cell. WriteTableHeader appends the localized caption and
        /// a closing th to it.
        /// </summary>
        private const string TH = "<th style=\"border: 1px solid #000; background-color: #abcdef; font-weight: bold;\">";


        /// <summary>
        /// When true, the default column set gains the view-video and thumbnail link columns, and
        /// receipt number cells become links to "#rpt" plus the receipt number.
        /// </summary>
        public bool GenerateHyperlinks { get; set; }

        /// <summary>
        /// Header values inserted by the label markers. They are written as given, without HTML
        /// encoding. Site name, location, manager and contact number are written even when empty,
        /// while the later string values are skipped when null or empty.
        /// </summary>
        public string SiteName { get; set; }
        public string Location { get; set; }
        public string Manager { get; set; }
        public string ContactNumber { get; set; }
        public string ServerName { get; set; }
        public string ServerIP { get; set; }
        public string TotalRecords { get; set; }
        public string Camera { get; set; }
        /// <summary>
        /// Shown in the title and in the event-id label only when greater than zero.
        /// </summary>
        public long AlarmIdx { get; set; }
        public string AlarmFlag { get; set; }
        public string AlarmNotes { get; set; }
        public string ExceptionName { get; set; }
        public string Timestamp { get; set; }
        /// <summary>
        /// A data row whose idx field parses to this value is drawn in red, as is any row whose
        /// "highlight" field is exactly "TRUE".
        /// </summary>
        public long HighlightIdx { get; set; }
        /// <summary>
        /// Used only by WriteParserData. When true, a blank row is placed between consecutive rows
        /// whose receipt number or terminal-and-register pair differ. The constructor sets it to
        /// true.
        /// </summary>
        public bool AllowSeperateReceipts { get; set; }

        /// <summary>
        /// Column names in output order. WriteTableHeader rebuilds this list on every call, and the
        /// row writers and WriteNullRowInTable iterate it, so it holds nothing until the first
        /// header has been written.
        /// </summary>
        List<string> m_cSelectedCols;
        /// <summary>
        /// Column width percentages keyed by column name. Columns without an entry get a plain col
        /// tag.
        /// </summary>
        Dictionary<string, int> m_cColWidths;
        /// <summary>
        /// The complete data-table marker line from the template. WriteTableHeader parses its
        /// class, fields and fieldWidths parameters each time it writes a header.
        /// </summary>
        string m_sHeaderParams;
        /// <summary>
        /// Time of the last data row whose formatted server time parsed. The day-gap checks in both
        /// row writers compare the next row against it.
        /// </summary>
        DateTime m_dtOldReportDateTime;

        /// <summary>
        /// Receipt separation is on by default. The inherited initialization runs first.
        /// </summary>
        public POSHTMLReporter() : base()
        {
            AllowSeperateReceipts = true;
        }


        private void WriteLog(string message)
        {
        }

        /// <summary>
        /// Writes the report to sFileName, or, when sFileName is null or empty, returns the report
        /// text and leaves sFileName empty. In file mode the return value is an empty string.
        /// nStartRecord and nPageSize select a window of parser records, and a page size of zero
        /// means all records from the start. The template file is used only if ValidateTemplate
        /// accepts it, and the stylesheet file is read only in that case.
        /// </summary>
        public string GenerateReport(ATLPARSERLib.Parser oRawData, ref string sFileName, long nStartRecord = 0, long nPageSize = 0, string sTemplateFile = "", string sStyleSheetFile = "")
        {
            string sStyleSheet = string.Empty;
            // Captured before sFileName is replaced by a temporary path, so that string mode can
            // still be recognized after the report is written.
            bool bStringReport = string.IsNullOrEmpty(sFileName);
            string sLine;
            // Taken once, so every DateTimeStamp marker in the template shows the same moment.
            string sGenerationDateTime = DateTime.Now.ToString();
            string sContentType = string.Empty;
            StringReader oTemplateStream = null;

            WriteLog("GenerateReport start");
            WriteLog("GenerateReport aaa");

            // A template file without a data-table marker, or one that cannot be read, falls back
            // to the built-in template. A missing stylesheet file leaves the style block empty.
            if (ValidateTemplate(sTemplateFile))
            {
                WriteLog("GenerateReport 111");
                string sTemplateAllData;
                using (var sr = new StreamReader(sTemplateFile))
                {
                    sTemplateAllData = sr.ReadToEnd();
                }
                oTemplateStream = new StringReader(sTemplateAllData);

                if (File.Exists(sStyleSheetFile))
                    sStyleSheet = File.ReadAllText(sStyleSheetFile);
            }
            else
            {
                // The built-in template and style come from application resources.
                oTemplateStream = new StringReader(Resources.DefaultTemplate);
                sStyleSheet = new StringReader(Resources.DefaultStyle).ReadToEnd();
                // Temporary workaround to remove unnecessary zeros at the end of file 
                long index = sStyleSheet.IndexOf('\0');
                // Only a NUL found after the first character cuts the stylesheet. The text before
                // the NUL is kept.
                if (index > 0)
                {
                    sStyleSheet = sStyleSheet.Substring(0, (int)index);
                }
                WriteLog("GenerateReport 2222 end");
            }

            WriteLog("GenerateReport 333");

            // String mode writes into an application temporary file first. That file is read back
            // and deleted after the template has been processed.
            if (string.IsNullOrEmpty(sFileName))
            {
                sFileName = CGlobals.GetAppTempFile(true);
            }

            StreamWriter oOutputStream;
            // FileMode.Create truncates an existing file of the same name.
            var oOutputFileStream = new FileStream(sFileName, FileMode.Create, FileAccess.Write);
            oOutputStream = new StreamWriter(oOutputFileStream);

            WriteLog("GenerateReport 444");

            // Each template line produces at most one switch case. Lines that are not markers fall
            // to the default case and are copied unchanged.
            while ((sLine = oTemplateStream.ReadLine()) != null)
            {
                switch (GetField(sLine))
                {
                    case EnumField.eFieldContentType:
                        // GetParams reads the "(name=value ...)" part of the marker. For example,
                        // "(charset=utf-8)" yields a meta tag with charset utf-8. Without a
                        // charset, right-to-left languages get Windows-1255; otherwise no meta tag
                        // is written.
                        Dictionary<string, string> dictContentTypeParam = GetParams(sLine);
                        if (dictContentTypeParam.ContainsKey("charset"))
                        {
                            sContentType = dictContentTypeParam["charset"];
                        }
                        else if (RightToLeftProvider.IsRightToLeft)
                        {
                            // default enocode for RTL -> writing to template might brake encoding
                            sContentType = "Windows-1255";
                        }

                        if (!string.IsNullOrEmpty(sContentType))
                            oOutputStream.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html;charset=" + sContentType + "\"/>");
                        break;
                    case EnumField.eFieldStyleSheet:
                        // The stylesheet is placed inside an HTML comment within the style
                        // element.
                        oOutputStream.WriteLine("<style type=\"text/css\">");
                        oOutputStream.WriteLine(HTML_COMMENT_BEGIN);
                        oOutputStream.WriteLine(sStyleSheet);
                        oOutputStream.WriteLine(HTML_COMMENT_END);
                        oOutputStream.WriteLine("</style>");
                        break;
                    case EnumField.eFieldDataTable:
                        // Stored before the data is written, because WriteTableHeader parses this
                        // line for the column layout each time it writes a table header.
                        m_sHeaderParams = sLine;
                        if (oRawData != null && oRawData != null)
                        {
                            // The inherited IsDepartedByReceiptNo flag decides whether rows are
                            // grouped by receipt number or written in parser order.
                            if (IsDepartedByReceiptNo == false)
                                WriteParserData(oOutputStream, oRawData, nStartRecord, nPageSize);
                            else
                                WriteParserDataByReceiptNo(oOutputStream, oRawData, nStartRecord, nPageSize);
                        }
                        break;

                    case EnumField.eFieldDateTimeStamp:
                        oOutputStream.WriteLine(sGenerationDateTime);
                        break;
                    case EnumField.eFieldDocumentBodyBegin:
                        // Right-to-left languages get dir="rtl" on the body, so the whole document
                        // is laid out from the right.
                        oOutputStream.WriteLine("<body style=\"font-family: Arial, Helvetica, Sans-Serif; font-size: 8pt; background-color: #ffffff;\" " +
                            (RightToLeftProvider.IsRightToLeft ? " dir=\"rtl\">" : ">"));
                        break;
                    case EnumField.eFieldReportTitle:
                        oOutputStream.WriteLine(GetTitle());
                        break;
                    case EnumField.eFieldSiteNameLabel:
                        // Each label line is the bold localized caption followed by the property
                        // value and a line break.
                        oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_SITENAME", false) + ": ") + SiteName + "<br>");
                        break;
                    case EnumField.eFieldSiteLocationLabel:
                        oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_PR_DVR_SITE_LOCATION", false) + ": ") + Location + "<br>");
                        break;
                    case EnumField.eFieldSiteManagerLabel:
                        oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_SITE_CONTACT", false) + ": ") + Manager + "<br>");
                        break;
                    case EnumField.eFieldSiteContactNumberLabel:
                        oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_PHONE_NUMBER", false) + ": ") + ContactNumber + "<br>");
                        break;
                    case EnumField.eFieldServerAddressLabel:
                        // The server address and server IP lines are left out when their values
                        // are empty. The caption joins two localized strings with a space.
                        if (!String.IsNullOrEmpty(ServerName))
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_SERVER", false) + " " + Languages.GetLanString("IDS_ADDRESS", false) + ": ") + ServerName + "<br>");
                        }
                        break;
                    case EnumField.eFieldServerIPLabel:
                        if (!String.IsNullOrEmpty(ServerIP))
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_SERVER", false) + " " + Languages.GetLanString("IDS_IP", false) + ": ") + ServerIP + "<br>");
                        }
                        break;
                    case EnumField.eFieldTimestampLabel:
                        if (!String.IsNullOrEmpty(Timestamp))
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_POSTIMESTAMP", false) + ": ") + Timestamp + "<br>");
                        }
                        break;
                    case EnumField.eFieldCameraLabel:
                        if (!String.IsNullOrEmpty(Camera))
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_CAMERANAME", false) + ": ") + Camera + "<br>");
                        }
                        break;
                    case EnumField.eFieldAlarmIdxLabel:
                        // The event id is written only when AlarmIdx is greater than zero,
                        // matching the rule used by GetTitle.
                        if (AlarmIdx > 0)
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_EVENT_ID", false) + ": ") + AlarmIdx + "<br>");
                        }
                        break;
                    case EnumField.eFieldAlarmFlagLabel:
                        if (!String.IsNullOrEmpty(AlarmFlag))
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_ALARM_FLAG", false) + ": ") + AlarmFlag + "<br>");
                        }
                        break;
                    case EnumField.eFieldExceptionNameLabel:
                        if (!String.IsNullOrEmpty(ExceptionName))
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_PR_EXCEPTIONS", false) + ": ") + ExceptionName + "<br>");
                        }
                        break;
                    case EnumField.eFieldTotalRecordsLabel:
                        if (!String.IsNullOrEmpty(TotalRecords))
                        {
                            oOutputStream.WriteLine(LabelHeader(Languages.GetLanString("IDS_TOTAL_RECORDS", false) + ": ") + TotalRecords + "<br>");
                        }
                        break;
                    case EnumField.eFieldAlarmNotes:
                        // GetAlarmNotesTag returns a table row, so this marker has to sit inside a
                        // table in the template.
                        if (!String.IsNullOrEmpty(AlarmNotes))
                        {
                            oOutputStream.WriteLine(GetAlarmNotesTag());
                        }
                        break;

                    case EnumField.eFieldReportGeneratedOnLabel:
                        // Only the localized caption is written here. The generation time itself
                        // comes from the separate DateTimeStamp marker.
                        oOutputStream.WriteLine(Languages.GetLanString("IDS_REPORT_GENERATED_ON", false));
                        break;
                    default:
                        oOutputStream.WriteLine(sLine);
                        break;
                }
            }
            WriteLog("GenerateReport 666");

            // The writer is closed, which flushes it, before the file is read back. Otherwise
            // string mode could return truncated text.
            oOutputStream.Close();
            oOutputFileStream.Close();
            if (bStringReport)
            {
                WriteLog("GenerateReport 777");
                // In string mode the temporary file is read in full and then deleted, and the
                // caller's sFileName is reset to empty.
                string sReport = File.ReadAllText(sFileName);
                File.Delete(sFileName);
                sFileName = string.Empty;
                return sReport;
            }

            WriteLog("GenerateReport end");

            return string.Empty;
        }

        private EnumField GetField(string sLine)
        {
            if (sLine.Contains(HTML_COMMENT_BEGIN) && sLine.Contains(HTML_COMMENT_END))
            {
                if (sLine.Contains(FIELD_CONTENTTYPE))
                {
                    return EnumField.eFieldContentType;
                }
                else if (sLine.Contains(FIELD_STYLESHEET))
                {
                    return EnumField.eFieldStyleSheet;
                }
                else if (sLine.Contains(FIELD_DATATABLE))
                {
                    return EnumField.eFieldDataTable;
                }
                else if (sLine.Contains(FIELD_DATETIMESTAMP))
                {
                    return EnumField.eFieldDateTimeStamp;
                }
                else if (sLine.Contains(FIELD_DOCUMENTBODYBEGIN))
                {
                    return EnumField.eFieldDocumentBodyBegin;
                }
                else if (sLine.Contains(FIELD_REPORTTITLE))
                {
                    return EnumField.eFieldReportTitle;
                }
                else if (sLine.Contains(FIELD_SITENAME_LABEL))
                {
                    return EnumField.eFieldSiteNameLabel;
                }
                else if (sLine.Contains(FIELD_SITELOCATION_LABEL))
                {
                    return EnumField.eFieldSiteLocationLabel;
                }
                else if (sLine.Contains(FIELD_SITEMANAGER_LABEL))
                {
                    return EnumField.eFieldSiteManagerLabel;
                }
                else if (sLine.Contains(FIELD_SITECONTACTNUMBER_LABEL))
                {
                    return EnumField.eFieldSiteContactNumberLabel;
                }
                else if (sLine.Contains(FIELD_SERVERADDRESS_LABEL))
                {
                    return EnumField.eFieldServerAddressLabel;
                }
                else if (sLine.Contains(FIELD_SERVERIP_LABEL))
                {
                    return EnumField.eFieldServerIPLabel;
                }
                else if (sLine.Contains(FIELD_TOTAL_RECORDS_LABEL))
                {
                    return EnumField.eFieldTotalRecordsLabel;
                }
                else if (sLine.Contains(FIELD_ALARM_FLAG_LABEL))
                {
                    return EnumField.eFieldAlarmFlagLabel;
                }
                else if (sLine.Contains(FIELD_ALARM_NOTES_LABEL))
                {
                    return EnumField.eFieldAlarmNotes;
                }
                else if (sLine.Contains(FIELD_ALARM_IDX_LABEL))
                {
                    return EnumField.eFieldAlarmIdxLabel;
                }
                else if (sLine.Contains(FIELD_CAMERA_LABEL))
                {
                    return EnumField.eFieldCameraLabel;
                }
                else if (sLine.Contains(FIELD_EXCEPTION_NAME_LABEL))
                {
                    return EnumField.eFieldExceptionNameLabel;
                }
                else if (sLine.Contains(FIELD_TIMESTAMP_LABEL))
                {
                    return EnumField.eFieldTimestampLabel;
                }
                else if (sLine.Contains(FIELD_REPORTGENERATEDON_LABEL))
                {
                    return EnumField.eFieldReportGeneratedOnLabel;
                }
                else
                {
                    return EnumField.eFieldUndefined;
                }
            }
            else
            {
                return EnumField.eFieldUndefined;
            }
        }

        /// <summary>
        /// Parses the text between the first '(' and the first ')' into name/value pairs separated
        /// by spaces. For example, "(class=pos fields=idx,item fieldWidths=20,80)" gives class→pos,
        /// fields→"idx,item" and fieldWidths→"20,80". Values cannot contain spaces, a repeated name
        /// keeps its last value, and a line without a proper pair of parentheses gives an empty
        /// dictionary.
        /// </summary>
        private Dictionary<string, string> GetParams(string sLine)
        {
            int nStart = sLine.IndexOf('(');
            int nEnd = sLine.IndexOf(')');
            string sParams = string.Empty;
            if (nStart > 0 && nEnd > 0 && nEnd > nStart)
                sParams = sLine.Substring(nStart + 1, nEnd - nStart - 1);
            string[] cParams = sParams.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, string> dictParams = new Dictionary<string, string>();
            foreach (string sParam in cParams)
            {
                nStart = sParam.IndexOf('=');
                // Each token must contain '='. Without one, IndexOf returns -1 and Substring
                // throws an ArgumentOutOfRangeException.
                string sField = sParam.Substring(0, nStart);
                string sValue = sParam.Substring(nStart + 1);
                dictParams[sField] = sValue;
            }
            return dictParams;
        }

        /// <summary>
        /// Accepts a template only if the file exists and at least one of its lines is a data-table
        /// marker. Reading stops at the first such line. Any exception while reading is caught and
        /// reported as false, so GenerateReport uses the built-in template instead.
        /// </summary>
        private bool ValidateTemplate(string sTemplateFile)
        {
            WriteLog("ValidateTemplate start");
            try
            {
                if (File.Exists(sTemplateFile))
                {
                    WriteLog("ValidateTemplate 111");

                    using (FileStream oFile = new FileStream(sTemplateFile, FileMode.Open, FileAccess.Read))
                    {
                        using (StreamReader oStream = new StreamReader(oFile))
                        {
                            while (oStream.EndOfStream == false)
                            {
                                if (GetField(oStream.ReadLine()) == EnumField.eFieldDataTable)
                                {
                                    WriteLog("ValidateTemplate end");
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("Validation error: " + ex.Message);
            }
            WriteLog("ValidateTemplate end");
            return false;
        }

        /// <summary>
        /// Groups the page's rows by receipt number in two passes. The first pass collects the
        /// distinct receipt numbers in order of first appearance within the page. The second pass
        /// rescans the whole page once per receipt and writes only that receipt's rows under its
        /// own numbered title and table header. The work therefore grows with receipts times page
        /// size. Rows whose receipt number does not parse are grouped under -1.
        /// </summary>
        private void WriteParserDataByReceiptNo(StreamWriter os, ATLPARSERLib.Parser oPars,
                long nStartRecord, long nPageSize)
        {
            int nProgress = 0;
            string sStartBold = string.Empty;
            string sEndBold = string.Empty;
            bool bTableHeaderWritten = false;
            // Counts receipt blocks written, so titles are numbered from 1.
            long nReceiptEntity = 0;
            long nOldReceiptNo = -1;

            List<long> oAvailableReceiptNoList = new List<long>();

            oPars.MoveFirst();

            m_bCancelled = false;
            long nStart = Math.Max(0, nStartRecord);
            // Exclusive end of the page. For example, start 100, size 50 and 120 records give 120;
            // a size of 0 runs to RecordCount.
            long nPageEnd = nPageSize > 0 ? Math.Min(nStart + nPageSize, oPars.RecordCount) : oPars.RecordCount;

            // Get the list of available Receipt No by looping the records
            oPars.CurrentRecord = (int)Math.Max(0, nStartRecord);
            for (long ii = nStart; ii < nPageEnd; ii++)
            {
                nOldReceiptNo = NoneExceptionConvert.ToLongWithDefault(oPars.Field(DB_FIELD_RECEIPT_NO, ""), -1);

                // The list keeps the order of first appearance, which sets the order of the
                // receipt blocks. A receipt that appears in several non-adjacent runs still forms
                // a single block.
                if (!oAvailableReceiptNoList.Contains(nOldReceiptNo))
                    oAvailableReceiptNoList.Add(nOldReceiptNo);

                oPars.MoveNext();
            }

            foreach (long ulReceiptNo in oAvailableReceiptNoList)
            {
                nOldReceiptNo = ulReceiptNo;
                // Each receipt rescans from the page start, so the cursor is rewound for every
                // entry in the list.
                oPars.CurrentRecord = (int)nStart;
                bool bFirstRecordOfReceipt = true;
                bool bPrevDateTimeRead = false;
                // The stripe counter and the day-gap state are reset per receipt. Each receipt's
                // first row is white and is never preceded by a gap row.
                long nRowCount = 0;

                // Cancellation is checked per record. Once OnProgressUpdate sets m_bCancelled,
                // each remaining receipt skips its loop and only writes its closing table tag.
                for (long ii = nStart; ii < nPageEnd && !m_bCancelled; ii++)
                {
                    long nIdx = NoneExceptionConvert.ToLongWithDefault(oPars.Field(DB_FIELD_IDX, ""), -1);
                    string sDateTime = oPars.Field(DB_FIELD_SERVER_TIME, "");

                    if (NoneExceptionConvert.ToLongWithDefault(oPars.Field(DB_FIELD_RECEIPT_NO, ""), -1) == nOldReceiptNo)
                    {
                        // A record with idx 0 and an empty server time is treated as a section
                        // header. Here it only closes an open table and writes no exception block,
                        // unlike WriteParserData.
                        if (nIdx == 0 && string.IsNullOrEmpty(sDateTime))
                        {
                            if (bTableHeaderWritten)
                            {
                                os.WriteLine("</table>");
                            }
                            bTableHeaderWritten = true;
                        }
                        else
                        {
                            // writingn receipt number
                            if (bFirstRecordOfReceipt)
                            {
                                // A table that is still open is closed before the receipt's title
                                // table starts.
                                if (bTableHeaderWritten == true)
                                {
                                    os.WriteLine("</table>");
                                }
                                os.WriteLine("<br>");
                                os.WriteLine("<br>");
                                os.WriteLine(TABLE);
                                os.WriteLine("<tr>");
                                os.WriteLine(GetTD("left", "center", "middle"));

                                // The title shows the running number and the receipt number, for
                                // example "2. <caption>: 4711" for the second receipt block.
                                os.WriteLine("<font color='blue'><b>" + (nReceiptEntity + 1) + ". " +
                                    Languages.GetLanString("IDS_RECEIPT_NUMBER", false) + ": " + nOldReceiptNo + "</b></font>");
                                os.WriteLine("</td>");
                                os.WriteLine("</tr>");
                                os.WriteLine("</table>");
                                // WriteTableHeader rebuilds the column list and leaves a new data
                                // table open for this receipt's rows.
                                WriteTableHeader(os);
                                nReceiptEntity++;
                                bFirstRecordOfReceipt = false;
                                bTableHeaderWritten = true;
                            }

                            if (!bTableHeaderWritten)
                            {
                                WriteTableHeader(os);
                                bTableHeaderWritten = true;
                            }

                            // The formatted server time is used only to find day gaps. The cell
                            // itself is formatted separately in the column switch below.
                            string sDataTime = FormatDateTimeEx(oPars.Field(DB_FIELD_SERVER_TIME, ""));
                            string sBGColor;
                            DateTime currentDateTime;

                            // insert empty row if the time gap is a day or more
                            if (bPrevDateTimeRead == true && DateTime.TryParse(sDataTime, out currentDateTime) == true && nOldReceiptNo != -1)
                            {
                                if (Math.Abs((currentDateTime - m_dtOldReportDateTime).Days) >= 1)
                                {
                                    // The blank row takes one stripe step, so the colors keep
                                    // alternating around it.
                                    nRowCount++;
                                    sBGColor = ((nRowCount % 2) == 0) ? "#DDD" : "#FFF";
                                    os.WriteLine("<tr>");
                                    WriteNullRowInTable(os, sStartBold, sEndBold, sBGColor);
                                    os.WriteLine("</tr>");
                                }
                            }

                            nRowCount++;
                            // Odd row numbers are white and even ones are gray. The first row of a
                            // receipt, number 1, is white.
                            sBGColor = (nRowCount % 2) == 0 ? "#DDD" : "#FFF";

                            os.WriteLine("<tr>");

                            // The highlight state is recomputed for every row, and the same
                            // strings are later handed to any blank row in this receipt.
                            if (nIdx == HighlightIdx || oPars.Field("highlight", "") == "TRUE")
                            {
                                sStartBold = "<font color=\"#FF0000\">";
                                sEndBold = "</font>";
                            }
                            else
                            {
                                sStartBold = "";
                                sEndBold = "";
                            }

                            // Cells follow m_cSelectedCols order. A column name not handled by
                            // this switch produces no cell.
                            foreach (string sField in m_cSelectedCols)
                            {
                                switch (sField)
                                {
                                    case FIELD_VIEW_VIDEO:
                                        {
                                            // The view-video link points to the in-document anchor
                                            // "#idx" followed by the record idx.
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") +
                                                sStartBold + "<a href=\"#idx" + nIdx + "\">" + Languages.GetLanString("IDS_VIEW_VIDEO", false) + "</a></td>");
                                            break;
                                        }
                                    case FIELD_THUMBNAIL:
                                        {
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") +
                                                sStartBold + "<a href=\"#idx" + nIdx + "thumbnails" + "\">" + Languages.GetLanString("IDS_THUMBNAIL", false) + "</a></td>");
                                            break;
                                        }
                                    case (DB_FIELD_IDX):
                                        {
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_SERVER_TIME:
                                        {
                                            // The raw server time is HTML-encoded and has ".000"
                                            // removed before being passed to the shared date
                                            // formatter.
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold +
                                                CGlobals.FormatDateTime<string>(WebUtility.HtmlEncode(oPars.Field(sField, "")).Replace(".000", ""), false) + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_RECEIPT_NO:
                                        {
                                            // With hyperlinks on, the receipt number links to the
                                            // anchor "#rpt" followed by the encoded receipt
                                            // number.
                                            if (GenerateHyperlinks)
                                            {
                                                os.WriteLine(GetTD(sBGColor, "center", "middle") +
                                                    sStartBold + "<a href=\"#rpt" + WebUtility.HtmlEncode(oPars.Field(sField, "")) + "\">" + WebUtility.HtmlEncode(oPars.Field(sField, "")) + "</a></td>");
                                            }
                                            else
                                            {
                                                os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                            }
                                            break;
                                        }
                                    case (DB_FIELD_VALUE_CHAR):
                                        {
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                            break;
                                        }
                                    case (DB_FIELD_CASHIER):
                                        {
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_SEQUENCE_NUM:
                                        {
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_REGISTER_NUM:
                                        {
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_TERMINAL_NUM:
                                        {
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_QUANTITY:
                                        {
                                            // The quantity is HTML-encoded and then passed through
                                            // the inherited number formatter.
                                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sStartBold + FormatDouble(WebUtility.HtmlEncode(oPars.Field(sField, ""))) + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_ITEM:
                                        {
                                            // Spaces are replaced with non-breaking spaces after
                                            // encoding, so item text keeps its spacing and does
                                            // not wrap. This column is left-aligned.
                                            string sItem = WebUtility.HtmlEncode(oPars.Field(sField, "")).Replace(" ", "&nbsp;");
                                            os.WriteLine(GetTD(sBGColor, "left", "middle") + sStartBold + sItem + sEndBold + "</td>");
                                            break;
                                        }
                                    case DB_FIELD_VALUE_NUM:
                                        {
                                            // The numeric value is right-aligned and formatted by
                                            // the inherited currency helper.
                                            os.WriteLine(GetTD(sBGColor, "right", "middle") + sStartBold + GetCurrencyString(WebUtility.HtmlEncode(oPars.Field(sField, ""))) + sEndBold + "</td>");
                                            break;
                                        }
                                }
                            }

                            os.WriteLine("</tr>");

                            // The row's time is remembered for the next gap check. A time that
                            // does not parse turns off the gap check for the next row.
                            if (DateTime.TryParse(sDataTime, out currentDateTime) == true)
                            {
                                if (bPrevDateTimeRead == false)
                                    bPrevDateTimeRead = true;

                                m_dtOldReportDateTime = currentDateTime;
                            }
                            else
                            {
                                bPrevDateTimeRead = false;
                            }
                        }

                        // Only rows that belong to the current receipt are counted. Summed over
                        // all receipts, the count equals the records in the page.
                        if (ProgressUpdateInterval > 0)
                        {
                            nProgress++;
                            if ((nProgress % ProgressUpdateInterval) == 0)
                            {
                                OnProgressUpdate(nProgress, ref m_bCancelled);
                            }
                        }
                    }
                    // The cursor moves forward for every record, matching or not, so the loop
                    // bounds stay tied to record positions.
                    oPars.MoveNext();
                }
                // Each receipt's table is closed after its rescan finishes.
                os.WriteLine("</table>");
            }
        }

        /// <summary>
        /// Writes rows in parser order in a single pass. It stops after nTotalRecords data rows, at
        /// the end of the parser, or on cancellation. Header records (idx 0 with an empty server
        /// time) start a new section with an exception block and a fresh table header, and they do
        /// not count toward the limit.
        /// </summary>
        private void WriteParserData(StreamWriter os, ATLPARSERLib.Parser oPars,
            long nStartRecord, long nPageSize)
        {
            int nProgress = 0;
            string sStartBold = string.Empty;
            string sEndBold = string.Empty;
            bool bHeaderWritten = false;
            long nRecordsWritten = 0;
            bool bFirstRecordInPageRead = false;
            string sCurrentDateTime = String.Empty;
            string sReceiptNo = String.Empty;
            string sTerminalRegNo = String.Empty;
            long nEmptyReceiptsWritten = 0;

            m_bCancelled = false;
            long nStart = Math.Max(0, nStartRecord);
            long nPageEnd = nPageSize > 0 ? Math.Min(nStart + nPageSize, oPars.RecordCount) : oPars.RecordCount;

            // Limit on data rows written, not on records visited. For example, start 10 and size
            // 20 allow at most 20 data rows, however many header records are passed.
            long nTotalRecords = nPageSize > 0 ? Math.Min(nPageSize, oPars.RecordCount) : oPars.RecordCount;
            // This check moves the parser cursor to the first record and back to the first record.
            // It must run before the cursor is set to the page start below.
            bool bSeperateByReceipts = IsExtractedByOnlyOneReceiptNo(oPars, nPageEnd);

            oPars.CurrentRecord = (int)Math.Max(0, nStartRecord);
            while (nRecordsWritten < nTotalRecords && !oPars.IsEOF() && !m_bCancelled)
            {
                long nIdx = NoneExceptionConvert.ToLongWithDefault(oPars.Field(DB_FIELD_IDX, ""), -1);
                string sDateTime = oPars.Field(DB_FIELD_SERVER_TIME, "");
                // A header record closes any open table, writes its exception block from this same
                // record, and opens a new table with column headers.
                if (nIdx == 0 && string.IsNullOrEmpty(sDateTime))
                {
                    if (bHeaderWritten)
                    {
                        os.WriteLine("</table>");
                    }
                    WriteExceptionHeader(os, oPars);
                    WriteTableHeader(os);
                    bHeaderWritten = true;
                }
                else
                {
                    // Data that comes before any header record still gets a table header.
                    if (!bHeaderWritten)
                    {
                        WriteTableHeader(os);
                        bHeaderWritten = true;
                    }

                    // A blank row is written when the receipt number changes, or when the
                    // terminal-and-register key such as "3|1" changes. Each comparison needs both
                    // the previous and the new value to be non-empty. The combined key always
                    // contains '|', so it is never empty.
                    if (AllowSeperateReceipts)
                    {
                        // Line gap on server receipt/register change
                        string sTempNextReceiptNo = oPars.Field(DB_FIELD_RECEIPT_NO, "");
                        string sTempNextTerminalReg = oPars.Field(DB_FIELD_TERMINAL_NUM, "") + '|' + oPars.Field(DB_FIELD_REGISTER_NUM, "");
                        if ((!string.IsNullOrEmpty(sReceiptNo) && !string.IsNullOrEmpty(sTempNextReceiptNo) && sReceiptNo != sTempNextReceiptNo)
                            || (!string.IsNullOrEmpty(sTerminalRegNo) && !string.IsNullOrEmpty(sTempNextTerminalReg) && sTerminalRegNo != sTempNextTerminalReg))
                        {
                            // Blank rows and data rows share this counter, so the stripe colors
                            // alternate across both.
                            nEmptyReceiptsWritten++;
                            String sBGColor = ((nEmptyReceiptsWritten % 2) == 0) ? "#DDD" : "#FFF";
                            os.WriteLine("<tr>");
                            WriteNullRowInTable(os, sStartBold, sEndBold, sBGColor);
                            os.WriteLine("</tr>");
                        }
                        sReceiptNo = sTempNextReceiptNo;
                        sTerminalRegNo = sTempNextTerminalReg;
                    }

                    // insert empty row if time gap is over
                    if (bSeperateByReceipts)
                    {
                        // The day-gap check runs only when the whole range up to the page end
                        // holds a single receipt number. It uses the same 24-hour rule as the
                        // grouped writer.
                        sCurrentDateTime = FormatDateTimeEx(oPars.Field(DB_FIELD_SERVER_TIME, ""));
                        DateTime currentDateTime;

                        if (bFirstRecordInPageRead == true && DateTime.TryParse(sCurrentDateTime, out currentDateTime) == true)
                        {
                            if (Math.Abs((currentDateTime - m_dtOldReportDateTime).Days) >= 1)
                            {
                                nEmptyReceiptsWritten++;
                                String sBGColor = ((nEmptyReceiptsWritten % 2) == 0) ? "#DDD" : "#FFF";
                                os.WriteLine("<tr>");
                                WriteNullRowInTable(os, sStartBold, sEndBold, sBGColor);
                                os.WriteLine("</tr>");
                            }
                        }
                    }

                    nEmptyReceiptsWritten++;
                    string bgcolor = ((nEmptyReceiptsWritten % 2) == 0) ? "#DDD" : "#FFF";
                    os.WriteLine("<tr>");

                    // The highlight colors apply to this row's cells and are reused by any blank
                    // row that follows.
                    if (nIdx == HighlightIdx || oPars.Field("highlight", "") == "TRUE")
                    {
                        sStartBold = "<font color=\"#FF0000\">";
                        sEndBold = "</font>";
                    }
                    else
                    {
                        sStartBold = "";
                        sEndBold = "";
                    }

                    foreach (string sField in m_cSelectedCols)
                    {
                        switch (sField)
                        {
                            case FIELD_VIEW_VIDEO:
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") +
                                        sStartBold + "<a href=\"#idx" + nIdx + "\">" + Languages.GetLanString("IDS_VIEW_VIDEO", false).Replace(" ", "&nbsp;") + "</a></td>");
                                    break;
                                }
                            case FIELD_THUMBNAIL:
                                {
                                    // The thumbnail link points to "#idx" followed by the record
                                    // idx and then "#thumbnails".
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") +
                                        sStartBold + "<a href=\"#idx" + nIdx + "#thumbnails" + "\">" + Languages.GetLanString("IDS_THUMBNAIL", false).Replace(" ", "&nbsp;") + "</a></td>");
                                    break;
                                }
                            case (DB_FIELD_IDX):
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_SERVER_TIME:
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold +
                                        CGlobals.FormatDateTime<string>(WebUtility.HtmlEncode(oPars.Field(sField, "")).Replace(".000", ""), false) + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_RECEIPT_NO:
                                {
                                    if (GenerateHyperlinks)
                                    {
                                        os.WriteLine(GetTD(bgcolor, "center", "middle") +
                                            sStartBold + "<a href=\"#rpt" + WebUtility.HtmlEncode(oPars.Field(sField, "")) + "\">" + WebUtility.HtmlEncode(oPars.Field(sField, "")) + "</a></td>");
                                    }
                                    else
                                    {
                                        os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                    }
                                    break;
                                }
                            case (DB_FIELD_VALUE_CHAR):
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                    break;
                                }
                            case (DB_FIELD_CASHIER):
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_SEQUENCE_NUM:
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_REGISTER_NUM:
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_TERMINAL_NUM:
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + WebUtility.HtmlEncode(oPars.Field(sField, "")) + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_QUANTITY:
                                {
                                    os.WriteLine(GetTD(bgcolor, "center", "middle") + sStartBold + FormatDouble(WebUtility.HtmlEncode(oPars.Field(sField, ""))) + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_ITEM:
                                {
                                    string sItem = WebUtility.HtmlEncode(oPars.Field(sField, "")).Replace(" ", "&nbsp;");
                                    os.WriteLine(GetTD(bgcolor, "left", "middle") + sStartBold + sItem + sEndBold + "</td>");
                                    break;
                                }
                            case DB_FIELD_VALUE_NUM:
                                {
                                    os.WriteLine(GetTD(bgcolor, "right", "middle") + sStartBold + GetCurrencyString(WebUtility.HtmlEncode(oPars.Field(sField, ""))) + sEndBold + "</td>");
                                    break;
                                }
                        }
                    }

                    os.WriteLine("</tr>");

                    // The time is remembered only in single-receipt mode. A value that does not
                    // parse turns off the next gap check.
                    if (bSeperateByReceipts)
                    {
                        DateTime currentDateTime;
                        if (DateTime.TryParse(sCurrentDateTime, out currentDateTime) == true)
                        {
                            if (bFirstRecordInPageRead == false)
                                bFirstRecordInPageRead = true;

                            m_dtOldReportDateTime = currentDateTime;
                        }
                        else
                        {
                            bFirstRecordInPageRead = false;
                        }
                    }
                    // Only data rows count toward nTotalRecords.
                    nRecordsWritten++;
                }

                // The cursor advances after header records and data rows alike.
                oPars.MoveNext();

                // Progress counts every record visited, header records included.
                if (ProgressUpdateInterval > 0)
                {
                    nProgress++;
                    if ((nProgress % ProgressUpdateInterval) == 0)
                    {
                        OnProgressUpdate(nProgress, ref m_bCancelled);
                    }
                }
            }

            os.WriteLine("</table>");
        }

        /// <summary>
        /// Returns true only when every record from the first up to nLastRecordIdx (exclusive) has
        /// the same receipt number and that number parsed, so it is not -1. The scan starts at the
        /// very first record, not at the page start. No records, or a null parser, give false. The
        /// cursor is left at the first record.
        /// </summary>
        private bool IsExtractedByOnlyOneReceiptNo(ATLPARSERLib.Parser oPars, long nLastRecordIdx)
        {
            long ii = 0;
            long nOldReceiptNo = -1;
            HashSet<long> cAvailableReceiptNoList = new HashSet<long>();

            if (oPars == null)
            {
                return false;
            }

            oPars.MoveFirst();

            for (; ii < nLastRecordIdx; ii++)
            {
                nOldReceiptNo = NoneExceptionConvert.ToLongWithDefault(oPars.Field(DB_FIELD_RECEIPT_NO, ""), -1);

                if (!cAvailableReceiptNoList.Contains(nOldReceiptNo))
                    cAvailableReceiptNoList.Add(nOldReceiptNo);

                oPars.MoveNext();
            }

            oPars.MoveFirst();   // move back to the first record

            return (cAvailableReceiptNoList.Count == 1 && nOldReceiptNo != -1 /* -1 for no receipt no */);
        }

        /// <summary>
        /// Writes the opening table tag, a colgroup and the column header row, and leaves the table
        /// open for rows. It rebuilds m_cSelectedCols from the "fields" parameter in the given
        /// order, or uses the default list (ten columns, plus two link columns when
        /// GenerateHyperlinks is true). Widths come from "fieldWidths" by position, or from
        /// defaults only when neither parameter is present.
        /// </summary>
        private void WriteTableHeader(StreamWriter bos)
        {
            string sClassName = string.Empty;
            Dictionary<string, string> dictParams = GetParams(m_sHeaderParams);
            bool fieldsDefined = false;
            string colgroup = "<colgroup span=\"9\">";
            string thead = "<tr>";

            if (dictParams.ContainsKey("class"))
            {
                sClassName = dictParams["class"];
            }

            m_cSelectedCols = new List<string>();

            if (dictParams.ContainsKey("fields"))
            {
                string[] cSelectedFields = dictParams["fields"].Split(',');
                foreach (string sField in cSelectedFields)
                {
                    m_cSelectedCols.Add(sField);
                }
                fieldsDefined = true;
            }
            else
            {
                if (GenerateHyperlinks)
                {
                    m_cSelectedCols.Add(FIELD_VIEW_VIDEO);
                    m_cSelectedCols.Add(FIELD_THUMBNAIL);
                }
                m_cSelectedCols.Add(DB_FIELD_QUANTITY);
                m_cSelectedCols.Add(DB_FIELD_ITEM);
                m_cSelectedCols.Add(DB_FIELD_VALUE_NUM);
                m_cSelectedCols.Add(DB_FIELD_VALUE_CHAR);
                m_cSelectedCols.Add(DB_FIELD_REGISTER_NUM);
                m_cSelectedCols.Add(DB_FIELD_CASHIER);
                m_cSelectedCols.Add(DB_FIELD_RECEIPT_NO);
                m_cSelectedCols.Add(DB_FIELD_SERVER_TIME);
                m_cSelectedCols.Add(DB_FIELD_IDX);
                m_cSelectedCols.Add(DB_FIELD_TERMINAL_NUM);
            }

            m_cColWidths = new Dictionary<string, int>();

            if (dictParams.ContainsKey("fieldWidths"))
            {
                string[] cFieldWidths = dictParams["fieldWidths"].Split(',');
                // Widths are matched to columns by position, and widths beyond the column count
                // are ignored. Each width must be an integer, because int.Parse throws otherwise.
                for (int ii = 0; ii < cFieldWidths.Length; ii++)
                {
                    if (ii >= m_cSelectedCols.Count)
                    {
                        break;
                    }
                    m_cColWidths[m_cSelectedCols[ii]] = int.Parse(cFieldWidths[ii]);
                }
            }
            else if (!fieldsDefined)
            {
                if (GenerateHyperlinks)
                {
                    m_cColWidths[FIELD_VIEW_VIDEO] = 10;
                    m_cColWidths[FIELD_THUMBNAIL] = 10;
                }
                m_cColWidths[DB_FIELD_QUANTITY] = 7;
                m_cColWidths[DB_FIELD_ITEM] = 25;
                m_cColWidths[DB_FIELD_VALUE_NUM] = 9;
                m_cColWidths[DB_FIELD_VALUE_CHAR] = 6;
                m_cColWidths[DB_FIELD_REGISTER_NUM] = 5;
                m_cColWidths[DB_FIELD_CASHIER] = 10;
                m_cColWidths[DB_FIELD_RECEIPT_NO] = 9;
                m_cColWidths[DB_FIELD_SERVER_TIME] = 21;
                m_cColWidths[DB_FIELD_IDX] = 8;
                m_cColWidths[DB_FIELD_TERMINAL_NUM] = 5;
            }

            // A "class" parameter is added to the table tag alongside the fixed inline style.
            if (!String.IsNullOrEmpty(sClassName))
            {
                bos.WriteLine("<table style=\"border: 1px solid #000; border-collapse: collapse; width: 100%;\" class=\"" + sClassName + "\">");
            }
            else
            {
                bos.WriteLine(TABLE);
            }

            // Every column gets a col tag. A header cell is added only for column names this
            // switch knows.
            foreach (string sField in m_cSelectedCols)
            {
                colgroup += GetColTag(sField);
                switch (sField)
                {
                    case FIELD_VIEW_VIDEO:
                        {
                            thead += TH + Languages.GetLanString("IDS_VIEW_VIDEO", false) + "</th>";
                            break;
                        }

                    case FIELD_THUMBNAIL:
                        {
                            thead += TH + Languages.GetLanString("IDS_VIEW_THUMBNAILS", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_IDX:
                        {
                            thead += TH + Languages.GetLanString("IDS_POSIDX", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_RECEIPT_NO:
                        {
                            thead += TH + Languages.GetLanString("IDS_POSRECEIPTNUM", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_SERVER_TIME:
                        {
                            thead += TH + Languages.GetLanString("IDS_POSTIMESTAMP", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_ITEM:
                        {
                            thead += TH + Languages.GetLanString("IDS_POSITEM", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_VALUE_CHAR:
                        {
                            thead += TH + Languages.GetLanString("IDS_POSCODE", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_VALUE_NUM:
                        {
                            thead += TH + Languages.GetLanString("IDS_VALUE", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_SEQUENCE_NUM:
                        {
                            thead += TH + Languages.GetLanString("IDS_SEQNUM", false) + "</th>";
                            break;
                        }

                    case DB_FIELD_REGISTER_NUM:
                        {
                            thead += TH + Languages.GetLanString("IDS_POSREGISTERNUM", false) + "</th>";
                            break;
                        }
                    case DB_FIELD_QUANTITY:
                        {
                            thead += TH + Languages.GetLanString("IDS_QUANTITY", false) + "</th>";
                            break;
                        }
                    case DB_FIELD_CASHIER:
                        {
                            thead += TH + Languages.GetLanString("IDS_CASHIER", false) + "</th>";
                            break;
                        }
                    case DB_FIELD_TERMINAL_NUM:
                        {
                            thead += TH + Languages.GetLanString("IDS_POS_TERMINAL_ABBREV", false) + "</th>";
                            break;
                        }
                }
            }
            colgroup += "</colgroup>";
            thead += "</tr>";
            // The colgroup is written before the header row, and the table remains open for the
            // caller's rows.
            bos.WriteLine(colgroup);
            bos.WriteLine(thead);
        }

        /// <summary>
        /// Builds the section block for a header record, reusing its fields. The receipt number is
        /// shown as text, terminal_num is read as an event id, cashier is used as the image content
        /// id and item as its alt text. The block is a two-cell table: the left cell holds the text
        /// and the right cell holds the image.
        /// </summary>
        private void WriteExceptionHeader(StreamWriter bos, ATLPARSERLib.Parser oPars)
        {
            string sDescription = oPars.Field(DB_FIELD_ITEM, "");
            string sCashier = oPars.Field(DB_FIELD_CASHIER, "");
            string sReceiptNo = oPars.Field(DB_FIELD_RECEIPT_NO, "");
            // The event id is shown only when it parses to a value greater than zero.
            long nExcepIdx = NoneExceptionConvert.ToLongWithDefault(oPars.Field(DB_FIELD_TERMINAL_NUM, ""), -1);
            bos.WriteLine("<br><br>");
            bos.WriteLine(
                "<table style=\"border: 1px solid #000; border-collapse: collapse; width: 100%;\"><tr><td style=\"border: 1px solid #000; width: 50%; vertical-align:top;\">");
            bos.WriteLine("<b>&nbsp;" + Languages.GetLanString("IDS_RECEIPT_NUMBER", false) + ":</b> " + WebUtility.HtmlEncode(sReceiptNo) + "<br>");
            if (nExcepIdx > 0)
            {
                bos.WriteLine("<b>&nbsp;" + Languages.GetLanString("IDS_EVENT_ID", false) + ":</b> " + nExcepIdx + "<br>");
            }
            bos.WriteLine(
                "</td> <td style=\"border: 1px solid #000; width: 50%; vertical-align:top; text-align: center;\">");
            // An item of "NOIMAGE" leaves the image cell blank. An empty item shows the localized
            // no-image text instead.
            if (!String.IsNullOrEmpty(sDescription))
            {
                if (sDescription != "NOIMAGE")
                {
                    // The "cid:" scheme refers to a MIME part by Content-ID, so the image displays
                    // only where such a part is attached.
                    bos.WriteLine("<b><img style=\"max-width:500px;\" border=\"0\" src=\"cid:" + WebUtility.HtmlEncode(sCashier) + "\" alt=\"" + WebUtility.HtmlEncode(sDescription) + "\" />");
                }
                else
                {
                    bos.WriteLine("&nbsp;");
                }
            }
            else
            {
                bos.WriteLine("<b>" + Languages.GetLanString("IDS_NO_IMAGE_AVAILABLE", false) + "</b>");
            }

            bos.WriteLine("</td>");
            bos.WriteLine("</tr></table>");
        }

        /// <summary>
        /// Writes one empty cell per known column, using the same set of names as the data rows, so
        /// a blank row has as many cells as a data row.
        /// </summary>
        private void WriteNullRowInTable(StreamWriter os, string sColorStart, string sColorEnd, string sBGColor)
        {
            foreach (string sField in m_cSelectedCols)
            {
                switch (sField)
                {
                    case FIELD_VIEW_VIDEO:
                    case DB_FIELD_RECEIPT_NO:
                    case DB_FIELD_VALUE_CHAR:
                    case FIELD_THUMBNAIL:
                    case DB_FIELD_IDX:
                    case DB_FIELD_SERVER_TIME:
                    case DB_FIELD_CASHIER:
                    case DB_FIELD_SEQUENCE_NUM:
                    case DB_FIELD_REGISTER_NUM:
                    case DB_FIELD_TERMINAL_NUM:
                    case DB_FIELD_QUANTITY:
                    case DB_FIELD_ITEM:
                    case DB_FIELD_VALUE_NUM:
                        {
                            os.WriteLine(GetTD(sBGColor, "center", "middle") + sColorStart + "&nbsp;" + sColorEnd + "</td>");
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Looks up the percentage for a column. For example, item with width 25 gives &lt;col
        /// width="25%" /&gt;; a column without a width gives &lt;col /&gt;.
        /// </summary>
        private string GetColTag(string sField)
        {
            if (m_cColWidths.ContainsKey(sField))
            {
                return "<col width=\"" + m_cColWidths[sField] + "%\" />";
            }
            return "<col />";
        }

        /// <summary>
        /// Returns one table row that spans two cells and holds the localized notes caption and the
        /// HTML-encoded notes. It returns an empty string when there are no notes.
        /// </summary>
        private string GetAlarmNotesTag()
        {
            if (!String.IsNullOrEmpty(AlarmNotes))
            {
                return "<tr><td colspan=\"2\" style=\"border: 1px solid #000;\"><b>&nbsp" + Languages.GetLanString("IDS_NOTES", false) + ": " + WebUtility.HtmlEncode(AlarmNotes) + "<br><br></b></td></tr>";
            }
            return String.Empty;
        }

        /// <summary>
        /// Wraps the caption in bold after a non-breaking space. The text is inserted without
        /// encoding.
        /// </summary>
        private string LabelHeader(string s)
        {
            return "<b>&nbsp;" + s + "</b>";
        }

        /// <summary>
        /// Joins the localized title and the site name with " - ", then adds the exception name,
        /// "event id: N" and the timestamp, each only when set. For example, with only AlarmIdx 5
        /// set, the result is "&lt;title&gt; - &lt;site&gt; - &lt;event caption&gt;: 5".
        /// </summary>
        private string GetTitle()
        {
            string sTitle = Languages.GetLanString("IDS_PR_REPORTTITLE", false) + " - " + SiteName;
            if (!String.IsNullOrEmpty(ExceptionName))
            {
                sTitle = sTitle + " - " + ExceptionName;
            }
            if (AlarmIdx > 0)
            {
                sTitle += " - " + Languages.GetLanString("IDS_EVENT_ID", false) + ": " + AlarmIdx;
            }
            if (!String.IsNullOrEmpty(Timestamp))
            {
                sTitle = sTitle + " - " + Timestamp;
            }

            return sTitle;
        }

        /// <summary>
        /// Opening td tag with inline border, font, background and alignment styles. The arguments
        /// are inserted into the style as given.
        /// </summary>
        private string GetTD(string sBGColor = "#FFF", string sAlign = "center", string sVAlign = "middle")
        {
            return
                $"<td style=\"border: 1px solid #000; font-family: Arial, Helvetica, sans-serif; font-size: 8pt; background-color: {sBGColor}; text-align: {sAlign}; vertical-align: {sVAlign};\">";
        }
    }
}
