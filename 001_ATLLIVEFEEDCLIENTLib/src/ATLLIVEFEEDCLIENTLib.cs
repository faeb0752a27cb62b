/*
 * Declares COM interop bindings through which .NET code drives a native live-video client.
 * LiveDIO/LiveDIOClass register servers and expose a data record. ILiveFeed shows and controls a
 * camera feed in a window. ILivePOS registers servers and hands out their POS records. No member
 * here has a managed body: the runtime forwards every call to the native COM object and marshals
 * strings as BSTRs. Servers are named by the GUID string passed to AddServer, and RemoveServer and
 * ChangeSettings take that same string.
 */
namespace ATLLIVEFEEDCLIENTLib
{
    using ATLDIRECTDRAWRENDERERLib;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of the CoClass attribute, C# code can write new LiveDIO() and get a LiveDIOClass
    /// instance typed as this interface. The interface adds no members beyond ILiveDIO.
    /// </summary>
    [ComImport, Guid("13D12824-C271-4570-BDA7-E26C7A143E14"), CoClass(typeof(LiveDIOClass))]
    public interface LiveDIO : ILiveDIO
    {
    }

    /// <summary>
    /// ClassInterface((short) 0) is ClassInterfaceType.None, so no class interface is generated and
    /// callers reach the object through ILiveDIO. TypeLibType((short) 2) is the creatable flag,
    /// which lets the runtime instantiate the class from its Guid.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("34E2EE4C-5472-4216-BE52-14988B254E27"), TypeLibType((short) 2)]
    public class LiveDIOClass : ILiveDIO, LiveDIO
    {
        /// <summary>
        /// Both optional parameters are filled in by the C# compiler at the call site when omitted:
        /// checkIntervalSec becomes 1 and bEncryptData becomes false. For example, AddServer(g, ip,
        /// port, true) sends (g, ip, port, true, 1, false).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void AddServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID, [MarshalAs(UnmanagedType.BStr)] string bstrIP, int nPort, bool bPullMode, [In, Optional, DefaultParameterValue(1)] int checkIntervalSec, [In, Optional, DefaultParameterValue(false)] bool bEncryptData);
        /// <summary>
        /// Takes the same GUID string that was given to AddServer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void RemoveServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID);

        /// <summary>
        /// Getter and setter share DispId 3, as a COM property get/put pair does. Each read or
        /// write is a separate call into the native object.
        /// </summary>
        public virtual extern int StatusWindow { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }

        /// <summary>
        /// Read-only, with no setter declared. Every read asks the native object again for the
        /// current record.
        /// </summary>
        public virtual extern tagDIOData Data { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
    }

    /// <summary>
    /// No InterfaceType attribute is present, so the interface is treated as dual; TypeLibType
    /// 0x1040 sets the dual and dispatchable flags. Early-bound calls use declaration order as the
    /// vtable slot order, so members must not be inserted, removed or reordered. DispIds serve only
    /// late-bound IDispatch callers. ComConversionLoss marks that some type-library information has
    /// no form in these signatures.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("881E13FB-1C2A-4036-AAFC-5CA0696A7085"), ComConversionLoss]
    public interface ILiveFeed
    {
        /// <summary>
        /// The target window is passed as an int. Omitted trailing arguments send true for the
        /// wait-message flag, true for the old-version flag and an empty server version string.
        /// </summary>
        [DispId(1)]
        void View([In] int hWnd, [In, MarshalAs(UnmanagedType.BStr)] string bstrServerDesc, [In, MarshalAs(UnmanagedType.BStr)] string bstrServer, [In, MarshalAs(UnmanagedType.BStr)] string bstrCameraName, [In] int nCameraNumber, [In, Optional, DefaultParameterValue(true)] bool bShowWaitMessage, [In, Optional, DefaultParameterValue(true)] bool bOldVersionServer, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string bstrServerVersion);
        [DispId(2)]
        void Stop();
        [DispId(8)]
        void WaitingMessage();
        [DispId(11)]
        bool IsRunning();
        /// <summary>
        /// The returned COM interface pointer is wrapped by the runtime and handed back typed as
        /// CameraControlClient.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x11)]
        CameraControlClient GetCameraControlObject([In] int nPort);
        [DispId(0x12)]
        void RefreshScreen([In, Optional, DefaultParameterValue(false)] bool bFullRedraw);
        [DispId(0x15)]
        void OSDSetConfig([In, Optional, DefaultParameterValue(0)] int nDwellTime, [In, Optional, DefaultParameterValue(0)] int nNumLines, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string bstrFontName, [In, Optional, DefaultParameterValue(0)] int nFontSize, [In, Optional, DefaultParameterValue(-999)] int nBackColor, [In, Optional, DefaultParameterValue(-999)] int nFontColor, [In, Optional, DefaultParameterValue(0)] int nFontWeight);
        [DispId(0x17)]
        void PutZoom([In] bool bZoom, [In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);
        [DispId(0x18)]
        void CopyImageToClipboard([In, Optional, DefaultParameterValue(false)] bool bWithZoom, [In, Optional, DefaultParameterValue(false)] bool bEmbedDetails, [In, Optional, DefaultParameterValue(false)] bool bEmbedPos);
        /// <summary>
        /// Every argument is optional. SetRenderer() with none sends a null renderer and -1 for
        /// each of the three layer indexes.
        /// </summary>
        [DispId(0x19)]
        void SetRenderer([In, Optional, MarshalAs(UnmanagedType.Interface), DefaultParameterValue(null)] Renderer pRenderer, [In, Optional, DefaultParameterValue(-1)] int nVideoLayer, [In, Optional, DefaultParameterValue(-1)] int nMiscLayer, [In, Optional, DefaultParameterValue(-1)] int nVideoSrcLayer);
        /// <summary>
        /// The native VARIANT_BOOL result is marshalled to a .NET bool. Only the file name is
        /// required; omitting the rest saves as JPEG at quality 100 without zoom.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x1c)]
        bool SaveSnapshot([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In, Optional, DefaultParameterValue(true)] bool bAsJPEG, [In, Optional, DefaultParameterValue(100)] int nJPEGQuality, [In, Optional, DefaultParameterValue(false)] bool bWithZoom);
        [DispId(0x1d)]
        void InitiateStop();
        /// <summary>
        /// A DateTime cannot be written as an ordinary constant default. DateTimeConstant supplies
        /// the fixed tick value the compiler passes when dtTimestamp is omitted.
        /// </summary>
        [DispId(30)]
        void OSDAddString([In, MarshalAs(UnmanagedType.BStr)] string bstrFrameText, [Optional, In, DateTimeConstant(599264352000000000L)] DateTime dtTimestamp);
        [DispId(0x23)]
        void AddMuxRegion([In] int nMonitor, [In] int nRegion, [In, Optional, DefaultParameterValue(true)] bool bNTSC);
        [DispId(0x24)]
        void RemoveMuxRegion([In] int nMonitor, [In] int nRegion);
        /// <summary>
        /// get_PanoDisplayCtrl and set_PanoDisplayCtrl share DispId 0x2b, forming one COM property
        /// indexed by nCameraNumber. C# shows them as two methods because only the default indexer
        /// can take arguments.
        /// </summary>
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.ePanoDisplayType")]
        [DispId(0x2b)]
        ePanoDisplayType get_PanoDisplayCtrl([In] int nCameraNumber);
        [DispId(0x2b)]
        void set_PanoDisplayCtrl([In] int nCameraNumber, [In, ComAliasName("ATLLIVEFEEDCLIENTLib.ePanoDisplayType")] ePanoDisplayType pVal);
        [DispId(0x2c)]
        void PanaCtrl([In] int nCameraNumber, [In] int nPositionX, [In] int nPositionY, [In] bool bCtrlEnable);
        /// <summary>
        /// Write-only: no getter with DispId 0x2d is declared, so the enable state cannot be read
        /// back through this interface.
        /// </summary>
        [DispId(0x2d)]
        void set_PanaCtrlEnable([In] int nCameraNumber, [In] bool p1);
        /// <summary>
        /// Paired with set_RotateCtrlEnable under DispId 0x2e as one per-camera property. The value
        /// crosses the boundary as VARIANT_BOOL in both directions.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x2e)]
        bool get_RotateCtrlEnable([In] int nCameraNumber);
        [DispId(0x2e)]
        void set_RotateCtrlEnable([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.VariantBool)] bool pVal);
        [DispId(0x2f)]
        void SetPreset([In] int nCameraNumber, [In] int nPreset);
        [DispId(0x30)]
        void GotoPreset([In] int nCameraNumber, [In] int nPreset);
        [DispId(0x31)]
        void LoadPresetSettings([In, MarshalAs(UnmanagedType.BStr)] string bStrPath, [In] int nID);
        [DispId(50)]
        void SavePresetSettings([In, MarshalAs(UnmanagedType.BStr)] string bStrPath, [In] int nID);
        [DispId(0x35)]
        int GetZoomRatio([In] int nCameraNumber);
        [DispId(0x36)]
        void ReFresh([In] int nChannel);
        [DispId(0x3a)]
        int GetLostFrames([In, MarshalAs(UnmanagedType.VariantBool)] bool bReset);
        /// <summary>
        /// The settings argument travels as a plain 64-bit integer, not a typed structure, so the
        /// marshaller passes the value through unchanged.
        /// </summary>
        [DispId(0x3b)]
        void VASettings([In, MarshalAs(UnmanagedType.VariantBool)] bool bSet, [In] long lpSettings);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(60)]
        string get_VASettingName([In] int nIndex);
        [DispId(0x43)]
        void ResetDigitalPTZ();
        [DispId(0x44)]
        void OSDSetOffsets([In, Optional, DefaultParameterValue(-1)] int nXOffset, [In, Optional, DefaultParameterValue(-1)] int nYOffset);
        [DispId(0x45)]
        void OSDSetFixedCaption([In, MarshalAs(UnmanagedType.BStr)] string bstrCaption);
        [DispId(70)]
        void OSDClear([In, Optional, DefaultParameterValue(true)] bool bClearCaption);
        [DispId(0x4a)]
        void ResetStreamConnection();
        [DispId(0x4b)]
        void StartDaemonLive(int nPort, int nID);
        [DispId(0x4c)]
        void StopDaemonLive();
        /// <summary>
        /// get_DigitalPresetSourceInfo and set_DigitalPresetSourceInfo share DispId 0x5b as one
        /// string property indexed by nChannel.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x5b)]
        string get_DigitalPresetSourceInfo([In] int nChannel);
        [DispId(0x5b)]
        void set_DigitalPresetSourceInfo([In] int nChannel, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [DispId(0x4f)]
        void LoadQuadViewSettings([In, MarshalAs(UnmanagedType.BStr)] string bStrPath, [In] int nID);
        /// <summary>
        /// ComAliasName records the type-library name of the eViewMode enum. The value itself is
        /// marshalled as the enum's underlying integer.
        /// </summary>
        [DispId(80)]
        void SaveQuadViewSettings([In, MarshalAs(UnmanagedType.BStr)] string bStrPath, [In] int nID, [In, ComAliasName("ATLLIVEFEEDCLIENTLib.eViewMode")] eViewMode emode);
        [DispId(0x54)]
        void RecordVideo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] int nBitrate, [In] int nFPS);
        [DispId(0x5f)]
        void WaitAfterShowFrameEvent([In] int nMilliseconds);
        [DispId(0x60)]
        void SetLogFile([In, MarshalAs(UnmanagedType.BStr)] string bStrPath, [In] int nFileSizeMB);
        [DispId(0x69)]
        void Pause();
        [DispId(0x6a)]
        void Unpause([In] int nResumeDelay);
        [DispId(0x6c)]
        void SetCameraPosition([In] int nCameraPosition);
        [DispId(110)]
        void ResetPosition();
        [DispId(0x6f)]
        void SetRelativePosition([In] int pan, [In] int tilt, [In] int zoom, [In] int nViewIndex);
        [DispId(0x70)]
        void SetAbsolutePosition([In] int x, [In] int y, [In] int nViewIndex);
        [DispId(0x71)]
        void SetDewarpRPLRegPath([In, MarshalAs(UnmanagedType.BStr)] string bStrRegPath);
        [DispId(0x72)]
        void LoadDewarpRPLSettings();
        [DispId(0x73)]
        void SaveDewarpRPLSettings();
        [DispId(0x74)]
        void SetFoV([In] int nFoV);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x75)]
        string GetLiveANPRData();
        [DispId(0x77)]
        void SetDewarpPelcoPTZPosition([In] int x, [In] int y, [In, MarshalAs(UnmanagedType.VariantBool)] bool bCenter);
        [DispId(120)]
        void SetDewarpPelcoPTZZoom([In] int x, [In] int y, [In] int zoom);
        [DispId(0x79)]
        void SetDewarpPelcoRegPath([In, MarshalAs(UnmanagedType.BStr)] string bStrRegPath);
        [DispId(0x7a)]
        void LoadDewarpPelcoSettings();
        [DispId(0x7b)]
        void SaveDewarpPelcoSettings();

        /// <summary>
        /// Interface properties are get/set pairs bound to a single DispId. A bool here marshals as
        /// VARIANT_BOOL, as COM interop does by default for bool.
        /// </summary>
        [DispId(3)]
        bool OSDVisible { get; set; }

        [DispId(4)]
        string Timestamp { get; }

        /// <summary>
        /// The digital zoom rate of a camera, the feed's default indexed property.
        /// </summary>
        [IndexerName("ZoomRate")]
        int this[[In] int nCameraNumber] { [DispId(0)] get; [DispId(0)] set; }
        /// <summary>
        /// The DispId is repeated on the property and on each accessor. All three name 0x7c, so
        /// late-bound get and put still resolve to one property.
        /// </summary>
        [DispId(0x7c)]
        bool Suspended { [DispId(0x7c)] get; [DispId(0x7c)] set; }

        // The feed's settings and state the client reads and sets.
        [DispId(0x7d)]
        bool AutoPreBuffer { get; set; }
        [DispId(0x7e)]
        bool CameraInfoOnStatusBar { get; set; }
        [DispId(0x7f)]
        string CameraName { get; }
        [DispId(0x80)]
        int CameraNumber { get; }
        /// <summary>
        /// Read-only properties such as this one are reported by the native feed and have no setter
        /// in the vtable.
        /// </summary>
        [DispId(0x81)]
        EnumConnectType ConnectType { get; }
        [DispId(0x82)]
        bool DewarpPelco { get; set; }
        [DispId(0x83)]
        bool DewarpRPL { get; set; }
        [DispId(0x84)]
        ePlaySpeed FeedSpeed { get; set; }
        [DispId(0x85)]
        bool IsDigitalPresetMode { get; set; }
        [DispId(0x86)]
        bool IsWideAngleCam { get; }
        [DispId(0x87)]
        int LegacyViewType { get; set; }
        [DispId(0x88)]
        bool LiveError { get; }
        [DispId(0x89)]
        EnumLiveFrameMode LiveFrameMode { get; set; }
        [DispId(0x8a)]
        bool LiveFrameModeApplicable { get; }
        [DispId(0x8b)]
        int MuxMonitors { get; }
        [DispId(0x8c)]
        string Password { get; set; }
        [DispId(0x8d)]
        int Port { get; set; }
        [DispId(0x8e)]
        int PreBuffer { get; set; }
        [DispId(0x8f)]
        eChannelRecordMode RecordMode { get; }
        [DispId(0x90)]
        eChannelRecordStatus RecordStatus { get; }
        [DispId(0x91)]
        bool ReducedResolution { get; set; }
        [DispId(0x92)]
        bool ShowBitrate { get; set; }
        [DispId(0x93)]
        bool ShowKBPerFrame { get; set; }
        [DispId(0x94)]
        bool ShowRecordStatus { get; set; }
        [DispId(0x95)]
        bool SignalLoss { get; }
        [DispId(0x96)]
        string StatusMessage { get; }
        [DispId(0x97)]
        bool SubStream { get; set; }
        [DispId(0x98)]
        bool TimestampVisible { get; set; }
        [DispId(0x99)]
        bool TransferMotionBlocks { get; set; }
        [DispId(0x9a)]
        bool TrueQuad { get; set; }
        [DispId(0x9b)]
        bool UseFFDXVA2Decoder { get; set; }
        [DispId(0x9c)]
        string Username { get; set; }
        [DispId(0x9d)]
        int VideoHeight { get; }
        [DispId(0x9e)]
        EnumLiveVideoSource VideoSource { get; set; }
        [DispId(0x9f)]
        int VideoWidth { get; }
        [DispId(0xa0)]
        int ViewType { get; set; }
        [DispId(0xa1)]
        eViewMode WideAngleCtrl { get; set; }
        /// <summary>
        /// Window handles for this property and hWndVirtualSwitch are carried as 32-bit ints, like
        /// the hWnd argument of View.
        /// </summary>
        [DispId(0xa2)]
        int hWndDXVA2 { get; set; }
        [DispId(0xa3)]
        int hWndVirtualSwitch { get; set; }
        /// <summary>
        /// Getter and setter share DispId 0xa4 as one indexed property keyed by nCameraNumber: the
        /// digital PTZ view degree, 100 for the whole picture.
        /// </summary>
        [DispId(0xa4)]
        int get_ViewDegreeVal([In] int nCameraNumber);
        [DispId(0xa4)]
        void set_ViewDegreeVal([In] int nCameraNumber, [In] int pVal);        /// <summary>The frame rate the server captures the camera at.</summary>
        [DispId(0xa5)]
        double CaptureFPS { get; }
        /// <summary>Receive and display timing of the stream, for the client diagnostics.</summary>
        [DispId(0xa6)]
        tagLiveStatistics Statistics { get; }
    }

    /// <summary>
    /// POS server registration. Like ILiveFeed, slot order fixes the vtable layout.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("0E45D9A9-5150-4C02-BA87-BAF2D0A0A446")]
    public interface ILivePOS
    {
        /// <summary>
        /// Has the same shape as LiveDIOClass.AddServer, except that the fourth flag is
        /// bOldVersionServer. The same defaults apply when omitted: 1 for checkIntervalSec and
        /// false for bEncryptData.
        /// </summary>
        [DispId(1)]
        void AddServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID, [MarshalAs(UnmanagedType.BStr)] string bstrIP, int nPort, bool bOldVersionServer, [In, Optional, DefaultParameterValue(1)] int checkIntervalSec, [In, Optional, DefaultParameterValue(false)] bool bEncryptData);
        /// <summary>
        /// Takes the GUID string that was registered through AddServer on this interface.
        /// </summary>
        [DispId(2)]
        void RemoveServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID);
        /// <summary>The window the fetcher posts to when POS records arrive; 0 for none.</summary>
        [DispId(3)]
        int StatusWindow { get; set; }
        /// <summary>The next queued POS record; its GUID is empty when none is left.</summary>
        [DispId(4)]
        tagPOSData POSData { get; }
        /// <summary>
        /// Unlike AddServer, checkIntervalSec must be passed here and there is no encryption flag.
        /// The entry is chosen by the same GUID string given to AddServer.
        /// </summary>
        [DispId(5)]
        void ChangeSettings([MarshalAs(UnmanagedType.BStr)] string bstrGUID, [MarshalAs(UnmanagedType.BStr)] string bstrIP, int nPort, int checkIntervalSec, bool bLive);
    }
}
