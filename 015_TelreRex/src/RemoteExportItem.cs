/*
 * Holds the state of one export request: what to search for, what kind of output to produce, where
 * to send it and how far it has got. SearchParameters clamps the camera number. RemoteExportItem
 * guards Status and FinishTime with one lock so they can be read and set from different threads,
 * while the other properties have no synchronization. AuditLogExportRequired scans the
 * destinations for an audit-log flag.
 */
using System;
using System.Collections.Generic;

namespace TelreRex
{
    class SearchParameters
    {
        int m_nCameraNumber; // Video Source Number
        public int CameraNumber
        { get { return m_nCameraNumber; } set { m_nCameraNumber = Math.Max(0, Math.Min(256, value)); } } // from 0 to 256 = 257 cameras

        /// <summary>
        /// The requested times are kept as text and default to null.
        /// </summary>
        public string RequestedStartTime { get; set; } = null;

        public string RequestedEndTime { get; set; } = null;

        public string CueTime { get; set; } = null;
    }

    class RemoteExportItem
    {
        /// <summary>
        /// Members are numbered 0 through 8 in declaration order, and a new item starts at
        /// eSLEUnknown, the default 0.
        /// </summary>
        public enum EnumRemoteExportStatus
        {
            eSLEUnknown = 0,
            eSLEWaiting,
            eSLEExporting,
            eSLEWaitingForDisc,
            eSLEBurningDisc,
            eSLEFinishing,
            eSLESuccess,
            eSLECancelled,
            eSLEError,
        }

        /// <summary>
        /// Numbering starts at 1, so the default 0 of an unset ExportType is not a member.
        /// </summary>
        public enum EnumExportType
        {
            eEXPORT_JPEG = 1,
            eEXPORT_BMP,
            eEXPORT_MJP,
            eEXPORT_MP4,
            eEXPORT_POS,
            eCopyFile,
            eEXPORT_TXT,
            eEXPORT_AUDIO,
            eChooseFolder,
        }

        public EnumExportType ExportType { get; set; }

        public string Username { get; set; } // To validate the user is still connected in regular Vigil

        public string LoginSessionID { get; set; }

        public string SourceDevice { get; set; }

        public string RemoteIP { get; set; }

        public bool IsFromRelayServer { get; set; }

        public int JPGQuality { get; set; } = 95;

        public SearchParameters SearchParameters { get; set; } = new SearchParameters();

        /// <summary>
        /// SilentDestinations is a separate list that AuditLogExportRequired does not examine.
        /// </summary>
        public List<CDestination> Destinations { get; set; } = new List<CDestination>();
        public List<CDestination> SilentDestinations { get; set; } = new List<CDestination>();

        public List<string> SourceFiles { get; set; } = new List<string>();

        /// <summary>
        /// Status and FinishTime share this lock, but each get or set holds it for that single
        /// access only, so reading both together is not one atomic step.
        /// </summary>
        readonly object statusLock = new object();
        EnumRemoteExportStatus status;
        public EnumRemoteExportStatus Status 
        { get { lock (statusLock) { return status; } } 
            set { lock (statusLock) { status = value; } } }
        public string ExportID { get; set; } // Relay Server export id
        public DateTime StartTime { get; set; } = DateTime.MinValue;
        DateTime finishTime = DateTime.MinValue;
        public DateTime FinishTime 
        { get { lock (statusLock) { return finishTime; } } 
            set { lock (statusLock) { finishTime = value; } } }

        public string POSDataTempFile { get; set; }

        public bool POSDataEmbedded { get; set; }

        /// <summary>
        /// The default value has all 32 bits set.
        /// </summary>
        public uint POSDataColumnMaskHiRes { get; set; } = 4294967295;

        public uint POSDataColumnMaskLoRes { get; set; } = 4294967295;

        public int AudioChannel { get; set; } = -1; // Only used for AUDIO exports

        public CExportAudit ExportAudit { get; set; } // To Track what has been exported during the process

        public uint ErrorMessageID { get; set; } = 0;

        public string SiteName { get; set; } = "";

        public string CameraName { get; set; } = "";

        public string POSStartTime { get; set; }

        public string POSEndTime { get; set; }

        public int OverlayTextType { get; set; }

        public bool IsImageWithZoom { get; set; }
        public string DigitalPresetSourceInfo { get; set; }

        /// <summary>
        /// Returns true as soon as any entry in Destinations has IncludeAuditLog set; a null or
        /// empty list gives false.
        /// </summary>
        public bool AuditLogExportRequired()
        {
            if (Destinations != null)
            {
                foreach (var destination in Destinations)
                {
                    if (destination.IncludeAuditLog)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
