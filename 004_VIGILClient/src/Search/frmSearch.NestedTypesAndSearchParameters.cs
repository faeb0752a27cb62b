/*
 * Declares the search form's nested helper types and the parameter object handed to a search. The
 * server and camera list items wrap a server, with a null server standing for the all-servers
 * entry, and their ToString supplies the text a list box displays. The other nested classes are
 * plain holders for restricted footage rows and colored time spans, and the enum names integer
 * positions 0 to 5. SearchParameters bundles the date range as strings, the recording mode, the
 * alarm mask, two flags and the camera selection.
 */
using System;
using System.Windows.Forms;

using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Helpers;
using System.Collections.Generic;
using VIGILClient.Playback;
using VIGILClient.ClientSettings;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using static Vigil.Localization.Languages;
namespace VIGILClient.Search
{
    internal partial class frmSearch : FormVigilBase, VIGILCom.VigilCommon.ISearchForm, WndStatusSerializer.IWndStatusSerializable
    {
        /// <summary>
        /// One static logger shared by every frmSearch instance.
        /// </summary>
        private static readonly ILogger _logger = LogService.GetLogger();
        #region Private class

        /// <summary>
        /// Plain holder of one restricted footage entry's fields; it has no behavior of its own.
        /// </summary>
        private class RestrictededFootageItem
        {
            public string Idx { get; set; }
            public int Channel { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
            public string Username { get; set; }
            public DateTime CreatedDate { get; set; }
            public string FootageName { get; set; }
            public string Notes { get; set; }
            public string CameraName { get; set; }
            public string serverSerialNumber { get; set; }
        }


        #endregion Private class

        #region Server-list-box-item-related class

        /// <summary>
        /// A null Server marks the entry that stands for all servers.
        /// </summary>
        private class ServerListItem
        {
            public VIGILCom.VigilCommon.CServer Server { get; private set; }

            public bool IsAllServers
            {
                get { return this.Server == null; }
            }

            public ServerListItem(VIGILCom.VigilCommon.CServer server)
            {
                this.Server = server;
            }

            /// <summary>
            /// Returns the localized all-servers text for that entry and the server's search
            /// description otherwise.
            /// </summary>
            public override string ToString()
            {
                return this.IsAllServers ? Languages.GetLanString("IDS_ALL_SERVERS", false) : this.Server.SearchFormDescription;
            }
        }

        private class CameraListItem
        {
            public VIGILCom.VigilCommon.CServer Server { get; private set; }
            public int CameraNumber { get; private set; }
            public string CameraName { get; private set; }
            /// <summary>
            /// True for a null server or a negative camera number, so either one marks the
            /// all-cameras entry.
            /// </summary>
            public bool IsAllCameras
            {
                get { return this.Server == null || this.CameraNumber < 0; }
            }

            private bool showServerName;

            public CameraListItem(VIGILCom.VigilCommon.CServer server, int cameraNumber, string cameraName, bool showServerName)
            {
                this.Server = server;
                this.CameraNumber = cameraNumber;
                this.CameraName = cameraName;
                this.showServerName = showServerName;
            }

            /// <summary>
            /// With showServerName set, the text is prefixed with the server description, or with
            /// the all-servers text when the server is null, followed by a colon; otherwise only
            /// the camera name is shown.
            /// </summary>
            public override string ToString()
            {
                if (this.showServerName)
                {
                    if (this.Server == null)
                    {
                        return Languages.GetLanString("IDS_ALL_SERVERS", false) + ": " + this.CameraName;
                    }
                    else
                    {
                        return this.Server.SearchFormDescription + ": " + this.CameraName;
                    }
                }
                else
                {
                    return this.CameraName;
                }
            }
        }

        #endregion Server-list-box-item-related class

        #region Private class

        /// <summary>
        /// One colored time span, using the WPF Color type rather than System.Drawing.
        /// </summary>
        private class VisualSearchResultSegment
        {
            public System.Windows.Media.Color Color { get; set; }
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
        }

        #endregion Private class

        #region Result List Define Constant

        /// <summary>
        /// Explicit values tie each name to an integer position from 0 to 5.
        /// </summary>
        private enum EnumResultsList
        {
            eServer = 0,
            eCamera = 1,
            eStarted = 2,
            eFinished = 3,
            eFrames = 4,
            eMode = 5
        }

        #endregion Result List Define Constant
    }

    /// <summary>
    /// Values collected for one search; the date range is fixed at construction while the other
    /// fields stay writable.
    /// </summary>
    internal class SearchParameters
    {
        public readonly string DateTimeFrom;
        public readonly string DateTimeTo;
        public int Mode; // See ERecordingMode enumerator.
        public int AlarmMask; //alarm mask to be used when Mode == 2 (ERecordingMode == Alarm)
        public bool IsCloseChannelFile; //frame search close all files when there are no frames with true value for specific channel.
        public bool IsAbsoluteTime; //jump to absolute time in archives

        /// <summary>
        /// Camera choices keyed by string; the constructor keeps the caller's dictionary rather
        /// than a copy.
        /// </summary>
        public IDictionary<string, CameraSelection> camerasSelection;

        /// <summary>
        /// The two flags default to false when callers omit them.
        /// </summary>
        public SearchParameters(IDictionary<string, CameraSelection> cameras,
                                string dateTimeFrom,
                                string dateTimeTo,
                                int mode,
                                int alarmMask,
                                bool isCloseChannelFile = false,
                                bool isAbsoluteTime = false)
        {
            this.DateTimeFrom = dateTimeFrom;
            this.DateTimeTo = dateTimeTo;
            this.IsCloseChannelFile = isCloseChannelFile;
            this.IsAbsoluteTime = isAbsoluteTime;
            this.camerasSelection = cameras;
            this.Mode = mode;
            this.AlarmMask = alarmMask;
        }
    }
}
