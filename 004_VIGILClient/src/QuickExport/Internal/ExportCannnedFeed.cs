/*
 * Prepares playback and POS data for exporting one camera's footage over a requested time range.
 * The constructor creates the COM playback feed, trying up to three times, and then asks the
 * server for the playback index list. If the reply holds a numeric TotalFrames field, the index
 * list is loaded into the feed and a POS transaction search runs for the same time range. Matching
 * POS rows are loaded into a list view through a display object, which PosDataSource exposes.
 * Destory drops the feed reference and disposes the POS display objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using static ChannelSettings.NET.Channels;
using Vigil.General;
using Vigil.Theme;
using VIGILClient.POS;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using CPOSDisplay = VIGILClient.VIGILCom.VigilCommon.CPOSDisplay;

namespace VIGILClient.QuickExport.Internal
{
    internal class ExportCannnedFeed
    {
        /// <summary>
        /// Created together with _lvwPOSSearchResults, and only in SearchPos when POS rows were
        /// found; Destory relies on this pairing.
        /// </summary>
        private CPOSDisplay _posDataDisplay;
        private ListView _lvwPOSSearchResults;

        public CSearchParameters SearchParameter { get; private set; }

        public CannedFeed CannedFeed { get; private set; }

        public IDataDisplay PosDataSource { get { return _posDataDisplay; } }

        /// <summary>
        /// True when the POS search reply carries a non-empty server_time field; it stays false
        /// when the index list is missing or not numeric, because SearchPos never runs then.
        /// </summary>
        public bool HasPosData { get; private set; }

        public bool SearchAllRegister { get; set; }

        /// <summary>
        /// The list view is disposed only inside the display's null check, because SearchPos always
        /// creates both objects together.
        /// </summary>
        public void Destory()
        {
            CannedFeed = null;
            if (_posDataDisplay != null)
            {
                _posDataDisplay.Dispose();
                _posDataDisplay = null;
                _lvwPOSSearchResults.Dispose();
                _lvwPOSSearchResults = null;
            }
        }

        /// <summary>
        /// Holds the serialized index-list request, set only when that request succeeds. It is
        /// copied onto the feed either way, so a failed request leaves the feed with this empty
        /// initial value.
        /// </summary>
        private string m_sSearchParameters = string.Empty;
        /// <summary>
        /// nRegisterNum of -1 means no register filter; ifHasPosData only changes the POS query
        /// when no register is given.
        /// </summary>
        public ExportCannnedFeed(CSearchParameters sp, bool ifHasPosData, int nRegisterNum = -1)
        {
            SearchParameter = sp;
            SearchAllRegister = false;



            // Allows three attempts. The loop ends as soon as CannedFeed is assigned, and the
            // third failure rethrows, so after the loop CannedFeed is never null.
            int nTimeout = 3;
            while (CannedFeed == null && nTimeout > 0)
            {
                nTimeout--;

                // But it can crash VIGILClient if COM objects fail to initialize properly :(
                try
                {
                    CannedFeed cannedFeed = new CannedFeedClass();

                    cannedFeed.SynchronizedPlayback = false;
                    cannedFeed.DiskCachePlayingFrames = false;
                    cannedFeed.DiskCacheAll = false;
                    cannedFeed.CacheAutoSense = false;
                    cannedFeed.SiteName = sp.Server.ServerName;
                    cannedFeed.CameraNumber = sp.CameraNumber;
                    cannedFeed.CameraName = sp.CameraName;
                    cannedFeed.ServerDescription = sp.Server.Description;
                    cannedFeed.CacheThreads = 0;
                    cannedFeed.IsReviewStation = sp.Server.IsReviewStation;
                    cannedFeed.ProtocolVersion = SearchParameter.Server.PlaybackProtocolVersion;
                   
                    CannedFeed = cannedFeed;
                    // If Stop throws after the assignment above, the catch resets CannedFeed to
                    // null and the loop tries again.
                    CannedFeed.Stop();
                }
                catch (System.Exception)
                {
                    CannedFeed = null;
                    // Forces finalization of the wrappers left by the failed attempt before the
                    // next one starts.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    if (nTimeout == 0)
                    {
                        throw;
                    }
                }
            }

            Parser pIndexList = GetIndexList();
            if (CannedFeed != null) CannedFeed.SearchParameters = m_sSearchParameters;
            // A null parser means the socket reported an error; the feed is kept, but it gets no
            // index list and no POS search.
            if (pIndexList != null)
            {
                pIndexList.MoveFirst();
                // A non-numeric TotalFrames, including an empty one, drops the feed, so callers
                // see CannedFeed as null.
                if (Vigil.Utils.NoneExceptionConvert.IsNumeric(pIndexList.Field("TotalFrames", "")))
                {
                    ProcessIndexList(pIndexList.Data);
                    SearchPos(ifHasPosData, nRegisterNum);
                }
                else
                {
                    CannedFeed = null;
                }
            }
        }

        /// <summary>
        /// Requests the playback index list for the camera and time range on the smart-search port.
        /// It returns the reply parser on success and null on any socket error code.
        /// </summary>
        private Parser GetIndexList()
        {
            var request = new CRequest();
            var pars = new Parser();
            var sock = new IPSocketClass();
            int iPort = SearchParameter.Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort);

            request.ServerCommand = eCommand.eGetPlaybackIndexList;
            request.AddParam("CameraNumber", SearchParameter.CameraNumber.ToString());
            request.AddParam("StartTime", CGlobals.FormatDateTime(SearchParameter.RequestedStartTime, true));
            request.AddParam("EndTime", CGlobals.FormatDateTime(SearchParameter.RequestedEndTime, true));
            request.AddParam("Mode", SearchParameter.Mode.ToString());
            request.AddParam("ConnectionTimeoutMins", Program.SearchConnectionTimeout.ToString());
            // The same setting is sent to the server as ConnectionTimeoutMins and is also used as
            // the socket timeout.
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

            // On failure the parser's COM object is released at once and null is returned, so the
            // caller must null-check the result.
            if (ConnectSocket(sock, pars, SearchParameter.Server, request, iPort) != 0)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(pars);
                pars = null;
            }
            else
            {
                // Captured only on success, for the constructor to pass to the feed as its search
                // parameters.
                m_sSearchParameters = request.Data();
            }
            return pars;
        }

        /// <summary>
        /// Configures the feed's media type and playback port, then loads the index list into it in
        /// pieces of at most 64000 characters.
        /// </summary>
        private void ProcessIndexList(string sIndexList)
        {
            // Simulation servers serve AVI media; all other boards serve their MJPG footage files.
            if (SearchParameter.Server.DVRBoard == EnumLanlanexBoards.SimulationBoard)
            {
                CannedFeed.MediaFileType = eMediaFileType.eMediaFileAvi;
            }
            else
            {
                CannedFeed.MediaFileType = eMediaFileType.eFileMJPG;
            }
            CannedFeed.Port = SearchParameter.Server.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort);
            // Cleared first so the chunks appended below are not mixed with an earlier list.
            CannedFeed.ClearIndexList();
            if (sIndexList.Length < 64000)
            {
                CannedFeed.ChunkIndexList(sIndexList);
            }
            else
            {
                // Ceiling division: a 150000-character list gives (150000 + 63999) / 64000 = 3
                // chunks, starting at 0, 64000 and 128000, with the last one 22000 characters
                // long. A list of exactly 64000 characters takes this branch and yields one chunk.
                int nNumChunks = (sIndexList.Length + 64000 - 1) / 64000;
                for (int i = 1; i <= nNumChunks; i++)
                {
                    string sChunk = sIndexList.Substring(((i - 1) * 64000), System.Math.Min(64000, sIndexList.Length - ((i - 1) * 64000)));
                    CannedFeed.ChunkIndexList(sChunk);
                }
            }
        }


        /// <summary>
        /// Queries the data port for POS records in the same time range. When records come back, it
        /// fills a new list view through a CPOSDisplay with one row per record.
        /// </summary>
        private void SearchPos(bool ifHasPosData, int nRegisterNum)
        {
            CServer server = SearchParameter.Server;
            if (server == null)
                return;
            using (CRequest request = new CRequest())
            {
                IPSocketClass sock = new IPSocketClass();
                Parser resultPars = new Parser();

                request.ServerCommand = eCommand.eSearchPOS;
                request.AddParam("StartTime", CGlobals.FormatDateTime(SearchParameter.RequestedStartTime, true));
                request.AddParam("EndTime", CGlobals.FormatDateTime(SearchParameter.RequestedEndTime, true));
                // With a register number, the query filters on that register instead of the
                // camera. Without one, it filters on the camera unless ifHasPosData is true, in
                // which case only the time range applies.
                if (nRegisterNum == -1)
                {
                    if (!ifHasPosData)
                    {
                        request.AddParam("Camera", SearchParameter.CameraNumber.ToString());
                    }
                }
                else
                {
                    request.AddParam("andor", "and");
                    request.AddParam("RegisterNo", nRegisterNum.ToString());
                }

                request.AddParam("Order", "ASC");//设置搜索的时间排序
                sock.Timeout = Program.ServerConnectionTimeoutSeconds;
                sock.ShowProgressWnd = true;
                sock.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

                // The error code is ignored here; a failed call is detected below by an empty
                // server_time field.
                ConnectSocket(sock, resultPars, server, request, server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort));
                

                HasPosData = resultPars.Field("server_time", "").Length > 0;

                if (!HasPosData)
                    return;

                _lvwPOSSearchResults = new ListView();
                // The header order must match ColList and the order of the field list built for
                // each record; changing one means changing all three.
                _lvwPOSSearchResults.Columns.AddRange(new[]
                {
                    new ColumnHeader { Text = "idx" },
                    new ColumnHeader { Text = "TimeStamp" },
                    new ColumnHeader { Text = "Receipt#" },
                    new ColumnHeader { Text = "Reg#" },
                    new ColumnHeader { Text = "Cashier" },
                    new ColumnHeader { Text = "Code" },
                    new ColumnHeader { Text = "Quantity" },
                    new ColumnHeader { Text = "Item" },
                    new ColumnHeader { Text = "Amount" },
                    new ColumnHeader { Text = "Connection" },
                });
                List<CPOSDisplay.EnumDisplayColumns> ColList = new List<CPOSDisplay.EnumDisplayColumns>
                {
                    CPOSDisplay.EnumDisplayColumns.eIdx,
                    CPOSDisplay.EnumDisplayColumns.eServerTime,
                    CPOSDisplay.EnumDisplayColumns.eReceiptNo,
                    CPOSDisplay.EnumDisplayColumns.eRegisterNum,
                    CPOSDisplay.EnumDisplayColumns.eCashier,
                    CPOSDisplay.EnumDisplayColumns.eValueChar,
                    CPOSDisplay.EnumDisplayColumns.eQuantity,
                    CPOSDisplay.EnumDisplayColumns.eItem,
                    CPOSDisplay.EnumDisplayColumns.eValueNum,
                    CPOSDisplay.EnumDisplayColumns.eTerminalNum
                };

                _posDataDisplay = new CPOSDisplay { AllowBoldItems = true };
                _posDataDisplay.SetColumns(ColList);
                _posDataDisplay.SetDisplayColumns(ColList);

                _posDataDisplay.MaxRows = int.MaxValue;

                _posDataDisplay.POSListView = _lvwPOSSearchResults;

                
                resultPars.MoveFirst();
                // bReverse is true when the reply reports ASC ordering, so for ASC replies
                // AddRecord receives false as its last argument.
                bool bReverse = resultPars.Field("Order", "").ToUpper() == "ASC";

                while (!resultPars.IsEOF())
                {
                    // Records without a server_time are skipped. Empty value_num stays blank,
                    // while an unparsable value_num is formatted as 0 in the server's POS currency
                    // format.
                    if (resultPars.Field("server_time", "").Length > 0)
                    {
                        // Parse the server date/time
                        var serverTime = LanguagesHelper.CDateRTL(resultPars.Field("server_time", ""));
                        List<string> fields = new List<string>
                        {
                            resultPars.Field("idx", ""), // Record Number
                            CGlobals.FormatDateTime(serverTime, false), // Convert the server time
                            resultPars.Field("receipt_num", ""), // Receipt Number
                            resultPars.Field("Register_Num", ""), // Register Number
                            resultPars.Field("cashier", ""), // Cashier (user)
                            resultPars.Field("value_char", ""), // User Defined
                            resultPars.Field("quantity", ""), // User Defined
                            resultPars.Field("item", ""), // User Defined
                            string.IsNullOrEmpty(resultPars.Field("value_num", "")) ? string.Empty : server.DecimalToPOSCurrencyString(Vigil.Utils.NoneExceptionConvert.ToDecimalWithDefault(resultPars.Field("value_num", ""), 0m)), // User Defined
                            resultPars.Field("terminal_num", "")
                        };
                        // A terminal_num that is missing or not numeric is passed to AddRecord as
                        // 0.
                        _posDataDisplay.AddRecord(fields, Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(resultPars.Field("terminal_num", ""), 0), !bReverse);
                    }
                    resultPars.MoveNext();
                }//while
            }
        }
        /// <summary>
        /// Sends the request to the server address on the given port and feeds the reply into the
        /// parser. It returns the socket's ErrorCode, which GetIndexList treats as success only
        /// when it is 0.
        /// </summary>
        internal static int ConnectSocket(IPSocket sock, Parser pars, CServer server, CRequest request, int nIPPort, bool bShowStatus = false, bool bShowError = false)
        {
            // Set before DataEx builds the payload on the next line.
            request.EncryptData = server.UseEncryption;
            // Attempt to connect & get data
            CClientServer.ChunkParsData(ref pars, sock.Connect(NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(server.RemoteServer), nIPPort, request.DataEx(), bShowStatus, bShowError));
            return sock.ErrorCode;
        }

    }
}
