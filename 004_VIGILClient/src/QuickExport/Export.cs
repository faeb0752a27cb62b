/*
 * Holds the data handed into and out of the quick export. An ExportItem describes one clip: a time
 * range, a camera, an audio channel and a POS terminal and register. When its DVR is assigned, it
 * records that DVR's user name and login session. ExportParam groups the items with a destination,
 * a size checker, a mode and an audit. The two event-args classes carry overall byte and frame
 * progress and the burn status.
 */
using System;
using ATLCANNEDFEEDCLIENTLib;
using TelreRex;
using System.Collections.Generic;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Log;
using Vigil.Utils;
using Vigil.Localization;
using VIGILClient.QuickExport.Internal;
using VIGILClient.Export;
using Vigil.Gui;

namespace VIGILClient.QuickExport
{
    public class ExportItem
    {
        private VIGILClient.VIGILCom.VigilCommon.CServer server;
        private bool _includePosData;

        public ExportItem()
        {
            // -1 is the unset value. IncludePosData treats any negative terminal or register as no
            // POS selection.
            AudioChannelNumber = -1;
            UseRapidStream = false;
            POSTerminal = -1;
            POSRegister = -1;
        }

        public VIGILClient.VIGILCom.VigilCommon.CServer Dvr
        { 
            get
            {
                return server;
            }
            set
            {
                server = value;
                // Username and LoginSessionID are copied when the server is assigned, so a later
                // logon or logoff on the same server does not change them. A null or logged-off
                // server sets both to empty strings.
                if(server != null && server.LoggedOn)
                {
                    Username = server.LoggedOnUser.UserName;
                    LoginSessionID = server.LoginSessionID;
                }
                else
                {
                    Username = "";
                    LoginSessionID = "";
                }
            }
        }

        public string Username { get; private set; }
        public string LoginSessionID { get; private set; }
        public int CameraNumber { get; set; }
        public string CameraName { get; set; }
        public bool UseRapidStream { get; set; }
        public int AudioChannelNumber { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int POSTerminal { get; set; }
        public int POSRegister { get; set; }

        public bool IncludePosData
        {
            get
            {
                // POS data counts as included when both terminal and register are set, even if the
                // flag was set to false. For example, terminal 2 and register 5 give true.
                // Terminal 2, register -1 and a false flag give false.
                return (POSTerminal >= 0 && POSRegister >= 0) || _includePosData;
            }
            set
            {
                _includePosData = value;
            }
        }

        public ExportItem Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares the same CServer
            // reference. It keeps the captured Username and LoginSessionID without reading the
            // server again.
            return (ExportItem)this.MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("start: {0}, end: {1}, camera: {2}, audio:{3}, includePos:{4}", StartTime, EndTime, CameraNumber, AudioChannelNumber, IncludePosData);
        }
    }

    public class ExportParam
    {
        public VIGILClient.VIGILCom.VigilCommon.CServer Server { get; set; }
        public ExportDestination ExportDestination { get; set; }
        public List<ExportItem> ExportItems { get; set; }
        public ExportSizeChecker ExportSizeChecker { get; set; }
        public ExportMode ExportMode { get; set; }
        public bool IsEmbeddedPosData { get; set; }
        public ExportAudit ExportAudit { get; set; }
    }

    public class ExportProgressEventArgs : EventArgs
    {
        public long ContentTotalByteSize { get; set; }
        public long ExportedByteSize { get; set; }
        public int CurrentMediaNumber { get; set; }
        public long CurrentMediaTotalFrames { get; set; }
        public long CurrentMediaExportedFrames { get; set; }
    }

    public class ExportBurnProgressEventArgs : EventArgs
    {
        public string Status { get; set; }
        public int Progress { get; set; }
    }
}
