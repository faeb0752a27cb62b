/*
 * Browses the export destinations of one remote server and acts on the files in them: it lists
 * folders and files, downloads files, deletes them on the server, and queues copies that the
 * server performs itself. Display sets the server and loads the destination roots, and expanding
 * or selecting tree nodes fetches folder listings that are cached per path. A download batch fills
 * a queue of remote paths and hands the first one to the downloader window; each finished
 * notification from that window records the cached file and starts the next job. Once the queue is
 * empty, the cached files are copied to the chosen local destinations and burned to disc
 * destinations, or copied into one chosen folder, and the batch ends with ExportingFinishedEvent.
 * Downloads land in a per-server folder under the temp path, and Server, downloadServer and the
 * downloaded-file maps decide when that folder may be deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using TelreRex;
using VIGILClient.ClientSettings;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using VIGILClient.QuickExport;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Theme;
using Vigil.Utils;

namespace VIGILClient.Export.Remote
{
    public class frmRemoteExportBrowser : Vigil.Gui.Forms.FormVigilBase
    {
        private static readonly ILogger _myLogger = LogService.GetLogger(typeof(frmRemoteExportBrowser));

        /// <summary>
        /// Progress handlers get a percentage, the 1-based index of the current file and the file
        /// total. For download progress these come from CurrentDownloadIndex and
        /// FilesToDownloadSum, and for copy progress from CurrentCopyIndex and FilesToCopySum.
        /// </summary>
        public delegate void ExportCopyProgressChangedEventHandler(int progressValue, int taskIndex, int taskSum);

        public delegate void ExportFinishedEventHandler();

        public delegate void ExportProgressChangedEventHandler(int progressValue, int taskIndex, int taskSum);

        public delegate void ExportStartedEventHandler();

        public delegate void ExportStatusReportEventHandler(string message);

        #region Export Event

        /// <summary>
        /// These public events let an outside listener follow a whole batch (start, per-file
        /// progress, status text, copy progress and end). They are raised only through the On...
        /// methods below, and the downloader window's own events are forwarded into them.
        /// </summary>
        public virtual event ExportProgressChangedEventHandler
            ExportProgressChangedEvent;

        public virtual event ExportFinishedEventHandler
            ExportingFinishedEvent;

        public virtual event ExportStartedEventHandler
            ExportStartedEvent;

        public virtual event ExportStatusReportEventHandler
            ExportStatusMessageEvent;

        public virtual event ExportCopyProgressChangedEventHandler ExportCopyProgressChangedEvent;

        // ReSharper disable once InconsistentNaming
        // ReSharper disable once MemberCanBePrivate.Global
        // ReSharper disable once UnusedMember.Global
        protected virtual void OnExportCopyProgressChangedEvent(int progressvalue, int taskindex, int tasksum)
        {
            // Raised from the chunk loop in CopyProc and from the polling loop of the my-computer
            // copy. It always carries the copy counters, never the download ones.
            ExportCopyProgressChangedEvent?.Invoke(progressvalue, taskindex, tasksum);
        }

        protected virtual void OnExportStatusMessageEvent(string message)
        {
            ExportStatusMessageEvent?.Invoke(message);
        }

        protected virtual void OnExportProgressChangedEvent(int progressValue, int taskIndex, int taskSum)
        {
            ExportProgressChangedEvent?.Invoke(progressValue, taskIndex, taskSum);
        }

        protected virtual void OnExportingFinishedEvent()
        {
            ExportingFinishedEvent?.Invoke();
            // Listeners are told first, and then the cache of the server the batch downloaded from
            // is deleted if the form is hidden or now shows another server. If the form still
            // shows that server, the files stay cached, so their list icons keep the downloaded
            // look and a later batch can reuse them.
            if (!Visible || downloadServer != Server)
            {
                ClearCacheFolder(downloadServer);
            }

            // A null downloadServer marks that no batch is in flight. Display and FormClosing
            // compare against it to decide which cache folders may be deleted.
            downloadServer = null;
        }

        protected virtual void OnExportStartedEvent()
        {
            // Records which server's cache this batch fills, so that displaying another server
            // mid-batch does not delete files that are still being downloaded.
            downloadServer = Server;
            ExportStartedEvent?.Invoke();
        }

        #endregion Export Event

        #region "CONSTRUCTOR"

        /// <summary>
        /// Created lazily by FileDownloaderWindow. Use that property rather than this field, since
        /// the field may be null or hold a disposed form.
        /// </summary>
        private frmFileDownloader _frmFileDownloader;

        // ReSharper disable once InconsistentNaming
        private volatile bool _isDownloadSucceeded;
        /// <summary>
        /// Set by CopyToLocalDestinations only when every planned file was copied.
        /// BurnCdDestinations refuses to run unless it is true.
        /// </summary>
        private volatile bool _isCopySucceeded;
        /// <summary>
        /// Result of the burn step. BurnCdDestinations also sets it to true when there are no disc
        /// destinations, so HandleEnding treats "nothing to burn" as success.
        /// </summary>
        private volatile bool _isBurnSucceeded;
        /// <summary>
        /// The burner of the current burn, which CancelBurning acts on. It is separate from
        /// m_burner, which is only used to read free disc space.
        /// </summary>
        private CCD_DVDBurner m_exportBurner;

        // ReSharper disable once InconsistentNaming
        public frmFileDownloader FileDownloaderWindow
        {
            get
            {
                // A new downloader is built when there is none or the previous one was disposed.
                // Its four events are wired here, so every download feeds this form's handlers,
                // and the finished handler is what advances the batch to the next queued file.
                if (_frmFileDownloader == null || _frmFileDownloader.IsDisposed)
                {
                    _frmFileDownloader = new frmFileDownloader();
                    _frmFileDownloader.ExportStartedEvent += ExportStartedEventTriggered;
                    _frmFileDownloader.ExportProgressChangedEvent += ExportProgressChangedEventTriggered;
                    _frmFileDownloader.ExportingFinishedEvent += ExportFinishedEventTriggered;
                    _frmFileDownloader.ExportStatusMessageEvent += ExportStatusMessageEventTriggered;
                }

                return _frmFileDownloader;
            }
        }

        /// <summary>
        /// Assigned only by Display. Every request this form sends goes to this server, except the
        /// follow-up jobs of a running batch, which use downloadServer.
        /// </summary>
        public CServer Server { get; private set; }

        public frmRemoteExportBrowser()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
            // Owning the form to the main window keeps it above that window. Display also centres
            // it against the main form's size.
            Owner = Program.MainForm;
        }

        public bool IsSuccessfully { get; set; }

        public bool IsCancelled { get; set; }

        /// <summary>
        /// Read-only views of the batch results, so callers can poll the state after
        /// ExportingFinishedEvent.
        /// </summary>
        public bool IsDownloadFinished => _isDownloadSucceeded;

        public bool IsWithCdDestination => _isWithCdDvdDestinations;

        public bool IsBurnSuccessfully => _isBurnSucceeded;

        public void Display(CServer serverToDisplay)
        {
            // When switching servers, the incoming server's old cache is dropped unless a batch is
            // still downloading into it, and then the outgoing server's cache is dropped unless a
            // batch is using it. Example: the form shows A while a batch downloads from A, and the
            // user switches to B. B's cache is cleared, but A's is kept because A equals
            // downloadServer.
            if (serverToDisplay != Server && serverToDisplay != downloadServer)
            {
                ClearCacheFolder(serverToDisplay);
            }

            if (Server != serverToDisplay && Server != null && Server != downloadServer)
            {
                ClearCacheFolder(Server);
            }

            // Server must be set before LoadDestinations, which sends its request to this server.
            Server = serverToDisplay;
            Text = Languages.GetLanString("IDS_REMOTE_EXPORTS_BROWSER") + " [" + serverToDisplay.Description + "]";
            // LoadDestinations returns false only when no reply came back. An empty reply returns
            // true with an empty tree, which leads to the no-destinations message instead of the
            // failure message.
            if (LoadDestinations())
            {
                if (tvwFolders.Nodes.Count > 0)
                {
                    Show();
                    // Download actions minimise the form, so displaying it again restores it and
                    // centres it on the main window. Math.Max keeps the position from going
                    // negative: a 900-wide form over an 800-wide main window gives (800 - 900) / 2
                    // = -50, which is clamped to 0.
                    if (WindowState == FormWindowState.Minimized)
                    {
                        WindowState = FormWindowState.Normal;
                        Location = new Point(Math.Max(0, (Program.MainForm.Width - Width) / 2),
                            Math.Max(0, (Program.MainForm.Height - Height) / 2));
                    }
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NO_EXPORT_DESTS_ON_SERVER"),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString(
                            "IDS_FAIL_LOAD_REMOTE_EXPORT_DESTINATIONS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #endregion

        // ReSharper disable once InconsistentNaming
        public void CancelBurning()
        {
            // Acts only once a burn has been started. Raising the finished event here also clears
            // downloadServer and may delete that server's cache.
            if (m_exportBurner != null)
            {
                _myLogger.InfoFormat("[frmRemoteExportBrowser] m_exportBurner CancelBurn() Start.");
                m_exportBurner.CancelBurn();
                OnExportingFinishedEvent();
            }
        }

        #region "PRIVATE"

        private readonly bool _bSuppressLoadFolderContents;
        /// <summary>
        /// Selects the branch that ExportFinishedEventTriggered takes after the last download. True
        /// copies to the chooser's destinations and burns discs; false copies into Folder.
        /// </summary>
        private bool _isDownloadToLocalDestination;
        /// <summary>
        /// Stays true until the first job of a batch has been handed to the downloader, which
        /// forces the downloader window to be visible for that first file.
        /// </summary>
        private bool _isFirstDownload;
        private bool _isWithCdDvdDestinations;
        /// <summary>
        /// The download counters feed the progress events. CurrentDownloadIndex is 1-based and goes
        /// up on every fetch, including the last fetch that finds the queue empty: with 3 files it
        /// reads 1, 2 and 3 while downloading and ends at 4.
        /// </summary>
        private int FilesToDownloadSum;
        private int CurrentDownloadIndex;

        /// <summary>
        /// Maps remote path to cached local path for every file downloaded while the form lives,
        /// across batches and servers. It drives the _downloaded icons, and ClearCacheFolder prunes
        /// it together with the folders it deletes.
        /// </summary>
        private readonly Dictionary<string, string> m_allDownloadedFiles = new Dictionary<string, string>();
        /// <summary>
        /// Maps file name (without folder) to cached local path for the current batch only, and is
        /// cleared when a batch starts. Because the key is the bare name, files with the same name
        /// from different remote folders share one entry.
        /// </summary>
        private Dictionary<string, string> _downloadedFilePaths = new Dictionary<string, string>();
        /// <summary>
        /// Used only to read free space on optical drives. It is cancelled and dropped in
        /// FormClosed.
        /// </summary>
        private CCD_DVDBurner m_burner = new CCD_DVDBurner();
        /// <summary>
        /// Folder listings keyed by remote path. A stored listing is reused on selection or
        /// expansion unless a refresh is asked for.
        /// </summary>
        private readonly Dictionary<string, Parser> m_cache = new Dictionary<string, Parser>();
        /// <summary>
        /// Destination folders that are sent with every download job of the batch.
        /// </summary>
        private List<string> DestFilePaths { get; set; }

        private Dictionary<string, string> DownloadedFilePaths
        {
            get => _downloadedFilePaths;
            set => _downloadedFilePaths = value;
        }

        /// <summary>
        /// Queue of remote paths still to download, consumed from the front by FetchNewDownloadJob.
        /// </summary>
        private List<string> RemoteFilePathsToDownload { get; set; }

        /// <summary>
        /// For each chosen destination, the names of the files to place there. The copy and burn
        /// steps read it after all downloads have finished.
        /// </summary>
        private Dictionary<CDestination, List<string>> FileNamesPerDestination { get; set; }

        /// <summary>
        /// Target folder of the my-computer flow, always stored with a trailing backslash.
        /// </summary>
        private string Folder { get; set; }

        private int FilesToCopySum;
        private int CurrentCopyIndex;
        /// <summary>
        /// Non-null only between OnExportStartedEvent and OnExportingFinishedEvent, and holds the
        /// server the running batch downloads from.
        /// </summary>
        private VIGILClient.VIGILCom.VigilCommon.CServer downloadServer;
        private static frmFileCopier _frmFileCopier = null;

        private static frmFileCopier FileCopierWindow
        {
            get
            {
                return _frmFileCopier ?? new frmFileCopier();
            }

            set
            {
                _frmFileCopier = value;
            }
        }

        private bool IsExportingRunning(bool showMessage)
        {
            // Returns true when a regular, quick or remote export is already running. The message
            // is optional, so FormClosing can ask without showing a dialog.
            if (ExportHelper.IsRegularExportRunning || ExportCore.Instance.IsExporting || MDIForm1.IsRemoteExportRunning)
            {
                if (showMessage)
                {
                    _myLogger.InfoFormat(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY") +
                        "IsRegularExportRunning:{0}, IsQuickExportRunning:{1}, IsRemoteExportRunning:{2}",
                        ExportHelper.IsRegularExportRunning.ToString(),
                        ExportCore.Instance.IsExporting.ToString(),
                        MDIForm1.IsRemoteExportRunning.ToString());
                    VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY"),
                        Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks the server for its export destinations. LoadDestinations treats a null result as a
        /// failed load.
        /// </summary>
        private Parser GetRemoteDestinations()
        {
            CRequest reqRemoteDestinsPath = new CRequest();

            reqRemoteDestinsPath.ServerCommand = eCommand.eExportCommand;
            reqRemoteDestinsPath.AddParam("Operation", "GetExportDestinations");

            return Server.SendRequest(reqRemoteDestinsPath);
        }

        /// <summary>
        /// Accepts a reply that has already been fetched, as CurrentDestinationExists does, so the
        /// destination list is not requested twice.
        /// </summary>
        private bool LoadDestinations(Parser destinationsParser = null)
        {
            this.Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, false);

            if (destinationsParser == null)
            {
                destinationsParser = GetRemoteDestinations();
            }

            if (destinationsParser != null)
            {
                // Both views are emptied only when a reply arrived, so a failed request leaves the
                // previous tree in place.
                lvwFiles.Clear();
                tvwFolders.Nodes.Clear();

                destinationsParser.MoveFirst();
                while (!destinationsParser.IsEOF())
                {
                    string sDestName = destinationsParser.Field("Name", "");
                    int nType, nDriveType;
                    string sPath;
                    // Values that do not parse stay 0 after TryParse, and a drive type of 0 falls
                    // to the local-drive icon in GetDriveIconKey.
                    int.TryParse(destinationsParser.Field("DestinationType", ""), out nType);
                    int.TryParse(destinationsParser.Field("DriveType", ""), out nDriveType);
                    sPath = destinationsParser.Field("Path", "");
                    // Rows without a path are skipped. The path is both the node key and its Tag,
                    // and later requests and CurrentDestinationExists read it from the Tag.
                    if (string.IsNullOrEmpty(sPath) == false)
                    {
                        bool bSubFolder;
                        bool.TryParse(destinationsParser.Field("HasSubfolder", ""), out bSubFolder);
                        TreeNode node = tvwFolders.Nodes.Add(sPath, sDestName,
                            GetDriveIconKey(nDriveType),
                            GetDriveIconKey(nDriveType));

                        node.Tag = sPath;
                        // A placeholder child makes the node expandable without fetching its
                        // contents. On expansion, TvwFolders_AfterExpand sees the Loading image
                        // key and asks for a fresh listing.
                        if (bSubFolder)
                        {
                            node.Nodes.Add(null, Languages.GetLanString("IDS_LOADING_CAPTION") + "...", "Loading",
                                "Loading");
                        }
                    }

                    destinationsParser.MoveNext();
                }
            }

            if (tvwFolders.Nodes.Count > 0)
            {
                // Selecting the first root raises AfterSelect, which loads that destination's file
                // list.
                tvwFolders.SelectedNode = tvwFolders.Nodes[0];
            }

            this.Cursor = Cursors.Default;
            LocalServices.BusyAnimation.Hide();
            _myLogger.Info("[frmRemoteExportBrowser]  LoadDestinations. complete.");
            return destinationsParser != null;
        }

        /// <summary>
        /// Maps the server's drive-type numbers to image keys of ilsFolders. Types 1 and 2 share
        /// the network icon, and any other value, including 0 from a failed parse, gets the
        /// local-drive icon.
        /// </summary>
        private string GetDriveIconKey(int driveType)
        {
            switch (driveType)
            {
                case 1:
                case 2:
                    return "NetworkDrive";

                case 3:
                    return "RemovableDrive";

                case 4:
                    return "CDDrive";

                default:
                    return "LocalDrive";
            }
        }

        /// <summary>
        /// Shows the contents of a tree node's remote folder. The refresh flag bypasses the cache.
        /// bFolder is true only when a fresh listing was fetched, and only then are the child nodes
        /// rebuilt, so a cached listing repaints just the file list. Example: reselecting an
        /// already loaded folder uses m_cache and leaves its subtree untouched.
        /// </summary>
        private void LoadFolderContents(TreeNode node, bool refresh = false)
        {
            if (node == null || node.Tag == null)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, false);

            string sPath = (string)node.Tag;
            Parser parser;
            bool bFolder = false;
            if (!refresh && m_cache.ContainsKey(sPath))
            {
                parser = m_cache[sPath];
            }
            else
            {
                CRequest reqLocalExport = new CRequest();
                reqLocalExport.ServerCommand = eCommand.eExportCommand;
                reqLocalExport.AddParam("Operation", "GetFolderContents");
                reqLocalExport.AddParam("Path", sPath);
                // Only these extensions are listed, and ilsFiles has an image key for each of them
                // plus a _downloaded variant.
                reqLocalExport.AddParam("Extensions", "jpg,bmp,mjp,avi,txt,wav,mp4");
                // Dirs asks for subfolders as well. They come back as rows of type Folder next to
                // the files.
                reqLocalExport.AddParam("Dirs", true.ToString());
                parser = Server.SendRequest(reqLocalExport);
                bFolder = true;
            }

            _myLogger.InfoFormat("[frmRemoteExportBrowser]  LoadFolderContents. Sent to server eExportCommand.");
            if (parser != null)
            {
                // The listing is stored even after a refresh, so the next plain selection of this
                // node needs no request.
                m_cache[sPath] = parser;
                if (bFolder)
                {
                    // Clearing removes the Loading placeholder and any stale children before the
                    // fresh ones are added.
                    node.Nodes.Clear();
                }

                // The file list only shows the selected node. Expanding a node that is not
                // selected updates the tree alone.
                if (node.IsSelected)
                {
                    lvwFiles.Items.Clear();
                    gbFiles.Text = Languages.GetLanString("IDS_FILES");
                }

                parser.MoveFirst();
                while (!parser.IsEOF())
                {
                    string sFileType = parser.Field("Type", "");
                    string sFilePath = parser.Field("Path", "");
                    string sFileName = GetFileName(sFilePath);
                    // A path that ends in a backslash gives an empty name from GetFileName and the
                    // row is skipped.
                    if (sFileName.Length > 0)
                    {
                        if (bFolder && sFileType == "Folder")
                        {
                            bool bSubfolder;
                            bool.TryParse(parser.Field("HasSubfolder", ""), out bSubfolder);
                            TreeNode newNode = node.Nodes.Add(sFilePath, sFileName, "Folder", "Folder");
                            newNode.Tag = sFilePath;
                            if (bSubfolder)
                            {
                                newNode.Nodes.Add(null, "Loading...", "Loading", "Loading");
                            }
                        }

                        if (node.IsSelected && sFileType != "Folder")
                        {
                            // Each item is keyed and tagged by its full remote path. Downloads,
                            // deletes, remote copies and icon refreshes all look items up by that
                            // path.
                            lvwFiles.Items.Add(sFilePath, sFileName, GetFileIconKey(sFilePath)).Tag = sFilePath;
                        }
                    }

                    parser.MoveNext();
                }

                UpdateMenus();
            }

            this.Cursor = Cursors.Default;
            LocalServices.BusyAnimation.Hide();
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  LoadFolderContents. Complete.");
        }

        private void DownloadToLocalDestinations()
        {
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadToLocalDestinations. Started.");
            if (IsExportingRunning(true))
            {
                return;
            }

            // The form is minimised while the destination chooser and the downloader run, and a
            // batch that starts leaves it minimised.
            WindowState = FormWindowState.Minimized;

            // The selected root may have been removed on the server since the tree was loaded. In
            // that case CurrentDestinationExists reports it and reloads the tree.
            if (!CurrentDestinationExists())
            {
                WindowState = FormWindowState.Normal;
                _myLogger.Info("[frmRemoteExportBrowser]  DownloadToLocalDestinations. Current destination doesn't exist.");
                return;
            }

            _isDownloadToLocalDestination = true;
            // Passing false asks the chooser for local client destinations rather than remote
            // ones.
            List<CDestination> clientDestinations = GetDestinations(false);
            if (clientDestinations.Count == 0)
            {
                WindowState = FormWindowState.Normal;
                _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadToLocalDestinations. Selected No Destinations.");
                return;
            }

            Dictionary<string, bool> dicFilePaths = new Dictionary<string, bool>();

            // The usable destinations from the ones selected above
            Dictionary<CDestination, List<string>> fileNamesPerDestination = new Dictionary<CDestination, List<string>>();
            // One answer covers the whole batch. A value of 0 means nobody has been asked yet, and
            // the first clash asks once. After a Yes, every later clash is overwritten without
            // asking.
            DialogResult overwriteRes = 0;
            foreach (CDestination clientDest in clientDestinations)
            {
                List<string> fileNames = new List<string>();
                //Check for duplicates
                foreach (ListViewItem selectedItem in lvwFiles.SelectedItems)
                {
                    // The destination path and item text are joined directly, so dest.Path is
                    // expected to end with a separator.
                    if (File.Exists(clientDest.Path + selectedItem.Text))
                    {
                        string eventFileName = selectedItem.Text;
                        // Builds a display name from the destination name plus the path below its
                        // root. Example: Name "USB", RootPath "E:\" and Path "E:\clips\" give
                        // Substring(2) = "\clips\", trimmed to "\clips", so the name is
                        // "USB\clips".
                        string destName = clientDest.Name + clientDest.Path.Substring(clientDest.RootPath.Length - 1).TrimEnd(new[] { '\\' });
                        string msg = Languages.GetLanString("IDS_FILE_X_EXISTS_IN_DEST_Y_DOWNLOAD");
                        msg = msg.Replace("[XXX]", eventFileName).Replace("[YYY]", destName);
                        if (overwriteRes == 0)
                        {
                            overwriteRes = VigilMessageBox.Show(msg, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        }

                        if (overwriteRes == DialogResult.Cancel)
                        {
                            WindowState = FormWindowState.Normal;
                            return; //Entire batch canceled?
                        }

                        // A No answer restarts the flow from the top, so the destination chooser
                        // appears again. The recursive call and the return after it end this
                        // invocation.
                        if (overwriteRes == DialogResult.No)
                        {
                            DownloadToLocalDestinations();
                            return;
                        }
                    }

                    // Keying by remote path collects each file once, even when several
                    // destinations receive it.
                    dicFilePaths[(string)selectedItem.Tag] = true; // Add the file to be downloaded
                    fileNames.Add(selectedItem.Text);
                }

                // A destination is kept in the plan only if it got at least one file name, which
                // is only the case when something is selected.
                if (fileNames.Count > 0)
                {
                    fileNamesPerDestination[clientDest] = fileNames;
                }
            }

            if (fileNamesPerDestination.Count == 0)
            {
                return;
            }

            //Check for space

            long nSel = 0L;
            // One GetFileSize request carries one Path parameter per file, and the single FileSize
            // in the reply is the size checked against free space. A missing or unparsable value
            // leaves nSel at 0, which lets every space check pass.
            CRequest req_ = new CRequest();
            req_.ServerCommand = eCommand.eExportCommand;
            req_.AddParam("Operation", "GetFileSize");
            foreach (string path in dicFilePaths.Keys)
            {
                req_.AddParam("Path", path);
            }

            Parser parser_ = Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), req_);
            if (parser_.Field("FileSize", "").Length > 0)
            {
                nSel = NoneExceptionConvert.ToLongWithDefault(parser_.Field("FileSize", ""), 0);
            }

            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadToLocalDestinations. files size: {0}.", nSel);

            long nFree = 0;

            // Every destination receives every selected file, so the same nSel is checked against
            // each destination's free space. Example: 5 GB selected with 2 GB free on any one
            // destination stops the whole batch.
            foreach (CDestination dest in clientDestinations)
            {
                if (dest.DriveType == DestinationDriveType.eCDR_DVDR)
                {
                    bool bCancel = false;
                    // Optical free space is read through m_burner, which also closes the drive
                    // tray.
                    nFree = GetOpticalDiskFreeSpace(dest.Path, ref bCancel);
                    if (bCancel)
                    {
                        WindowState = FormWindowState.Normal;
                        return;
                    }
                }
                else
                {
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        // Drives are matched on the first three characters, for example "D:\" from
                        // "D:\exports\", compared in lower case against DriveInfo.Name. If no
                        // drive matches, nFree keeps its previous value, which is 0 for the first
                        // destination.
                        if (string.Compare(dest.Path.Substring(0, 3).ToLower(), drive.Name.ToLower(),
                            StringComparison.Ordinal) == 0)
                        {
                            nFree = drive.TotalFreeSpace;
                            break;
                        }
                    }
                }

                if (nSel > nFree)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NOT_ENOUGH_DISC_SPACE"),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    WindowState = FormWindowState.Normal;
                    return;
                }
            }
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadToLocalDestinations. check free space.");

            // Every chosen destination path travels with each download job, while
            // FileNamesPerDestination keeps the per-destination plan for the copy and burn steps.
            List<string> listDestinationsToUse = clientDestinations.Select(dest => dest.Path).ToList();
            // The batch state is reset before DownloadFiles, because the finished handler reads
            // these fields after every file.
            DownloadedFilePaths.Clear();
            RemoteFilePathsToDownload = new List<string>(dicFilePaths.Keys);
            DestFilePaths = listDestinationsToUse;
            FileNamesPerDestination = fileNamesPerDestination;
            FilesToDownloadSum = dicFilePaths.Count;
            CurrentDownloadIndex = 0;
            _isFirstDownload = true;
            _isDownloadSucceeded = false;
            _isWithCdDvdDestinations = false;
            // Records whether any destination is a disc, which decides whether BurnCdDestinations
            // has any work.
            if (fileNamesPerDestination.Keys.Any())
            {
                _isWithCdDvdDestinations = fileNamesPerDestination.Keys.Any(dest => dest.DriveType == DestinationDriveType.eCDR_DVDR);
            }

            IsSuccessfully = false;
            IsCancelled = false;
            DownloadFiles();
        }

        /// <summary>
        /// The mastered-mode warning is shown on the first pass only. The restart after a No answer
        /// passes false.
        /// </summary>
        private void DownloadToMyComputer(bool bShowWarning = true)
        {
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadToMyComputer. Started.");
            if (IsExportingRunning(true))
            {
                return;
            }

            WindowState = FormWindowState.Minimized;

            if (!CurrentDestinationExists())
            {
                WindowState = FormWindowState.Normal;
                return;
            }

            string sDest = string.Empty;
            _isDownloadToLocalDestination = false;

            if (bShowWarning)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_BURN_CD_MASTERED_MODE_WARNING"),
                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The dialog starts in My Documents. Cancelling it leaves sDest empty, which ends the
            // flow.
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    sDest = dlg.SelectedPath;
                }
            }
            if (sDest.Length == 0)
            {
                WindowState = FormWindowState.Normal;
                return;
            }

            // A trailing backslash is added so that file names can be appended directly: "C:\out"
            // becomes "C:\out\".
            if (!sDest.EndsWith(@"\"))
            {
                sDest += @"\";
            }

            Folder = sDest;

            // Is the selected destination a CD rom? (or DVD rom)
            bool isCdDrive = DriveInfo.GetDrives().Any(d =>
                d.DriveType == DriveType.CDRom && sDest.Substring(0, 3).CompareTo(d.Name) == 0);

            // Go check for duplicates on selected destination
            var duplicates = new List<string>();
            // Same batch-wide answer as in DownloadToLocalDestinations: 0 means not asked yet, Yes
            // overwrites every clash, No restarts the flow and Cancel ends it.
            DialogResult overwriteRes = 0;
            foreach (ListViewItem selectedItem in lvwFiles.SelectedItems)
            {
                string localFile = sDest + selectedItem.Text;
                if (File.Exists(localFile))
                {
                    string fileName = GetFileName(localFile);
                    string msg = Languages.GetLanString("IDS_FILE_X_EXISTS_IN_FOLDER_DOWNLOAD");
                    msg = msg.Replace("[XXX]", fileName);

                    if (overwriteRes == 0)
                    {
                        overwriteRes = VigilMessageBox.Show(msg, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    }

                    // The restart passes false, so the warning is not shown again before the
                    // folder dialog.
                    if (overwriteRes == DialogResult.No)
                    {
                        DownloadToMyComputer(false);
                        return;
                    }

                    if (overwriteRes == DialogResult.Cancel)
                    {
                        WindowState = FormWindowState.Normal;
                        return; //Entire batch canceled?
                    }
                }

                // duplicates collects the remote path of every selected item, whether or not it
                // clashed, and becomes the download queue.
                duplicates.Add((string)selectedItem.Tag);
            }

            // An empty list means that no item was selected.
            if (duplicates.Count == 0)
            {
                WindowState = FormWindowState.Normal; // Not any items were chosen
                return;
            }

            long nSel = 0L;
            CRequest req_ = new CRequest();
            req_.ServerCommand = eCommand.eExportCommand;
            req_.AddParam("Operation", "GetFileSize");
            foreach (string path in duplicates)
            {
                req_.AddParam("Path", path);
            }

            Parser parser_ = Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort),
                req_);
            if (parser_.Field("FileSize", "").Length > 0)
            {
                nSel = NoneExceptionConvert.ToLongWithDefault(parser_.Field("FileSize", ""), 0);
            }

            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadToMyComputer. files size: {0}.", nSel);

            long nFree = 0;

            // A CD-ROM target is measured through the burner, and any other drive through
            // DriveInfo. Drive names are compared here without lower-casing, and no match leaves
            // nFree at 0. For example, 10 MB selected on an unmatched drive fails the check, while
            // a size of 0 passes.
            if (isCdDrive)
            {
                bool bCancel = false;
                nFree = GetOpticalDiskFreeSpace(sDest, ref bCancel);
                if (bCancel)
                {
                    WindowState = FormWindowState.Normal;
                    return;
                }
                this.Cursor = Cursors.Default;
            }
            else
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.DriveType != DriveType.CDRom && sDest.Substring(0, 3).CompareTo(drive.Name) == 0)
                    {
                        nFree = drive.TotalFreeSpace;
                        break;
                    }
                }
            }

            if (nSel > nFree)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NOT_ENOUGH_DISC_SPACE"),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                WindowState = FormWindowState.Normal;
                return;
            }

            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadToMyComputer.Check free apace.");
            List<string> destPathStr = new List<string> { sDest };

            // No FileNamesPerDestination is set on this path. If the folder lies on a CD-ROM
            // drive, ExportFinishedEventTriggered builds one after the downloads.
            RemoteFilePathsToDownload = duplicates;
            DestFilePaths = destPathStr;
            DownloadedFilePaths.Clear();
            FilesToDownloadSum = duplicates.Count;
            CurrentDownloadIndex = 0;
            _isFirstDownload = true;
            _isDownloadSucceeded = false;
            IsSuccessfully = false;
            IsCancelled = false;
            DownloadFiles();
        }

        /// <summary>
        /// Starts the first job only. Each later job is started by ExportFinishedEventTriggered
        /// when the downloader reports the previous file done.
        /// </summary>
        private void DownloadFiles()
        {
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DownloadFiles. Started.");
            DownloadJob newDownloadJob = FetchNewDownloadJob(Server);

            if (newDownloadJob != null)
            {
                DownloadFile(newDownloadJob, Server);
            }
        }

        /// <summary>
        /// Increments CurrentDownloadIndex even when the queue is empty, so after the last file the
        /// index is one past the total, and it returns null once nothing is left.
        /// </summary>
        private DownloadJob FetchNewDownloadJob(CServer server)
        {
            DownloadJob newDownloadJob = null;
            CurrentDownloadIndex += 1;
            if (RemoteFilePathsToDownload.Any())
            {
                string newRemotePath = RemoteFilePathsToDownload.ElementAt(0);

                // LocalPath is the per-server cache folder plus the bare file name. FileNumber is
                // the number of finished downloads plus one, and TotalFiles is the current list
                // selection count. Example: the second of three files gets FileNumber 2 and
                // TotalFiles 3, provided the selection is unchanged.
                newDownloadJob = new DownloadJob
                {
                    RemotePath = newRemotePath,
                    DestPathList = DestFilePaths ?? new List<string>(),
                    FileNumber = DownloadedFilePaths.Count + 1,
                    LocalPath = GetServerCacheRootFolder(server) + GetFileName(newRemotePath),
                    PreserveExistingFile = true,
                    TotalFiles = lvwFiles.SelectedItems.Count
                };
                // Removing the head after reading it makes the list a first-in, first-out queue.
                RemoteFilePathsToDownload.RemoveAt(0);
            }

            return newDownloadJob;
        }

        private void DownloadFile(DownloadJob newJob, CServer server)
        {
            if (newJob != null)
            {
                // The downloader window is shown for the first file, and for later files only if
                // it is still visible. A user who hides it keeps it hidden for the rest of the
                // batch.
                bool isWindowVisible = _isFirstDownload || FileDownloaderWindow.Visible;
                FileDownloaderWindow.DestPathes = newJob.DestPathList;
                FileDownloaderWindow.Download(server, newJob.RemotePath, newJob.LocalPath, newJob.PreserveExistingFile, newJob.FileNumber, newJob.TotalFiles, isWindowVisible);

                if (_isFirstDownload)
                {
                    _isFirstDownload = false;
                }
            }
        }

        /// <summary>
        /// All server caches live under one folder in the temp path, and ClearCacheFolder(null)
        /// deletes that folder whole.
        /// </summary>
        private string GetCacheRootFolder()
        {
            return Path.GetTempPath() + @"RemoteExportsCache\";
        }

        private string GetServerCacheRootFolder(CServer server)
        {
            if (server != null)
            {
                // Colons are not allowed in Windows folder names, so they are replaced with
                // hyphens, giving one folder per server under the cache root.
                return GetCacheRootFolder() + server.GUID.Replace(":", "-") + @"\";
            }

            return null;
        }

        /// <summary>
        /// Splits on the last backslash only. Example: "D:\exp\a.avi" gives "a.avi". A path with no
        /// backslash comes back unchanged, and one ending in a backslash gives an empty string.
        /// </summary>
        private string GetFileName(string sPath)
        {
            int i = sPath.LastIndexOf('\\');
            if (i >= 0)
            {
                return sPath.Substring(i + 1);
            }

            return sPath;
        }

        /// <summary>
        /// With a server, it forgets that server's entries in m_allDownloadedFiles by substring
        /// match on its cache folder and then deletes the folder. With null, it forgets every entry
        /// and deletes the cache root. Failures such as a missing folder or a file in use are
        /// logged and sent as a status message, not thrown.
        /// </summary>
        private void ClearCacheFolder(VIGILClient.VIGILCom.VigilCommon.CServer server)
        {
            try
            {
                if (server != null)
                {
                    // Keys are collected first, because a Dictionary cannot be changed while it is
                    // being enumerated.
                    List<string> keysToRemove = new List<string>();
                    string folderPath = GetServerCacheRootFolder(server);
                    foreach (string key in m_allDownloadedFiles.Keys)
                    {
                        if (m_allDownloadedFiles[key].Contains(folderPath))
                        {
                            keysToRemove.Add(key);
                        }
                    }

                    foreach (string key in keysToRemove)
                    {
                        m_allDownloadedFiles.Remove(key);
                    }

                    Directory.Delete(GetServerCacheRootFolder(server), true);
                }
                else
                {
                    m_allDownloadedFiles.Clear();
                    Directory.Delete(GetCacheRootFolder(), true); // Also remove the cache folder (root)
                }
            }
            catch (Exception ex)
            {
                _myLogger.FatalFormat("[frmRemoteExportBrowser]  ClearCacheFolder. Delete Folder Exception: {0}.", ex.Message);
                OnExportStatusMessageEvent(ex.Message);
            }
        }

        /// <summary>
        /// Files are deleted on the server. One request carries every selected path, and the
        /// listing is then fetched with refresh, so the cached listing no longer shows the deleted
        /// files.
        /// </summary>
        private void DeleteFiles()
        {
            if (!CurrentDestinationExists())
            {
                return;
            }

            if (lvwFiles.SelectedItems.Count == 0)
            {
                return;
            }

            // The prompt text is singular for one selected file and plural for more than one.
            string msg = Languages.GetLanString(lvwFiles.SelectedItems.Count > 1 ?
                "IDS_CONFIRM_DELETE_FILES_ON_SERVER" : "IDS_CONFIRM_DELETE_FILE_ON_SERVER");

            if (VigilMessageBox.Show(msg, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            CRequest reqExport = new CRequest();

            reqExport.ServerCommand = eCommand.eExportCommand;
            reqExport.AddParam("Operation", "DeleteFiles");
            foreach (ListViewItem item in lvwFiles.SelectedItems)
            {
                reqExport.AddParam("Path", (string)item.Tag);
            }

            Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), reqExport);
            LoadFolderContents(tvwFolders.SelectedNode, true);
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  DeleteFiles. Complete.");
        }

        /// <summary>
        /// Runs after all downloads. It copies each cached file into every non-disc destination and
        /// then the destination's include files, and sets _isCopySucceeded only when the count of
        /// copied files equals the planned total.
        /// </summary>
        private void CopyToLocalDestinations()
        {
            bool bSuccessCopy = true;
            _isCopySucceeded = false;
            _isBurnSucceeded = false;
            Dictionary<CDestination, List<string>> filesPerDestination = FileNamesPerDestination;
            Dictionary<string, string> downloadedFilePaths = DownloadedFilePaths;
            // The total counts the files planned for every destination, discs included. Example:
            // destination A with 2 files and disc B with 2 files gives nTotal 4.
            int nTotal = filesPerDestination.Keys.Sum(dest => filesPerDestination[dest].Count);

            int idx = 0;
            FilesToCopySum = nTotal;
            CurrentCopyIndex = 0;

            _myLogger.InfoFormat("[frmRemoteExportBrowser] Copy to local destinations.");

            OnExportStatusMessageEvent("Copy to local destinations...");
            foreach (CDestination dest in filesPerDestination.Keys)
            {
                // Disc destinations are counted as done here and burned later by
                // BurnCdDestinations. Adding their count keeps idx comparable with nTotal: in the
                // example above, a full copy to A plus B's 2 files reaches 4.
                if (dest.DriveType == DestinationDriveType.eCDR_DVDR)
                {
                    // This is a disc drive - skip it
                    idx += filesPerDestination[dest].Count;
                    continue;
                }

                foreach (string fileName in filesPerDestination[dest])
                {
                    // A file missing from downloadedFilePaths is neither copied nor counted, so
                    // idx falls short of nTotal and the copy step reports failure.
                    if (downloadedFilePaths.ContainsKey(fileName))
                    {
                        string destFileName = dest.Path + fileName;
                        bSuccessCopy = CopyProc(downloadedFilePaths[fileName], destFileName);
                        // The first failed copy stops this destination and, through the check
                        // after the loop, every later destination.
                        if (!bSuccessCopy)
                        {
                            break;
                        }
                        idx++;
                    }
                    CurrentCopyIndex = idx;
                }

                if (!bSuccessCopy)
                {
                    break;
                }

                // copy the include files
                if ((bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<DestinationsSettings>().AlwaysIncludeDvPlayer && DvPlayerInstallationInfo.IsDvPlayerInstalled)
                    dest.IncludeFilePaths += DvPlayerInstallationInfo.DvPlayerPath;
                // Include paths are separated by ';', and with the player setting on, the player
                // path has been appended to the list just above. Each include file is copied under
                // its own name into the destination folder. File.Copy without overwrite fails when
                // the target already exists, and that failure is only logged, so include files
                // never change _isCopySucceeded.
                if (!string.IsNullOrEmpty(dest.IncludeFilePaths))
                {
                    string[] includePaths = dest.IncludeFilePaths.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < includePaths.Count(); i++)
                    {
                        string path = includePaths[i];
                        string newDestPath = Path.Combine(dest.Path, path.Substring(path.LastIndexOf('\\') + 1));
                        try
                        {
                            File.Copy(path, newDestPath);
                        }
                        catch (Exception ex)
                        {
                            _myLogger.FatalFormat("[frmRemoteExportBrowser]  CopyToLocalDestinations. Copy File Exception: {0}.", ex.Message);
                        }
                    }
                }
            }

            _myLogger.InfoFormat("[frmRemoteExportBrowser] Copy to local destinations result, success: {0}, actual copied: {1}, total to copy: {2}.", bSuccessCopy.ToString(), idx, nTotal);
            _isCopySucceeded = bSuccessCopy && (idx == nTotal);
        }

        /// <summary>
        /// Copies in 1 MiB chunks so that progress can be reported. It deletes any existing target
        /// first, and any partial target on failure. Success means the target's length equals the
        /// source's length.
        /// </summary>
        private bool CopyProc(string sourceFile, string destFile)
        {
            bool res = false;
            try
            {
                using (FileStream fs1 = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
                {
                    long fileSize = new FileInfo(sourceFile).Length;
                    long totalSize = 0;
                    byte[] data = new byte[1048576];
                    long idx = 0;

                    // Each chunk is appended at the end of the target, so an existing file must go
                    // first; otherwise its old bytes would stay in front of the new data.
                    DeleteFile(destFile);

                    while (totalSize != fileSize)
                    {
                        // The target is reopened for every chunk and positioned at its end before
                        // the write.
                        using (FileStream fs2 = new FileStream(destFile, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            fs2.Seek(0, SeekOrigin.End);
                            int retnum = fs1.Read(data, 0, data.Length);
                            if (retnum > 0)
                            {
                                fs2.Write(data, 0, retnum);
                                totalSize += retnum;
                            }
                        }

                        // Progress is reported after every third chunk, starting with the first,
                        // using sizes in whole KiB, and Math.Max guards against dividing by zero
                        // for files under 1 KiB. Example: for a 10 MiB file the reports come after
                        // chunks 1, 4 and 7 as 10, 40 and 70, then 100 on success.
                        if ((idx % 3) == 0)
                        {
                            int pvalue = Math.Min(100,
                                (int)(totalSize / 1024) * 100 / Math.Max(1, (int)(fileSize / 1024)));
                            OnExportCopyProgressChangedEvent(pvalue, CurrentCopyIndex, FilesToCopySum);
                        }

                        idx++;
                    }

                    long destSize = new FileInfo(destFile).Length;
                    res = (fileSize == destSize);
                }
            }
            catch (Exception ex)
            {
                _myLogger.FatalFormat("[frmRemoteExportBrowser]  CopyProc. Exception: {0}.", ex.Message);
            }

            // A failed copy deletes its partial target so no truncated file is left in a
            // destination. A successful copy sends a final 100.
            if (!res)
            {
                DeleteFile(destFile);
            }
            else
            {
                OnExportCopyProgressChangedEvent(100, CurrentCopyIndex, FilesToCopySum);
            }

            return res;
        }

        /// <summary>
        /// Errors are logged and swallowed, so callers carry on even when the file could not be
        /// removed.
        /// </summary>
        private void DeleteFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception ex)
                {
                    _myLogger.FatalFormat("[frmRemoteExportBrowser]  DeleteFile. Exception: {0}.", ex.Message);
                }
            }
        }

        // ReSharper disable once InconsistentNaming
        private void BurnCdDestinations()
        {
            // Burns one disc per disc destination from temp copies of the cached files. It runs
            // only after a fully successful copy, does nothing if a burn has already succeeded,
            // and reports success at once when there are no disc destinations.
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  BurnCdDestinations. Started.");
            if (!_isCopySucceeded || _isBurnSucceeded)
            {
                return;
            }

            _isBurnSucceeded = false;
            Dictionary<CDestination, List<string>> filesPerDestination = FileNamesPerDestination;
            Dictionary<string, string> downloadedFilePaths = DownloadedFilePaths;

            if (!_isWithCdDvdDestinations)
            {
                _isBurnSucceeded = true;
                return;
            }

            bool bSuccessCopy = false;
            int destIdx = 0;
            // destCount counts all destinations, discs and others, and destIdx advances for each
            // of them. The pair decides the tray flag passed to the burner.
            int destCount = filesPerDestination.Count;

            foreach (CDestination dest in filesPerDestination.Keys)
            {
                destIdx++;
                if (dest.DriveType != DestinationDriveType.eCDR_DVDR)
                {
                    continue;
                }

                // The drive part is the text before the first backslash, for example "E:" from
                // "E:\clips\". FileName is used when Path is empty.
                string drivePart = GetDrivePart(!string.IsNullOrEmpty(dest.Path) ? dest.Path : dest.FileName);
                List<CDestination> destinations = new List<CDestination>();
                // The copy counters restart for each disc, so copy progress covers only this
                // disc's files.
                FilesToCopySum = filesPerDestination[dest].Count;
                CurrentCopyIndex = 0;
                foreach (string fileName in filesPerDestination[dest])
                {
                    CurrentCopyIndex++;
                    // Each file gets a temp copy named after it. If that name is already taken in
                    // the temp folder, GetNewPathForDupes supplies a numbered one.
                    string sTempFileName = Path.GetTempPath() + fileName;
                    if (File.Exists(sTempFileName))
                    {
                        sTempFileName = GetNewPathForDupes(sTempFileName);
                    }

                    if (downloadedFilePaths.ContainsKey(fileName))
                    {
                        bSuccessCopy = CopyProc(downloadedFilePaths[fileName], sTempFileName);
                    }

                    if (!bSuccessCopy)
                    {
                        break;
                    }

                    // Each burn entry pairs the temp source with the file's final name on the
                    // disc.
                    destinations.Add(new CDestination
                    {
                        TempFilename = sTempFileName,
                        FileName = dest.Path + GetFileName(fileName),
                        Path = dest.Path
                    });
                }

                if (bSuccessCopy)
                {
                    if ((bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<DestinationsSettings>().AlwaysIncludeDvPlayer && DvPlayerInstallationInfo.IsDvPlayerInstalled)
                        dest.IncludeFilePaths += DvPlayerInstallationInfo.DvPlayerPath;
                    // do it for the include files
                    string[] includePaths = string.IsNullOrEmpty(dest.IncludeFilePaths) ? new string[0] : dest.IncludeFilePaths.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // Include files are copied into the temp folder under their own names and
                    // added to the disc list. A failed copy is only logged, and the entry is added
                    // anyway.
                    for (int i = 0; i < includePaths.Count(); i++)
                    {
                        string path = includePaths[i];
                        string fileName = path.Substring(path.LastIndexOf('\\') + 1);
                        string sTempFileName = Path.Combine(Path.GetTempPath(), fileName);
                        string destFilePath = Path.Combine(dest.Path, fileName);
                        try
                        {
                            File.Copy(path, sTempFileName);
                        }
                        catch (Exception ex)
                        {
                            _myLogger.FatalFormat("[frmRemoteExportBrowser]  BurnCdDestinations. Copy file Exception: {0}.", ex.Message);
                        }

                        destinations.Add(new CDestination
                        {
                            TempFilename = sTempFileName,
                            FileName = destFilePath,
                            Path = dest.Path
                        });
                    }

                    OnExportStatusMessageEvent(Languages.GetLanString("IDS_BURNING_CD_DVD") + " ...");
                    m_exportBurner = new CCD_DVDBurner();
                    // Without a recorder the burn is skipped and _isBurnSucceeded stays false,
                    // which stops the loop below.
                    if (m_exportBurner.RecordersAreAvailable)
                    {
                        // The tray is left open while destIdx is below destCount. Example: with
                        // two disc destinations, the first burn has destIdx 1 < 2 and leaves the
                        // tray open, and the second has 2 < 2 false.
                        _isBurnSucceeded = m_exportBurner.InitalizeAndBurn(
                            destinations, // List of files
                            drivePart, // Drive with content
                            true, // EraseDisc
                            true, // Create Master
                            true, // Test Mode
                            destIdx < destCount, // leave tray open until all CDs are ready
                            false, // User Interface
                            -1, // Burner number
                            false, //continue
                            false); //isOutputCD

                    }
                    else
                    {
                        _myLogger.InfoFormat("[frmRemoteExportBrowser]  Recorder not available.");
                    }

                    if (!_isBurnSucceeded)
                    {
                        break;
                    }

                    // The temp inputs are deleted only after a successful burn; a failed burn
                    // breaks out of the loop before this point.
                    m_exportBurner.DeleteInputFilesAfterBurn();
                }
            }
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  BurnCdDestinations. Finshed.");
        }

        /// <summary>
        /// Ends a local-destination batch. It records the last downloaded file as cached, sets
        /// IsSuccessfully from both the copy and the burn result, refreshes that file's icon on the
        /// UI thread and raises the finished event.
        /// </summary>
        private void HandleEnding()
        {
            string sourcePath = FileDownloaderWindow.RemotePath;
            string sTempFileName = FileDownloaderWindow.LocalPath;

            m_allDownloadedFiles[sourcePath] = sTempFileName;
            _myLogger.InfoFormat("[frmRemoteExportBrowser] Handle Ending Started.");
            IsSuccessfully = _isCopySucceeded && _isBurnSucceeded;
            IsCancelled = FileDownloaderWindow.IsCancelled;
            if (IsSuccessfully)
            {
                // BeginInvoke queues the icon update on the form's thread. Items are keyed by
                // remote path, and ContainsKey covers a listing that has changed since the
                // download began.
                BeginInvoke(
                (System.Windows.Forms.MethodInvoker)(() =>
                {
                    if (lvwFiles.Items.ContainsKey(sourcePath))
                    {
                        lvwFiles.Items[sourcePath].ImageKey = GetFileIconKey(sourcePath);
                    }
                }));
            }

            OnExportingFinishedEvent();
        }

        /// <summary>
        /// Tries name(1).ext, name(2).ext and so on, and returns the first path that does not
        /// exist. Example: with clip.avi and clip(1).avi already present, "clip.avi" gives
        /// "clip(2).avi".
        /// </summary>
        private string GetNewPathForDupes(string path)
        {
            string dir = Path.GetDirectoryName(path);
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);

            int dupeCount = 1;
            string potNewName;
            do
            {
                string newName = $"{name}({dupeCount}){extension}";
                potNewName = Path.Combine(dir, newName);
                dupeCount++;
            } while (File.Exists(potNewName));

            return potNewName;
        }

        /// <summary>
        /// The input must contain a backslash, since IndexOf returns -1 otherwise and Substring(0,
        /// -1) throws.
        /// </summary>
        private string GetDrivePart(string s)
        {
            return s.Substring(0, s.IndexOf(@"\"));
        }

        /// <summary>
        /// Keeps the File menu and the context menus in step. File actions need a selection,
        /// deleting a folder needs a selected non-root node (roots are the server's destinations),
        /// and Select All needs at least one listed item.
        /// </summary>
        private void UpdateMenus()
        {
            bool bHaveItems = lvwFiles.Items.Count > 0;
            bool bHaveSelection = lvwFiles.SelectedItems.Count > 0;
            bool bHaveSelectedFolder = tvwFolders.SelectedNode != null && tvwFolders.SelectedNode.Parent != null;
            mnuFileDownloadLocal.Enabled = bHaveSelection;
            mnuFileDownloadComputer.Enabled = bHaveSelection;
            mnuFileDeleteFiles.Enabled = bHaveSelection;
            mnuFileDeleteFolder.Enabled = bHaveSelectedFolder;
            mnuFileCopyRemote.Enabled = bHaveSelection;
            mnuFileSelectAll.Enabled = bHaveItems;
            contextMenuDownloadLocal.Enabled = bHaveSelection;
            contextMenuDownloadComputer.Enabled = bHaveSelection;
            contextMenuDeleteFiles.Enabled = bHaveSelection;
            contextMenuCopyRemote.Enabled = bHaveSelection;
            contextMenuSelectAll.Enabled = bHaveItems;
            contextMenuDeleteFolder.Enabled = bHaveSelectedFolder;
        }

        /// <summary>
        /// The key is the text after the last dot, with "_downloaded" added for files already
        /// cached, matching the names in ilsFiles. Example: "D:\x\a.mp4" gives "mp4", or
        /// "mp4_downloaded" once downloaded. A path with no dot yields the whole path.
        /// </summary>
        private string GetFileIconKey(string remotePath)
        {
            string sExt = remotePath.Substring(remotePath.LastIndexOf('.') + 1);
            if (m_allDownloadedFiles.ContainsKey(remotePath))
            {
                sExt += "_downloaded";
            }

            return sExt;
        }

        private void SelectAllFiles()
        {
            foreach (ListViewItem item in lvwFiles.Items)
            {
                item.Selected = true;
            }
        }

        /// <summary>
        /// Queues a copy that the server performs itself; the client only sends requests. It checks
        /// free space on the non-disc remote destinations, warns about files that would be
        /// overwritten, sends one ServerLocalExport request and opens the server-local export
        /// window for this server.
        /// </summary>
        private void CopyRemote()
        {
            WindowState = FormWindowState.Minimized;

            if (!CurrentDestinationExists())
            {
                WindowState = FormWindowState.Normal;
                return;
            }

            if (lvwFiles.SelectedItems.Count == 0)
            {
                WindowState = FormWindowState.Normal;
                return;
            }

            // Passing true asks the chooser for remote destinations on this server.
            List<CDestination> remoteDests = GetDestinations(true);
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  CopyRemote. remoteDests Count:{0}.", remoteDests.Count);
            if (remoteDests.Count > 0)
            {
                // Disc destinations are left out of the space check.
                List<CDestination> destinations = remoteDests.Where(dest => dest.DriveType != DestinationDriveType.eCDR_DVDR).ToList();
                CRequest reqExport;
                if (destinations.Count > 0)
                {
                    long nSel = 0L;
                    reqExport = new CRequest();
                    reqExport.ServerCommand = eCommand.eExportCommand;
                    reqExport.AddParam("Operation", "GetFileSize");
                    foreach (ListViewItem item in lvwFiles.SelectedItems)
                    {
                        reqExport.AddParam("Path", (string)item.Tag);
                    }

                    Parser parser = Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), reqExport);
                    if (parser.Field("FileSize", "").Length > 0)
                    {
                        nSel = NoneExceptionConvert.ToLongWithDefault(parser.Field("FileSize", ""), 0);
                    }

                    reqExport = new CRequest();
                    reqExport.ServerCommand = eCommand.eExportCommand;
                    reqExport.AddParam("Operation", "GetFreeSpace");
                    foreach (CDestination dest in destinations)
                    {
                        reqExport.AddParam("Path", dest.Path);
                    }

                    // One GetFreeSpace request covers all destinations and returns one row per
                    // path. The full selection size must fit into every row's FreeSpace, and a row
                    // with an empty value is skipped.
                    parser = Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), reqExport);
                    parser.MoveFirst();
                    while (!parser.IsEOF())
                    {
                        if (parser.Field("FreeSpace", "0").Length > 0)
                        {
                            long nFree = NoneExceptionConvert.ToLongWithDefault(parser.Field("FreeSpace", "0"), 0);
                            if (nSel > nFree)
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_NOT_ENOUGH_DISC_SPACE"),
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                WindowState = FormWindowState.Normal;
                                _myLogger.InfoFormat("[frmRemoteExportBrowser]  CopyRemote. not enough disc space.");
                                return;
                            }
                        }

                        parser.MoveNext();
                    }
                }

                // Each selected name is probed at each destination with one GetFileExists request
                // per pair, until the first hit for that destination. Any hit leads to a single
                // overwrite prompt for the whole copy.
                bool bFileExist = false;
                foreach (CDestination dest in remoteDests)
                {
                    string remotePath = dest.Path + (dest.Path.EndsWith(@"\") ? "" : @"\");
                    if (lvwFiles.SelectedItems.Cast<ListViewItem>().Select(item => remotePath + item.Text).
                        Any(RemoteFileExists))
                    {
                        bFileExist = true;
                    }
                }

                if (bFileExist)
                {
                    // The prompt, like the queued message below, appears only while the form is
                    // visible. When the form is hidden, the copy goes ahead as if Yes had been
                    // chosen.
                    if (Visible)
                    {
                        if (VigilMessageBox.Show(Languages.GetLanString("IDS_REMOTE_FILES_OVERWRITE_WARNING"), Text,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            WindowState = FormWindowState.Normal;
                            return;
                        }
                    }
                }

                reqExport = new CRequest();

                reqExport.ServerCommand = eCommand.eExportCommand;
                reqExport.AddParam("Operation", "ServerLocalExport");
                reqExport.AddParam("ExportType", ((int)ATLCANNEDFEEDCLIENTLib.eExportType.eCopyFile).ToString());
                // Destinations and source files are sent as repeated parameters. Each
                // destination's FileName is its folder with a trailing backslash.
                foreach (CDestination dest in remoteDests)
                {
                    reqExport.AddParam("Destination", dest.Name);
                    reqExport.AddParam("FileName", dest.Path + (dest.Path.EndsWith(@"\") ? "" : @"\"));
                }

                foreach (ListViewItem item in lvwFiles.SelectedItems)
                {
                    reqExport.AddParam("SourceFile", (string)item.Tag);
                }

                Server.SendRequest(reqExport);

                if (Visible)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FILE_COPY_EXPORT_QUEUED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                Program.ServerLocalExportWindow.PrepareToShow(Server);
                Program.ServerLocalExportWindow.Show();
                Program.ServerLocalExportWindow.BringToFront();
            }
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  CopyRemote. finished.");
        }

        /// <summary>
        /// Roots are the server's destinations and cannot be deleted from here. After the request,
        /// the parent is selected and refreshed, which drops the deleted child from the tree and
        /// the cache.
        /// </summary>
        private void DeleteFolder()
        {
            if (tvwFolders.SelectedNode == null || tvwFolders.SelectedNode.Parent == null)
            {
                return;
            }

            if (VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_DELETE_REMOTE_FOLDER"), Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            CRequest reqExport = new CRequest();

            reqExport.ServerCommand = eCommand.eExportCommand;
            reqExport.AddParam("Operation", "DeleteFolders");
            reqExport.AddParam("Path", (string)tvwFolders.SelectedNode.Tag);

            Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), reqExport);

            tvwFolders.SelectedNode = tvwFolders.SelectedNode.Parent;
            LoadFolderContents(tvwFolders.SelectedNode, true);
        }

        /// <summary>
        /// An Exists value that is missing or cannot be read counts as not existing.
        /// </summary>
        private bool RemoteFileExists(string remoteFilePath)
        {
            CRequest reqExport = new CRequest();

            reqExport.ServerCommand = eCommand.eExportCommand;
            reqExport.AddParam("Operation", "GetFileExists");
            reqExport.AddParam("Path", remoteFilePath);

            Parser parser = Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort),
                reqExport);

            bool exists = parser.Field("Exists", "0").ToBooleanVerboseWithDefault(false);

            return exists;
        }

        #region "EVENTS"

        private void TvwFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Only folder nodes switch to the open-folder icon; drive roots keep theirs.
            if (e.Node.ImageKey == "Folder")
            {
                e.Node.ImageKey = "OpenFolder";
                e.Node.SelectedImageKey = "OpenFolder";
            }

            // A Loading placeholder as the first child forces a fresh request, so the placeholder
            // is replaced; otherwise the cached listing is reused.
            LoadFolderContents(e.Node, e.Node.Nodes[0].ImageKey == "Loading");
        }

        private void TvwFolders_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageKey == "OpenFolder")
            {
                e.Node.ImageKey = "Folder";
                e.Node.SelectedImageKey = "Folder";
            }
        }

        private void TvwFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The flag is read-only and never assigned, so this check passes and selecting a node
            // loads its contents.
            if (!_bSuppressLoadFolderContents)
            {
                LoadFolderContents(e.Node);
            }
        }

        /// <summary>
        /// Double-click and Enter both start a local-destination download of the current selection.
        /// </summary>
        private void LvwFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DownloadToLocalDestinations();
        }

        private void TvwFolders_KeyDown(object sender, KeyEventArgs e)
        {
            GlobalKeyDown(e);
        }

        private void LvwFiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DownloadToLocalDestinations();
            }
            else
            {
                GlobalKeyDown(e);
            }
        }

        private void GlobalKeyDown(KeyEventArgs e)
        {
            // Escape calls Close, which FormClosing turns into hiding the form.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void LvwFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            UpdateMenus();
        }

        private void ContextMenuDownloadLocal_Click(object sender, EventArgs e)
        {
            DownloadToLocalDestinations();
        }

        private void ContextMenuDownloadComputer_Click(object sender, EventArgs e)
        {
            DownloadToMyComputer();
        }

        private void ContextMenuDeleteFiles_Click(object sender, EventArgs e)
        {
            DeleteFiles();
        }

        private void ContextMenuSelectAll_Click(object sender, EventArgs e)
        {
            SelectAllFiles();
        }

        private void ContextMenuCopyRemote_Click(object sender, EventArgs e)
        {
            CopyRemote();
        }

        private void ContextMenuRefresh_Click(object sender, EventArgs e)
        {
            LoadFolderContents(tvwFolders.SelectedNode, true);
        }

        private void ContextMenuRefreshFolder_Click(object sender, EventArgs e)
        {
            LoadFolderContents(tvwFolders.SelectedNode, true);
        }

        private void ContextMenuDeleteFolder_Click(object sender, EventArgs e)
        {
            DeleteFolder();
        }

        private void MnuFileSelectAll_Click(object sender, EventArgs e)
        {
            SelectAllFiles();
        }

        private void MnuFileClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MnuFileDownloadLocal_Click(object sender, EventArgs e)
        {
            DownloadToLocalDestinations();
        }

        private void MnuFileDownloadComputer_Click(object sender, EventArgs e)
        {
            DownloadToMyComputer();
        }

        private void MnuFileDeleteFiles_Click(object sender, EventArgs e)
        {
            DeleteFiles();
        }

        private void MnuFileCopyRemote_Click(object sender, EventArgs e)
        {
            CopyRemote();
        }

        private void MnuFileRefresh_Click(object sender, EventArgs e)
        {
            LoadFolderContents(tvwFolders.SelectedNode, true);
        }

        private void MnuFileDeleteFolder_Click(object sender, EventArgs e)
        {
            DeleteFolder();
        }

        private void TvwFolders_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click selects the node first, so the folder context menu acts on the node
            // under the mouse.
            if (e.Button == MouseButtons.Right)
            {
                tvwFolders.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Walks up to the root of the selected node and checks whether the server still lists that
        /// path as an export destination, comparing case-insensitively. If it does not, the method
        /// reports it, reloads the tree from the same reply and closes the form when no
        /// destinations remain. It returns false in every case except a match.
        /// </summary>
        private bool CurrentDestinationExists()
        {
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  CurrentDestinationExists. Started.");
            if (tvwFolders.SelectedNode == null)
            {
                return false;
            }

            TreeNode node = tvwFolders.SelectedNode;
            while (node.Parent != null)
            {
                node = node.Parent;
            }

            CRequest reqExport = new CRequest();
            reqExport.ServerCommand = eCommand.eExportCommand;
            reqExport.AddParam("Operation", "GetExportDestinations");

            Parser parser = Server.SendRequest(reqExport);
            if (parser != null)
            {
                while (!parser.IsEOF())
                {
                    if (parser.Field("Path", "").ToLower() == node.Tag.ToString().ToLower())
                    {
                        return true;
                    }
                    parser.MoveNext();
                }
            }

            OnExportStatusMessageEvent(Languages.GetLanString("IDS_SELECTED_REMOTE_DEST_NOT_EXIST"));

            if (Visible)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_SELECTED_REMOTE_DEST_NOT_EXIST"),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Passing the reply avoids a second request, and LoadDestinations rewinds it with
            // MoveFirst before reading.
            LoadDestinations(parser);
            if (tvwFolders.Nodes.Count == 0)
            {
                if (Visible)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NO_EXPORT_DESTS_ON_SERVER"),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                OnExportStatusMessageEvent(Languages.GetLanString("IDS_NO_EXPORT_DESTS_ON_SERVER"));
                Close();
            }

            return false;
        }

        /// <summary>
        /// Selects the recorder for the path and closes its tray before reading the free space.
        /// Only IOException is handled: it is logged, reported as "burner not ready", and the
        /// method returns 0, so the caller's size check then fails for any non-empty selection.
        /// </summary>
        private long GetOpticalDiskFreeSpace(string path, ref bool cancelled)
        {
            long ret = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                m_burner.SetRecorder(path);
                m_burner.CloseTray(path);
                ret = m_burner.FreeDiscSpace;
            }
            catch (IOException ex)
            {
                _myLogger.FatalFormat("[frmRemoteExportBrowser]  GetOpticalDiskFreeSpace. IOException: {0}.", ex.Message);
                string msg = Languages.GetLanString("IDS_BURNER_NOT_READY");
                OnExportStatusMessageEvent(msg);
            }
            this.Cursor = Cursors.Default;
            return ret;
        }

        /// <summary>
        /// Runs after each downloaded file. A missing window, a failure or a cancel ends the batch
        /// at once. On success it records the cached file, updates its icon and starts the next
        /// queued job. When the queue is empty it runs the copy step of the chosen flow.
        /// </summary>
        private void ExportFinishedEventTriggered()
        {
            _myLogger.InfoFormat("[frmRemoteExportBrowser]  ExportFinishedEventTriggered. Started.");
            if (FileDownloaderWindow == null || FileDownloaderWindow.IsDisposed)
            {
                OnExportingFinishedEvent();
                return;
            }

            IsCancelled = FileDownloaderWindow.IsCancelled;
            if (!FileDownloaderWindow.IsSucceeded || IsCancelled)
            {
                OnExportingFinishedEvent();
                return;
            }

            string sourcePath = FileDownloaderWindow.RemotePath;
            string sTempFileName = FileDownloaderWindow.LocalPath;
            string filename = GetFileName(sTempFileName);
            // Keyed by bare name, because the copy and burn steps look files up by the names in
            // FileNamesPerDestination.
            DownloadedFilePaths[filename] = sTempFileName;
            m_allDownloadedFiles[sourcePath] = sTempFileName;

            BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
            {
                if (lvwFiles.Items.ContainsKey(sourcePath))
                {
                    lvwFiles.Items[sourcePath].ImageKey = GetFileIconKey(sourcePath);
                }
            }));

            // Later jobs use downloadServer, the server the batch started on, not Server, which
            // changes if the user displays another server in the meantime.
            DownloadJob newDownloadJob = FetchNewDownloadJob(downloadServer);
            if (newDownloadJob != null)
            {
                _myLogger.InfoFormat("[frmRemoteExportBrowser]  ExportFinishedEventTriggered. Start to DownloadFile.");
                DownloadFile(newDownloadJob, downloadServer);
            }
            else if (DownloadedFilePaths != null)
            {
                _isDownloadSucceeded = true;
                // The downloader is hidden but kept, because HandleEnding still reads its
                // RemotePath and LocalPath, which hold the last file.
                FileDownloaderWindow.Hide();
                if (_isDownloadToLocalDestination)
                {
                    _myLogger.InfoFormat("[frmRemoteExportBrowser]  ExportFinishedEventTriggered. Start to download to LocalDestination.");
                    // The order matters: the burn needs _isCopySucceeded from the copy step, and
                    // HandleEnding combines both results.
                    CopyToLocalDestinations();
                    BurnCdDestinations();
                    HandleEnding();
                    FileDownloaderWindow.ReleaseAllComReferences();
                }
                else
                {
                    int fileIndex = 1;
                    int totalFiles = DownloadedFilePaths.Count;
                    // success starts false when nothing was downloaded, so an empty batch ends as
                    // unsuccessful.
                    bool success = DownloadedFilePaths.Count > 0;
                    string strProgressCaption = Languages.GetLanString("IDS_COPYING_FILE_TO_LOCAL_FOLDER") + "...";
                    bool isCdDrive = DriveInfo.GetDrives().Any(d =>
                        d.DriveType == DriveType.CDRom && Folder.Substring(0, 3).CompareTo(d.Name) == 0);

                    _myLogger.InfoFormat("[frmRemoteExportBrowser]  ExportFinishedEventTriggered. Start to download to Computer, isCdDrive: {0}.", isCdDrive);
                    // A folder on a CD-ROM drive becomes a single disc destination holding every
                    // downloaded file. The copy step is marked done so that BurnCdDestinations
                    // will run.
                    if (isCdDrive)
                    {
                        var cdDestination = new CDestination
                        {
                            DriveType = DestinationDriveType.eCDR_DVDR,
                            Path = Folder,
                            RootPath = Folder.Substring(0, 3)
                        };
                        var fileNamesPerDestination = new Dictionary<CDestination, List<string>>
                        {
                            {cdDestination, DownloadedFilePaths.Keys.ToList()}
                        };

                        FileNamesPerDestination = fileNamesPerDestination;
                        _isWithCdDvdDestinations = false;
                        if (fileNamesPerDestination.Keys.Any())
                        {
                            _isWithCdDvdDestinations = fileNamesPerDestination.Keys.Any(dest => dest.DriveType == DestinationDriveType.eCDR_DVDR);
                        }

                        _isCopySucceeded = true;
                        _isBurnSucceeded = false;
                        BurnCdDestinations();
                        success = success && _isBurnSucceeded;
                    }
                    else
                    {
                        // Other folders are copied by the downloader window one file at a time.
                        // This loop polls IsCopyFinished and pumps messages with
                        // Application.DoEvents so the UI keeps working, and reports copy progress
                        // every fifth poll.
                        int nTotal = DownloadedFilePaths.Keys.Count;

                        FilesToCopySum = nTotal;
                        CurrentCopyIndex = 0;
                        foreach (string fileName in DownloadedFilePaths.Keys)
                        {
                            string destFileName = Folder + fileName;
                            FileDownloaderWindow.InitDownloadParams();
                            FileDownloaderWindow.CopyFile(
                                DownloadedFilePaths[fileName], destFileName, fileIndex++, totalFiles, strProgressCaption);

                            CurrentCopyIndex++;
                            long idx = 0;
                            while (!FileDownloaderWindow.IsCopyFinished)
                            {
                                if ((idx % 5) == 0)
                                {
                                    int pvalue = FileDownloaderWindow.CopyProgress;
                                    OnExportCopyProgressChangedEvent(pvalue, CurrentCopyIndex, FilesToCopySum);
                                }

                                Application.DoEvents();
                                idx++;
                            }

                            OnExportCopyProgressChangedEvent(100, CurrentCopyIndex, FilesToCopySum);
                            // success reflects the latest copy, and the first failure stops the
                            // remaining files.
                            success = FileDownloaderWindow.IsCopySuccess;
                            if (!success)
                            {
                                break;
                            }
                        }
                    }

                    IsSuccessfully = success;
                    IsCancelled = FileDownloaderWindow.IsCancelled;
                    OnExportingFinishedEvent();
                }
            }
        }

        private void ExportStartedEventTriggered()
        {
            // Only the start of the first file raises ExportStartedEvent, so listeners see a
            // single start per batch.
            if (CurrentDownloadIndex == 1)
            {
                OnExportStartedEvent();
            }
        }

        private void ExportProgressChangedEventTriggered(int progress)
        {
            // Downloader progress is re-raised with the batch counters. Example: 40% on the second
            // of three files gives (40, 2, 3).
            OnExportProgressChangedEvent(progress, CurrentDownloadIndex, FilesToDownloadSum);
        }

        private void ExportStatusMessageEventTriggered(string message)
        {
            OnExportStatusMessageEvent(message);
        }

        /// <summary>
        /// Shows the destination chooser for a copy export and returns what was picked from its
        /// remote or local list. One specific COM error code is shown as a cannot-create-temp-file
        /// message, and the method then returns whatever the chooser holds. Any other COM error is
        /// rethrown.
        /// </summary>
        private List<CDestination> GetDestinations(bool remoteDestinations)
        {
            CDestinationChooser chooser = new CDestinationChooser();
            InitializeDestChooser(chooser, remoteDestinations);

            chooser.DefaultFileName = Languages.GetLanString("IDS_KEEP_ORIGINAL_FILE_NAME");
            chooser.LocalDestinationsVisible = !remoteDestinations;
            chooser.m_bPreserveFilename = true;
            chooser.OtherDestinationAvailable = (bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<DestinationsSettings>().EnableOtherDestination;

            ATLCANNEDFEEDCLIENTLib.eExportType exportType = ATLCANNEDFEEDCLIENTLib.eExportType.eCopyFile;
            DialogResult answer = DialogResult.None;
            List<CDestination> clientDestinations = new List<CDestination>();
            bool showExportSummary = false;
            string burnDataDisk = string.Empty;
            bool closeOpeningForm = false;
            try
            {
                chooser.ChooseDestinations(exportType, ref clientDestinations, ref answer,
                    showExportSummary, burnDataDisk, closeOpeningForm, false);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (ex.ErrorCode == -2146827807)
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_CLIENT_CANT_CREATE_TEMP_FILE"),
                                    Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    throw;
                }
            }

            List<CDestination> destinations = new List<CDestination>();
            if (remoteDestinations)
            {
                destinations.AddRange(chooser.SelectedRemoteDestinations.Cast<CDestination>());
            }
            else
            {
                destinations.AddRange(chooser.SelectedDestinations.Cast<CDestination>());
            }

            return destinations;
        }

        private void InitializeDestChooser(CDestinationChooser chooser, bool showServerLocalExports)
        {
            DestinationChooserHelper.SetupDestinationBase(chooser);

            // Remote destinations are offered only when asked for, and only if the server supports
            // server-side export, is not the local server and grants the permission checked here.
            if (showServerLocalExports && Server.ServerLocalExportSupported && !Server.IsLocalServer() &&
                Server.HasPermission(11100))
            {
                chooser.SetRemoteServer(Server.RemoteServer, Server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                    Server.UseEncryption);
            }
        }

        private void FrmRemoteExportBrowser_Activated(object sender, EventArgs e)
        {
            BringToFront();
        }

        private void FrmRemoteExportBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, so Display can reuse it.
            e.Cancel = true;
            Hide();
            // The shown server's cache is kept only while a batch from that same server is still
            // running; otherwise it is deleted.
            if ((!IsExportingRunning(false)) || (Server != downloadServer))
            {
                ClearCacheFolder(Server);
            }
        }

        private void FrmRemoteExportBrowser_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On a real close, the free-space burner is cancelled and dropped, and the entire
            // cache root is deleted.
            if (m_burner != null)
            {
                m_burner.CancelBurn();
                m_burner = null;
            }

            ClearCacheFolder(null); // Remove the whole folder
        }

        private void FrmRemoteExportBrowser_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            gbFolders.Text = Languages.GetLanString("IDS_REMOTE_DESTINATIONS");
            gbFiles.Text = Languages.GetLanString("IDS_FILES");

            mnuFile.Text = Languages.GetLanString("IDS_MDIMNUFILE");

            mnuFileDownloadLocal.Text = Languages.GetLanString("IDS_DOWNLOAD_LOCAL_DESTS");
            mnuFileDownloadComputer.Text = Languages.GetLanString("IDS_DOWNLOAD_MY_COMPUTER");
            mnuFileDeleteFiles.Text = Languages.GetLanString("IDS_DELETE_FILES_FROM_REMOTE_SERVER");
            mnuFileDeleteFolder.Text = Languages.GetLanString("IDS_DELETE_FOLDER_REMOTE_SERVER");
            mnuFileCopyRemote.Text = Languages.GetLanString("IDS_COPY_ON_REMOTE_SERVER");
            mnuFileRefresh.Text = Languages.GetLanString("IDS_REFRESH");
            mnuFileSelectAll.Text = Languages.GetLanString("IDS_SELECT_ALL");
            mnuFileClose.Text = Languages.GetLanString("IDS_CLOSE");

            contextMenuDownloadLocal.Text = Languages.GetLanString("IDS_DOWNLOAD_LOCAL_DESTS");
            contextMenuDownloadComputer.Text = Languages.GetLanString("IDS_DOWNLOAD_MY_COMPUTER");
            contextMenuDeleteFiles.Text = Languages.GetLanString("IDS_DELETE_FILES_FROM_REMOTE_SERVER");
            contextMenuCopyRemote.Text = Languages.GetLanString("IDS_COPY_ON_REMOTE_SERVER");
            contextMenuRefresh.Text = Languages.GetLanString("IDS_REFRESH");
            contextMenuRefreshFolder.Text = Languages.GetLanString("IDS_REFRESH");
            contextMenuSelectAll.Text = Languages.GetLanString("IDS_SELECT_ALL");
            contextMenuDeleteFolder.Text = Languages.GetLanString("IDS_DELETE_FOLDER_REMOTE_SERVER");
        }

        protected override void LoadResourceIcons()
        {
            this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "export_ico");
            // The folder image list is reloaded from the theme, and the keys set in
            // InitializeComponent are what the tree handlers look up.
            VigilThemeManager.LoadResourceIconsForImageList(ref ilsFolders);
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ilsFolders;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList ilsFiles;
        private System.Windows.Forms.GroupBox gbFolders;
        private Vigil.Gui.Controls.VigilTreeView tvwFolders;
        private System.Windows.Forms.GroupBox gbFiles;
        private Vigil.Gui.Controls.VigilListView lvwFiles;
        private System.Windows.Forms.ContextMenuStrip contextMenuFiles;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDownloadLocal;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDeleteFiles;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileClose;
        private System.Windows.Forms.ToolStripMenuItem mnuFileDownloadLocal;
        private System.Windows.Forms.ToolStripMenuItem mnuFileDeleteFiles;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem contextMenuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopyRemote;
        private System.Windows.Forms.ToolStripMenuItem mnuFileCopyRemote;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRefresh;
        private System.Windows.Forms.ToolStripMenuItem contextMenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuFileDeleteFolder;
        private System.Windows.Forms.ContextMenuStrip contextMenuFolders;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDeleteFolder;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDownloadComputer;
        private System.Windows.Forms.ToolStripMenuItem mnuFileDownloadComputer;
        private System.Windows.Forms.ToolStripMenuItem contextMenuRefreshFolder;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The image keys set here must match GetDriveIconKey, the Folder, OpenFolder and Loading
        /// keys used by the tree handlers, and the extension keys built by GetFileIconKey.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteExportBrowser));
            this.ilsFolders = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbFolders = new System.Windows.Forms.GroupBox();
            this.tvwFolders = new Vigil.Gui.Controls.VigilTreeView();
            this.contextMenuFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuRefreshFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.gbFiles = new System.Windows.Forms.GroupBox();
            this.lvwFiles = new Vigil.Gui.Controls.VigilListView();
            this.contextMenuFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuDownloadLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDownloadComputer = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDeleteFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopyRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ilsFiles = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileDownloadLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileDownloadComputer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileDeleteFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileCopyRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbFolders.SuspendLayout();
            this.contextMenuFolders.SuspendLayout();
            this.gbFiles.SuspendLayout();
            this.contextMenuFiles.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilsFolders
            // 
            this.ilsFolders.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilsFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsFolders.ImageStream")));
            this.ilsFolders.TransparentColor = System.Drawing.Color.Transparent;
            this.ilsFolders.Images.SetKeyName(0, "NetworkDrive");
            this.ilsFolders.Images.SetKeyName(1, "LocalDrive");
            this.ilsFolders.Images.SetKeyName(2, "CDDrive");
            this.ilsFolders.Images.SetKeyName(3, "RemovableDrive");
            this.ilsFolders.Images.SetKeyName(4, "OpenFolder");
            this.ilsFolders.Images.SetKeyName(5, "Folder");
            this.ilsFolders.Images.SetKeyName(6, "Loading");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(12, 27);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbFolders);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbFiles);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(754, 418);
            this.splitContainer1.SplitterDistance = 253;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.TabStop = false;
            // 
            // gbFolders
            // 
            this.gbFolders.Controls.Add(this.tvwFolders);
            this.gbFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFolders.Location = new System.Drawing.Point(0, 0);
            this.gbFolders.Name = "gbFolders";
            this.gbFolders.Size = new System.Drawing.Size(253, 418);
            this.gbFolders.TabIndex = 3;
            this.gbFolders.TabStop = false;
            this.gbFolders.Text = "_Folders";
            // 
            // tvwFolders
            // 
            this.tvwFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvwFolders.ContextMenuStrip = this.contextMenuFolders;
            this.tvwFolders.HideSelection = false;
            this.tvwFolders.ImageIndex = 0;
            this.tvwFolders.ImageList = this.ilsFolders;
            this.tvwFolders.Location = new System.Drawing.Point(6, 20);
            this.tvwFolders.Name = "tvwFolders";
            this.tvwFolders.SelectedImageIndex = 0;
            this.tvwFolders.Size = new System.Drawing.Size(241, 392);
            this.tvwFolders.TabIndex = 3;
            this.tvwFolders.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.TvwFolders_AfterCollapse);
            this.tvwFolders.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TvwFolders_AfterExpand);
            this.tvwFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvwFolders_AfterSelect);
            this.tvwFolders.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvwFolders_NodeMouseClick);
            this.tvwFolders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TvwFolders_KeyDown);
            // 
            // contextMenuFolders
            // 
            this.contextMenuFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuDeleteFolder,
            this.contextMenuRefreshFolder});
            this.contextMenuFolders.Name = "contextMenuFolders";
            this.contextMenuFolders.Size = new System.Drawing.Size(149, 48);
            // 
            // contextMenuDeleteFolder
            // 
            this.contextMenuDeleteFolder.Name = "contextMenuDeleteFolder";
            this.contextMenuDeleteFolder.Size = new System.Drawing.Size(148, 22);
            this.contextMenuDeleteFolder.Text = "_Delete Folder";
            this.contextMenuDeleteFolder.Click += new System.EventHandler(this.ContextMenuDeleteFolder_Click);
            // 
            // contextMenuRefreshFolder
            // 
            this.contextMenuRefreshFolder.Name = "contextMenuRefreshFolder";
            this.contextMenuRefreshFolder.Size = new System.Drawing.Size(148, 22);
            this.contextMenuRefreshFolder.Text = "_Refresh";
            this.contextMenuRefreshFolder.Click += new System.EventHandler(this.ContextMenuRefreshFolder_Click);
            // 
            // gbFiles
            // 
            this.gbFiles.Controls.Add(this.lvwFiles);
            this.gbFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFiles.Location = new System.Drawing.Point(0, 0);
            this.gbFiles.Name = "gbFiles";
            this.gbFiles.Size = new System.Drawing.Size(497, 418);
            this.gbFiles.TabIndex = 1;
            this.gbFiles.TabStop = false;
            this.gbFiles.Text = "_Files";
            // 
            // lvwFiles
            // 
            this.lvwFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwFiles.ContextMenuStrip = this.contextMenuFiles;
            this.lvwFiles.LargeImageList = this.ilsFiles;
            this.lvwFiles.Location = new System.Drawing.Point(6, 20);
            this.lvwFiles.Name = "lvwFiles";
            this.lvwFiles.OwnerDraw = true;
            this.lvwFiles.Size = new System.Drawing.Size(485, 392);
            this.lvwFiles.TabIndex = 1;
            this.lvwFiles.UseCompatibleStateImageBehavior = false;
            this.lvwFiles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.LvwFiles_ItemSelectionChanged);
            this.lvwFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvwFiles_KeyDown);
            this.lvwFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvwFiles_MouseDoubleClick);
            // 
            // contextMenuFiles
            // 
            this.contextMenuFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuDownloadLocal,
            this.contextMenuDownloadComputer,
            this.contextMenuDeleteFiles,
            this.contextMenuCopyRemote,
            this.toolStripMenuItem3,
            this.contextMenuRefresh,
            this.contextMenuSelectAll});
            this.contextMenuFiles.Name = "contextMenu";
            this.contextMenuFiles.Size = new System.Drawing.Size(247, 142);
            // 
            // contextMenuDownloadLocal
            // 
            this.contextMenuDownloadLocal.Name = "contextMenuDownloadLocal";
            this.contextMenuDownloadLocal.Size = new System.Drawing.Size(246, 22);
            this.contextMenuDownloadLocal.Text = "_Download to Local Destinations";
            this.contextMenuDownloadLocal.Click += new System.EventHandler(this.ContextMenuDownloadLocal_Click);
            // 
            // contextMenuDownloadComputer
            // 
            this.contextMenuDownloadComputer.Name = "contextMenuDownloadComputer";
            this.contextMenuDownloadComputer.Size = new System.Drawing.Size(246, 22);
            this.contextMenuDownloadComputer.Text = "_Download to My Computer";
            this.contextMenuDownloadComputer.Click += new System.EventHandler(this.ContextMenuDownloadComputer_Click);
            // 
            // contextMenuDeleteFiles
            // 
            this.contextMenuDeleteFiles.Name = "contextMenuDeleteFiles";
            this.contextMenuDeleteFiles.Size = new System.Drawing.Size(246, 22);
            this.contextMenuDeleteFiles.Text = "_Delete";
            this.contextMenuDeleteFiles.Click += new System.EventHandler(this.ContextMenuDeleteFiles_Click);
            // 
            // contextMenuCopyRemote
            // 
            this.contextMenuCopyRemote.Name = "contextMenuCopyRemote";
            this.contextMenuCopyRemote.Size = new System.Drawing.Size(246, 22);
            this.contextMenuCopyRemote.Text = "_Copy on Remote Server";
            this.contextMenuCopyRemote.Click += new System.EventHandler(this.ContextMenuCopyRemote_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(243, 6);
            // 
            // contextMenuRefresh
            // 
            this.contextMenuRefresh.Name = "contextMenuRefresh";
            this.contextMenuRefresh.Size = new System.Drawing.Size(246, 22);
            this.contextMenuRefresh.Text = "_Refresh";
            this.contextMenuRefresh.Click += new System.EventHandler(this.ContextMenuRefresh_Click);
            // 
            // contextMenuSelectAll
            // 
            this.contextMenuSelectAll.Name = "contextMenuSelectAll";
            this.contextMenuSelectAll.Size = new System.Drawing.Size(246, 22);
            this.contextMenuSelectAll.Text = "_Select All";
            this.contextMenuSelectAll.Click += new System.EventHandler(this.ContextMenuSelectAll_Click);
            // 
            // ilsFiles
            // 
            this.ilsFiles.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilsFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsFiles.ImageStream")));
            this.ilsFiles.TransparentColor = System.Drawing.Color.Transparent;
            this.ilsFiles.Images.SetKeyName(0, "jpg");
            this.ilsFiles.Images.SetKeyName(1, "jpg_downloaded");
            this.ilsFiles.Images.SetKeyName(2, "bmp");
            this.ilsFiles.Images.SetKeyName(3, "bmp_downloaded");
            this.ilsFiles.Images.SetKeyName(4, "mjp");
            this.ilsFiles.Images.SetKeyName(5, "mjp_downloaded");
            this.ilsFiles.Images.SetKeyName(6, "avi");
            this.ilsFiles.Images.SetKeyName(7, "avi_downloaded");
            this.ilsFiles.Images.SetKeyName(8, "txt");
            this.ilsFiles.Images.SetKeyName(9, "txt_downloaded");
            this.ilsFiles.Images.SetKeyName(10, "wav");
            this.ilsFiles.Images.SetKeyName(11, "wav_downloaded");
            this.ilsFiles.Images.SetKeyName(12, "folder");
            this.ilsFiles.Images.SetKeyName(13, "mp4");
            this.ilsFiles.Images.SetKeyName(14, "mp4_downloaded");
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(778, 24);
            this.menuStrip.TabIndex = 3;
            this.menuStrip.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileDownloadLocal,
            this.mnuFileDownloadComputer,
            this.mnuFileDeleteFiles,
            this.mnuFileDeleteFolder,
            this.mnuFileCopyRemote,
            this.toolStripMenuItem1,
            this.mnuFileRefresh,
            this.mnuFileSelectAll,
            this.toolStripMenuItem2,
            this.mnuFileClose});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(42, 20);
            this.mnuFile.Text = "_File";
            // 
            // mnuFileDownloadLocal
            // 
            this.mnuFileDownloadLocal.Name = "mnuFileDownloadLocal";
            this.mnuFileDownloadLocal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuFileDownloadLocal.Size = new System.Drawing.Size(312, 22);
            this.mnuFileDownloadLocal.Text = "_Download to Local Destinations";
            this.mnuFileDownloadLocal.Click += new System.EventHandler(this.MnuFileDownloadLocal_Click);
            // 
            // mnuFileDownloadComputer
            // 
            this.mnuFileDownloadComputer.Name = "mnuFileDownloadComputer";
            this.mnuFileDownloadComputer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.mnuFileDownloadComputer.Size = new System.Drawing.Size(312, 22);
            this.mnuFileDownloadComputer.Text = "_Download to My Computer";
            this.mnuFileDownloadComputer.Click += new System.EventHandler(this.MnuFileDownloadComputer_Click);
            // 
            // mnuFileDeleteFiles
            // 
            this.mnuFileDeleteFiles.Name = "mnuFileDeleteFiles";
            this.mnuFileDeleteFiles.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuFileDeleteFiles.Size = new System.Drawing.Size(312, 22);
            this.mnuFileDeleteFiles.Text = "_Delete Files from Remote Server";
            this.mnuFileDeleteFiles.Click += new System.EventHandler(this.MnuFileDeleteFiles_Click);
            // 
            // mnuFileDeleteFolder
            // 
            this.mnuFileDeleteFolder.Name = "mnuFileDeleteFolder";
            this.mnuFileDeleteFolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete)));
            this.mnuFileDeleteFolder.Size = new System.Drawing.Size(312, 22);
            this.mnuFileDeleteFolder.Text = "_Delete Folder from Remote Server";
            this.mnuFileDeleteFolder.Click += new System.EventHandler(this.MnuFileDeleteFolder_Click);
            // 
            // mnuFileCopyRemote
            // 
            this.mnuFileCopyRemote.Name = "mnuFileCopyRemote";
            this.mnuFileCopyRemote.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuFileCopyRemote.Size = new System.Drawing.Size(312, 22);
            this.mnuFileCopyRemote.Text = "_Copy on Remote Server";
            this.mnuFileCopyRemote.Click += new System.EventHandler(this.MnuFileCopyRemote_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(309, 6);
            // 
            // mnuFileRefresh
            // 
            this.mnuFileRefresh.Name = "mnuFileRefresh";
            this.mnuFileRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuFileRefresh.Size = new System.Drawing.Size(312, 22);
            this.mnuFileRefresh.Text = "_Refresh";
            this.mnuFileRefresh.Click += new System.EventHandler(this.MnuFileRefresh_Click);
            // 
            // mnuFileSelectAll
            // 
            this.mnuFileSelectAll.Name = "mnuFileSelectAll";
            this.mnuFileSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuFileSelectAll.Size = new System.Drawing.Size(312, 22);
            this.mnuFileSelectAll.Text = "_Select All";
            this.mnuFileSelectAll.Click += new System.EventHandler(this.MnuFileSelectAll_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(309, 6);
            // 
            // mnuFileClose
            // 
            this.mnuFileClose.Name = "mnuFileClose";
            this.mnuFileClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
            this.mnuFileClose.Size = new System.Drawing.Size(312, 22);
            this.mnuFileClose.Text = "_Close";
            this.mnuFileClose.Click += new System.EventHandler(this.MnuFileClose_Click);
            // 
            // frmRemoteExportBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 457);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(590, 310);
            this.Name = "frmRemoteExportBrowser";
            this.Text = "_Exports";
            this.Activated += new System.EventHandler(this.FrmRemoteExportBrowser_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRemoteExportBrowser_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRemoteExportBrowser_FormClosed);
            this.Load += new System.EventHandler(this.FrmRemoteExportBrowser_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbFolders.ResumeLayout(false);
            this.contextMenuFolders.ResumeLayout(false);
            this.gbFiles.ResumeLayout(false);
            this.contextMenuFiles.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
