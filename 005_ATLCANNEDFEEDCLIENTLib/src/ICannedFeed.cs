/*
 * Declares the COM interface for a footage viewer. View takes a server, window handles and a start
 * and end time; playback, cueing and position members move and report the current frame; export,
 * snapshot, overlay, zoom and dewarp calls act on the same object. Each member is reached through
 * the COM object by its DispId with the marshalling declared here, so ids, parameter order and
 * types must match the registered library rather than the .NET names. SetRenderer brings in the
 * Renderer type from ATLDIRECTDRAWRENDERERLib.
 */
using ATLDIRECTDRAWRENDERERLib;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLCANNEDFEEDCLIENTLib
{
	/// <summary>
	/// The two DigitalPresetSourceInfo accessors share 138, and no other two members here use the
	/// same DispId; a new member needs an id the registered object actually answers to, not just
	/// the next free number.
	/// </summary>
	[ComImport]
	[Guid("CFBD94F8-2291-42D0-ADD0-568AB2D3E622")]
	[TypeLibType(4160)]
	[ComConversionLoss]
	public interface ICannedFeed
	{
		/// <summary>
		/// Window handles go across as int values and the time range as two strings whose format is
		/// left to the COM object; omitting bstrServerVersion sends an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void View([In][MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nhWnd, [In] int nhWndSocketError, [In][MarshalAs(UnmanagedType.BStr)] string bstrStartTime, [In][MarshalAs(UnmanagedType.BStr)] string bstrEndTime, [Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)][In] string bstrServerVersion);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Stop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void Pause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void Run();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		bool IsPaused();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void RunBackwards();

		/// <summary>
		/// Omitted options send overlay text on, zoom off and footage not paused; the bool result
		/// comes straight back from the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		bool ExportBMP([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName, [Optional][DefaultParameterValue(true)][In] bool bOverlayText, [Optional][DefaultParameterValue(false)][In] bool bWithZoom, [Optional][DefaultParameterValue(false)][In] bool bPauseFootage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void RefreshScreen([Optional][DefaultParameterValue(false)][In] bool bFullRedraw);

		/// <summary>
		/// arrFileName is marshalled as a VARIANT, so the COM side decides what shapes it accepts.
		/// Omitted trailing arguments send -1 for the audio channel and both POS column masks,
		/// empty strings for the POS file and preset info, POS as the data export type and 0 for
		/// overlay and mosaic; changing a default here changes what every caller that omits it
		/// sends.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void Export([In] int nhWndStatus, [In][ComAliasName("ATLCANNEDFEEDCLIENTLib.eExportType")] eExportType eType, [In][MarshalAs(UnmanagedType.Struct)] object arrFileName, [In][MarshalAs(UnmanagedType.BStr)] string bstrStartTime, [In][MarshalAs(UnmanagedType.BStr)] string bstrEndTime, [Optional][DefaultParameterValue(-1)][In] int nAudioChannel, [Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)][In] string bstrPOSDataFile, [Optional][DefaultParameterValue(false)][In] bool bRapidStream, [Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)][In] string bstrDigitalPresetSourceInfo, [Optional][DefaultParameterValue(EnumDataExportType.eDataExportPOS)][ComAliasName("ATLCANNEDFEEDCLIENTLib.EnumDataExportType")][In] EnumDataExportType eDataExportType, [Optional][DefaultParameterValue(0)][In] int nOverlayTextType, [Optional][DefaultParameterValue(0)][In] int nFaceMosaic, [Optional][DefaultParameterValue(-1)][In] int nPOSDataColumnMaskHiRes, [Optional][DefaultParameterValue(-1)][In] int nPOSDataColumnMaskLoRes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void CancelExport();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		void ChunkIndexList([In][MarshalAs(UnmanagedType.BStr)] string bstrChunk);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		void ClearIndexList();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		bool PrintBMP([Optional][DefaultParameterValue(false)][In] bool bWithZoom);

		/// <summary>
		/// Unlike ExportBMP, omitting bPauseFootage here sends true. Callers that swap between the
		/// two formats while relying on defaults therefore send different pause flags. nQuality has
		/// no default and no range check on this side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		bool ExportJPG([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] int nQuality, [Optional][DefaultParameterValue(true)][In] bool bOverlayText, [Optional][DefaultParameterValue(false)][In] bool bWithZoom, [Optional][DefaultParameterValue(true)][In] bool bPauseFootage);

		/// <summary>
		/// Every argument is optional. An omitted dwell time, line count, size or weight sends 0,
		/// and an omitted font name sends an empty string. The two colours send -999, so a caller
		/// who wants colour value 0 must pass it explicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		void OSDSetConfig([Optional][DefaultParameterValue(0)][In] int nDwellTime, [Optional][DefaultParameterValue(0)][In] int nNumLines, [Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)][In] string bstrFontName, [Optional][DefaultParameterValue(0)][In] int nFontSize, [Optional][DefaultParameterValue(-999)][In] int nBackColor, [Optional][DefaultParameterValue(-999)][In] int nFontColor, [Optional][DefaultParameterValue(0)][In] int nFontWeight);

		/// <summary>
		/// Results come back through out parameters, with the font name converted from a BSTR to a
		/// .NET string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		void OSDGetConfig([Optional][DefaultParameterValue(0)][Out] out int pnDwellTime, [Optional][DefaultParameterValue(0)][Out] out int pnNumLines, [Optional][DefaultParameterValue("0")][Out][MarshalAs(UnmanagedType.BStr)] out string pbstrFontName, [Optional][DefaultParameterValue(0)][Out] out int pnFontSize, [Optional][DefaultParameterValue(0)][Out] out int pnBackColor, [Optional][DefaultParameterValue(0)][Out] out int pnFontColor, [Optional][DefaultParameterValue(0)][Out] out int pnFontWeight);

		/// <summary>
		/// Pairs with OSDGetOffsets, which returns the X and Y values through out parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		void OSDSetOffsets([In] int nXOffset, [In] int nYOffset);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void OSDGetOffsets(out int nXOffset, out int nYOffset);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		void OSDClear();

		/// <summary>
		/// The DateTime crosses as an OLE DATE under default marshalling, so each added string
		/// reaches the COM object paired with that point in time.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		void OSDAddString([In][MarshalAs(UnmanagedType.BStr)] string bstrFrameText, [In] DateTime dtTimestamp);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		void ShowMotion([In] bool bShow, [Optional][DefaultParameterValue(0)][In] int nSensitivity);

		/// <summary>
		/// The rectangle goes as left, top, right and bottom edges, exactly as given; no edge order
		/// is checked on this side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(53)]
		void PutZoom([In] bool bZoom, [In] int nLeft, [In] int nTop, [In] int nRight, [In] int nBottom);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(54)]
		void CopyImageToClipboard([Optional][DefaultParameterValue(false)][In] bool bWithZoom, [Optional][DefaultParameterValue(false)][In] bool bEmbedDetails, [Optional][DefaultParameterValue(false)][In] bool bWithOSD);

		/// <summary>
		/// Omitting the renderer sends null, and each omitted layer index sends -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(59)]
		void SetRenderer([Optional][DefaultParameterValue(null)][In][MarshalAs(UnmanagedType.Interface)] Renderer pRenderer, [Optional][DefaultParameterValue(-1)][In] int nVideoLayer, [Optional][DefaultParameterValue(-1)][In] int nMiscLayer, [Optional][DefaultParameterValue(-1)][In] int nVideoSrcLayer);

		/// <summary>
		/// A named property that takes an index cannot be a C# property, so its getter appears as a
		/// get_ method keyed by frame number. get_MillisecondsByFrame and get_TimestampByFrameEx
		/// use the same form.
		/// </summary>
		[DispId(75)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_TimestampByFrame([In] int nFrame);

		[DispId(78)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InitiateStop();

		/// <summary>
		/// The timestamp and a separate millisecond count are sent together. Omitted arguments send
		/// 0 milliseconds, single mode off and bAsync false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(80)]
		void CueToTime([In] DateTime dtTimestamp, [Optional][DefaultParameterValue(0)][In] int nMilliseconds, [Optional][DefaultParameterValue(false)][In] bool bSingleMode, [Optional][DefaultParameterValue(false)][In] bool bAsync);

		/// <summary>
		/// bNTSC is sent as true when omitted; RemoveMuxRegion takes the same monitor and region
		/// pair but no NTSC flag.
		/// </summary>
		[DispId(85)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddMuxRegion([In] int nMonitor, [In] int nRegion, [Optional][DefaultParameterValue(true)][In] bool bNTSC);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(86)]
		void RemoveMuxRegion([In] int nMonitor, [In] int nRegion);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(92)]
		void PanaCtrl([In] int nPositionX, [In] int nPositionY, [In] bool bCtrlEnable);

		[DispId(95)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetDigitalPTZ();

		[DispId(96)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetZoomRatio();

		/// <summary>
		/// lpSettings is a plain 64-bit integer rather than a typed reference, so whatever it
		/// carries crosses as a raw number with no marshalling.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(97)]
		void VASettings([In] bool bSet, [In] long lpSettings);

		/// <summary>
		/// Another indexed getter; which indices are valid is decided by the COM object, not
		/// checked here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(98)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_VASettingName([In] int nIndex);

		[DispId(106)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OSDSetFixedCaption([MarshalAs(UnmanagedType.BStr)] string bstrCaption);

		[DispId(107)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void StartDaemonLive(int nPort, int nID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(108)]
		void StopDaemonLive();

		[DispId(116)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int get_MillisecondsByFrame([In] int nFrame);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(118)]
		void ReduceResolutionEx();

		/// <summary>
		/// Carries Export's parameters plus a server and port. Here the audio channel, POS file and
		/// rapid-stream flag are required, and only the trailing six parameters have defaults,
		/// which match Export's.
		/// </summary>
		[DispId(122)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExportWithoutView([In][MarshalAs(UnmanagedType.BStr)] string bstrServer, int nPort, int nhWndStatus, [ComAliasName("ATLCANNEDFEEDCLIENTLib.eExportType")] eExportType eType, [MarshalAs(UnmanagedType.Struct)] object arrFileName, [MarshalAs(UnmanagedType.BStr)] string bstrStartTime, [MarshalAs(UnmanagedType.BStr)] string bstrEndTime, int nAudioChannel, [MarshalAs(UnmanagedType.BStr)] string bstrPOSDataFile, bool bRapidStream, [Optional][DefaultParameterValue("")][In][MarshalAs(UnmanagedType.BStr)] string bstrDigitalPresetSourceInfo, [Optional][DefaultParameterValue(EnumDataExportType.eDataExportPOS)][ComAliasName("ATLCANNEDFEEDCLIENTLib.EnumDataExportType")][In] EnumDataExportType eDataExportPOS, [Optional][DefaultParameterValue(0)][In] int nOverlayTextType, [Optional][DefaultParameterValue(0)][In] int nFaceMosaic, [Optional][DefaultParameterValue(-1)][In] int nPOSDataColumnMaskHiRes, [Optional][DefaultParameterValue(-1)][In] int nPOSDataColumnMaskLoRes);

		[DispId(123)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RecordVideo([MarshalAs(UnmanagedType.BStr)] string bstrFileName, int nBitrate, int nFPS);

		/// <summary>
		/// Takes the same enum types that the read-only RapidStreamResolution and
		/// RapidStreamQuality properties report, plus two flags; the bool result is the COM
		/// object's.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(128)]
		bool SetReducedResolutionParameters(bool newEnabled, EnumReducedResolution newResolution, EnumReducedResolutionQuality newQuality, bool newMPEG);

		/// <summary>
		/// arrFileName goes as a VARIANT, as in Export; StopExportMJP takes no arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(130)]
		void StartExportMJP([MarshalAs(UnmanagedType.Struct)] object arrFileName);

		[DispId(131)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void StopExportMJP();

		[DispId(132)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLastPrintMessage();

		/// <summary>
		/// The getter and setter of one channel-indexed property share DispId 138, which is how COM
		/// ties the pair together; giving one of them a different id would send it to another
		/// member.
		/// </summary>
		[DispId(138)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_DigitalPresetSourceInfo([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(138)]
		void set_DigitalPresetSourceInfo([In] int nChannel, [In][MarshalAs(UnmanagedType.BStr)] string pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(144)]
		bool IsCurrentFrameRestricted();

		[DispId(145)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetOutputFrame([In][ComAliasName("ATLCANNEDFEEDCLIENTLib.EnumOutputFrameSwitcher")] EnumOutputFrameSwitcher newVal);

		[DispId(146)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_TimestampByFrameEx([In] int nFrame);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(154)]
		void SetCameraPosition([In] int nCameraPosition);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(156)]
		void ResetPosition();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(157)]
		void SetRelativePosition([In] int pan, [In] int tilt, [In] int zoom, [In] int nViewIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(158)]
		void SetAbsolutePosition([In] int x, [In] int y, [In] int nViewIndex);

		/// <summary>
		/// The load and save calls that follow take no arguments, so the path given here is the
		/// only location they receive through this interface. The Pelco dewarp calls follow the
		/// same set, load and save pattern.
		/// </summary>
		[DispId(159)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDewarpRPLRegPath([In][MarshalAs(UnmanagedType.BStr)] string bStrRegPath);

		[DispId(160)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadDewarpRPLSettings();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(161)]
		void SaveDewarpRPLSettings();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(162)]
		void SetFoV([In] int nFoV);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(164)]
		bool Restricted([In] DateTime dt);

		[DispId(166)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDewarpPelcoPTZPosition([In] int x, [In] int y, [In] bool bCenter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(167)]
		void SetDewarpPelcoPTZZoom([In] int x, [In] int y, [In] int zoom);

		[DispId(168)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDewarpPelcoRegPath([In][MarshalAs(UnmanagedType.BStr)] string bStrRegPath);

		[DispId(169)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LoadDewarpPelcoSettings();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(170)]
		void SaveDewarpPelcoSettings();

		/// <summary>
		/// From here on, properties carry only a DispId. Under default interop marshalling, strings
		/// cross as BSTR and bools as the COM boolean type. Because the interface is ComImport,
		/// they still dispatch to the COM object.
		/// </summary>
		[DispId(3)]
		string FrameDateStamp { get; }

		[DispId(4)]
		int FrameMilliseconds { get; }

		/// <summary>
		/// The first and last export frame can be set, while CurrentExportFrame and
		/// TotalExportFrameCount below are read-only.
		/// </summary>
		[DispId(5)]
		int FirstExportFrame { get; set; }

		[DispId(6)]
		int LastExportFrame { get; set; }

		[DispId(7)]
		float TotalExportMB { get; }

		[DispId(8)]
		int CurrentExportFrame { get; }

		[DispId(13)]
		int TotalExportFrameCount { get; }

		[DispId(14)]
		eExportMediaType ExportMediaType { get; }

		[DispId(15)]
		string ServerDescription { get; set; }

		[DispId(19)]
		int CameraNumber { get; set; }

		[DispId(21)]
		string CameraName { get; set; }

		[DispId(22)]
		bool OSDVisible { get; set; }

		/// <summary>
		/// CurrentFrame is the only settable one of the three current-frame properties;
		/// CurrentDisplayedFrame and CurrentLoadedFrame are read-only.
		/// </summary>
		[DispId(23)]
		int CurrentFrame { get; set; }

		[DispId(24)]
		int CurrentDisplayedFrame { get; }

		[DispId(200)]
		bool AllowRestrictedFootage { get; set; }

		[DispId(201)]
		bool AudioBased { get; set; }

		[DispId(202)]
		int AudioChannel { get; set; }

		[DispId(203)]
		bool AutoLoop { get; set; }

		[DispId(204)]
		int BrightnessFactor { get; set; }

		[DispId(205)]
		ePlayMode BufferedPlayMode { get; }

		[DispId(206)]
		bool CacheAutoSense { get; set; }

		[DispId(207)]
		int CacheSize { get; set; }

		[DispId(208)]
		int CacheThreads { get; set; }

		[DispId(209)]
		int CachedFrames { get; }

		[DispId(210)]
		double ContrastFactor { get; set; }

		[DispId(211)]
		EnumFrameCueConstants CueingFrameType { get; set; }

		[DispId(212)]
		int CurrentLoadedFrame { get; }

		[DispId(213)]
		bool DewarpPelco { get; set; }

		[DispId(214)]
		bool DewarpRPL { get; set; }

		[DispId(215)]
		bool DiskCacheAll { get; set; }

		[DispId(216)]
		bool DiskCachePlayingFrames { get; set; }

		/// <summary>
		/// Typed as object, so the value arrives as whatever VARIANT the COM object returns and
		/// must be inspected before use.
		/// </summary>
		[DispId(217)]
		object DiskCacheStatus { get; }

		[DispId(218)]
		int EndPlaybackFrame { get; set; }

		[DispId(219)]
		eMPEGFieldType FieldType { get; set; }

		[DispId(220)]
		bool FilterImage { get; set; }

		[DispId(221)]
		bool FrameNotFound { get; }

		[DispId(222)]
		bool Grayscale { get; set; }

		/// <summary>
		/// This handle and VideoWnd are int-sized, matching the int window handles passed to View
		/// and Export.
		/// </summary>
		[DispId(223)]
		int hWndPlaybackStatus { get; set; }

		[DispId(224)]
		bool IsAuctualReducedResolution { get; }

		[DispId(225)]
		bool IsDigitalPresetMode { get; set; }

		[DispId(226)]
		bool IsDisplayLastError { get; set; }

		[DispId(227)]
		bool IsMultiMonitorCameras { get; set; }

		[DispId(228)]
		bool IsReduceResolutionStatusReady { get; }

		[DispId(229)]
		bool IsReviewStation { get; set; }

		[DispId(230)]
		bool IsSimulatedDVR { get; set; }

		[DispId(231)]
		bool IsWideAngleCam { get; }

		[DispId(232)]
		int LegacyViewType { get; set; }

		[DispId(233)]
		int MaxAutosenseThreads { get; set; }

		[DispId(234)]
		eMediaFileType MediaFileType { get; set; }

		[DispId(235)]
		double NominalFPS { get; }

		[DispId(236)]
		int OutputVolume { get; }

		[DispId(237)]
		bool PanaCtrlEnable { get; set; }

		[DispId(238)]
		ePanoDisplayType PanoDisplayCtrl { get; set; }

		[DispId(239)]
		ePlayMode PlayMode { get; }

		[DispId(240)]
		int PlaySpeed { get; set; }

		[DispId(241)]
		int Port { get; set; }

		[DispId(242)]
		int ProtocolVersion { get; set; }

		[DispId(243)]
		bool RapidStreamMPEG { get; }

		[DispId(244)]
		EnumReducedResolutionQuality RapidStreamQuality { get; }

		[DispId(245)]
		EnumReducedResolution RapidStreamResolution { get; }

		[DispId(246)]
		bool ReducedResolution { get; set; }

		[DispId(247)]
		bool RotateCtrlEnable { get; set; }

		[DispId(248)]
		string SearchParameters { get; set; }

		[DispId(249)]
		bool ShowStaleImageMessage { get; set; }

		[DispId(250)]
		string SiteName { get; set; }

		[DispId(251)]
		bool Stale { get; }

		[DispId(252)]
		int StartPlaybackFrame { get; set; }

		[DispId(253)]
		string StatusBarMsg { get; }

		[DispId(254)]
		bool StretchPlayback { get; set; }

		[DispId(255)]
		bool Suspended { get; set; }

		[DispId(256)]
		bool SynchronizedPlayback { get; set; }

		[DispId(257)]
		int TotalFrames { get; }

		[DispId(258)]
		bool TrueQuad { get; set; }

		[DispId(259)]
		bool UseEncryption { get; set; }

		[DispId(260)]
		bool VAHasMeta { get; }

		[DispId(261)]
		int VideoHeight { get; }

		[DispId(262)]
		int VideoWidth { get; }

		[DispId(263)]
		int VideoWnd { get; set; }

		[DispId(264)]
		int ViewDegreeVal { get; set; }

		[DispId(265)]
		int ViewType { get; set; }

		[DispId(266)]
		bool ViewerInitializeFailed { get; }

		[DispId(267)]
		eViewMode WideAngleCtrl { get; set; }
	}

	/// <summary>
	/// Shares ICannedFeed's Guid. The CoClass mark makes new CannedFeed() create a CannedFeedClass,
	/// and the result also carries the event members of _ICannedFeedEvents_Event.
	/// </summary>
	[ComImport]
	[Guid("CFBD94F8-2291-42D0-ADD0-568AB2D3E622")]
	[CoClass(typeof(CannedFeedClass))]
	public interface CannedFeed : ICannedFeed, _ICannedFeedEvents_Event
	{
	}
}
