/*
 * Keeps small previews of alarm images in the first column of an alarm grid, and opens a full-size
 * copy in a separate window. When the alarm manager reports a received image, the handler copies
 * the file into a local cache folder under a new name, scales it to a grid icon and records it per
 * alarm key in a dictionary of ThumbnailInfo entries. Each entry's state decides what the grid
 * cell shows, its tooltip, its row height and what a click does. Entries are evicted oldest-first
 * when the cached files exceed the size limit. InitThumbnailFileCache must run before any image
 * can be stored, because the handler ignores images while no folder or size is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Utils;
using BriraZo;
using ATLALARMSLib;
using ATLLIVEFEEDCLIENTLib;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Alarms
{
    /// <summary>
    /// Works in two roles: as a resizable window that shows one full-size image, and as the manager
    /// of the grid's thumbnail column through the public cell handlers and RenderGridThumbnail.
    /// </summary>
    internal class ThumbnailForm : FormVigilBase
    {
        private static readonly ILogger _logger = LogService.GetLogger();
        /// <summary>
        /// Size of the grid icon. A row that shows a thumbnail is made 16 pixels taller than this,
        /// which gives 76 pixels.
        /// </summary>
        private static Size thumbnailSize = new Size(88, 60);
        private const int PADDING = 8;

        #region Events

        /// <summary>
        /// Raised by DoClick when an alarm's server is known but the user lacks permission. The
        /// second argument passed is the server's current LoggedOn value.
        /// </summary>
        public delegate void LogonToServerHandler(CServer srv, bool bShowLoginPrompt);
        public event LogonToServerHandler LogonToServer;

        #endregion

        #region Controls

        private IContainer components;
        public ToolTip ToolTipMain;
        public Timer tmrDelayedClick;
        public ImageList ilsThumbnailIcons;
        public PictureBox img;

        #endregion

        #region Properties

        public AlarmGrid AlarmGrid { get; set; }
        public CServers DVRServers { get; set; }

        private AlarmManager alarmManager;

        /// <summary>
        /// The setter moves the ThumbnailReceived subscription from the old manager to the new one,
        /// so only one manager feeds this form and assigning the same manager again does not add a
        /// second handler.
        /// </summary>
        public AlarmManager AlarmManager
        {
            get { return alarmManager; }
            set
            {
                if (alarmManager != null)
                    alarmManager.ThumbnailReceived -= AlarmManager_ThumbnailReceived;
                alarmManager = value;
                if (alarmManager != null)
                    alarmManager.ThumbnailReceived += AlarmManager_ThumbnailReceived;
            }
        }

        /// <summary>
        /// Keyed by alarm key. Only alarms that have an entry here can hold a stored state; for all
        /// other alarms, GetThumbnailState works out the state from permissions each time.
        /// </summary>
        private readonly Dictionary<string, ThumbnailInfo> thumbnails = new Dictionary<string, ThumbnailInfo>();

        /// <summary>
        /// Set only while a received thumbnail is being handled. RenderGridThumbnail and
        /// CurrentThumbnailFileName read it to recognise that alarm.
        /// </summary>
        private Alarm currentThumbnailAlarm;
        private Image thumbnailImage;

        private int mouseClickRow = -1;
        private int mouseClickCol = -1;

        /// <summary>
        /// Upper limit on the summed sizes of the cached image files. A value of zero disables
        /// storing thumbnails altogether.
        /// </summary>
        private long imageFileCacheSize = 1024 * 1024 * 1024; //1 GB default
        private string imageFileCacheFolder = "";

        #endregion

        public ThumbnailForm()
        {
            InitializeComponent();
            InitializeVigilForm(false);
            // Set after InitializeComponent so it overrides the designer's background colour.
            BackColor = Color.Black;
        }

        /// <summary>
        /// Shows a full-size image with a caption. A null or zero-height picture is ignored, which
        /// also keeps the aspect-ratio divisions below from dividing by zero.
        /// </summary>
        public void Display(Alarm oAlarm, Image pic)
        {
            if (pic == null || pic.Height == 0)
                return;

            if (oAlarm == null)
                Text = Languages.GetLanString("IDS_SHOW_PREVIEW");
            else
                Text = $"{oAlarm.AlarmTypeString} - {oAlarm.AlarmInputString} - {oAlarm.ServerString}";

            img.Image = pic;
            ToolTipMain.SetToolTip(img, Text);

            // Sizing runs only when the window is hidden, so a window that is already open keeps
            // the size the user gave it.
            if (!Visible)
            {
                // From Minimized to Normal
                WindowState = FormWindowState.Normal;

                var scrn = Screen.FromControl(this);

                // Compares the aspect ratio of the screen's working area with that of the image.
                // For example, on a 1920x1080 area (ratio 1.78), a 400x800 image (ratio 0.5) takes
                // the else branch: Height becomes 800 and Width becomes 400.
                double dSR = (double)scrn.WorkingArea.Width / (double)scrn.WorkingArea.Height;
                double dIR = (double)pic.Width / (double)pic.Height;

                if (dIR >= dSR)
                {
                    // image is wider than screen
                    // size to screen width initially
                    Width = Math.Min(pic.Width, scrn.WorkingArea.Width);
                    Height = (int)(Width / dIR);
                }
                else
                {
                    // otherwise
                    // image is higher than screen
                    // size to screen height initially
                    Height = Math.Min(pic.Height, scrn.WorkingArea.Height);
                    Width = (int)(Height * dIR);
                }

                CenterToScreen();
            }

            // Runs whether or not the window was resized above, so the new picture is fitted to
            // the current client area.
            ResizeImage();

            if (!Visible)
            {
                // From Hidden to Visible
                Show(Program.MainForm);
            }

            if (WindowState == FormWindowState.Minimized)
            {
                // From Minimized to Normal
                WindowState = FormWindowState.Normal;
            }

            // bring it to front
            BringToFront();
        }

        /// <summary>
        /// Sets the cache folder and converts the megabyte limit to bytes, for example 512 MB gives
        /// 536870912. Any folder left from earlier is deleted recursively; failures such as a
        /// missing folder are ignored.
        /// </summary>
        public void InitThumbnailFileCache(string cacheFolder, int cacheSizeMB)
        {
            imageFileCacheFolder = cacheFolder;
            imageFileCacheSize = (long)cacheSizeMB * 1024 * 1024;
            
            try
            {
                // delete existing cache folder
                Directory.Delete(imageFileCacheFolder, true);
            }
            catch { }
        }

        /// <summary>
        /// Hides the window instead of closing it when the user closes it, so the same instance can
        /// be shown again by Display. Closes for any other reason go ahead.
        /// </summary>
        private void ThumbnailForm_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
        {
            if (eventArgs.CloseReason == CloseReason.UserClosing)
            {
                Visible = false;
                eventArgs.Cancel = true;
            }
        }

        private void ThumbnailForm_Resize(object eventSender, EventArgs eventArgs)
        {
            if (WindowState != FormWindowState.Minimized)
                ResizeImage();
        }

        /// <summary>
        /// Fits the picture box to the client area with its aspect ratio kept, then centres it. For
        /// example, a 300x150 client (ratio 2) with a 4:3 image takes the first branch: 150 high,
        /// 200 wide, left 50, top 0.
        /// </summary>
        private void ResizeImage()
        {
            if (IsDisposed || img == null || img.Image == null)
                return;

            // Hidden while it is moved and resized, then shown again at the end.
            img.Visible = false;

            // Math.Max keeps a zero-height client area from causing a division by zero.
            double dSR = (double)ClientRectangle.Width / Math.Max(1, ClientRectangle.Height);
            double dIR = (double)img.Image.Width / img.Image.Height;

            if (dSR > dIR)
            {
                // screen is wider
                // size to screen height
                img.Height = ClientRectangle.Height;
                img.Width = (int)(dIR * ClientRectangle.Height);
            }
            else
            {
                // screen is higher
                // size to screen width
                img.Width = ClientRectangle.Width;
                img.Height = (int)(ClientRectangle.Width / dIR);
            }

            // center
            img.Left = (ClientRectangle.Width - img.Width) / 2;
            img.Top = (ClientRectangle.Height - img.Height) / 2;
			
            img.Visible = true;
        }

        /// <summary>
        /// True for digital input alarms that list no cameras. These alarms never get a thumbnail
        /// state.
        /// </summary>
        private bool IsAlarm_InputAudioOnly(IAlarm oAlarm)
        {
            return (oAlarm.CameraNumbers.Length <= 0 && oAlarm.AlarmType == EnumAlarmType.atDigitalInputAlarm);
        }

        /// <summary>
        /// Handles an image the alarm manager has received. The alarm's CustomText holds the path
        /// of the received file.
        /// </summary>
        private void AlarmManager_ThumbnailReceived(IAlarm oAlarm)
        {
            if (oAlarm == null || string.IsNullOrEmpty(imageFileCacheFolder) || imageFileCacheSize == 0)
                return;

            var key = oAlarm.Key;
            if (!thumbnails.ContainsKey(key))
                thumbnails[key] = new ThumbnailInfo(key);

            currentThumbnailAlarm = (Alarm)oAlarm;
            // The previous state is kept so that an alarm whose thumbnail was already cached can
            // get back its collapsed or expanded state.
            var tempState = GetThumbnailState((Alarm)oAlarm);

            // Marked as failed first, so every path below that does not store an image leaves the
            // alarm in the failed state.
            SetThumbnailState((Alarm)oAlarm, EnumThumbnailState.FailedThumbnail);

            var fileName = CurrentThumbnailFileName();
            // The alarm is looked up again in the grid by key. If the grid no longer has it, the
            // state calls below do nothing because they ignore null.
            oAlarm = (Alarm)AlarmGrid.GetAlarmItem(oAlarm.Key);

            if (fileName.Length > 0 && AlarmGrid.DataTableContains(key))
            {
                if (HasThumbnail(key))
                {
                    // already has cached thumbnail, ignore this one
                    SetThumbnailState((Alarm)oAlarm, (tempState == EnumThumbnailState.HasCollapsedThumbnail) ? EnumThumbnailState.HasCollapsedThumbnail : EnumThumbnailState.HasThumbnail);
                }
                else
                {
                    Image image = null;
                    string fileNameDst = "";
                    long fileNameDstSize = 0;
	                try
	                {
                        // HACK - the following code opens the file, pulls image, and saves it to a tmp file.
                        // The atl returned tmp file is opening the latest tmp file for each image, which causes
                        // async loads of each thumbnail in this collection to possibly retreive the latest one
                        // instead of the actual one it was supposed to grab.
	                    if (File.Exists(fileName))
	                    {
	                        if (!Directory.Exists(imageFileCacheFolder))
	                            Directory.CreateDirectory(imageFileCacheFolder);

	                        // A new GUID name per copy keeps the images of different alarms in
	                        // separate files.
	                        fileNameDst = Path.Combine(imageFileCacheFolder, Guid.NewGuid().ToString());
	                        File.Copy(fileName, fileNameDst, true);
	                        fileNameDstSize = new FileInfo(fileNameDst).Length;

	                        // The image is loaded from the cached copy, which stays on disk and is
	                        // opened again at full size on a double click.
	                        image = Image.FromFile(fileNameDst);
	                    }
	                }
	                catch(Exception ex)
	                {
	                    _logger.ErrorFormat("Server Alarm Thumbnail tmp file not found: {0}", ex);
	                }

	                if (image != null)
                    {
                        thumbnails[key].ImageFile = fileNameDst;
                        thumbnails[key].ImageFileSize = fileNameDstSize;

                        // Scales the loaded image to the 88x60 grid icon. Under a right-to-left UI
                        // culture the icon is mirrored horizontally.
                        var oBitmap = new Bitmap(thumbnailSize.Width, thumbnailSize.Height);

	                    using (var oGraphics = Graphics.FromImage(oBitmap))
	                        oGraphics.DrawImage(image, 0, 0, oBitmap.Width, oBitmap.Height);

                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            oBitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);

	                    // Setting ThumbImage records the load time that eviction uses to find the
	                    // oldest entry.
	                    thumbnails[key].ThumbImage = oBitmap;

	                    SetThumbnailState((Alarm)oAlarm, EnumThumbnailState.HasThumbnail);

	                    // Evicts one entry per pass until the total file size fits the limit. Each
	                    // pass picks the entry with a file that was loaded earliest, replaces it
	                    // with an empty entry in the NeedsThumbnail state and redraws its row.
	                    // Disposing the old entry deletes its file.
	                    while (thumbnails.Values.Sum(t => t.ImageFileSize) > imageFileCacheSize)
	                    {
	                        // cache threshold exceeded, remove oldest thumbnail
	                        ThumbnailInfo thumbInfo = null;
	                        foreach (var info in thumbnails.Values.Where(t => t.ImageFileSize > 0))
	                        {
	                            if (thumbInfo == null || info.ThumbImageLoadTime < thumbInfo.ThumbImageLoadTime)
	                                thumbInfo = info;
	                        }
	                        thumbnails[thumbInfo.AlarmKey] = new ThumbnailInfo(thumbInfo.AlarmKey)
	                        {
	                            State = EnumThumbnailState.NeedsThumbnail
	                        };
	                        RenderGridThumbnail(AlarmGrid.GetAlarmItem(thumbInfo.AlarmKey) as Alarm);
	                        thumbInfo.Dispose();
	                    }
                        
                        // The full-size image is released once the icon has been drawn from it.
                        image.Dispose();
                    }
                }
            }

            // Redraws the row of the alarm that was received, then clears the marker so later
            // renders do not treat that alarm as being received.
            RenderGridThumbnail(currentThumbnailAlarm);
            currentThumbnailAlarm = null;
        }

        /// <summary>
        /// Starts a download only when the manager exists, the alarm has no icon yet and is not
        /// already being fetched. With permission, the alarm is marked as fetching and the request
        /// goes to the alarm manager with the server's smart-search and playback ports. Without
        /// permission, the state is set according to whether the alarm's server is known.
        /// </summary>
        private void FetchThumbnail(Alarm oAlarm)
        {
            if (AlarmManager != null && oAlarm != null && !HasThumbnail(oAlarm.Key) && !AlarmManager.IsFetchingThumbnail(oAlarm))
            {
                var srv = DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID);

                if (HasPermissionForThumbnail(oAlarm))
                {
                    SetThumbnailState(oAlarm, EnumThumbnailState.FetchingThumbnail);

                    oAlarm.ServerIP = srv.RemoteServer; //required for the Alarm Linking link back to DVR (it uses this property to link into DVR in case current user is not logged on the DVR)
                    
                    AlarmManager.FetchThumbnail(oAlarm, 
                        srv.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), 
                        srv.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort), 
                        "");
                    return;
                }

                if (DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID) != null)
                    SetThumbnailState(oAlarm, EnumThumbnailState.NeedsLogonForThumbnail);
                else
                    SetThumbnailState(oAlarm, EnumThumbnailState.ServerNotDefinedThumbnail);
            }
        }

        /// <summary>
        /// Brings one grid row up to date with its thumbnail state. Rows that are not found and the
        /// suppressed-alarms mode are skipped.
        /// </summary>
        public void RenderGridThumbnail(Alarm oAlarm)
        {
            if (oAlarm == null)
                return;

            var nAlarmIndex = AlarmGrid.GetRowIndexByAlarmKey(oAlarm.Key);
            if (nAlarmIndex >= 0)
            {
                if (AlarmGrid.GridMode != AlarmGrid.EnumGridMode.SuppressedAlarmsMode)
                {
                    if (!HasThumbnail(oAlarm.Key) && (AlarmManager != null))
                    {
                        // While a receive is being handled, another alarm that is still being
                        // fetched is shown as fetching. The alarm being received is shown that way
                        // only when a file name was supplied.
                        if (AlarmManager.IsFetchingThumbnail(oAlarm))
                        {
                            if (currentThumbnailAlarm != null && (currentThumbnailAlarm.Key != oAlarm.Key || CurrentThumbnailFileName().Length > 0))
                                SetThumbnailState(oAlarm, EnumThumbnailState.FetchingThumbnail);
                        }
                        else if (HasPermissionForThumbnail(oAlarm))
                        {
                            // Corrects states that no longer apply once permission exists. A fetch
                            // that the manager no longer runs is turned into a failure, and a
                            // logon or unknown-server state becomes NeedsThumbnail.
                            var currentState = GetThumbnailState(oAlarm);
                            switch (currentState)
                            {
                                case EnumThumbnailState.FetchingThumbnail:
                                    SetThumbnailState(oAlarm, EnumThumbnailState.FailedThumbnail);
                                    break;
                                case EnumThumbnailState.NeedsLogonForThumbnail:
                                case EnumThumbnailState.ServerNotDefinedThumbnail:
                                    SetThumbnailState(oAlarm, EnumThumbnailState.NeedsThumbnail);
                                    break;
                            }

                            if (GetThumbnailState(oAlarm) == EnumThumbnailState.NeedsThumbnail)
                            {
                                // Starts an automatic download only for alarms that have no entry
                                // yet. Alarms with an entry, such as failed ones, are retried
                                // through ReFetchFailedThumbnail or a click instead.
                                if (SettingsManager.GetSettingInstance<AlarmsSettings>().AutoDownloadThumbnails
                                    && !thumbnails.ContainsKey(oAlarm.Key))
                                {
                                    FetchThumbnail(oAlarm);
                                }
                            }
                        }
                        else
                        {
                            if (DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID) != null)
                                SetThumbnailState(oAlarm, EnumThumbnailState.NeedsLogonForThumbnail);
                            else
                                SetThumbnailState(oAlarm, EnumThumbnailState.ServerNotDefinedThumbnail);
                        }
                    }

                    var enumThumbState = GetThumbnailState(oAlarm);

                    if (enumThumbState == EnumThumbnailState.HasThumbnail)
                    {
                        if (AlarmGrid.GridControl.RowCount > 0)
                            AlarmGrid.GridControl.Rows[nAlarmIndex].Height = thumbnailSize.Height + 16;
                    }
                    else
                    {
                        if (AlarmGrid.GridControl.RowCount > 0)
                            AlarmGrid.GridControl.Rows[nAlarmIndex].Height = AlarmGrid.GridControl.RowTemplate.Height;
                    }

                    switch (enumThumbState)
                    {
                        case EnumThumbnailState.NoThumbnail:
                            thumbnailImage = null;
                            break;
                        case EnumThumbnailState.HasThumbnail:
                            {
                                var tb = GetThumbnail(oAlarm.Key);
                                // A fresh 88x60 copy is made on every render, so the cell does not
                                // hold the cached icon itself.
                                thumbnailImage = new Bitmap(tb, thumbnailSize);
                            }
                            break;
                        default:
                            {
                                try
                                {
                                    // Each icon state maps to the image list slot at its value
                                    // minus one: NeedsThumbnail uses 0, FetchingThumbnail 1,
                                    // HasCollapsedThumbnail 2, FailedThumbnail 3,
                                    // NeedsLogonForThumbnail 4 and ServerNotDefinedThumbnail 5. If
                                    // the slot is missing, the exception is ignored and the
                                    // previous image is written.
                                    thumbnailImage = ilsThumbnailIcons.Images[(int)enumThumbState - 1];
                                }
                                catch { }
                                break;
                            }
                    }

                    if (nAlarmIndex < AlarmGrid.GridControl.RowCount && nAlarmIndex >= 0)
                        AlarmGrid.GridControl[0, nAlarmIndex].Value = thumbnailImage;
                }
            }
        }

        /// <summary>
        /// Gives thumbnail cells in column 0 a hand cursor and a tooltip that matches their state.
        /// Alarms that can never have a thumbnail keep the default cursor.
        /// </summary>
        public void CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            AlarmGrid.GridControl.Cursor = Cursors.Default;
            if (e.RowIndex >= 0 && e.RowIndex < (AlarmGrid.GridControl.Rows.Count) && e.ColumnIndex == 0)
            {
                var oAlarm = (Alarm)AlarmGrid.GetAlarmItem(e.RowIndex);
                if (oAlarm != null)
                {
                    if (GetThumbnailState(oAlarm) != EnumThumbnailState.NoThumbnail)
                    {
                        AlarmGrid.GridControl.Cursor = Cursors.Hand;
                        AlarmGrid.GridControl[e.ColumnIndex, e.RowIndex].ToolTipText = GetThumbnailStateToolTipText(oAlarm);
                        AlarmGrid.GridControl.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Called after every stored state change, so the tooltip of a visible row follows its
        /// state.
        /// </summary>
        private void UpdateThumbnailsTooltips(Alarm oAlarm)
        {
            if (oAlarm != null)
            {
                var nAlarmIndex = AlarmGrid.GetRowIndexByAlarmKey(oAlarm.Key);
                if (nAlarmIndex >= 0 && nAlarmIndex < AlarmGrid.GridControl.RowCount)
                {
                    AlarmGrid.GridControl.Cursor = Cursors.Hand;
                    AlarmGrid.GridControl[0, nAlarmIndex].ToolTipText = GetThumbnailStateToolTipText(oAlarm);
                    AlarmGrid.GridControl.Update();
                }
            }
        }

        /// <summary>
        /// Disposing each entry deletes its cached file and releases its icon before the dictionary
        /// is emptied.
        /// </summary>
        public void ClearAllThumbnails()
        {
            foreach (var thumbInfo in thumbnails.Values)
                thumbInfo.Dispose();
            thumbnails.Clear();
        }

        /// <summary>
        /// An empty key is ignored, as is a key without an entry.
        /// </summary>
        public void ClearThumbnail(string sAlarmKey)
        {
            if (sAlarmKey.Length > 0)
            {
                if (thumbnails.ContainsKey(sAlarmKey))
                {
                    thumbnails[sAlarmKey].Dispose();
                    thumbnails.Remove(sAlarmKey);
                }
            }
        }

        public Image GetThumbnail(string alarmKey)
        {
            if (HasThumbnail(alarmKey))
                return thumbnails[alarmKey].ThumbImage;
            return null;
        }

        /// <summary>
        /// Checks only for a stored icon; the entry's state is not consulted.
        /// </summary>
        public bool HasThumbnail(string alarmKey)
        {
            return thumbnails.ContainsKey(alarmKey) && thumbnails[alarmKey].ThumbImage != null;
        }

        /// <summary>
        /// The values from 1 to 6 also select the icons in ilsThumbnailIcons.
        /// </summary>
        private enum EnumThumbnailState
        {
            NoThumbnail = -1,
            HasThumbnail = 0,
            NeedsThumbnail = 1,
            FetchingThumbnail = 2,
            HasCollapsedThumbnail = 3,
            FailedThumbnail = 4,
            NeedsLogonForThumbnail = 5,
            ServerNotDefinedThumbnail = 6
        }

        /// <summary>
        /// Order of precedence: alarms with no cameras get NoThumbnail, then the stored state of an
        /// existing entry, then a state derived from permission and from whether the server is
        /// known.
        /// </summary>
        private EnumThumbnailState GetThumbnailState(Alarm oAlarm)
        {
            if (oAlarm == null || IsAlarm_InputAudioOnly(oAlarm))
                return EnumThumbnailState.NoThumbnail;

            if (thumbnails.ContainsKey(oAlarm.Key))
                return thumbnails[oAlarm.Key].State;

            if (HasPermissionForThumbnail(oAlarm))
                return EnumThumbnailState.NeedsThumbnail;

            if (DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID) != null)
                return EnumThumbnailState.NeedsLogonForThumbnail;

            return EnumThumbnailState.ServerNotDefinedThumbnail;
        }

        /// <summary>
        /// Changes only alarms that already have an entry. For any other alarm the call does
        /// nothing, and GetThumbnailState goes on deriving the state.
        /// </summary>
        private void SetThumbnailState(Alarm oAlarm, EnumThumbnailState value)
        {
            if (oAlarm != null)
            {
                if (thumbnails.ContainsKey(oAlarm.Key))
                {
                    thumbnails[oAlarm.Key].State = value;
                    UpdateThumbnailsTooltips(oAlarm);
                }
            }
        }

        private string GetThumbnailStateToolTipText(Alarm oAlarm)
        {
            switch (GetThumbnailState(oAlarm))
            {
                case EnumThumbnailState.HasThumbnail:
                    return Languages.GetLanString("IDS_DOUBLE_CLICK_TO_VIEW");
                case EnumThumbnailState.NeedsThumbnail:
                    return Languages.GetLanString("IDS_CLICK_TO_DOWNLOAD");
                case EnumThumbnailState.FetchingThumbnail:
                    return Languages.GetLanString("IDS_RECEIVING").AppendEllipses();
                case EnumThumbnailState.HasCollapsedThumbnail:
                    return Languages.GetLanString("IDS_SHOW");
                case EnumThumbnailState.FailedThumbnail:
                    return Languages.GetLanString("IDS_PREVIEW_UNAVAILABLE_CLICK_RETRY", true);
                case EnumThumbnailState.NeedsLogonForThumbnail:
                    return Languages.GetLanString("IDS_CONNECT_TO_DVR");
                case EnumThumbnailState.ServerNotDefinedThumbnail:
                    return Languages.GetLanString("IDS_SERVER_NOT_FOUND");
                default:
                    return "";
            }
        }
        
        private string CurrentThumbnailFileName()
        {
            if(currentThumbnailAlarm == null)
                return "";

            return ((IAlarm)currentThumbnailAlarm).CustomText;
        }

        /// <summary>
        /// True only when the alarm's server is known, logged on and allows at least one of the
        /// alarm's cameras. The comma-separated numbers are one-based: "3,5" checks camera indexes
        /// 2 and 4, and an entry that is not a number becomes -1.
        /// </summary>
        private bool HasPermissionForThumbnail(Alarm oAlarm)
        {
            if (oAlarm != null)
            {
                var oSelectedServer = DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID);
                if (oSelectedServer != null)
                {
                    if (oSelectedServer.LoggedOn)
                    {
                        var sCameras = oAlarm.CameraNumbers.Split(',');
                        for (var i = 0; i < sCameras.Length; i++)
                        {
                            if (oSelectedServer.HasPermissionToCamera(NoneExceptionConvert.ToInt32WithDefault(sCameras[i], 0) - 1))
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Carries out a single click on a thumbnail cell according to its state, then redraws the
        /// row. A null alarm gives NoThumbnail, so nothing happens.
        /// </summary>
        private void DoClick(int nRow, int nCol)
        {
            if (nRow >= 0 && nRow < AlarmGrid.GridControl.Rows.Count && nCol == 0)
            {
                var oAlarm = (Alarm)AlarmGrid.GetAlarmItem(nRow);
                switch (GetThumbnailState(oAlarm))
                {
                    case EnumThumbnailState.NeedsThumbnail:
                    case EnumThumbnailState.FailedThumbnail:
                        FetchThumbnail(oAlarm);
                        break;
                    case EnumThumbnailState.NeedsLogonForThumbnail:
                    case EnumThumbnailState.ServerNotDefinedThumbnail:
                        var oSelectedServer = DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID);
                        // If permission now exists, the state is reset so that the fetch below can
                        // run. Otherwise, for a known server, a logon is requested through the
                        // event.
                        if(HasPermissionForThumbnail(oAlarm))
                        {
                            SetThumbnailState(oAlarm, EnumThumbnailState.NeedsThumbnail);
                        }
                        else if (oSelectedServer != null)
                        {
                            if (LogonToServer != null)
                                LogonToServer(oSelectedServer, oSelectedServer.LoggedOn);
                        }
                        else
                        {
                            SetThumbnailState(oAlarm, EnumThumbnailState.ServerNotDefinedThumbnail);
                        }
                        // Called in every case of this branch; it starts a download only if
                        // permission exists by this point.
                        FetchThumbnail(oAlarm);
                        break;
                    case EnumThumbnailState.HasCollapsedThumbnail:
                        SetThumbnailState(oAlarm, EnumThumbnailState.HasThumbnail);
                        break;
                }
                RenderGridThumbnail(oAlarm);
            }
        }

        public void CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            AlarmGrid.GridControl.Cursor = Cursors.Default;
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                AlarmGrid.GridControl[e.ColumnIndex, e.RowIndex].ToolTipText = string.Empty;
                AlarmGrid.GridControl.Update();
            }
        }

        private void TmrDelayedClick_Tick(object eventSender, EventArgs eventArgs)
        {
            tmrDelayedClick.Enabled = false;
            DoClick(mouseClickRow, mouseClickCol);
        }

        /// <summary>
        /// A single click is acted on only after the 200 ms timer fires, so a double click can
        /// cancel it. A click that arrives within 200 ms of a double click, such as its second
        /// click, is ignored.
        /// </summary>
        public void CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Math.Abs(Environment.TickCount - lastDblClickTicks) > 200)
            {
                if (e.RowIndex >= 0 && e.RowIndex < (AlarmGrid.GridControl.Rows.Count) && e.ColumnIndex == 0)
                {
                    tmrDelayedClick.Enabled = false;

                    mouseClickRow = e.RowIndex;
                    mouseClickCol = e.ColumnIndex;
                    tmrDelayedClick.Enabled = true;
                }
            }
        }

        private int lastDblClickTicks;

        /// <summary>
        /// Records the time of the double click and cancels any pending single click. An alarm with
        /// a cached icon opens its full-size file in the window; any other alarm is handled as a
        /// click right away.
        /// </summary>
        public void CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            lastDblClickTicks = Environment.TickCount;
            tmrDelayedClick.Enabled = false;
            if (e.RowIndex >= 0 && e.RowIndex < (AlarmGrid.GridControl.Rows.Count) && e.ColumnIndex == 0)
            {
                var oAlarm = (Alarm)AlarmGrid.GetAlarmItem(e.RowIndex);
                if (oAlarm != null && HasThumbnail(oAlarm.Key))
                {
                    try
                    {
                        // The full-size image is read from the cached copy and mirrored under a
                        // right-to-left culture, the same as the icon was.
                        var thumbnailImage = Image.FromFile(thumbnails[oAlarm.Key].ImageFile);
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            thumbnailImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        Display(oAlarm, thumbnailImage);
                    }
                    catch
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_LOAD_IMAGE_FILE"),
                            Languages.GetLanString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // If loading fails, the entry is replaced with an empty NeedsThumbnail one
                        // and its cached file is deleted, so the user can download the image
                        // again.
                        thumbnails[oAlarm.Key].Dispose();
                        thumbnails[oAlarm.Key] = new ThumbnailInfo(oAlarm.Key) { State = EnumThumbnailState.NeedsThumbnail };
                        RenderGridThumbnail(AlarmGrid.GetAlarmItem(oAlarm.Key) as Alarm);
                    }
                }
                else
                {
                    DoClick(e.RowIndex, e.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Cached data for one alarm: its state, the scaled icon, and the path and size of the
        /// full-size file copy.
        /// </summary>
        private class ThumbnailInfo : IDisposable
        {
            public string AlarmKey { get; private set; }

            public EnumThumbnailState State { get; set; }
            
            private Image thumbImage;
            public Image ThumbImage 
            { 
                get { return thumbImage; } 
                set
                {
                    thumbImage = value;
                    // Every assignment stamps the current UTC time; eviction removes the entry
                    // with the earliest stamp first.
                    ThumbImageLoadTime = DateTime.UtcNow;
                }
            }

            public DateTime ThumbImageLoadTime { get; private set; }

            public string ImageFile { get; set; }
            public long ImageFileSize { get; set; }

            /// <summary>
            /// Counts automatic retries after a failure; ReFetchFailedThumbnail stops once the
            /// count reaches 200.
            /// </summary>
            public int RetryFetchFailedThumbnailTimes { get; set; }
            
            public ThumbnailInfo(string alarmKey)
            {
                AlarmKey = alarmKey;
            }

            /// <summary>
            /// Also runs Dispose when the entry is collected without being disposed, so the cached
            /// file is removed either way.
            /// </summary>
            ~ThumbnailInfo()
            {
                Dispose();
            }

            /// <summary>
            /// Deletes the cached file and releases the icon. The path and size are cleared only
            /// when the delete succeeds; a failure to delete is ignored.
            /// </summary>
            public void Dispose()
            {
                if (!string.IsNullOrEmpty(ImageFile) && File.Exists(ImageFile))
                {
                    try
                    {
                        File.Delete(ImageFile);
                        ImageFile = "";
                        ImageFileSize = 0;
                    }
                    catch { }
                }
                if (thumbImage != null)
                    thumbImage.Dispose();
                thumbImage = null;
            }
        }

        /// <summary>
        /// Retries a failed download automatically. This runs only in AlarmMode, with auto-download
        /// enabled, with permission, for an alarm that has an entry and fewer than 200 retries so
        /// far.
        /// </summary>
        public void ReFetchFailedThumbnail(Alarm oAlarm)
        {
            if (oAlarm == null)
                return;

            if (AlarmGrid.GetRowIndexByAlarmKey(oAlarm.Key) < 0 || AlarmGrid.GridMode != AlarmGrid.EnumGridMode.AlarmMode)
                return;

            if (!HasThumbnail(oAlarm.Key) && (AlarmManager != null) && !AlarmManager.IsFetchingThumbnail(oAlarm) && HasPermissionForThumbnail(oAlarm))
            {
                var state = GetThumbnailState(oAlarm);

                if (state == EnumThumbnailState.FailedThumbnail)
                {
                    if (SettingsManager.GetSettingInstance<AlarmsSettings>().AutoDownloadThumbnails && thumbnails.ContainsKey(oAlarm.Key) && thumbnails[oAlarm.Key].RetryFetchFailedThumbnailTimes < 200)
                    {
                        thumbnails[oAlarm.Key].RetryFetchFailedThumbnailTimes++;
                        FetchThumbnail(oAlarm);
                    }
                }
            }
        }

        /// <summary>
        /// Escape hides the window the same way a user close does.
        /// </summary>
        private void ThumbnailForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Visible = false;
            }
        }

        /// <summary>
        /// The 200 ms timer interval is the delay CellClick uses, and the six image list slots hold
        /// the state icons. The constructor later replaces the background colour set here with
        /// black.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ThumbnailForm));
            ToolTipMain = new ToolTip(components);
            tmrDelayedClick = new Timer(components);
            ilsThumbnailIcons = new ImageList(components);
            img = new PictureBox();
            ((ISupportInitialize)img).BeginInit();
            SuspendLayout();
            // 
            // tmrDelayedClick
            // 
            tmrDelayedClick.Interval = 200;
            tmrDelayedClick.Tick += new EventHandler(TmrDelayedClick_Tick);
            // 
            // ilsThumbnailIcons
            // 
            ilsThumbnailIcons.ImageStream = (ImageListStreamer)resources.GetObject("ilsThumbnailIcons.ImageStream");
            ilsThumbnailIcons.TransparentColor = Color.Silver;
            ilsThumbnailIcons.Images.SetKeyName(0, "");
            ilsThumbnailIcons.Images.SetKeyName(1, "");
            ilsThumbnailIcons.Images.SetKeyName(2, "");
            ilsThumbnailIcons.Images.SetKeyName(3, "");
            ilsThumbnailIcons.Images.SetKeyName(4, "");
            ilsThumbnailIcons.Images.SetKeyName(5, "");
            // 
            // img
            // 
            img.Cursor = Cursors.Default;
            img.Location = new Point(0, 0);
            img.Name = "img";
            img.Size = new Size(85, 49);
            img.SizeMode = PictureBoxSizeMode.StretchImage;
            img.TabIndex = 2;
            img.TabStop = false;
            // 
            // ThumbnailForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(291, 171);
            Controls.Add(img);
            Cursor = Cursors.Default;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(4, 30);
            MinimumSize = new Size(100, 75);
            Name = "ThumbnailForm";
            RightToLeft = RightToLeft.No;
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += new FormClosingEventHandler(ThumbnailForm_FormClosing);
            KeyDown += new KeyEventHandler(ThumbnailForm_KeyDown);
            Resize += new EventHandler(ThumbnailForm_Resize);
            ((ISupportInitialize)img).EndInit();
            ResumeLayout(false);
        }
    }
}
