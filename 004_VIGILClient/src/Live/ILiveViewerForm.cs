/*
 * Describes one live video window to the rest of the client: which camera it shows (name, number,
 * server, key), where it sits (FormIndex, read-only bounds, snap layout controller), and commands
 * acting on its feed such as speed, quality, PTZ presets, relays and quick search. Video is
 * started through either ShowLive overload, each returning a bool.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using BriraZo.NET;
using Timer = System.Windows.Forms.Timer;
using VIGILClient.Garbenia.API;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Live
{
    /// <summary>
    /// Owners must dispose each viewer, because the contract inherits IDisposable.
    /// </summary>
    public interface ILiveViewerForm : IDisposable
    {
        #region Properties

        bool Maximized { get; set; }
        bool IsClosing { get; set; }
        string CameraName { get; set; }
        int CameraNumber { get; set; }
        CServer Server { get; set; }
        string LiveKey { get; set; }
        int FormIndex { get; set; }
        bool TimestampVisible { get; set; }
        LiveFeedBase LiveFeed { get; set; }
        SnapLayoutBoxController SnapLayoutBoxController { get; }
        /// <summary>
        /// Read-only; through this contract they change only via SetFeedSpeed, SetSubStream and
        /// SetReducedResolution.
        /// </summary>
        ePlaySpeed FeedSpeed { get; }
        bool SubStream { get; }
        bool ReducedResolution { get; }
        bool SuppressAutoSpeed { get; set; }

        /// <summary>
        /// Bounds are read-only here; position and size aren't set through this contract.
        /// </summary>
        int Left { get; }
        int Top { get; }

        int Width { get; }
        int Height { get; }

        string ServerDescription { get; }

        string NodeIcon { get; set; }

        string CameraPTZPresetName { get; set; }

        bool TrueQuad { get; set; }

        #endregion

        /// <summary>
        /// Both flags default to false, so a plain call copies the image without zoom or OSD.
        /// </summary>
        void CopyImageToClipboard(bool bWithZoom = false, bool bWithOSD = false);
        void SetFeedSpeed(ePlaySpeed eSpeed);
        void SetLiveFrameMode(EnumLiveFrameMode eLiveFrameMode);
        void SetSubStream(bool bSubStream);
        void SetReducedResolution(bool bReducedResolution);
        void StopFeed();
        void PreBufferAutoSense(bool bAutoSense);
        void AdjustPreBuffer(int nMS);
        void AdjustQuality(int nQuality);
        void AdjustSize(int nSize);
        void SetRelay(int nRelay, bool bOn);
        /// <summary>
        /// Takes a span in minutes plus a flag selecting instant replay.
        /// </summary>
        void PerformQuickSearch(int nNumSearchMinutes, bool bInstantReplay);
        void PanaPTZMode(ePanoDisplayType eMode);
        void PanaViewType(int nViewType);
        void RotateCtrl(bool bEnable);
        void WideAngleCtrl(eViewMode eMode);
        void AutoSpeed(bool bEnabled);
        void OSDVisible(bool bVisible);
        /// <summary>
        /// Suspension is kept per screen index; pass the same index to GetSuspended and
        /// SetSuspended.
        /// </summary>
        bool GetSuspended(int nScreenIndex);
        void SetSuspended(int nScreenIndex, bool bSuspended);
        void DigitalPTZCtrl(bool bEnable);
        void ZoomEnabled();
        void VASettings(int Index, bool bChecked);
        void SelectPriorityAudio(bool bEnable, bool isUserOperation);
        void ShowCameraControl();
        void ShowFullScreen();
        void ChangeDigitalPTZPreset(int digitalPresetNo);
        void ChangePhysicalPTZPreset(int physicalPresetNo);

        bool HasGarbeniaDoor(string doorId);

        /// <summary>
        /// Takes a Node; the TreeNode overload below has the same flags. noConnectionPrompt must
        /// always be given, while both message flags default to true.
        /// </summary>
        bool ShowLive(Node nod, bool noConnectionPrompt, bool bDisplayNotConnectedMessage = true, bool bDisplaySockErr = true);
        bool ShowLive(TreeNode nod, bool noConnectionPrompt, bool bDisplayNotConnectedMessage = true, bool bDisplaySockErr = true);

        void UpdateDecodeIcon(bool isHardwareDecode, LiveRecordStatus recordStatus);

        void ResetRenderer();

        void ShowPersonImage(Image image);

        void UpdateGarbeniaDoor(DoorStatusItem doorStatus);
    }
}
