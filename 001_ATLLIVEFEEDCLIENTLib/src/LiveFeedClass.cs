/*
 * Exposes a COM live video viewer object to .NET. Every member of LiveFeedClass is declared extern
 * with no managed body, so the runtime forwards each call to the COM object behind it. The
 * LiveFeed interface names LiveFeedClass in its CoClass attribute, so writing new LiveFeed()
 * creates the COM class and hands it back through the interface. Arguments and results cross as
 * COM types: strings as BSTRs, interface returns as wrapped COM pointers, and C# default values
 * fill in the COM optional arguments. The three events reach .NET through _ILiveFeedEvents_Event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	/// <summary>
	/// Adds no members of its own and only joins ILiveFeed's calls with _ILiveFeedEvents_Event's
	/// events into one type. ComImport plus CoClass let C# code write new LiveFeed(), which creates
	/// a LiveFeedClass instance.
	/// </summary>
	[ComImport()]
	[Guid("881E13FB-1C2A-4036-AAFC-5CA0696A7085")]
	[CoClass(typeof(LiveFeedClass))]
	public interface LiveFeed : ILiveFeed, _ILiveFeedEvents_Event
	{
	}

	// CoClass: LiveFeedClass
	
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(_ILiveFeedEvents))]
	[Guid("326E9B30-6103-4E64-9AA6-3FE271AF0E6D")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class LiveFeedClass : ILiveFeed, LiveFeed, _ILiveFeedEvents_Event
	{
		/// <summary>
		/// The last three arguments are optional. View(h, desc, server, name, 3) sends
		/// bShowWaitMessage true, bOldVersionServer true and the empty string default. C# copies
		/// default values into each caller at build time, so changing a default here only reaches
		/// callers that are rebuilt.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void View(
			[In] int hWnd, 
			[In, MarshalAs(UnmanagedType.BStr)] string bstrServerDesc, 
			[In, MarshalAs(UnmanagedType.BStr)] string bstrServer, 
			[In, MarshalAs(UnmanagedType.BStr)] string bstrCameraName, 
			[In] int nCameraNumber, 
			[In] bool bShowWaitMessage = true, 
			[In] bool bOldVersionServer = true, 
			[In, MarshalAs(UnmanagedType.BStr)] string bstrServerVersion = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Stop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void WaitingMessage();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool IsRunning();

		/// <summary>
		/// The result is marshaled as a COM interface pointer, and the runtime wraps it as a
		/// CameraControlClient object for the given port.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CameraControlClient GetCameraControlObject([In] int nPort);

		/// <summary>
		/// Called with no argument, this sends bFullRedraw false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern void RefreshScreen([In] bool bFullRedraw = false);

		/// <summary>
		/// All seven arguments are optional and each omitted one sends the default shown. For
		/// example, OSDSetConfig(nFontSize: 12) sends 0, 0, the empty name, 12, -999, -999 and 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern void OSDSetConfig(
			[In] int nDwellTime = 0, 
			[In] int nNumLines = 0, 
			[In, MarshalAs(UnmanagedType.BStr)] string bstrFontName = "", 
			[In] int nFontSize = 0, 
			[In] int nBackColor = -999, 
			[In] int nFontColor = -999, 
			[In] int nFontWeight = 0);

		/// <summary>
		/// The zoom rectangle arrives as four separate ints (left, top, right, bottom) after the
		/// flag, and none are optional, so every call supplies all five.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern void PutZoom(
			[In] bool bZoom, 
			[In] int nLeft, 
			[In] int nTop, 
			[In] int nRight, 
			[In] int nBottom);

		/// <summary>
		/// Each flag defaults to false, so CopyImageToClipboard() passes false three times.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern void CopyImageToClipboard(
			[In] bool bWithZoom = false, 
			[In] bool bEmbedDetails = false, 
			[In] bool bEmbedPos = false);

		/// <summary>
		/// pRenderer crosses as a COM interface pointer. The null default sends a null pointer, and
		/// each omitted layer index sends -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern void SetRenderer(
			[In, MarshalAs(UnmanagedType.Interface)] ATLDIRECTDRAWRENDERERLib.Renderer pRenderer = null,
			[In] int nVideoLayer = -1, 
			[In] int nMiscLayer = -1, 
			[In] int nVideoSrcLayer = -1);

		/// <summary>
		/// With only a file name, this sends bAsJPEG true, nJPEGQuality 100 and bWithZoom false.
		/// The bool result is the COM method's return value converted by the runtime.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern bool SaveSnapshot(
			[In, MarshalAs(UnmanagedType.BStr)] string sFileName, 
			[In] bool bAsJPEG = true, 
			[In] int nJPEGQuality = 100, 
			[In] bool bWithZoom = false);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		public virtual extern void InitiateStop();

		/// <summary>
		/// Optional plus DateTimeConstant act as a default. When dtTimestamp is left out, the
		/// compiler passes the constant from the attribute, not the current time, and the value
		/// crosses as a COM date.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void OSDAddString(
			[In, MarshalAs(UnmanagedType.BStr)] string bstrFrameText, 
			[Optional, In, DateTimeConstant(599264352000000000)] DateTime dtTimestamp);

		/// <summary>
		/// bNTSC defaults to true. RemoveMuxRegion takes the same monitor and region pair without
		/// that flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		public virtual extern void AddMuxRegion(
			[In] int nMonitor, 
			[In] int nRegion, 
			[In] bool bNTSC = true);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		public virtual extern void RemoveMuxRegion(
			[In] int nMonitor, 
			[In] int nRegion);

		/// <summary>
		/// A COM property that takes an argument cannot be a C# property, so its get and put appear
		/// as two methods sharing DispId 43. The same pairing recurs at DispIds 46, 91 and 0xa4.
		/// ComAliasName only records the COM typedef name of the enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(43)]
		[return: ComAliasName("ATLLIVEFEEDCLIENTLib.ePanoDisplayType")]
		public virtual extern ePanoDisplayType get_PanoDisplayCtrl([In] int nCameraNumber);

		/// <summary>
		/// Put half of DispId 43. The camera number comes first and the new display type second.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern void set_PanoDisplayCtrl([In] int nCameraNumber, [In, ComAliasName("ATLLIVEFEEDCLIENTLib.ePanoDisplayType")] ePanoDisplayType pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(44)]
		public virtual extern void PanaCtrl(
			[In] int nCameraNumber, 
			[In] int nPositionX, 
			[In] int nPositionY, 
			[In] bool bCtrlEnable);

		/// <summary>
		/// DispId 45 has only this put method, so the value cannot be read back through this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		public virtual extern void set_PanaCtrlEnable([In] int nCameraNumber, [In] bool p1);

		/// <summary>
		/// Get half of DispId 46. set_RotateCtrlEnable below writes the same per-camera flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern bool get_RotateCtrlEnable([In] int nCameraNumber);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern void set_RotateCtrlEnable([In] int nCameraNumber, [In] bool pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(47)]
		public virtual extern void SetPreset([In] int nCameraNumber, [In] int nPreset);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(48)]
		public virtual extern void GotoPreset([In] int nCameraNumber, [In] int nPreset);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(49)]
		public virtual extern void LoadPresetSettings(
			[In, MarshalAs(UnmanagedType.BStr)] string bStrPath, 
			[In] int nID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern void SavePresetSettings(
			[In, MarshalAs(UnmanagedType.BStr)] string bStrPath, 
			[In] int nID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(53)]
		public virtual extern int GetZoomRatio([In] int nCameraNumber);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(54)]
		public virtual extern void ReFresh([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(58)]
		public virtual extern int GetLostFrames([In] bool bReset);

		/// <summary>
		/// lpSettings crosses as a plain 64-bit integer. The runtime passes the number unchanged
		/// and does not marshal any data it might point to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(59)]
		public virtual extern void VASettings(
			[In] bool bSet, 
			[In] long lpSettings);

		/// <summary>
		/// DispId 60 has a get with no set partner, making it a read-only COM property indexed by
		/// nIndex.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(60)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_VASettingName([In] int nIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(67)]
		public virtual extern void ResetDigitalPTZ();

		/// <summary>
		/// Both offsets default to -1 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(68)]
		public virtual extern void OSDSetOffsets(
			[In] int nXOffset = -1, 
			[In] int nYOffset = -1);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(69)]
		public virtual extern void OSDSetFixedCaption(
			[In, MarshalAs(UnmanagedType.BStr)] string bstrCaption);

		/// <summary>
		/// OSDClear() with no argument sends bClearCaption true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(70)]
		public virtual extern void OSDClear([In] bool bClearCaption = true);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(74)]
		public virtual extern void ResetStreamConnection();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(75)]
		public virtual extern void StartDaemonLive(
			int nPort, 
			int nID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(76)]
		public virtual extern void StopDaemonLive();

		/// <summary>
		/// DispId 91 sits out of ascending order and the numbers skip throughout. A new member's
		/// DispId has to come from the COM type's definition, not from the next free number here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(91)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DigitalPresetSourceInfo([In] int nChannel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(91)]
		public virtual extern void set_DigitalPresetSourceInfo(
			[In] int nChannel, 
			[In, MarshalAs(UnmanagedType.BStr)] string pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(79)]
		public virtual extern void LoadQuadViewSettings(
			[In, MarshalAs(UnmanagedType.BStr)] string bStrPath, 
			[In] int nID);

		/// <summary>
		/// Unlike LoadQuadViewSettings, the save also takes a view mode, and that argument has no
		/// default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(80)]
		public virtual extern void SaveQuadViewSettings(
			[In, MarshalAs(UnmanagedType.BStr)] string bStrPath, 
			[In] int nID, 
			[In, ComAliasName("ATLLIVEFEEDCLIENTLib.eViewMode")] eViewMode emode);

		/// <summary>
		/// These parameters have no [In] attribute, but by-value arguments travel in only anyway.
		/// The file name still crosses as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(84)]
		public virtual extern void RecordVideo(
			[MarshalAs(UnmanagedType.BStr)] string bstrFileName, 
			int nBitrate, 
			int nFPS);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(95)]
		public virtual extern void WaitAfterShowFrameEvent([In] int nMilliseconds);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(96)]
		public virtual extern void SetLogFile(
			[In, MarshalAs(UnmanagedType.BStr)] string bStrPath, 
			[In] int nFileSizeMB);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(105)]
		public virtual extern void Pause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(106)]
		public virtual extern void Unpause([In] int nResumeDelay);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(108)]
		public virtual extern void SetCameraPosition([In] int nCameraPosition);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(110)]
		public virtual extern void ResetPosition();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(111)]
		public virtual extern void SetRelativePosition(
			[In] int pan, 
			[In] int tilt, 
			[In] int zoom, 
			[In] int nViewIndex);

		/// <summary>
		/// SetRelativePosition and SetAbsolutePosition both take the view index as their last
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(112)]
		public virtual extern void SetAbsolutePosition(
			[In] int x, 
			[In] int y, 
			[In] int nViewIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(113)]
		public virtual extern void SetDewarpRPLRegPath(
			[In, MarshalAs(UnmanagedType.BStr)] string bStrRegPath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(114)]
		public virtual extern void LoadDewarpRPLSettings();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(115)]
		public virtual extern void SaveDewarpRPLSettings();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(116)]
		public virtual extern void SetFoV([In] int nFoV);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(117)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetLiveANPRData();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(119)]
		public virtual extern void SetDewarpPelcoPTZPosition(
			[In] int x, 
			[In] int y, 
			[In] bool bCenter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(120)]
		public virtual extern void SetDewarpPelcoPTZZoom(
			[In] int x, 
			[In] int y, 
			[In] int zoom);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(121)]
		public virtual extern void SetDewarpPelcoRegPath(
			[In, MarshalAs(UnmanagedType.BStr)] string bStrRegPath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(122)]
		public virtual extern void LoadDewarpPelcoSettings();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(123)]
		public virtual extern void SaveDewarpPelcoSettings();

		/// <summary>
		/// Adding or removing a handler goes through the event provider named by the
		/// ComEventInterface attribute on _ILiveFeedEvents_Event, which hooks up to the COM
		/// object's _ILiveFeedEvents source.
		/// </summary>
		public virtual extern event _ILiveFeedEvents_FrameStatusEventHandler FrameStatus;

		public virtual extern event _ILiveFeedEvents_VideoRecordStatusEventHandler VideoRecordStatus;

		public virtual extern event _ILiveFeedEvents_ConnectionFailedEventHandler ConnectionFailed;

		/// <summary>
		/// A COM property whose get and set share DispId 3.
		/// </summary>
		[DispId(3)]
		public virtual extern bool OSDVisible { get; set; }

		[DispId(4)]
		public virtual extern string Timestamp { get; }

		/// <summary>
		/// IndexerName makes this indexer the ZoomRate property in metadata, and DispId 0 marks it
		/// as the COM default member. So feed[2] = 3 calls the setter with nCameraNumber 2 and
		/// value 3.
		/// </summary>
		[IndexerName("ZoomRate")]
		public virtual extern int this[[In] int nCameraNumber] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }

		/// <summary>
		/// From here on the DispIds are written in hex. 0x7c is 124, and the numbers rise by one
		/// per member, without gaps, up to 0xa6 (166) on Statistics.
		/// </summary>
		public virtual extern bool Suspended { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7c)] set; }

		public virtual extern bool AutoPreBuffer { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d)] set; }

		public virtual extern bool CameraInfoOnStatusBar { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7e)] set; }

		/// <summary>
		/// Get-only properties such as CameraName have no put accessor, so assigning them does not
		/// compile.
		/// </summary>
		public virtual extern string CameraName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7f)] get; }

		public virtual extern int CameraNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x80)] get; }

		public virtual extern EnumConnectType ConnectType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x81)] get; }

		public virtual extern bool DewarpPelco { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x82)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x82)] set; }

		public virtual extern bool DewarpRPL { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x83)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x83)] set; }

		public virtual extern ePlaySpeed FeedSpeed { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x84)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x84)] set; }

		public virtual extern bool IsDigitalPresetMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x85)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x85)] set; }

		public virtual extern bool IsWideAngleCam { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x86)] get; }

		public virtual extern int LegacyViewType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x87)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x87)] set; }

		public virtual extern bool LiveError { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x88)] get; }

		public virtual extern EnumLiveFrameMode LiveFrameMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x89)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x89)] set; }

		public virtual extern bool LiveFrameModeApplicable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8a)] get; }

		public virtual extern int MuxMonitors { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8b)] get; }

		/// <summary>
		/// Password and Username are plain get and set string properties, and the value crosses as
		/// a BSTR on each access.
		/// </summary>
		public virtual extern string Password { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8c)] set; }

		public virtual extern int Port { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8d)] set; }

		public virtual extern int PreBuffer { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8e)] set; }

		public virtual extern eChannelRecordMode RecordMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8f)] get; }

		public virtual extern eChannelRecordStatus RecordStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x90)] get; }

		public virtual extern bool ReducedResolution { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91)] set; }

		public virtual extern bool ShowBitrate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x92)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x92)] set; }

		public virtual extern bool ShowKBPerFrame { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x93)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x93)] set; }

		public virtual extern bool ShowRecordStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x94)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x94)] set; }

		public virtual extern bool SignalLoss { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x95)] get; }

		public virtual extern string StatusMessage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x96)] get; }

		public virtual extern bool SubStream { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x97)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x97)] set; }

		public virtual extern bool TimestampVisible { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x98)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x98)] set; }

		public virtual extern bool TransferMotionBlocks { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x99)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x99)] set; }

		public virtual extern bool TrueQuad { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9a)] set; }

		public virtual extern bool UseFFDXVA2Decoder { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9b)] set; }

		public virtual extern string Username { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9c)] set; }

		public virtual extern int VideoHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9d)] get; }

		public virtual extern EnumLiveVideoSource VideoSource { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9e)] set; }

		public virtual extern int VideoWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9f)] get; }

		public virtual extern int ViewType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa0)] set; }

		public virtual extern eViewMode WideAngleCtrl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa1)] set; }

		/// <summary>
		/// Window handles here are typed int, like the hWnd argument of View.
		/// </summary>
		public virtual extern int hWndDXVA2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa2)] set; }

		public virtual extern int hWndVirtualSwitch { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa3)] set; }

		/// <summary>
		/// Per-camera get and put at DispId 0xa4, written as methods for the same reason as
		/// get_PanoDisplayCtrl.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0xa4)]
		public virtual extern int get_ViewDegreeVal([In] int nCameraNumber);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0xa4)]
		public virtual extern void set_ViewDegreeVal([In] int nCameraNumber, [In] int pVal);

		public virtual extern double CaptureFPS { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa5)] get; }

		/// <summary>
		/// Read-only COM property returning a tagLiveStatistics structure.
		/// </summary>
		public virtual extern tagLiveStatistics Statistics { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa6)] get; }
	}
}
