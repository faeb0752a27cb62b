using System;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using VIGILClient.VPOS.UI;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using VIGILClient.Playback;
using VIGILClient.POS;
using Vigil.Gui;
using Vigil.Utils;

namespace VIGILClient.VPOS
{
    /// <summary>
    /// Adapter class that encapsulates various methods to create a POS playback.
    /// This class was created mainly to use with the new alert center. Prior to the new alert center
    /// UI, the method CVPOS.CreatePlayback() did the job. Since the new UI is structured differently,
    /// this class was created to alleviate further work in the CVPOS class itself. This class was adapted
    /// from the CVPOS code that already existed. 
    /// </summary>
    class CVPOSCreatePlaybackAdapter
    {
        /// <summary>
        /// Create a POS playback from the transaction report given by the VPOSSettings object.
        /// </summary>
        public bool CreatePlaybackFromReport(CVPOSSettings oSettings, out CPlayback newPlayback, string time = "", int priorityCam = -1)
        {
            // Stays 0 when there is no report, so the playback is then built without a POS index.
            long index = 0;

            if (oSettings.m_rsReport != null)
            {
                // A missing or unparsable "idx" field falls back to 0 instead of throwing.
                index = NoneExceptionConvert.ToLongWithDefault(((IParser)oSettings.m_rsReport).Field("idx", ""), 0);

                // Filled by the report call below but never read afterwards in this method.
                bool bNewImages = false;
                CVPOSClient.VPOSGeneratePOSDataReport(ref oSettings, CVPOS.CreateQueryStringByIDXOrReceipt(
                    oSettings, index.ToString(), "",
                    true, "", "", false, "", "", true), ref bNewImages, false);
            }


            // Always ascending with no alarm data; time and priorityCam pass straight through to
            // the shared path.
            return CreatePlayback(oSettings, true, out newPlayback, 0, index, "", true, "", "", false, time, priorityCam);
        }

        /// <summary>
        /// A method used to create a playback by the following 3 key POS identifiers: Transaction, Receipt, or Index.
        /// This method assumes that the report has already been set within the settings object.
        /// </summary>
        public bool CreatePlaybackByIdxOrReceipt(CVPOSSettings oSettings, out CPlayback newPlayback, long nAlarmIndex = 0, long nPOSIdx = 0, string sExceptionName = "", bool bAlarmAcknowledged = true, string sAlarmFlag = "", string sAlarmNotes = "", bool bAlarmPlayback = false)
        {
            // Always ascending; time and priorityCam keep their defaults, so the camera comes from
            // the context or the user.
            return CreatePlayback(oSettings, true, out newPlayback, nAlarmIndex, nPOSIdx, sExceptionName, bAlarmAcknowledged, sAlarmFlag, sAlarmNotes, bAlarmPlayback);

        }

        /// <summary>
        /// Given VPOS settings create a playback with an existing POS report if applicable.
        /// Either 1) a playback is created using an existing VPOS report or 2) created if the report
        /// does not exist in our database. 
        /// </summary>
        private bool CreatePlayback(CVPOSSettings oSettings, bool bAscending, out CPlayback newPlayback, long nAlarmIndex = 0, long nPOSIdx = 0, string sExceptionName = "", bool bAlarmAcknowledged = true, string sAlarmFlag = "", string sAlarmNotes = "", bool bAlarmPlayback = false, string time = "", int priorityCam = -1)
        {
            // The out value must be set before any early return, so failures always yield null.
            newPlayback = null;

            // The permission check comes first, so a user without playback rights never sees the
            // camera dialog.
            if (!oSettings.Server.HasPermission(Security.SecurityUserPrivilege.ReviewRecordings))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PLAYBACK_PERM"), Languages.GetLanString("IDS_WSAEACCES").Replace(".", ""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            CVPOSPlaybackContext oVPOSContext = new CVPOSPlaybackContext();
            oVPOSContext.SetContextData(oSettings, bAscending, nAlarmIndex, nPOSIdx, sExceptionName, bAlarmAcknowledged, sAlarmFlag, sAlarmNotes, bAlarmPlayback);
            int nTerminalNo = oVPOSContext.TerminalNo;
            int nRegisterNo = oVPOSContext.RegisterNo;
            // A negative value means no camera yet; the caller's choice, when one is given, wins
            // over the context's camera.
            if (priorityCam < 0) //playback without a report or POS data, so get a camera
            {
                priorityCam = oVPOSContext.PriorityCamNo;
            }
            // Still no camera, so the user is asked; cancelling or having no cameras leaves it
            // negative.
            if (priorityCam < 0)
            {
                using (frmVPOSCameraSelect fmVPOSCameraSelect = new frmVPOSCameraSelect(oSettings, nRegisterNo))
                {
                    if (fmVPOSCameraSelect.CamerasAvailable() == true)
                    {
                        if (fmVPOSCameraSelect.ShowDialog() == DialogResult.OK)
                        {
                            priorityCam = fmVPOSCameraSelect.SelectedCamera;
                        }
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NO_CAMERAS_AVAILABLE"), fmVPOSCameraSelect.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // Every failure to get a camera ends here with no playback created.
            if (priorityCam < 0)
            {
                return false;
            }

            CSearchParameters oFlight = new CSearchParameters();
            oFlight.RequestedStartTime = oVPOSContext.FootageStartTime.ToString();
            oFlight.RequestedEndTime = oVPOSContext.FootageEndTime.ToString();
            oFlight.CameraNumber = priorityCam;
            oFlight.CameraName = oSettings.Server.GetCameraName(oFlight.CameraNumber);
            // Every field of the search is filled from the context and chosen camera before
            // launch.
            oFlight.Mode = -1;
            oFlight.Server = oSettings.Server;
            // Copies the final camera into the context so the playback shows the camera actually
            // used.
            oVPOSContext.NewCameraNoToDisplay = oFlight.CameraNumber;
            oVPOSContext.NewCameraName = oFlight.CameraName;

            POSPlaybackCreator oCreator = new POSPlaybackCreator();
            DateTime dt;

            // A supplied time that parses starts playback there; an empty or unparsable one falls
            // back to the context's initial timestamp.
            if(DateTime.TryParse(time, out dt))
            {
                return oCreator.LaunchPOSPlayBack(oFlight, nTerminalNo, nRegisterNo, dt, out newPlayback, oVPOSContext, isForceToUseSPCamNo: true);
            }
            else
            {
                return oCreator.LaunchPOSPlayBack(oFlight, nTerminalNo, nRegisterNo, oVPOSContext.PlaybackInitialTimeStamp, out newPlayback, oVPOSContext, isForceToUseSPCamNo: true);
            }
        }
    }

}
