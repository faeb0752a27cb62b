/*
 * Builds a user-audit summary over every server in the main form's site tree. Exec first counts
 * all Dvr nodes to report a total, then walks each servers section, recursing through nested
 * groups, and writes one comma-separated line per server with the user's overall performance
 * percentage. The lines build up in the shared _sb buffer. The path prefix lives in _lineContent,
 * which the recursion rewrites as it goes down and restores for each sibling. For each server,
 * LoadUserPerformanceCriteria fills _userCriteria, and GenerateReportEx then runs a
 * UserPerformanceReport over the days before the chosen date. At the end the buffer is saved as
 * .csv and as an .xlsx split on commas, and the folder is opened.
 */
using ATLPARSERLib;
using VIGILClient.VIGILCom.VigilCommon;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Vigil.Localization;
using Vigil.Log;

namespace VIGILClient.UserUsage
{
    public class CustomUserAuditExporter
    {
        public delegate void ExportStartEventHandler(long total);
        public delegate void CheckStartEventHandler(string servername);
        public delegate void ExportProgressEventHandler(long progress);

        /// <summary>
        /// The constructor replaces these field defaults, and those of the other readonly settings,
        /// on every instance.
        /// </summary>
        readonly string _user = "Manager";
        readonly DateTime _dtpFrom = new DateTime(2017, 3, 27);
        readonly int _timeSpan = 28;
        /// <summary>
        /// Criteria for the server being processed, keyed by localized report name. It is rebuilt
        /// for every server and handed to the report.
        /// </summary>
        readonly Dictionary<string, CUserAuditCriteria> _userCriteria = new Dictionary<string, CUserAuditCriteria>();
        /// <summary>
        /// Username to group name for the server being processed. LoadUsers refills it.
        /// </summary>
        readonly Dictionary<string, string> _userGroups = new Dictionary<string, string>();
        /// <summary>
        /// Set to one below long.MaxValue, so _nCount &gt; _maxCount stays false during a normal
        /// run. Cancel drops it to 0, which stops the walk and also skips saving at the end of
        /// Exec.
        /// </summary>
        long _maxCount = long.MaxValue - 1;
        private UserPerformanceReport _report;
        private StringBuilder _sb;
        /// <summary>
        /// Servers handled so far. OutputResult increments it and passes it to ExportProgressEvent.
        /// </summary>
        private long _nCount;
        /// <summary>
        /// First the sum of all Dvr nodes, which is sent with ExportStartEvent. The second pass
        /// then overwrites it with each section's child count.
        /// </summary>
        private long _totalCount;
        /// <summary>
        /// CSV prefix for the current position: the section header, then each nested group header,
        /// all joined by commas.
        /// </summary>
        string _lineContent = string.Empty;
        /// <summary>
        /// When true, servers not already logged on get no line and no login attempt. When false, a
        /// login is tried and a failure is written as "Not logged in".
        /// </summary>
        readonly bool _onlyLoggedOnServers = true;
        readonly ManualResetEvent cancelEvent = new ManualResetEvent(false);
        readonly string _folderPath = string.Empty;
        static readonly ILogger _myLogger = LogService.GetLogger();

        public event ExportStartEventHandler ExportStartEvent;
        public event CheckStartEventHandler CheckStartEvent;
        public event ExportProgressEventHandler ExportProgressEvent;
        public event EventHandler ExportFinished;

        public CustomUserAuditExporter(string username, DateTime dt, int timeSpan, bool onlyLoggedOnServers)
        {
            _user = username;
            _dtpFrom = dt;
            _timeSpan = timeSpan;
            _onlyLoggedOnServers = onlyLoggedOnServers;
            // The trailing backslash is needed because Exec appends the file name directly to this
            // path.
            _folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\3xLOGIC\Vigil\VIGIL Client\";
        }
        /// <summary>
        /// WaitOne(0) polls the event without blocking.
        /// </summary>
        private bool Cancelled => cancelEvent.WaitOne(0);

        /// <summary>
        /// The first pass only counts Dvr nodes: a direct Dvr adds 1 and any other child is counted
        /// recursively. This gives listeners a total before any server is contacted.
        /// </summary>
        public void Exec()
        {
            _sb = new StringBuilder();
            _totalCount = 0;
            foreach (var node in Program.MainForm.Sites.ServerGroups)
            {
                foreach (var child in node.Children)
                {
                    if (child is BriraZo.NET.ServersSection)
                    {
                        foreach (var gchild in child.Children)
                        {
                            if (gchild is BriraZo.NET.Dvr)
                            {
                                _totalCount++;
                            }
                            else
                            {
                                _totalCount += GetDVRCountEx(gchild);
                            }
                        }
                    }
                }
            }

            ExportStartEvent?.Invoke(_totalCount);

            // The second pass checks Cancelled at every level, so a cancel takes effect before the
            // next server starts.
            foreach (var node in Program.MainForm.Sites.ServerGroups)
            {
                if (Cancelled) break;
                foreach (var child in node.Children)
                {
                    if (Cancelled) break;
                    if (child is BriraZo.NET.ServersSection)
                    {
                        var nLever = 0;
                        _totalCount = child.Children.Count;
                        foreach (var gchild in child.Children)
                        {
                            if (Cancelled) break;
                            // The prefix is reset to the section header before each child, because
                            // ExecGenerateReportEx appends group headers to it.
                            _lineContent = child.Header;
                            // After Cancel, _maxCount is 0, so any server already handled (_nCount
                            // of 1 or more) ends this loop.
                            if (_nCount > _maxCount) break;
                            if (gchild is BriraZo.NET.Dvr)
                            {
                                OutputResult(gchild as BriraZo.NET.Dvr);
                            }
                            else
                            {
                                ExecGenerateReportEx(nLever, gchild);
                            }
                        }
                    }
                }
            }

            // A cancelled export writes no files and opens no folder, because Cancel sets
            // _maxCount to 0.
            if (_maxCount > 0)
            {
                Directory.CreateDirectory(_folderPath);
                // A time stamp down to the second keeps each run's file names distinct.
                string csvfile = _folderPath + "User Audit summary(" + DateTime.Now.ToString("yyyyMMddHHmmss") + ")";
                SaveCsvFile(csvfile + ".csv");
                SaveExcelFileByEppLib(csvfile + ".xlsx");
                Process.Start(new ProcessStartInfo(_folderPath) { UseShellExecute = true });
            }

            ExportFinished?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// Writes the whole buffer at once. On any failure it retries once under a new name, and an
        /// exception from the retry propagates out through Exec, so ExportFinished is not raised.
        /// </summary>
        private void SaveCsvFile(string csvfile)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(csvfile))
                {
                    // Save _strResult to csv formt file
                    writer.Write(_sb.ToString());
                }
            }
            catch (Exception e2)
            {
                _myLogger.Error(e2.Message);
                // If file already exist and can't be saved
                // assume file was open and save to another file name
                System.Random rnd = new Random();
                // Dropping the last four characters strips "csv" and the dot before it, so
                // "summary.csv" becomes, for example, "summary1234.csv" with a number from 0 to
                // 32766.
                csvfile = csvfile.Substring(0, csvfile.Length - 4) + rnd.Next(32767).ToString() + ".csv";
                using (StreamWriter writer = new StreamWriter(csvfile))
                {
                    // Save _strResult to csv formt file
                    writer.Write(_sb.ToString());
                }
            }
        }
        /// <summary>
        /// Rebuilds the CSV text as a one-sheet workbook: one row per line, one string cell per
        /// comma-separated field. If the package or sheet can't be created, it logs the error and
        /// returns without writing a file.
        /// </summary>
        private void SaveExcelFileByEppLib(string filePath)
        {
            ExcelPackage excelPackage = null;
            ExcelWorkbook workBook = null;
            ExcelWorksheet workSheet = null;
            try
            {
                excelPackage = new ExcelPackage();
                workBook = excelPackage.Workbook;
                workSheet = workBook.Worksheets.Add("sheet1");
            }
            catch (Exception e)
            {
                _myLogger.Error(e.Message);
            }

            if (excelPackage == null || workBook == null || workSheet == null) return;

            string[] newlines = new string[] { Environment.NewLine, "\n" };
            // StringSplitOptions.None keeps empty entries, so row numbers line up with the CSV
            // lines. The trailing newline from AppendLine gives one last row holding an empty
            // cell.
            var thedata = _sb.ToString().Split(newlines, StringSplitOptions.None);

            for (int a = 0; a < thedata.Length; a++)
            {
                string[] b = thedata[a].Split(',');
                for (int c = 0; c < b.Length; c++)
                {
                    workSheet.Cells[a + 1, c + 1].Value = b[c];
                }
            }

            try
            {
                // Save the file
                excelPackage.SaveAs(new FileInfo(filePath));
            }
            catch (Exception e2)
            {
                _myLogger.Error(e2.Message);
                // If file already exist and can't be saved
                // assume file was open and save to another file name
                System.Random rnd = new Random();
                // Removing four characters from a name ending in ".xlsx" keeps the dot, so
                // "summary.xlsx" becomes, for example, "summary.1234.xlsx".
                filePath = filePath.Substring(0, filePath.Length - 4) + rnd.Next(32767).ToString() + ".xlsx";
                excelPackage.SaveAs(new FileInfo(filePath));
            }

            excelPackage.Dispose();
        }

        /// <summary>
        /// Handles one server. The count goes up first, and progress is raised in finally, so every
        /// server advances progress exactly once, even if it throws.
        /// </summary>
        private void OutputResult(BriraZo.NET.Dvr dvr)
        {
            _nCount++;
            bool requireExit;
            CServer server;
            try
            {
                CheckStartEvent?.Invoke(dvr.Header);

                requireExit = false;
                server = LocalServices.DvrServers[dvr.Guid];

                // A login is attempted only when the export may report servers that aren't logged
                // on. It runs through the main form's Invoke, and requireExit records whether this
                // call logged the server in.
                if (!server.LoggedOn && !_onlyLoggedOnServers)
                {
                    Program.MainForm.Invoke(
                        new Action(
                            () =>
                            {
                                requireExit = Program.MainForm.DoLogin(dvr.Guid, false, false, false, false, false, true) == MainUI.LoginResult.eLoginSuccess;
                            }
                        )
                    );
                }

                // LoggedOn is read again because the login above may have changed it.
                if (!server.LoggedOn)
                {
                    if (!_onlyLoggedOnServers)
                        _sb.AppendLine(_lineContent + "," + dvr.Header + "," + "Not logged in");
                }
                else
                {
                    double dblUserUsage = GenerateReportEx(server, _user);
                    // For example, with prefix "East,Site A", server "DVR1" and usage 87.456, the
                    // line is "East,Site A,DVR1,87.46%".
                    _sb.AppendLine(_lineContent + "," + dvr.Header + "," + dblUserUsage.ToString("0.00") + "%");
                }
                // Only a server this export logged into is logged off again. Sessions that already
                // existed stay open.
                if (requireExit)
                {
                    Program.MainForm.Invoke(
                        new Action(
                            () =>
                            {
                                server.Logoff(false, true, true);
                            }
                        )
                    );
                }
            }
            catch (Exception e2)
            {
                // Any failure, including the server lookup, is written like a missing login,
                // unless only logged-on servers are reported.
                if (!_onlyLoggedOnServers)
                    _sb.AppendLine(_lineContent + "," + dvr.Header + "," + "Not logged in");
                _myLogger.Error(e2.Message);
            }
            finally
            {
                ExportProgressEvent?.Invoke(_nCount);
            }
        }
        /// <summary>
        /// Counts Dvr nodes under a group at any depth. It returns 0 for a null group or after a
        /// cancel. On an exception it logs the error, appends an error line to the buffer and
        /// returns the partial count.
        /// </summary>
        private long GetDVRCountEx(BriraZo.NET.Node group)
        {
            long count = 0;
            if (group == null || _nCount > _maxCount) return count;
            try
            {
                foreach (var node in group.Children)
                {
                    if (node is BriraZo.NET.Dvr)
                    {
                        count++;
                    }
                    else
                    {
                        count += GetDVRCountEx(node);
                    }
                }
            }
            catch (Exception e)
            {
                _myLogger.Error(e.Message);
                try
                {
                    _sb.AppendLine(_lineContent + " Error!");
                }
                catch (Exception)
                {
                    _myLogger.Error(e.Message);
                }
            }
            return count;
        }

        /// <summary>
        /// Appends the group's header to the prefix, then handles each child: it writes a line for
        /// a Dvr or recurses into a subgroup. Each recursion level adds one column, so deeper
        /// servers get longer lines.
        /// </summary>
        private void ExecGenerateReportEx(int nLever, BriraZo.NET.Node group)
        {
            if (group == null || _nCount > _maxCount) return;

            nLever++;
            _lineContent = _lineContent + "," + group.Header;

            try
            {
                // The prefix is saved and restored for each child, so sibling subgroups don't pile
                // up each other's headers. Under "East,Site A", the children "Floor 1" and "Floor
                // 2" each start again from "East,Site A".
                string lineStartContent = _lineContent;
                foreach (var node in group.Children)
                {
                    _lineContent = lineStartContent;
                    if (node is BriraZo.NET.Dvr)
                    {
                        OutputResult(node as BriraZo.NET.Dvr);
                    }
                    else
                    {
                        ExecGenerateReportEx(nLever, node);
                    }
                }
            }
            catch (Exception e)
            {
                _myLogger.Error(e.Message);
                try
                {
                    _sb.AppendLine(_lineContent + " Error!");
                }
                catch (Exception)
                {
                    _myLogger.Error(e.Message);
                }
            }
        }

        /// <summary>
        /// Returns the user's overall performance for one server. Any exception is logged and
        /// returns 0, which is then written as "0.00%".
        /// </summary>
        private double GenerateReportEx(CServer server, string sUser)
        {
            try
            {
                LoadUserPerformanceCriteria(server, sUser);
                List<string> exclusionDates = CUserAudit.GetExclusionDates(server, sUser, "");
                // The window is _timeSpan days, ending the day before _dtpFrom. With _timeSpan 28,
                // it runs from 28 days before to 1 day before.
                DateTime from = _dtpFrom.AddDays(-_timeSpan);
                DateTime to = _dtpFrom.AddDays(-1);
                // The using statement assigns the _report field and disposes the report when the
                // summary has been read.
                using (_report = new UserPerformanceReport())
                {
                    var summary = _report.GenerateReportsEx(server, sUser, from, to,
                                                   _userCriteria, exclusionDates, server.UsagePerformanceGreenThreshold);
                    return summary.OverallPerformance;
                }
            }
            catch (Exception e)
            {
                _myLogger.Error(e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Refills _userGroups from the server's user data. If a username appears in several rows,
        /// the last row's group is kept. Returns false when no parser is returned or reading fails.
        /// </summary>
        private bool LoadUsers(CServer server)
        {
            try
            {
                // cache all users and their assigned groups
                _userGroups.Clear();
                Parser parser = CUserAudit.GetUserData(server, true);
                if (parser != null)
                {
                    while (!parser.IsEOF())
                    {
                        _userGroups[parser.Field("username", string.Empty)] = parser.Field("groupname", string.Empty);
                        parser.MoveNext();
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                _myLogger.Error(e.Message);
            }
            return false;
        }
        /// <summary>The criteria LoadUserPerformanceCriteria found, keyed by their localized report name.</summary>
        internal Dictionary<string, CUserAuditCriteria> UserCriteria => _userCriteria;

        /// <summary>
        /// If the user list can't be loaded, the criteria are cleared, so the report runs with
        /// none. Otherwise precedence runs from the user's own records, to the user's group, to the
        /// global entry. Each later stage is tried only when the earlier ones found nothing, and
        /// records with CriteriaValue 0 or less are ignored.
        /// </summary>
        internal void LoadUserPerformanceCriteria(CServer server, string user)
        {
            // cache user and group criterias in dictionary
            if (!LoadUsers(server))
            {
                _userCriteria.Clear();
                return;
            }

            try
            {
                Dictionary<string, CUserAuditCriteria> crieriaRecordDictonary = new Dictionary<string, CUserAuditCriteria>();
                crieriaRecordDictonary = CUserAudit.BuildCriteriaRecordDictonaryEx(server);
                _userCriteria.Clear();

                // first find user criteria
                foreach (var r in crieriaRecordDictonary.Values.Where(c => !c.IsGroup && c.UserOrGroup == user && c.CriteriaValue > 0))
                {
                    // Keys are localized report names, so if two records share a report type, the
                    // one enumerated last wins.
                    _userCriteria[Languages.GetLanString(r.ReportType, false)] = r;
                }

                // if user not configured, look for criteria in groups that the user belongs to
                // currently only first group is searched and used
                if (_userCriteria.Count == 0
                    && _userGroups.TryGetValue(user, out var group)
                    && group != null)
                {
                    foreach (var r in crieriaRecordDictonary.Values.Where(c => c.IsGroup && c.UserOrGroup == group && c.CriteriaValue > 0))
                    {
                        _userCriteria[Languages.GetLanString(r.ReportType, false)] = r;
                    }
                }

                // if user and group not configured, look for global user criteria
                if (_userCriteria.Count == 0)
                {
                    // The global entry is any record whose UserOrGroup is empty, whether or not
                    // IsGroup is set.
                    foreach (var r in crieriaRecordDictonary.Values.Where(c => c.UserOrGroup == string.Empty && c.CriteriaValue > 0))
                    {
                        _userCriteria[Languages.GetLanString(r.ReportType, false)] = r;
                    }
                }
            }
            catch (Exception e)
            {
                _myLogger.Error(e.Message);
            }
        }

        /// <summary>
        /// Cancel does two things. Setting the event stops the loops at their next check. Zeroing
        /// _maxCount stops the recursion and skips file saving.
        /// </summary>
        public void Cancel()
        {
            _maxCount = 0;
            cancelEvent.Set();
        }
    }

}
