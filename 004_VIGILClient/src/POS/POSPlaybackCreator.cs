/*
 * Opens a paused playback window positioned at a given time for a POS terminal and register.
 * LaunchPOSPlayBack picks the camera, either the one in the search parameters or the server's
 * priority camera for the terminal and register. It then applies a digital PTZ preset linked to
 * the register, checks camera permission and calls CreatePOSPlayback, which asks
 * RunningPlaybacksManager to open a window and returns the active playback. Problems are shown to
 * the user in message boxes, and the launch returns true only when a playback was created and
 * cued.
 */
using System;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Gui;
using Vigil.Localization;
using VIGILClient.ClientSettings;
using VIGILClient.VPOS;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Playback;

namespace VIGILClient.POS
{
    class POSPlaybackCreator
    {
        /// <summary>
        /// When currentTime is not later than DateTime.MinValue, nothing is opened and false is
        /// returned without a message. newPlayback carries whatever window creation reported
        /// through its out parameter.
        /// </summary>
        public bool LaunchPOSPlayBack(CSearchParameters oSP, int terminal, int register, DateTime currentTime, out CPlayback newPlayback, CVPOSPlaybackContext vPOSContext = null, bool isForceToUseSPCamNo = false)
        {
            bool bSucceeded = false;
            int nCamNo = 0;
            CPlayback oPB = null;

            newPlayback = null;

            if (oSP == null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FOOTAGE_NOT_FOUND_PRIORITY_CAM").Replace("[XXX]", VIGILClient.VIGILCom.VigilCommon.CGlobals.FormatDateTime(currentTime, false)), Languages.GetLanString("IDS_EXACT_FOOTAGE_NOT_FOUND_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            CServer oSvr = oSP.Server;
            // nCamNo stays 0 when the camera is not forced and the server is null.
            if (isForceToUseSPCamNo)
            {
                nCamNo = oSP.CameraNumber;
            }
            else if (oSvr != null)
            {
                nCamNo = oSvr.GetPOSPriorityCam(terminal, register);
            }

            // The preset is looked up by camera and register; when one is found, its number and
            // description go into oSP, which is then passed on to the playback window.
            if (oSvr != null && register >= 0)
            {
                int presetNo = -1;
                CDigitalPTZ vPOSDigitalPreset = oSvr.GetDigitalPTZPresetByPosRegisterNo(nCamNo, register, ref presetNo);
                if (vPOSDigitalPreset != null && presetNo >= 0)
                {
                    oSP.DigitalPresetNo = presetNo;
                    oSP.DigitalPresetName = vPOSDigitalPreset.Description;
                }
            }

            bool bUseCameraNo;
            // Forced mode needs only a non-negative camera; otherwise a terminal of 1 or more and
            // a server are also required. For example, terminal 0 with priority camera 3 skips
            // playback and shows the no-terminal message.
            if (isForceToUseSPCamNo)
            {
                bUseCameraNo = nCamNo >= 0;
            }
            else
            {
                bUseCameraNo = (terminal > 0 && oSvr != null && nCamNo >= 0);
            }

            if (currentTime > DateTime.MinValue)
            {
                if (bUseCameraNo)
                {
                    // Without permission only the warning is shown and oPB stays null, so the
                    // method returns false.
                    if (!oSP.Server.HasPermissionToCamera(oSP.CameraNumber))
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PERMISSION_TO_CAMERA"), Languages.GetLanString("IDS_NO_PERMISSION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        oPB = CreatePOSPlayback(oSP, out bool bMaxPlaybacksReached, out newPlayback, vPOSContext);
                        if (oPB == null)
                        {
                            if (bMaxPlaybacksReached)
                            {
                                // We already attempted to raise an error message to the user when we failed to create the playback.
                            }
                            else
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_FOOTAGE_NOT_FOUND_PRIORITY_CAM").Replace("[XXX]", VIGILClient.VIGILCom.VigilCommon.CGlobals.FormatDateTime(currentTime, false)), Languages.GetLanString("IDS_EXACT_FOOTAGE_NOT_FOUND_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                else if (terminal < 1)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NO_TERMINAL"), Languages.GetLanString("IDS_EXACT_FOOTAGE_NOT_FOUND_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (nCamNo < 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PRIORITY_CAMERA"), Languages.GetLanString("IDS_EXACT_FOOTAGE_NOT_FOUND_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (oPB != null)
                {
                    // Success means the playback exists and a timestamp cue was requested;
                    // DeferredCueToTime returns no result that is checked here.
                    oPB.Paused = true;
                    oPB.DeferredCueToTime(currentTime, 0, EnumFrameCueConstants.eFrameCueCodeByTimestamp);
                    bSucceeded = true;
                }
            }

            return bSucceeded;
        }

        /// <summary>
        /// Returns null after a message when the server is missing, and also when no window was
        /// created or no valid active playback exists. maxPlaybacksReached is passed straight
        /// through from CreatePlaybackWindow.
        /// </summary>
        private CPlayback CreatePOSPlayback(CSearchParameters oSP, out bool maxPlaybacksReached, out CPlayback newPlayback, CVPOSPlaybackContext vPOSContext = null)
        {
            CPlayback oPB = null;
            maxPlaybacksReached = false;
            newPlayback = null;

            if (oSP.Server == null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLETOSEARCH"), Languages.GetLanString("IDS_ERRPLAYBACK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return oPB;
            }
            oSP.ScreenIndex = -1;


            ATLPARSERLib.Parser tempSnapshotDB = null;
            // -1 is passed when no context is given.
            int registerForTitle = vPOSContext == null ? -1 : vPOSContext.RegisterNo;
            // The unload happens before creation, so the window created next is not affected by
            // it.
            if ((bool)SettingsManager.GetSettingInstance<PlaybackSettings>().VPOSSinglePlaybackMode)
            {
                VIGILClient.Playback.RunningPlaybacksManager.UnloadPlaybackObjects(-1);
            }

            if (VIGILClient.Playback.RunningPlaybacksManager.CreatePlaybackWindow(oSP, -1, false, ref tempSnapshotDB, vPOSContext, out maxPlaybacksReached, out newPlayback, nOverridePOSRegister: registerForTitle))
            {
                if (VIGILClient.Playback.RunningPlaybacksManager.IsCurrentAcitvePlaybackIndexValid)
                {
                    if (VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback != null)
                    {
                        oPB = VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback;
                    }
                }
            }

            return oPB;
        }
    }
}
