/*
 * Writes rows from an IDataDisplay source to a temporary file, then prints that file or copies it
 * to destinations the user picks. The range, all-rows and receipt helpers turn their input into a
 * begin and end row index and pass it to GenerateDataExportFile. That method writes either a
 * column-aligned text table or, when IsEmbedded is set, a stream delimited by control characters
 * plus a tab-separated column settings file beside it. PrintData and ExportData show the dialogs,
 * call one of those helpers, and only then read or copy TempFileName. Dispose deletes the
 * temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelreRex;
using VIGILClient;
using VIGILClient.POS;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.ClientSettings;

using Microsoft.Win32;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.General;

namespace VIGILClient.VIGILCom.VigilCommon
{
    public class CDataUtils : IDisposable
    {
        // CAUTION:
        // the OSD Export function must be considered when changing values of COLUMN_PADDING_SPACES
        private const int COLUMN_PADDING_SPACES = 2;
        private const char CHAR_BLANK = ' ';
        private const char CHAR_UNDERLINE = '_';
        private const char CHAR_ASTERISK = '*';
        /// <summary>
        /// Guards Dispose so the temporary file is only deleted once, whether Dispose is called
        /// directly or from the finalizer.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Supplies the header row (GetRowText(-1)), the data rows, the row count, timestamps and
        /// index lookups; most methods here need it set before they are called.
        /// </summary>
        public IDataDisplay DataSource { get; set; }
        /// <summary>
        /// Switches GenerateDataExportFile from a padded text table to the delimited stream with a
        /// .cfg sidecar file. ExportData forces it back to false.
        /// </summary>
        public bool IsEmbedded { get; set; }
        public Form OwnerWnd { get; set; }
        /// <summary>
        /// Set once in the constructor and reused by every export, so each generation overwrites
        /// the previous content of the same file.
        /// </summary>
        public string TempFileName { get; private set; }
        public string ServerName { get; set; }
        /// <summary>
        /// Null, empty or "All" exports every row; any other value keeps only rows whose cell 4
        /// matches it exactly, with ordinal comparison.
        /// </summary>
        public string RegisterFilter { get; set; }

        /// <summary>
        /// The constructor replaces this initial value with LocalMachine, and Initialize can
        /// replace it again; ExportData passes the current value to the destination chooser.
        /// </summary>
        private RegistryKey registryKeyRoot = Registry.ClassesRoot;

        private string RootKeyPath = string.Empty;
        /// <summary>
        /// Appended to TempFileName to name the column settings file written by embedded exports.
        /// </summary>
        public const string OSD_SETTINGS_EXTENSION = ".cfg";

        public CDataUtils()
        {
            // Requests the temporary file path up front, so every export method writes to and
            // reads from the same path.
            TempFileName = CGlobals.GetAppTempFile(true);

            registryKeyRoot = Registry.LocalMachine;
            RootKeyPath = @"Software\ZENLELIX Tech\Vigil DVR";
            IsEmbedded = false;
        }

        /// <summary>
        /// Overrides the registry root and path from the constructor; call it before ExportData for
        /// them to reach the destination chooser.
        /// </summary>
        public void Initialize(RegistryKey eKeyRoot, string rootKeyPath)
        {
            registryKeyRoot = eKeyRoot;
            RootKeyPath = rootKeyPath;
        }
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes TempFileName if it exists and swallows any error, so disposing never throws
        /// because the file is locked or already gone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                try
                {
                    if (File.Exists(TempFileName))
                    {
                        File.Delete(TempFileName);
                    }
                }
                catch (Exception)
                {
                }

                isDisposed = true;
            }
        }

        ~CDataUtils()
        {
            Dispose(false);
        }
        #endregion

        #region Generate Data Export File
        /// <summary>
        /// Writes the rows from beginIdx to endIdx, inclusive, in that order. When beginIdx is
        /// greater than endIdx the rows are written in descending order. flagIdx marks one row with
        /// an asterisk in the text table, and a value of 0 marks no row. A non-empty receiptNo
        /// keeps only rows whose cell 6 equals it. The header row comes from GetRowText(-1) and
        /// sets the column count for every row.
        /// </summary>
        public void GenerateDataExportFile(int beginIdx, int endIdx, int flagIdx = 0, DataExportType eType = DataExportType.POS, string receiptNo = "")
        {
            List<string> cols = null;
            List<string> linesCached = null;
            List<int> widths = null;
            int width = 0;
            int numCols = 0;
            string cellText = string.Empty;
            bool[] visible = null;
            var lastVisibleColumnIndex = 0;

            if (DataSource != null)
            {
                cols = DataSource.GetRowText(-1);
                numCols = cols.Count;
                if (numCols > 0)
                {
                    if (IsEmbedded)
                    {
                        // Embedded output starts with every column visible; the column choice is
                        // written to the .cfg file further down instead.
                        visible = Enumerable.Range(0, numCols).Select(x => true).ToArray();
                    }
                    else if (eType == DataExportType.POS)
                    {
                        visible = Enumerable.Range(0, numCols).Select(x => true).ToArray();
                        // POS text tables drop the last two columns, so at least two header
                        // columns are needed here.
                        visible[numCols - 1] = false;
                        visible[numCols - 2] = false;
                    }
                    else if (eType == DataExportType.Garbenia)
                    {
                        visible = COSDConfig.OSDGetColumnsVisibleGarbenia(false);
                    }
                    else
                    {
                        visible = Enumerable.Range(0, numCols).Select(x => true).ToArray();
                    }

                    // Finds the highest visible index, which decides which cell gets no cell
                    // separator in embedded output.
                    for (int i = visible.GetUpperBound(0); i >= visible.GetLowerBound(0); i--)
                    {
                        if (visible[i])
                        {
                            lastVisibleColumnIndex = i;
                            break;
                        }
                    }
                }

                // Widths are only needed for padded text. Each width is the longest cell in the
                // column plus COLUMN_PADDING_SPACES, for example a header "Time" (4) gives 6 and a
                // row cell "12:00:01" (8) raises it to 10.
                if (!IsEmbedded)
                {
                    widths = new List<int>();
                    for (int i = 0; i < numCols; i++)
                    {
                        if (visible[i])
                        {
                            // widths holds one entry per column, so it is indexed by the full
                            // column index below. Hidden columns keep an unused placeholder.
                            widths.Add(cols[i].Length + COLUMN_PADDING_SPACES);
                        }
                        else
                        {
                            widths.Add(0);
                        }
                    }

                    // use beginIndex and endIndex to get right format
                    foreach (int i in beginIdx <= endIdx ? Enumerable.Range(beginIdx, endIdx - beginIdx + 1) : Enumerable.Range(endIdx, beginIdx - endIdx + 1).Reverse())
                    {
                        linesCached = DataSource.GetRowText(i);
                        // Every row must have at least as many cells as the header, since cells
                        // are indexed by header column.
                        for (int j = 0; j < widths.Count; j++)
                        {
                            width = linesCached[j].Length + COLUMN_PADDING_SPACES;
                            if (width > widths[j])
                            {
                                widths[j] = width;
                            }
                        }
                    }
                }

                // FileMode.Create truncates any earlier export in the same temporary file.
                using (FileStream fs = new FileStream(TempFileName, FileMode.Create, FileAccess.Write))
                using (StreamWriter writer = new StreamWriter(fs, Encoding.Default))
                {
                    // Each line starts with one marker character, a blank or the asterisk for the
                    // flagged row, so the header leads with a blank to stay aligned.
                    writer.Write(CHAR_BLANK);
                    for (int i = 0; i < numCols; i++)
                    {
                        cellText = LanguagesHelper.StripDirectionalMarks(cols[i]);
                        if (IsEmbedded)
                        {
                            // Dates that LanguagesHelper detects as right-to-left are reformatted
                            // through CGlobals.FormatDateTime before they are written.
                            if (LanguagesHelper.IsDateRTL(cellText)) { cellText = CGlobals.FormatDateTime(cellText, true); }

                            // This separator choice uses the header position even when the column
                            // itself is hidden, because cellText is built before the visibility check.
                            if (i < lastVisibleColumnIndex)
                            {
                                cellText += "\x04";
                            }
                            else
                            {
                                cellText += "\x05";  // row separator
                            }

                            if (visible[i])
                            {
                                writer.Write(cellText);
                            }
                        }
                        else if (visible[i])
                        {
                            writer.Write(cellText.PadRight(widths[i], CHAR_BLANK));
                        }
                    }

                    if (!IsEmbedded)
                    {
                        writer.WriteLine();

                        // write headers underline
                        writer.Write(CHAR_BLANK);
                        for (int i = 0; i < numCols; i++)
                        {
                            if (visible[i])
                            {
                                // Each underscore run matches its column's padded width, so the
                                // underline lines up with the header and the cells.
                                writer.Write(new string(CHAR_UNDERLINE, widths[i]));
                            }
                        }
                        writer.WriteLine();
                    }

                    // write rows
                    // use beginIndex and endIndex to get right format
                    foreach (int i in beginIdx <= endIdx ? Enumerable.Range(beginIdx, endIdx - beginIdx + 1) : Enumerable.Range(endIdx, beginIdx - endIdx + 1).Reverse())
                    {
                        // Rows are fetched again rather than cached from the width pass, so the
                        // source must return the same text both times for the columns to stay
                        // aligned.
                        linesCached = DataSource.GetRowText(i);
                        
  
                            // Use "All" as the filter to export all the data.
                        if (String.IsNullOrEmpty(RegisterFilter) || RegisterFilter.Equals("All", StringComparison.Ordinal) || linesCached[4].Equals(RegisterFilter, StringComparison.Ordinal))
                        {
                            // Cell 6 is only read when receiptNo is non-empty, so shorter rows are
                            // fine for the all-rows and range exports.
                            if ((String.IsNullOrEmpty(receiptNo) || linesCached[6] == receiptNo))
                            {

                                // Embedded output never gets a marker character, and the flag is
                                // ignored there.
                                if ((flagIdx > 0) && flagIdx == i && !IsEmbedded)
                                {
                                    writer.Write(CHAR_ASTERISK);
                                }
                                else
                                {
                                    writer.Write(CHAR_BLANK);
                                }

                                for (int j = 0; j < numCols; j++)
                                {
                                    cellText = LanguagesHelper.StripDirectionalMarks(linesCached[j]);
                                    if (IsEmbedded)
                                    {
                                        if (LanguagesHelper.IsDateRTL(cellText)) { cellText = CGlobals.FormatDateTime(cellText, true); }
                                        // Unlike the header, data cells get no terminator in this
                                        // loop; the row separator is written once after the loop.
                                        if (j < lastVisibleColumnIndex)
                                        {
                                            cellText += "\x04";
                                        }

                                        if (visible[j])
                                        {
                                            writer.Write(cellText);
                                        }
                                    }
                                    else if (visible[j])
                                    {
                                        writer.Write(cellText.PadRight(widths[j], CHAR_BLANK));
                                    }
                                }

                                if (IsEmbedded)
                                {
                                    // Rows in embedded output are not split by newlines; the \x05
                                    // character alone ends each row.
                                    writer.Write("\x05".ToString());  // row separator
                                }
                                else
                                {
                                    writer.WriteLine();
                                }
                            }
                        }
                    }
                }

                // The sidecar settings are written beside the data file as TempFileName + ".cfg",
                // overwriting any earlier one.
                if (IsEmbedded)
                {
                    // save OSD Config to a settings file
                    if (eType == DataExportType.POS)
                    {
                        // For POS and Garbenia the visibility written to the sidecar comes from
                        // COSDConfig, not from the all-true array used for the data above.
                        visible = COSDConfig.OSDGetColumnsVisible(false);
                    }
                    else if (eType == DataExportType.Garbenia)
                    {
                        visible = COSDConfig.OSDGetColumnsVisibleGarbenia(false);
                    }
                    
                    string dstKey;
                    switch(eType)
                    {
                        case DataExportType.POS: dstKey = "POS"; break;
                        case DataExportType.Garbenia: dstKey = "Garbenia"; break;
                        case DataExportType.ANPR: dstKey = "ANPR"; break;
                        // Types without their own key are written under "POS".
                        default: dstKey = "POS"; break;
                    }

                    using (var osdConfigWriter = new StreamWriter(TempFileName + OSD_SETTINGS_EXTENSION))
                    {
                        for (int i = 0; i < numCols; i++)
                        {
                            // Stays -1 for types other than POS, Garbenia and ANPR, which then
                            // write 0 after the +1 below.
                            int dstCW = -1;
                            bool isColVisible = true;
                            if (eType == DataExportType.POS)
                            {
                                isColVisible = visible[i];
                                dstCW = COSDConfig.OSDGetColumnWidth((COSDConfig.EnumOSDColumns)i, false);
                            }
                            else if (eType == DataExportType.Garbenia)
                            {
                                isColVisible = visible[i];
                                dstCW = COSDConfig.OSDGetColumnWidthGarbenia((COSDConfig.EnumOSDColumnsGarbenia)i, false);
                            }
                            else if (eType == DataExportType.ANPR)
                            { 
                                isColVisible = true;
                                dstCW = DataSource.GetDefaultColumnWidth(i);
                                
                            }

                            // One tab-separated line per header column: key, True or False, and
                            // width plus one, so a width of 120 is written as 121.
                            osdConfigWriter.WriteLine("{0}\t{1}\t{2}", dstKey, isColVisible, dstCW + 1);
                        }//end for
                        osdConfigWriter.Close();
                    }//end using
                }//endif
            }//endif
        }

        /// <summary>
        /// Prints the whole data set or a time range picked in the export dialog. isReverse sets
        /// the row order, and the range lookup can change it through its ref parameter.
        /// </summary>
        public void PrintData(bool isReverse = false)
        {
            // Stops before any dialog when there is nothing to print.
            if (DataSource.RowCount == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NODATAEXPORT"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The header timestamp is passed to the dialog as its initial time text.
            string toTime = DataSource.GetItemTimestamp(-1).ToString();

            CPrinter printer = new CPrinter();
            using (var dlg = new frmExportPOS(toTime, true, (int)ATLCANNEDFEEDCLIENTLib.eExportType.eEXPORT_POS))
            {
                try
                {
                    // When no valid printer is found, the method returns without showing the
                    // dialog or any message.
                    if (printer.IsPrinterValid)
                    {
                        DialogResult dlgResult = dlg.ShowDialog(Program.MainForm);
                        if (dlgResult != DialogResult.OK)
                        {
                            return;
                        }

                        if (dlg.All)
                        {
                            GenerateDataExportFileAll(string.Empty, isReverse, DataExportType.POS);
                        }
                        else
                        {
                            if (!GenerateDataExportFileRange(dlg.PreTime.ToString(), dlg.PostTime.ToString(), string.Empty, ref isReverse, DataExportType.POS))
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_NODATAEXPORT"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        printer.LeftMargin = 25;
                        printer.RightMargin = 25;
                        printer.TopMargin = 50;
                        printer.BottomMargin = 50;
                        printer.FontName = "Lucida Console";
                        printer.ShowNumberPages = true;
                        printer.FontSize = 10;

                        // The file read here was just written by one of the generation calls
                        // above.
                        string[] lines = File.ReadAllLines(TempFileName);
                        // Shrinks the font one point at a time from 10 until the lines fit. Sizes
                        // 10 down to 5 are tested, and if 5 still does not fit the loop ends at 4
                        // without testing it.
                        while (printer.FontSize > 4)
                        {
                            if (printer.LinesFit(lines))
                            {
                                break;
                            }
                            printer.FontSize--;
                        }

                        // The line count of the file is passed to IsPageLimitExceeded as its count
                        // argument.
                        int pageCount = lines.Length;
                        if (!printer.IsPageLimitExceeded(pageCount, 1, 0))
                        {
                            printer.PrintFile(TempFileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while generating, reading or printing is reported in a message
                    // box instead of being thrown to the caller.
                    VigilMessageBox.Show(ex.Message, Languages.GetLanString("IDS_ERRSAVE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    printer = null;
                    if (dlg != null && !dlg.IsDisposed)
                    {
                        dlg.Dispose();
                    }
                }//end finally
            }//end using

        }
        /// <summary>
        /// Presents ExportDestination dialog to chose where to save the data
        /// </summary>
        public void ExportData(bool isReverse = false)
        {
            // Set once any chosen destination is an optical drive, so burning runs after all
            // copies are done.
            bool isRecordOnRecorder = false;
            var destChooser = new CDestinationChooser();
            // Destination files are always plain padded text, whatever an earlier embedded export
            // set.
            IsEmbedded = false;

            destChooser.Initialize(registryKeyRoot, RootKeyPath);
            if (DataSource == null || (DataSource != null && DataSource.RowCount == 0))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NODATAEXPORT"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            destChooser.OwnerWindow = OwnerWnd;
            destChooser.CurrentTime = DataSource.GetItemTimestamp(-1).ToString();
            // The default file name is built from the server name, the register filter and the
            // header timestamp.
            var defaultPOSFileName = FilenameHelper.GenerateDefaultPOSFilename(ServerName, RegisterFilter, DataSource.GetItemTimestamp(-1));
            destChooser.DefaultFileName = defaultPOSFileName;
            destChooser.OtherDestinationAvailable = (bool)SettingsManager.GetSettingInstance<DestinationsSettings>().EnableOtherDestination;

            var eType = ATLCANNEDFEEDCLIENTLib.eExportType.eEXPORT_POS;

            if (destChooser.ChooseDestinations(eType))
            {
                List<string> fileNames = destChooser.SelectedFullFileNames;
                List<CDestination> destinations = destChooser.SelectedDestinations;
                // When the chooser returns no file names, nothing is generated and no completion
                // message is shown.
                if (fileNames.Count > 0)
                {
                    // Exactly one generation mode runs: all rows, one receipt number, or the
                    // chosen time range.
                    if (destChooser.WithAllData)
                    {
                        GenerateDataExportFileAll(string.Empty, isReverse, DataExportType.POS);
                    }
                    else if (destChooser.WithDataReceiptOnly)
                    {
                        GenerateDataExportFileReceipt(destChooser.DataReceiptNo, string.Empty, isReverse, DataExportType.POS);
                    }
                    else if (!GenerateDataExportFileRange(destChooser.PreTime.ToString(), destChooser.PostTime.ToString(), string.Empty, ref isReverse, DataExportType.POS))
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NODATAEXPORT"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // create destination files
                    for (int i = 0; i < fileNames.Count; i++)
                    {
                        string fileName = fileNames[i];
                        try
                        {
                            // Overwrites existing files. A missing directory shows a warning and
                            // stops, so later destinations are neither copied nor burned.
                            File.Copy(TempFileName, fileName, true);
                        }
                        catch (DirectoryNotFoundException)
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_DESTINATION_NOT_FOUND"), Languages.GetLanString("IDS_ERREXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        
                        if (destinations[i].DriveType ==  DestinationDriveType.eCDR_DVDR)
                        {
                            isRecordOnRecorder = true;
                        }
                    }

                    if (isRecordOnRecorder)
                    {
                        // burn Data at dest
                        var dvdDest = new CCD_DVDBurner();
                        // Burning is skipped with a warning when no recorder is available, and
                        // then no completion message is shown either.
                        if (dvdDest.RecordersAreAvailable)
                        {
                            List<CDestination> selectedDest = new List<CDestination>();
                            for (int i = 0; i < fileNames.Count; i++)
                            {
                                if (destinations[i].DriveType ==  DestinationDriveType.eCDR_DVDR)
                                {
                                    selectedDest.Add(destinations[i]);
                                }
                            }
                            dvdDest.Burn(selectedDest);
                        }
                        else
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_NO_RECORDERS_AVAILABLE"), Languages.GetLanString("IDS_ERREXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORTCOMPLETE"), Languages.GetLanString("IDS_EXPORTCOMPLETE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }//end if
            }//end if
        }//end method

        /// <summary>
        /// Converts a time range into row indices and writes those rows. Returns false, writing
        /// nothing, when the rows found do not lie within preTime to postTime in order. isReverse
        /// is passed to FindItem by reference, so the caller sees any change it makes.
        /// </summary>
        public bool GenerateDataExportFileRange(string preTime, string postTime, string flagTime, ref bool isReverse, DataExportType eType = DataExportType.POS)
        {
            var result = false;
            System.DateTime firstDateTime = DateTime.FromOADate(0);
            System.DateTime lastDateTime = DateTime.FromOADate(0); ;
            int to = 0;
            int from = 0;
            int idxFlag = 0;

            // These parsed bounds are only used for the final range check; the index lookups get
            // the raw strings.
            var timeStart = LanguagesHelper.CDateRTL(preTime);
            var timeEnd = LanguagesHelper.CDateRTL(postTime);

            if (DataSource != null)
            {
                // get the Begin/End index
                int saveIndex = 0;
                bool isCreateIdx = !isReverse;
                // The search key swaps with isReverse. This call keeps only its third index output
                // in from.
                DataSource.FindItem(isReverse ? preTime : postTime, ref saveIndex, ref from, ref isReverse, ref isCreateIdx);

                int saveIndex2 = 0;
                // This call keeps only its second index output in to, and both flag arguments
                // refer to the same isReverse variable.
                DataSource.FindItem(isReverse ? postTime : preTime, ref to, ref saveIndex2, ref isReverse, ref isReverse);

                // Find the Alarm Index
                int fileStart = 0;
                int fileEnd = 0;
                bool favourResultLessThanTarget = false;
                // The index found for flagTime is passed on as the row to mark. An empty flagTime
                // is passed through to FindItem unchanged.
                idxFlag = DataSource.FindItem(flagTime, ref fileStart, ref fileEnd, ref isReverse, ref favourResultLessThanTarget);

                // In reverse order the roles of from and to swap, so firstDateTime always belongs
                // to the earlier end of the range.
                firstDateTime = DataSource.GetItemTimestamp(isReverse ? from : to);
                lastDateTime = DataSource.GetItemTimestamp(isReverse ? to : from);
            }

            if (firstDateTime >= timeStart && lastDateTime <= timeEnd && lastDateTime >= firstDateTime)
            {
                if (isReverse)
                {
                    // In reverse mode the rows are written from from to to, and otherwise from to
                    // to from; GenerateDataExportFile writes descending when its first index is
                    // larger.
                    GenerateDataExportFile(from, to, idxFlag, eType);
                }
                else
                {
                    GenerateDataExportFile(to, from, idxFlag, eType);
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Writes every row, from 0 up to the last row, or from the last row down to 0 when
        /// isReverse is set. FindItem is called only to get the index of the row to flag. With
        /// RowCount 5 and isReverse set, rows 4, 3, 2, 1, 0 are written.
        /// </summary>
        public void GenerateDataExportFileAll(string flagDate = "", bool isReverse = false, DataExportType eType = DataExportType.POS)
        {
            int idxBegin = 0;
            int idxEnd = 0;
            bool isFlag = false;

            // Find the Alarm Index
            int idxFlag = DataSource.FindItem(flagDate, ref idxBegin, ref idxEnd, ref isReverse, ref isFlag);

            // An empty source writes nothing, so TempFileName keeps whatever an earlier export
            // left there.
            if (DataSource.RowCount > 0)
            {
                if (isReverse)
                {
                    this.GenerateDataExportFile((DataSource.RowCount - 1), 0, idxFlag, eType);
                }
                else
                {
                    this.GenerateDataExportFile(0, (DataSource.RowCount - 1), idxFlag, eType);
                }
            }
        }

        /// <summary>
        /// Same row walk as GenerateDataExportFileAll, but only rows whose cell 6 equals receiptNo
        /// are written. An empty receiptNo keeps every row.
        /// </summary>
        public void GenerateDataExportFileReceipt(string receiptNo, string flagDate = "", bool isReverse = false, DataExportType eType = DataExportType.POS)
        {
            int idxBegin = 0;
            int idxEnd = 0;
            bool isFlag = false;

            // Find the Alarm Index
            int idxFlag = DataSource.FindItem(flagDate, ref idxBegin, ref idxEnd, ref isReverse, ref isFlag);

            if (DataSource.RowCount > 0)
            {
                if (isReverse)
                {
                    this.GenerateDataExportFile((DataSource.RowCount - 1), 0, idxFlag, eType, receiptNo);
                }
                else
                {
                    this.GenerateDataExportFile(0, (DataSource.RowCount - 1), idxFlag, eType, receiptNo);
                }
            }
        }

        #endregion
    }
}
