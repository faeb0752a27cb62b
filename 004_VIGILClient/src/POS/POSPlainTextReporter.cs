/*
 * Writes parser records to a report file, either as fixed-width plain text or as quoted CSV, and
 * can hand back the text instead of keeping the file. GenerateReport writes the header, then
 * passes the page of records to one of two writers. The flat writer prints rows in record order,
 * with blank lines between receipts. The grouped writer prints each distinct receipt number as its
 * own titled section with its own column headers. Both writers move the shared parser cursor,
 * reset and honour the inherited cancel flag, raise progress through the inherited event, and use
 * the stored last timestamp to put a blank line between rows a day or more apart.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Vigil.Localization;
using Vigil.Utils;
using ATLPARSERLib;


namespace VIGILClient.POS
{
    public class POSPlainTextReporter : POSInformationReporter
    {
        /// <summary>
        /// Column widths in characters for the plain-text layout; they add up to 170, the length of
        /// the dash rule under the headers. A value longer than its width is not cut, so it pushes
        /// the later columns to the right.
        /// </summary>
        private enum EnumFieldWidths
        {
            eFWUID = 10,
            eFWTimeStamp = 24,
            eFWReceiptNo = 16,
            eFWCashier = 20,
            eFWRegisterNum = 7,
            eFWCode = 12,
            eFWQuantity = 10,
            eFWItem = 52,
            eFWValue = 12,
            eFWTerminalNum = 7
        }

        /// <summary>
        /// Time of the last written row whose timestamp parsed; the writers compare the next row
        /// against it to decide on a day break. It keeps its value between calls, so each writer
        /// only compares once the value has been set within the current group or run (the
        /// isSeparateLinePrinted flags).
        /// </summary>
        private DateTime m_dtOldReportDateTime;
        /// <summary>
        /// When true, each row is comma-separated with every field in double quotes and the receipt
        /// and day separator lines are left out; when false, fixed-width columns are used.
        /// </summary>
        public bool CSVMode { get; set; }

        /// <summary>
        /// Writes to sFileName, or to a fresh temp file when sFileName is null or empty. In the
        /// temp case the file is read back, deleted, sFileName is set to "" and the text is
        /// returned; otherwise the file stays and null is returned. A negative nStartRecord counts
        /// as 0, nPageSize of 0 or less means all records to the end, and a null oRawData gives
        /// only the header part.
        /// </summary>
        public string GenerateReport(ATLPARSERLib.Parser oRawData, ref string sFileName, long nStartRecord = 0, long nPageSize = 0, string sHeader = "")
        {
            // Captured before the next lines fill in sFileName, because after that it is no longer
            // empty and the temp case could not be told apart.
            bool bGetData = string.IsNullOrEmpty(sFileName);
            if (string.IsNullOrEmpty(sFileName))
            {
                sFileName = VIGILClient.VIGILCom.VigilCommon.CGlobals.GetAppTempFile(true);
            }
            // FileMode.Create replaces any existing file at the path.
            FileStream fs = new FileStream(sFileName, FileMode.Create, FileAccess.Write);

            StreamWriter os = new StreamWriter(fs);
            if (CSVMode)
            {
                // Each non-empty header line, trimmed, becomes its own quoted CSV record with
                // inner quotes doubled; for example "Site A\r\n\r\n Cam 1 " gives the records
                // "Site A" and "Cam 1". sHeader is split directly, so it must not be null in CSV
                // mode.
                List<string> headers = Explode(sHeader, EXPLODE_DELIMITER_SR24, false, false, true);
                foreach (var header in headers)
                {
                    os.WriteLine("\"" + header.Replace("\"", "\"\"") + "\"\r\n");
                }
                os.WriteLine("\r\n");
            }
            else
            {
                os.WriteLine(sHeader);
            }
            // In grouped mode the column headers go above each receipt section instead of once at
            // the top.
            if (!IsDepartedByReceiptNo)
            {
                WriteColumnHeaders(os);
            }
            if (oRawData != null)
            {
                if (!IsDepartedByReceiptNo)
                {
                    WriteParserData(os, oRawData, nStartRecord, nPageSize);
                }
                else
                {
                    WriteParserDataSortByReceiptNo(os, oRawData, nStartRecord, nPageSize);
                }

            }
            // The writer is closed before the stream so its buffered text reaches the file before
            // the file is read back below.
            os.Close();
            fs.Close();

            if (bGetData)
            {
                string strReport = this.LoadFileToString(sFileName);
                //delete text file after load string
                File.Delete(sFileName);
                sFileName = "";
                return strReport;
            }
            return null;
        }

        /// <summary>
        /// Returns true when the records from the first one up to, but not including,
        /// nLastRecordIdx all carry the same receipt number and that number is not -1, the value
        /// used when receipt_no does not parse. It reads from record 0, not from the page start,
        /// and leaves the cursor on the first record, so callers set CurrentRecord afterwards.
        /// Example: receipt numbers 7, 7, 7 give true; 7, 8 give false.
        /// </summary>
        private bool IsExtractedByOnlyOneReceiptNo(Parser oPars, long nLastRecordIdx)
        {
            if (oPars == null)
            {
                return false;
            }

            long nLoop = 0;
            long nReceiptNo = -1;
            HashSet<long> setReceiptNos = new HashSet<long>();

            oPars.MoveFirst();
            // With nLastRecordIdx of 0 or less the loop does not run, the set stays empty and the
            // result is false.
            for (; nLoop < nLastRecordIdx; nLoop++)
            {
                nReceiptNo = NoneExceptionConvert.ToLongWithDefault(oPars.Field("receipt_no"), -1);
                if (!setReceiptNos.Contains(nReceiptNo))
                {
                    setReceiptNos.Add(nReceiptNo);
                }
                oPars.MoveNext();
            }
            oPars.MoveFirst();
            return (setReceiptNos.Count == 1 && nReceiptNo != -1);
        }

        /// <summary>
        /// Pads on the right with spaces up to nLen; for example width 10 and "1.00" adds 6 spaces.
        /// A string already at or over nLen is returned unchanged.
        /// </summary>
        private string AddPaddingToString(int nLen, string sStr)
        {
            int nPadLen = nLen - sStr.Length;
            return (nPadLen > 0) ? sStr + new string(' ', nPadLen) : sStr;
        }

        /// <summary>
        /// Writes one header row in the same column order as the data rows: quantity, item, value,
        /// code, register, cashier, receipt, timestamp, index, terminal. Captions come from
        /// Languages, and nothing is written when os is null.
        /// </summary>
        private void WriteColumnHeaders(StreamWriter os)
        {
            if (os != null)
            {
                if (CSVMode)
                {
                    List<string> columns = new List<string>()
                    {
                        Languages.GetLanString("IDS_QUANTITY"),
                        Languages.GetLanString("IDS_POSITEM"),
                        Languages.GetLanString("IDS_VALUE"),
                        Languages.GetLanString("IDS_POSCODE"),
                        Languages.GetLanString("IDS_POSREGISTERNUM"),
                        Languages.GetLanString("IDS_CASHIER"),
                        Languages.GetLanString("IDS_DEFAULTRECEIPT"),
                        Languages.GetLanString("IDS_POSTIMESTAMP"),
                        Languages.GetLanString("IDS_POSIDX"),
                        Languages.GetLanString("IDS_POS_TERMINAL_ABBREV")
                    };
                    os.WriteLine("\"" + string.Join("\",\"", columns) + "\"\r\n");
                }
                else
                {
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWQuantity, Languages.GetLanString("IDS_QUANTITY")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWItem, Languages.GetLanString("IDS_POSITEM")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWValue, Languages.GetLanString("IDS_VALUE")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWCode, Languages.GetLanString("IDS_POSCODE")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWRegisterNum, Languages.GetLanString("IDS_POSREGISTERNUM")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWCashier, Languages.GetLanString("IDS_CASHIER")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWReceiptNo, Languages.GetLanString("IDS_DEFAULTRECEIPT")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWTimeStamp, Languages.GetLanString("IDS_POSTIMESTAMP")));
                    os.Write(AddPaddingToString((int)EnumFieldWidths.eFWUID, Languages.GetLanString("IDS_POSIDX")));
                    os.WriteLine(AddPaddingToString((int)EnumFieldWidths.eFWTerminalNum, Languages.GetLanString("IDS_POS_TERMINAL_ABBREV")) + "\r\n");
                    // 170 dashes, the sum of the EnumFieldWidths values, so the rule spans the
                    // full row.
                    os.WriteLine(new String('-', 170) + "\r\n");
                }
            }
        }

        /// <summary>
        /// Writes each distinct receipt number in the page as its own numbered section. A first
        /// pass over the page collects the numbers. Then, for each number, the page is read again
        /// from its start and only matching rows are written, so a page of n records holding r
        /// receipts costs about r × n reads. Rows whose receipt_no does not parse all fall into one
        /// group keyed -1.
        /// </summary>
        private void WriteParserDataSortByReceiptNo(StreamWriter os, Parser oPars, long nStartRecord, long nPageSize)
        {
            long nFirstRecord = Math.Max(0, nStartRecord);
            long nLoop = nFirstRecord;
            // Page end, clamped to the record count; for example start 100, page size 50 and 120
            // records give 120, and page size 0 gives the record count.
            long nEndRecordIndex = (nPageSize > 0) ? Math.Min(nLoop + nPageSize, oPars.RecordCount) : oPars.RecordCount;
            long nReportRecordIndex = 0;
            long nProgressUpdateCount = 0;

            HashSet<long> unqReceiptNo = new HashSet<long>();
            long unqReceiptIdx = -1;
            

            // This first loop reads from the page start, so the set of receipts comes from the
            // page range.
            oPars.CurrentRecord = (int)nFirstRecord;
            // Cleared before the passes so an earlier CancelReport or handler cancel does not stop
            // this run at once.
            m_bCancelled = false;

            for (; nLoop < nEndRecordIndex; nLoop++)
            {
                unqReceiptIdx = NoneExceptionConvert.ToLongWithDefault(oPars.Field("receipt_no"), -1);
                if (!unqReceiptNo.Contains(unqReceiptIdx))
                {
                    unqReceiptNo.Add(unqReceiptIdx);
                }
                oPars.MoveNext();
            }

            // The outer loop has no cancel check of its own; after a cancel, each remaining
            // group's inner loop exits at once, so nothing more is written.
            foreach (var unqReceiptNum in unqReceiptNo)
            {
                unqReceiptIdx = unqReceiptNum;
                oPars.CurrentRecord = (int)nFirstRecord;
                nLoop = nFirstRecord;
                // Per-group flags: the title and headers are written for the first matching row
                // only, and day breaks are only considered once a row in this group has set
                // m_dtOldReportDateTime.
                bool bFirstUnqReceiptIdx = true;
                bool isSeparateLinePrinted = false;

                for (; nLoop < nEndRecordIndex && !m_bCancelled; nLoop++)
                {
                    // A row with idx 0 and no server_time counts as a spacer and becomes a blank
                    // line in plain text. Because this test comes before the receipt match, the
                    // spacer is written in every group's pass.
                    if (NoneExceptionConvert.ToLongWithDefault(oPars.Field("idx"), -1) == 0 && string.IsNullOrEmpty(oPars.Field("server_time")))
                    {
                        if (!CSVMode)
                        {
                            os.WriteLine("\r\n");
                        }
                    }
                    else if (NoneExceptionConvert.ToLongWithDefault(oPars.Field("receipt_no"), -1) == unqReceiptIdx)
                    {
                        if (bFirstUnqReceiptIdx)
                        {
                            // Section title numbered from 1: the count, the receipt caption, then
                            // the number in brackets, for example "[1234]". The brackets stay
                            // empty when receipt_no is blank.
                            os.WriteLine($"\r\n\r\n\r\n{nReportRecordIndex + 1}. {Languages.GetLanString("IDS_DEFAULTRECEIPT")}: [{((string.IsNullOrWhiteSpace(oPars.Field("receipt_no")) ? string.Empty : unqReceiptIdx.ToString()))}]\r\n\r\n");
                            WriteColumnHeaders(os);
                            nReportRecordIndex++;
                            bFirstUnqReceiptIdx = false;
                        }

                        var reportDateTimeToString = FormatDateTimeEx(oPars.Field("server_time"));
                        if (isSeparateLinePrinted)
                        {
                            // Day breaks are skipped for the -1 group. Math.Abs(...Days) counts
                            // whole 24-hour spans, so 23:00 followed by 01:00 two hours later
                            // gives 0 and no break, while a 25-hour gap gives 1 and a blank line.
                            if (DateTime.TryParse(reportDateTimeToString, out DateTime curReportDateTime) && unqReceiptIdx != -1)
                            {
                                if (Math.Abs((curReportDateTime - m_dtOldReportDateTime).Days) >= 1 && !CSVMode)
                                {
                                    // Day has been changed.  Draw a line separating each day records.
                                    os.WriteLine("\r\n");
                                }
                            }
                        }

                        if (CSVMode)
                        {
                            // CSV row in header order; quotes are doubled in item, value_char,
                            // cashier and receipt_no, then all fields are wrapped in quotes and
                            // joined with commas.
                            List<string> columns = new List<string>()
                            {
                                FormatDouble(oPars.Field("quantity")),
                                oPars.Field("item").Replace("\"", "\"\""),
                                GetCurrencyString(oPars.Field("value_num")),
                                oPars.Field("value_char").Replace("\"", "\"\""),
                                oPars.Field("register_num"),
                                oPars.Field("cashier").Replace("\"", "\"\""),
                                oPars.Field("receipt_no").Replace("\"", "\"\""),
                                reportDateTimeToString,
                                oPars.Field("idx"),
                                oPars.Field("terminal_num")
                            };
                            os.WriteLine("\"" + String.Join("\",\"", columns) + "\"");
                        }
                        else
                        {
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWQuantity, FormatDouble(oPars.Field("quantity"))));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWItem, oPars.Field("item")));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWValue, GetCurrencyString(oPars.Field("value_num"))));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWCode, oPars.Field("value_char")));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWRegisterNum, oPars.Field("register_num")));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWCashier, oPars.Field("cashier")));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWReceiptNo, oPars.Field("receipt_no")));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWTimeStamp, reportDateTimeToString));
                            os.Write(AddPaddingToString((int)EnumFieldWidths.eFWUID, oPars.Field("idx")));
                            os.WriteLine(AddPaddingToString((int)EnumFieldWidths.eFWTerminalNum, oPars.Field("terminal_num")));
                        }
                        // This blank line follows every data row in both modes.
                        os.WriteLine("\r\n");

                        // A row whose time does not parse clears the flag, so the next row is not
                        // compared against an older timestamp.
                        if (DateTime.TryParse(reportDateTimeToString, out DateTime reportDateTime))
                        {
                            if (!isSeparateLinePrinted)
                            {
                                isSeparateLinePrinted = true;
                            }
                            m_dtOldReportDateTime = reportDateTime;
                        }
                        else
                        {
                            isSeparateLinePrinted = false;
                        }

                        // Progress here counts only the rows written across all groups, not the
                        // records read; interval 50 fires after the 50th, 100th and later written
                        // rows. The handler can set the cancel flag through the ref argument.
                        if (ProgressUpdateInterval > 0)
                        {
                            nProgressUpdateCount++;
                            if (nProgressUpdateCount % ProgressUpdateInterval == 0)
                            {
                                OnProgressUpdate((int)nProgressUpdateCount, ref m_bCancelled);
                            }
                        }
                    }
                    oPars.MoveNext();
                }
            }
        }

        /// <summary>
        /// Writes the page in record order, with a blank line whenever the receipt number or the
        /// register text differs from the last data row. Day breaks are only added when
        /// IsExtractedByOnlyOneReceiptNo reports a single receipt in the scanned range.
        /// </summary>
        private void WriteParserData(StreamWriter os, Parser oPars, long nStartRecord, long nPageSize)
        {
            var nLoop = (long)Math.Max(0, nStartRecord);
            long nEndRecordIndex = (nPageSize > 0) ? Math.Min(nLoop + nPageSize, oPars.RecordCount) : oPars.RecordCount;
            int nProgressUpdateCount = 0;

            bool bIsSeparateLinePrinted = false;
            string sNewReportDateTime = string.Empty;

            // This scan moves the cursor, so CurrentRecord is set to the page start only after it.
            bool bIsExtractedByOnlyOneReceiptNo = this.IsExtractedByOnlyOneReceiptNo(oPars, nEndRecordIndex);
            string sReceiptNo = string.Empty;
            string sNewReceiptNo = string.Empty;
            string sRegisterTerminalNo = string.Empty;
            string sNewRegisterTerminalNo = string.Empty;

            m_bCancelled = false;

            oPars.CurrentRecord = (int)nLoop;
            while (nLoop < nEndRecordIndex && !m_bCancelled)
            {
                // Same spacer test as in the grouped writer, except that an idx which does not
                // parse counts as 0 here, so a row with an unreadable idx and no server_time is
                // also treated as a spacer.
                if (NoneExceptionConvert.ToLongWithDefault(oPars.Field("idx"), 0) == 0 && string.IsNullOrEmpty(oPars.Field("server_time")))
                {
                    if (!CSVMode)
                    {
                        os.WriteLine("\r\n");
                    }
                }
                else
                {
                    sNewReceiptNo = oPars.Field("receipt_no");
                    sNewRegisterTerminalNo = oPars.Field("register") + "|" + oPars.Field("register");
                    // A change only counts when both the previous and the current value are
                    // non-empty, so the first data row never gets a break before it.
                    if ((!string.IsNullOrEmpty(sReceiptNo) && !string.IsNullOrEmpty(sNewReceiptNo) && sReceiptNo != sNewReceiptNo ) 
                        || (!string.IsNullOrEmpty(sRegisterTerminalNo) && !string.IsNullOrEmpty(sNewRegisterTerminalNo) && sRegisterTerminalNo != sNewRegisterTerminalNo))
                    {
                        // ReceiptNo has been changed.  Draw a line separating each receipt records.
                        if (!CSVMode)
                        {
                            os.WriteLine("\r\n");
                        }
                    }
                    // Updated only on data rows; spacer rows leave the previous values in place.
                    sReceiptNo = sNewReceiptNo;
                    sRegisterTerminalNo = sNewRegisterTerminalNo;
                    
                    if (bIsExtractedByOnlyOneReceiptNo)
                    {
                        sNewReportDateTime = FormatDateTimeEx(oPars.Field("server_time"));
                        if (bIsSeparateLinePrinted)
                        {
                            if (DateTime.TryParse(sNewReportDateTime, out DateTime dtCurrentDateTime))
                            {
                                if (Math.Abs((dtCurrentDateTime - m_dtOldReportDateTime).Days) >= 1 && !CSVMode)
                                {
                                    // Day has been changed.  Draw a line separating each day records.
                                    os.WriteLine("\r\n");
                                }
                            }
                        }
                    }

                    // Same column layout as the grouped writer, but here the timestamp is
                    // formatted again from server_time.
                    if (CSVMode)
                    {
                        List<string> columns = new List<string>()
                        {
                            FormatDouble(oPars.Field("quantity")),
                            oPars.Field("item").Replace("\"", "\"\""),
                            GetCurrencyString(oPars.Field("value_num")),
                            oPars.Field("value_char").Replace("\"", "\"\""),
                            oPars.Field("register_num"),
                            oPars.Field("cashier").Replace("\"", "\"\""),
                            oPars.Field("receipt_no").Replace("\"", "\"\""),
                            FormatDateTimeEx(oPars.Field("server_time")),
                            oPars.Field("idx"),
                            oPars.Field("terminal_num")
                        };
                        os.WriteLine("\"" + String.Join("\",\"", columns) + "\"");
                    }
                    else
                    {
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWQuantity, FormatDouble(oPars.Field("quantity"))));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWItem, oPars.Field("item")));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWValue, GetCurrencyString(oPars.Field("value_num"))));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWCode, oPars.Field("value_char")));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWRegisterNum, oPars.Field("register_num")));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWCashier, oPars.Field("cashier")));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWReceiptNo, oPars.Field("receipt_no")));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWTimeStamp, FormatDateTimeEx(oPars.Field("server_time"))));
                        os.Write(AddPaddingToString((int)EnumFieldWidths.eFWUID, oPars.Field("idx")));
                        os.WriteLine(AddPaddingToString((int)EnumFieldWidths.eFWTerminalNum, oPars.Field("terminal_num")));
                    }
                    os.WriteLine("\r\n");

                    if (bIsExtractedByOnlyOneReceiptNo)
                    {
                        if (DateTime.TryParse(sNewReportDateTime, out DateTime dtCurrentDateTime))
                        {
                            if (!bIsSeparateLinePrinted)
                            {
                                bIsSeparateLinePrinted = true;
                            }
                            m_dtOldReportDateTime = dtCurrentDateTime;
                        }
                        else
                        {
                            bIsSeparateLinePrinted = false;
                        }
                    }
                }
                // Progress here counts every record read, spacers included. The cursor and counter
                // advance before the check, so a cancel takes effect before the next record.
                oPars.MoveNext();
                nLoop++;

                if (ProgressUpdateInterval > 0)
                {
                    nProgressUpdateCount++;
                    if (nProgressUpdateCount % ProgressUpdateInterval == 0)
                    {
                        OnProgressUpdate(nProgressUpdateCount, ref m_bCancelled);
                    }
                }
            }

        }

        private string Implode(List<string> col, string sDelim = EXPLODE_DELIMITER_SR44)
        {
            if (col == null || col.Count == 0)
            {
                return string.Empty;
            }

            return string.Join(sDelim, col);
        }

        /// <summary>
        /// Genereates a List of items, using the sDelim delimiter ie, ','.  if includeEmptyStrings = true
        /// then the list will include empty strings... Empty Strings get added for every delimiter not
        /// preceeded directly by another delimiter. (True is the VIGIL version of this).  if uniqueEntries = true then only one instance of
        /// any item is present in the returned list (not VIGIL). If bTrimWhiteSpace = true then whitespace is trimmed from each entry.
        /// </summary>
        /// <param name="sList">The list of items to turn into an vector/array etc</param>
        /// <param name="sDelim">The delimiter to delimit items</param>
        /// <param name="bIncludeEmptyStrings">Bool to determine whether empty strings should be included between delimiters that have no characters between them</param>
        /// <param name="bUniqueEntries">Bool to determine whether items in the result should be unique</param>
        /// <param name="bTrimWhiteSpace">Bool to determine whether whitespaces should be trimmed from entries</param>
        /// <returns>A Series of string items.</returns>
        private List<string> Explode(string sList, string sDelim = EXPLODE_DELIMITER_SR56, bool bIncludeEmptyStrings = true, bool bUniqueEntries = false, bool bTrimWhiteSpace = false)
        {
            List<string> retval = new List<string>();
            // sList must not be null. StringSplitOptions.None keeps empty pieces so that
            // bIncludeEmptyStrings can decide on them below; for example "a,,b" gives "a", "",
            // "b".
            string[] items = sList.Split(new[] { sDelim }, StringSplitOptions.None);

            foreach (var item in items)
            {
                string val = (bTrimWhiteSpace) ? item.Trim() : item;
                // With bIncludeEmptyStrings true every piece is kept; with false, empty pieces are
                // dropped, after trimming if bTrimWhiteSpace is set.
                if (!string.IsNullOrEmpty(val) | bIncludeEmptyStrings)
                {
                    // Duplicates are removed only among non-empty values; when empty strings are
                    // kept, every one of them is added.
                    if (bUniqueEntries && !string.IsNullOrEmpty(val))
                    {
                        if (!retval.Contains(val))
                        {
                            retval.Add(val);
                        }
                    }
                    else
                    {
                        retval.Add(val);
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// The whole report is read into memory in one call.
        /// </summary>
        private string LoadFileToString(string fileName)
        {
            return File.ReadAllText(fileName);
        }
        #region delimeter for Explode function
        /// <summary>
        /// Splits the report header into lines for CSV output.
        /// </summary>
        private const string EXPLODE_DELIMITER_SR24 = "\r\n";
        private const string EXPLODE_DELIMITER_SR44 = ",";
        private const string EXPLODE_DELIMITER_SR56 = ",";
        #endregion

    }
}
