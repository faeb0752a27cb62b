/*
 * Declares managed entry points for two creatable COM classes, plus the enumerations their members
 * take or return, so managed code can drive a native playback, export and file download component.
 * Constructing CannedFeedClass or FileDownloaderClass makes the runtime create the COM object
 * registered under that class's Guid. Every extern member then forwards to that native object,
 * which does the work and holds the state, so settings made on one instance persist for later
 * calls on that same instance. Strings cross as BSTRs, object parameters as VARIANTs, enums as
 * their int values, and each member is matched to the native side by its DispId.
 */
namespace ATLCANNEDFEEDCLIENTLib
{
    
    
    /// <summary>
    /// Wraps one native object: ComImport with FCanCreate lets `new CannedFeedClass()` create it
    /// from the Guid CLSID. ClassInterfaceType.None means calls go through the implemented
    /// interfaces rather than a generated class interface. ComSourceInterfaces names
    /// _ICannedFeedEvents as the outgoing interface whose callbacks feed the events declared below;
    /// the string's "\0\0" ends that list. No member has PreserveSig, so a failing HRESULT from any
    /// call reaches the caller as a COMException, not a return code.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F27F9A86-1592-4E9C-8604-91C28EC04FB0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("ATLCANNEDFEEDCLIENTLib._ICannedFeedEvents\0\0")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CannedFeedClass : ICannedFeed, CannedFeed, _ICannedFeedEvents_Event
    {
        
        /// <summary>
        /// Every string argument is converted to a new BSTR for the call. The int parameters are
        /// 32-bit, so any handle passed must fit in an int. bstrServerVersion is optional, and its
        /// "" default is written into the caller at compile time. So omitting it passes an empty
        /// string, never null, and changing the default here only affects callers that are
        /// recompiled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void View([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrServer, [System.Runtime.InteropServices.InAttribute()] int nhWnd, [System.Runtime.InteropServices.InAttribute()] int nhWndSocketError, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStartTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEndTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrServerVersion = "");
        
        /// <summary>
        /// Takes and returns nothing, so success is known only by the absence of a COMException.
        /// Any state change is visible afterwards only through the properties and events of this
        /// same instance.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Same calling pattern as Stop. The managed side keeps no paused flag of its own; IsPaused
        /// asks the native object each time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(9)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Pause();
        
        /// <summary>
        /// Same calling pattern as Pause; whether the native object is paused afterwards can be
        /// read back through IsPaused.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(10)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Run();
        
        /// <summary>
        /// The bool result is read from the native return value on every call, never cached here.
        /// COM interop marshals it as a VARIANT_BOOL, so a nonzero native value becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(11)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsPaused();
        
        /// <summary>
        /// Same calling pattern as Run, with no parameters. Any resulting change in frame position
        /// is visible only through the frame properties or events.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(12)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RunBackwards();
        
        /// <summary>
        /// Only bstrFileName is required. The three flags default to true, false and false.
        /// bPauseFootage defaults to false here but true in ExportJPG, so code that omits it gets
        /// different behaviour from the two calls. The bool result comes from the native object; a
        /// failing HRESULT throws instead of returning false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(16)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ExportBMP([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] bool bOverlayText = true, [System.Runtime.InteropServices.InAttribute()] bool bWithZoom = false, [System.Runtime.InteropServices.InAttribute()] bool bPauseFootage = false);
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(17)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RefreshScreen([System.Runtime.InteropServices.InAttribute()] bool bFullRedraw = false);
        
        /// <summary>
        /// arrFileName is marshaled as UnmanagedType.Struct, so the object crosses as a VARIANT: a
        /// string becomes a BSTR variant and a string[] a SAFEARRAY of BSTRs. The managed side does
        /// not check its shape. Only the first five arguments are required. The defaults (-1
        /// channel, empty strings, false, eDataExportPOS, 0, 0, -1, -1) match ExportWithoutView's
        /// optional tail. Note that nAudioChannel through bRapidStream are required there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(18)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Export([System.Runtime.InteropServices.InAttribute()] int nhWndStatus, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ATLCANNEDFEEDCLIENTLib.eExportType")] eExportType eType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object arrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStartTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEndTime, [System.Runtime.InteropServices.InAttribute()] int nAudioChannel = -1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPOSDataFile = "", [System.Runtime.InteropServices.InAttribute()] bool bRapidStream = false, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDigitalPresetSourceInfo = "", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ATLCANNEDFEEDCLIENTLib.EnumDataExportType")] EnumDataExportType eDataExportType = EnumDataExportType.eDataExportPOS, [System.Runtime.InteropServices.InAttribute()] int nOverlayTextType = 0, [System.Runtime.InteropServices.InAttribute()] int nFaceMosaic = 0, [System.Runtime.InteropServices.InAttribute()] int nPOSDataColumnMaskHiRes = -1, [System.Runtime.InteropServices.InAttribute()] int nPOSDataColumnMaskLoRes = -1);
        
        /// <summary>
        /// Takes no arguments, so it acts on whatever export state the native object holds. Calling
        /// it touches no managed-side state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(20)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CancelExport();
        
        /// <summary>
        /// Passes one BSTR per call. Any list it builds lives in the native object, which
        /// ClearIndexList then clears.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(27)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ChunkIndexList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrChunk);
        
        /// <summary>
        /// Acts on the same native state that ChunkIndexList fills. Calling it with nothing added
        /// is still a plain forwarded call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(28)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearIndexList();
        
        /// <summary>
        /// bWithZoom defaults to false when omitted. A printing problem may come back as a false
        /// result. GetLastPrintMessage reads a message string from the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(29)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool PrintBMP([System.Runtime.InteropServices.InAttribute()] bool bWithZoom = false);
        
        /// <summary>
        /// Unlike ExportBMP, nQuality is required and sits second, so existing ExportBMP-style
        /// calls cannot be switched over by a rename alone. Nothing on the managed side limits
        /// nQuality: any int, such as 0 or 500, reaches the native object unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(30)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ExportJPG([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] int nQuality, [System.Runtime.InteropServices.InAttribute()] bool bOverlayText = true, [System.Runtime.InteropServices.InAttribute()] bool bWithZoom = false, [System.Runtime.InteropServices.InAttribute()] bool bPauseFootage = true);
        
        /// <summary>
        /// Every parameter is optional. The two colour parameters default to -999 while the other
        /// ints default to 0, so omitting them sends a value different from an explicit 0. Those
        /// defaults are compiled into each call site.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(33)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OSDSetConfig([System.Runtime.InteropServices.InAttribute()] int nDwellTime = 0, [System.Runtime.InteropServices.InAttribute()] int nNumLines = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFontName = "", [System.Runtime.InteropServices.InAttribute()] int nFontSize = 0, [System.Runtime.InteropServices.InAttribute()] int nBackColor = -999, [System.Runtime.InteropServices.InAttribute()] int nFontColor = -999, [System.Runtime.InteropServices.InAttribute()] int nFontWeight = 0);
        
        /// <summary>
        /// All seven values come back as out parameters, filled by the native object. The Optional
        /// and DefaultParameterValue attributes record type library defaults. pbstrFontName's
        /// default is the string "0", not an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(34)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OSDGetConfig([System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] out int pnDwellTime, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] out int pnNumLines, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DefaultParameterValueAttribute("0")] out string pbstrFontName, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] out int pnFontSize, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] out int pnBackColor, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] out int pnFontColor, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] out int pnFontWeight);
        
        /// <summary>
        /// Both offsets are plain ints with no range checks here; negative values pass through
        /// unchanged. OSDGetOffsets reads them back from the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(36)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OSDSetOffsets([System.Runtime.InteropServices.InAttribute()] int nXOffset, [System.Runtime.InteropServices.InAttribute()] int nYOffset);
        
        /// <summary>
        /// The two out ints are written by the native object. Their values come from that object's
        /// state, such as earlier OSDSetOffsets calls, not from anything kept in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(37)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OSDGetOffsets(out int nXOffset, out int nYOffset);
        
        /// <summary>
        /// Takes no arguments. Calling it when nothing was added is still a plain forwarded call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(38)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OSDClear();
        
        /// <summary>
        /// The DateTime crosses as an OLE Automation DATE, a double of days. So a value outside the
        /// range DATE can represent fails during marshaling, before the native call runs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(39)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OSDAddString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFrameText, [System.Runtime.InteropServices.InAttribute()] System.DateTime dtTimestamp);
        
        /// <summary>
        /// nSensitivity defaults to 0 when omitted, so ShowMotion(true) and ShowMotion(true, 0)
        /// send the same arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(50)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowMotion([System.Runtime.InteropServices.InAttribute()] bool bShow, [System.Runtime.InteropServices.InAttribute()] int nSensitivity = 0);
        
        /// <summary>
        /// All five arguments are required. The four ints go through as given, with no check that
        /// nLeft &lt; nRight or nTop &lt; nBottom.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(53)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutZoom([System.Runtime.InteropServices.InAttribute()] bool bZoom, [System.Runtime.InteropServices.InAttribute()] int nLeft, [System.Runtime.InteropServices.InAttribute()] int nTop, [System.Runtime.InteropServices.InAttribute()] int nRight, [System.Runtime.InteropServices.InAttribute()] int nBottom);
        
        /// <summary>
        /// All three flags default to false, so a bare call sends (false, false, false). The result
        /// is only a forwarded call, with no value or status returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(54)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyImageToClipboard([System.Runtime.InteropServices.InAttribute()] bool bWithZoom = false, [System.Runtime.InteropServices.InAttribute()] bool bEmbedDetails = false, [System.Runtime.InteropServices.InAttribute()] bool bWithOSD = false);
        
        /// <summary>
        /// pRenderer crosses as an interface pointer from ATLDIRECTDRAWRENDERERLib; the default
        /// null crosses as a null pointer. The three layer parameters default to -1 each, so
        /// SetRenderer() with no arguments sends null, -1, -1, -1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(59)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRenderer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ATLDIRECTDRAWRENDERERLib.Renderer pRenderer = null, [System.Runtime.InteropServices.InAttribute()] int nVideoLayer = -1, [System.Runtime.InteropServices.InAttribute()] int nMiscLayer = -1, [System.Runtime.InteropServices.InAttribute()] int nVideoSrcLayer = -1);

        /// <summary>
        /// SpecialName marks this as the getter of an indexed COM property, which C# cannot declare
        /// as a property, so callers invoke get_TimestampByFrame(n) directly. The BSTR result
        /// becomes a new managed string. Any range limit on nFrame is enforced natively.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(75)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern string get_TimestampByFrame([System.Runtime.InteropServices.InAttribute()] int nFrame);
        
        /// <summary>
        /// Takes no arguments and sends nothing beyond the call itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(78)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitiateStop();
        
        /// <summary>
        /// dtTimestamp crosses as an OLE DATE like OSDAddString's. nMilliseconds is a separate int
        /// parameter. The two flags default to false, so CueToTime(t) sends (t, 0, false, false).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(80)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CueToTime([System.Runtime.InteropServices.InAttribute()] System.DateTime dtTimestamp, [System.Runtime.InteropServices.InAttribute()] int nMilliseconds = 0, [System.Runtime.InteropServices.InAttribute()] bool bSingleMode = false, [System.Runtime.InteropServices.InAttribute()] bool bAsync = false);
        
        /// <summary>
        /// bNTSC defaults to true, unlike most bool defaults in this class. So AddMuxRegion(m, r)
        /// sends true, and code that needs false must pass it explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(85)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddMuxRegion([System.Runtime.InteropServices.InAttribute()] int nMonitor, [System.Runtime.InteropServices.InAttribute()] int nRegion, [System.Runtime.InteropServices.InAttribute()] bool bNTSC = true);
        
        /// <summary>
        /// Takes the same nMonitor and nRegion pair as AddMuxRegion, but has no bool parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(86)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveMuxRegion([System.Runtime.InteropServices.InAttribute()] int nMonitor, [System.Runtime.InteropServices.InAttribute()] int nRegion);
        
        /// <summary>
        /// All three arguments are required; the two positions pass through as plain ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(92)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PanaCtrl([System.Runtime.InteropServices.InAttribute()] int nPositionX, [System.Runtime.InteropServices.InAttribute()] int nPositionY, [System.Runtime.InteropServices.InAttribute()] bool bCtrlEnable);
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(95)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetDigitalPTZ();
        
        /// <summary>
        /// Returns a plain int from the native object on each call; it is not cached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(96)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetZoomRatio();
        
        /// <summary>
        /// C# long is always 64 bits, so lpSettings crosses as a 64-bit integer whatever the
        /// process bitness. Callers must supply it as a long, not an IntPtr.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(97)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void VASettings([System.Runtime.InteropServices.InAttribute()] bool bSet, [System.Runtime.InteropServices.InAttribute()] long lpSettings);

        /// <summary>
        /// Another indexed-property getter exposed as a method, like get_TimestampByFrame. nIndex
        /// is not range-checked here, so any problem with it reaches the caller as a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(98)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern string get_VASettingName([System.Runtime.InteropServices.InAttribute()] int nIndex);
        
        /// <summary>
        /// This parameter has no InAttribute, but a by-value string is still marshaled in one
        /// direction only. Native changes to the BSTR do not come back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(106)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OSDSetFixedCaption([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCaption);
        
        /// <summary>
        /// Both ints are required and lack InAttribute. By-value ints are copied in only, so the
        /// attribute changes nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(107)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartDaemonLive(int nPort, int nID);
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(108)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopDaemonLive();

        /// <summary>
        /// Indexed getter with the same shape as get_TimestampByFrame, but returns an int instead
        /// of a BSTR, so nothing is freed or converted on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(116)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_MillisecondsByFrame([System.Runtime.InteropServices.InAttribute()] int nFrame);
        
        /// <summary>
        /// Takes no arguments. SetReducedResolutionParameters and the reduced-resolution properties
        /// read or set related native state on the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(118)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReduceResolutionEx();
        
        /// <summary>
        /// This takes bstrServer and nPort directly, unlike Export. Its optional parameters start
        /// only after bRapidStream, so nAudioChannel, bstrPOSDataFile and bRapidStream must be
        /// given. arrFileName is a VARIANT as in Export. Note the enum parameter is named
        /// eDataExportPOS, the same as its default member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(122)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExportWithoutView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrServer, int nPort, int nhWndStatus, [System.Runtime.InteropServices.ComAliasNameAttribute("ATLCANNEDFEEDCLIENTLib.eExportType")] eExportType eType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object arrFileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStartTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEndTime, int nAudioChannel, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPOSDataFile, bool bRapidStream, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDigitalPresetSourceInfo = "", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ATLCANNEDFEEDCLIENTLib.EnumDataExportType")] EnumDataExportType eDataExportPOS = EnumDataExportType.eDataExportPOS, [System.Runtime.InteropServices.InAttribute()] int nOverlayTextType = 0, [System.Runtime.InteropServices.InAttribute()] int nFaceMosaic = 0, [System.Runtime.InteropServices.InAttribute()] int nPOSDataColumnMaskHiRes = -1, [System.Runtime.InteropServices.InAttribute()] int nPOSDataColumnMaskLoRes = -1);
        
        /// <summary>
        /// None of the three arguments is optional, and nBitrate and nFPS pass as plain ints with
        /// no checks here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(123)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RecordVideo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, int nBitrate, int nFPS);
        
        /// <summary>
        /// Both enums cross as their int values, so a cast value outside the named members, such as
        /// (EnumReducedResolution)7, is not rejected here. The bool result comes from the native
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(128)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetReducedResolutionParameters(bool newEnabled, EnumReducedResolution newResolution, EnumReducedResolutionQuality newQuality, bool newMPEG);
        
        /// <summary>
        /// arrFileName is a VARIANT, as in Export. StopExportMJP takes no arguments and acts on the
        /// same native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(130)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartExportMJP([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object arrFileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(131)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopExportMJP();
        
        /// <summary>
        /// Each call returns a fresh managed string copied from the BSTR the native object returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(132)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetLastPrintMessage();
        
        /// <summary>
        /// The getter and set_DigitalPresetSourceInfo share DispId 138 because they are the get and
        /// put halves of one indexed property keyed by nChannel. Renumbering one without the other
        /// would split them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(138)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern string get_DigitalPresetSourceInfo([System.Runtime.InteropServices.InAttribute()] int nChannel);
        
        /// <summary>
        /// The setter half of DispId 138: the index comes first and the new value second, matching
        /// the COM property-put argument order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(138)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_DigitalPresetSourceInfo([System.Runtime.InteropServices.InAttribute()] int nChannel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Returns a bool from the native object, marshaled as VARIANT_BOOL like IsPaused.
        /// Restricted asks a similar question for an explicit DateTime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(144)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsCurrentFrameRestricted();
        
        /// <summary>
        /// The enum crosses as its int value: 0, 1 or 2 for the named members, with no check here
        /// against other casts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(145)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetOutputFrame([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("ATLCANNEDFEEDCLIENTLib.EnumOutputFrameSwitcher")] EnumOutputFrameSwitcher newVal);
        
        /// <summary>
        /// Same indexed-getter shape as get_TimestampByFrame, under its own DispId 146. Both take
        /// the same int frame index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(146)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern string get_TimestampByFrameEx([System.Runtime.InteropServices.InAttribute()] int nFrame);
        
        /// <summary>
        /// One int argument with no range check on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(154)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetCameraPosition([System.Runtime.InteropServices.InAttribute()] int nCameraPosition);
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(156)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetPosition();
        
        /// <summary>
        /// All four ints are required and pass through unchanged, including negative values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(157)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRelativePosition([System.Runtime.InteropServices.InAttribute()] int pan, [System.Runtime.InteropServices.InAttribute()] int tilt, [System.Runtime.InteropServices.InAttribute()] int zoom, [System.Runtime.InteropServices.InAttribute()] int nViewIndex);
        
        /// <summary>
        /// Takes three required ints, one fewer than SetRelativePosition, with nViewIndex again
        /// last.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(158)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAbsolutePosition([System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, [System.Runtime.InteropServices.InAttribute()] int nViewIndex);
        
        /// <summary>
        /// The BSTR is copied for the call only. LoadDewarpRPLSettings and SaveDewarpRPLSettings
        /// take no path, so any path they use must come from native state set earlier on this
        /// instance.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(159)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDewarpRPLRegPath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bStrRegPath);
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(160)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadDewarpRPLSettings();
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(161)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveDewarpRPLSettings();
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(162)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFoV([System.Runtime.InteropServices.InAttribute()] int nFoV);
        
        /// <summary>
        /// Takes a DateTime, marshaled as an OLE DATE like CueToTime's, and returns a
        /// VARIANT_BOOL-backed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(164)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Restricted([System.Runtime.InteropServices.InAttribute()] System.DateTime dt);
        
        /// <summary>
        /// bCenter is required here, with no default, unlike most bool parameters in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(166)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDewarpPelcoPTZPosition([System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, [System.Runtime.InteropServices.InAttribute()] bool bCenter);
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(167)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDewarpPelcoPTZZoom([System.Runtime.InteropServices.InAttribute()] int x, [System.Runtime.InteropServices.InAttribute()] int y, [System.Runtime.InteropServices.InAttribute()] int zoom);
        
        /// <summary>
        /// Shown with the same pattern as the RPL pair: one BSTR path, then Load and Save methods
        /// that take no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(168)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDewarpPelcoRegPath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bStrRegPath);
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(169)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadDewarpPelcoSettings();
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(170)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveDewarpPelcoSettings();
        
        /// <summary>
        /// Each event is extern, so adding or removing a handler goes through the
        /// _ICannedFeedEvents_Event interface declared on this class instead of a managed delegate
        /// field. Handlers run when the native object calls back through _ICannedFeedEvents, not
        /// from any managed code in this class.
        /// </summary>
        public virtual extern event _ICannedFeedEvents_FrameStatusEventHandler FrameStatus;
        
        public virtual extern event _ICannedFeedEvents_CueToTimestampEventHandler CueToTimestamp;
        
        public virtual extern event _ICannedFeedEvents_FrameErrorEventHandler FrameError;
        
        public virtual extern event _ICannedFeedEvents_ExportFrameStatusEventHandler ExportFrameStatus;
        
        public virtual extern event _ICannedFeedEvents_FeedInitializedEventHandler FeedInitialized;
        
        /// <summary>
        /// Follows the same subscription path as FrameStatus; the handler's signature comes from
        /// its delegate type, not from anything declared here.
        /// </summary>
        public virtual extern event _ICannedFeedEvents_AllFramesCached2DiskEventHandler AllFramesCached2Disk;
        
        public virtual extern event _ICannedFeedEvents_ExportEndedEventHandler ExportEnded;
        
        public virtual extern event _ICannedFeedEvents_DiskCacheFullEventHandler DiskCacheFull;
        
        public virtual extern event _ICannedFeedEvents_DiskCacheCachingEventHandler DiskCacheCaching;
        
        public virtual extern event _ICannedFeedEvents_ExportProgressChangedEventHandler ExportProgressChanged;
        
        /// <summary>
        /// Declared like the other events. The EnumVideoRecordStatus values appear in this
        /// document, but nothing shown here ties them to this event's arguments.
        /// </summary>
        public virtual extern event _ICannedFeedEvents_VideoRecordStatusEventHandler VideoRecordStatus;
        
        public virtual extern event _ICannedFeedEvents_ConnectionFailedEventHandler ConnectionFailed;
        
        /// <summary>
        /// This and OutputDecodedFrameReceived are the last two events on the source interface.
        /// Their handlers are subscribed the same way as the others.
        /// </summary>
        public virtual extern event _ICannedFeedEvents_OutputRawFrameReceivedEventHandler OutputRawFrameReceived;
        
        public virtual extern event _ICannedFeedEvents_OutputDecodedFrameReceivedEventHandler OutputDecodedFrameReceived;

        /// <summary>
        /// Property getters and setters are extern like the methods: each read or write is a
        /// separate call to the native object, and no value is cached here. The DispIds jump from
        /// 24 to 200 at AllowRestrictedFootage, so numbers must be kept as declared rather than
        /// renumbered in order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
        public virtual extern string FrameDateStamp { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
        public virtual extern int FrameMilliseconds { get; }

        /// <summary>
        /// Read-write, forwarded both ways under DispId 5. LastExportFrame pairs with it under
        /// DispId 6, and nothing here checks that the first is not after the last.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        public virtual extern int FirstExportFrame { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
        public virtual extern int LastExportFrame { get; set; }

        /// <summary>
        /// Returned as a float, the only single-precision property here; other non-integer values
        /// such as ContrastFactor are doubles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(7)))]
        public virtual extern float TotalExportMB { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(8)))]
        public virtual extern int CurrentExportFrame { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(13)))]
        public virtual extern int TotalExportFrameCount { get; }

        /// <summary>
        /// Read-only enum property; eExportMediaType is not declared in this document, so its
        /// members come from the wider type library.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(14)))]
        public virtual extern eExportMediaType ExportMediaType { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(15)))]
        public virtual extern string ServerDescription { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(19)))]
        public virtual extern int CameraNumber { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(21)))]
        public virtual extern string CameraName { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(22)))]
        public virtual extern bool OSDVisible { get; set; }

        /// <summary>
        /// CurrentFrame can be set, while CurrentDisplayedFrame and CurrentLoadedFrame are
        /// read-only. These three values are read separately, so they can differ from one another.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(23)))]
        public virtual extern int CurrentFrame { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(24)))]
        public virtual extern int CurrentDisplayedFrame { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(200)))]
        public virtual extern bool AllowRestrictedFootage { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(201)))]
        public virtual extern bool AudioBased { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(202)))]
        public virtual extern int AudioChannel { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(203)))]
        public virtual extern bool AutoLoop { get; set; }

        /// <summary>
        /// BrightnessFactor is an int while ContrastFactor is a double, so the two cannot be set
        /// with the same value type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(204)))]
        public virtual extern int BrightnessFactor { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(205)))]
        public virtual extern ePlayMode BufferedPlayMode { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(206)))]
        public virtual extern bool CacheAutoSense { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(207)))]
        public virtual extern int CacheSize { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(208)))]
        public virtual extern int CacheThreads { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(209)))]
        public virtual extern int CachedFrames { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(210)))]
        public virtual extern double ContrastFactor { get; set; }

        /// <summary>
        /// Typed as EnumFrameCueConstants, so reads return its int value cast to the enum. A value
        /// outside 0 to 9 still comes back without error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(211)))]
        public virtual extern EnumFrameCueConstants CueingFrameType { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(212)))]
        public virtual extern int CurrentLoadedFrame { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(213)))]
        public virtual extern bool DewarpPelco { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(214)))]
        public virtual extern bool DewarpRPL { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(215)))]
        public virtual extern bool DiskCacheAll { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(216)))]
        public virtual extern bool DiskCachePlayingFrames { get; set; }

        /// <summary>
        /// Returned as object because the native side yields a VARIANT. Callers must test the
        /// runtime type, which may be an array, before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(217)))]
        public virtual extern object DiskCacheStatus { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(218)))]
        public virtual extern int EndPlaybackFrame { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(219)))]
        public virtual extern eMPEGFieldType FieldType { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(220)))]
        public virtual extern bool FilterImage { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(221)))]
        public virtual extern bool FrameNotFound { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(222)))]
        public virtual extern bool Grayscale { get; set; }

        /// <summary>
        /// Read-write int, like VideoWnd. Any handle stored through it must fit in 32 bits.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(223)))]
        public virtual extern int hWndPlaybackStatus { get; set; }

        /// <summary>
        /// Kept under this spelling because renaming it would not change the COM member matched by
        /// DispId 224, but would break managed callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(224)))]
        public virtual extern bool IsAuctualReducedResolution { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(225)))]
        public virtual extern bool IsDigitalPresetMode { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(226)))]
        public virtual extern bool IsDisplayLastError { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(227)))]
        public virtual extern bool IsMultiMonitorCameras { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(228)))]
        public virtual extern bool IsReduceResolutionStatusReady { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(229)))]
        public virtual extern bool IsReviewStation { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(230)))]
        public virtual extern bool IsSimulatedDVR { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(231)))]
        public virtual extern bool IsWideAngleCam { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(232)))]
        public virtual extern int LegacyViewType { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(233)))]
        public virtual extern int MaxAutosenseThreads { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(234)))]
        public virtual extern eMediaFileType MediaFileType { get; set; }

        /// <summary>
        /// A read-only double; the native object supplies a new value on each read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(235)))]
        public virtual extern double NominalFPS { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(236)))]
        public virtual extern int OutputVolume { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(237)))]
        public virtual extern bool PanaCtrlEnable { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(238)))]
        public virtual extern ePanoDisplayType PanoDisplayCtrl { get; set; }

        /// <summary>
        /// PlayMode and BufferedPlayMode are both read-only and both typed ePlayMode, under
        /// separate DispIds 239 and 205.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(239)))]
        public virtual extern ePlayMode PlayMode { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(240)))]
        public virtual extern int PlaySpeed { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(241)))]
        public virtual extern int Port { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(242)))]
        public virtual extern int ProtocolVersion { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(243)))]
        public virtual extern bool RapidStreamMPEG { get; }

        /// <summary>
        /// RapidStreamQuality and RapidStreamResolution use the same enums as
        /// SetReducedResolutionParameters, so values read here can be passed back to that method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(244)))]
        public virtual extern EnumReducedResolutionQuality RapidStreamQuality { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(245)))]
        public virtual extern EnumReducedResolution RapidStreamResolution { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(246)))]
        public virtual extern bool ReducedResolution { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(247)))]
        public virtual extern bool RotateCtrlEnable { get; set; }

        /// <summary>
        /// A read-write string, so each set sends a BSTR copy and each get returns a new managed
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(248)))]
        public virtual extern string SearchParameters { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(249)))]
        public virtual extern bool ShowStaleImageMessage { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(250)))]
        public virtual extern string SiteName { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(251)))]
        public virtual extern bool Stale { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(252)))]
        public virtual extern int StartPlaybackFrame { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(253)))]
        public virtual extern string StatusBarMsg { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(254)))]
        public virtual extern bool StretchPlayback { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(255)))]
        public virtual extern bool Suspended { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(256)))]
        public virtual extern bool SynchronizedPlayback { get; set; }

        /// <summary>
        /// Read-only frame count under DispId 257, separate from TotalExportFrameCount under DispId
        /// 13.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(257)))]
        public virtual extern int TotalFrames { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(258)))]
        public virtual extern bool TrueQuad { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(259)))]
        public virtual extern bool UseEncryption { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(260)))]
        public virtual extern bool VAHasMeta { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(261)))]
        public virtual extern int VideoHeight { get; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(262)))]
        public virtual extern int VideoWidth { get; }

        /// <summary>
        /// Read-write int. VideoWidth and VideoHeight just above are read-only ints from the same
        /// native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(263)))]
        public virtual extern int VideoWnd { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(264)))]
        public virtual extern int ViewDegreeVal { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(265)))]
        public virtual extern int ViewType { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(((int)(266)))]
        public virtual extern bool ViewerInitializeFailed { get; }

        /// <summary>
        /// The last member is a read-write eViewMode. That enum is not declared in this document,
        /// so its values come from the wider type library.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(267)))]
        public virtual extern eViewMode WideAngleCtrl { get; set; }
    }
    
    /// <summary>
    /// The Guid identifies this enum in the type library. Export and ExportWithoutView use
    /// eDataExportPOS as their default for parameters of this type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("13DE1AAC-BB27-4E1A-9CE3-2265496C7328")]
    public enum EnumDataExportType
    {
        
        /// <summary>
        /// Value 0 is also default(EnumDataExportType), so an uninitialized field of this type
        /// equals this member.
        /// </summary>
        eDataExportPOS = 0,
        
        eDataExportGarbenia = 1,
        
        eDataExportANPR = 2,
    }
    
    /// <summary>
    /// The members run 1025 to 1029 with no zero member, so default(EnumDownloadStatus) is 0 and
    /// matches no name. Code switching on these values needs a default branch for that case.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("77D9E707-DA37-41B7-91BC-6CE3D207F50A")]
    public enum EnumDownloadStatus
    {
        
        eDownloadStart = 1025,
        
        eDownloadProgress = 1026,
        
        eDownloadSuccess = 1027,
        
        eDownloadError = 1028,
        
        eDownloadCancelled = 1029,
    }
    
    /// <summary>
    /// CueingFrameType reads and writes this enum. Values run 0 to 9 without gaps, and 0 is
    /// eFrameCueNone, which is also the default of the type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CBEEDFFA-FF2B-4C43-AED5-1CC396EE89C7")]
    public enum EnumFrameCueConstants
    {
        
        eFrameCueNone = 0,
        
        eFrameCueUIByTimestamp = 1,
        
        eFrameCueUIByIndex = 2,
        
        eFrameCueCodeByTimestamp = 3,
        
        eFrameCueCodeByIndex = 4,
        
        eCuePeriodicStop = 5,
        
        eCuePeriodicPlay = 6,
        
        eCueSynchrPeriodicStart = 7,
        
        eCueSynchrPeriodicStop = 8,
        
        eCueNoMP4Sync = 9,
    }
    
    /// <summary>
    /// SetOutputFrame takes this enum. 0 is eOutputFrameOff, so a default-initialized value selects
    /// that member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F3697BE1-89B3-4710-BF67-CC479EB15E67")]
    public enum EnumOutputFrameSwitcher
    {
        
        eOutputFrameOff = 0,
        
        eOutputFrameRaw = 1,
        
        eOutputFrameDecoded = 2,
    }
    
    /// <summary>
    /// Four consecutive values, 0 to 3. SetReducedResolutionParameters takes this enum, and
    /// RapidStreamResolution returns it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D2363258-57F6-48D0-AB42-782B976EF262")]
    public enum EnumReducedResolution
    {
        
        eRROriginalStream = 0,
        
        eRR4CIFStream = 1,
        
        eRRCIFStream = 2,
        
        eRRQCIFStream = 3,
    }
    
    /// <summary>
    /// The member names are kept as declared, including eRRQualitySupperHigh, because callers bind
    /// to the names while COM sees only the values 0 to 3.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7CED5C26-EB83-4A18-8D49-2F23CB043B8D")]
    public enum EnumReducedResolutionQuality
    {
        
        eRRQualitySupperHigh = 0,
        
        eRRQualityHigh = 1,
        
        eRRQualityMedium = 2,
        
        eRRQualityLow = 3,
    }
    
    /// <summary>
    /// Values start at 1, so default(EnumVideoRecordStatus) is 0 and matches no named member.
    /// eInitSuccessfully is 8, the highest value, after eAbnormallyExit.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FF2ADA5B-D938-48E1-945F-119A85AAAAAA")]
    public enum EnumVideoRecordStatus
    {
        
        eSuccessfully = 1,
        
        eInitializedFailed = 2,
        
        eNoPermissionOnFile = 3,
        
        eNotEnoughDiskSpace = 4,
        
        eDuplicatedFileExists = 5,
        
        eInvalidStreamTypeInput = 6,
        
        eAbnormallyExit = 7,
        
        eInitSuccessfully = 8,
    }
    
    /// <summary>
    /// A second creatable COM class with its own CLSID. Unlike CannedFeedClass it declares no
    /// events, so it has no ComSourceInterfaces attribute. Each instance creates its own native
    /// object, independent of any CannedFeedClass instance.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CCDADEDD-EDF9-4A72-8937-00EA3FA7695F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class FileDownloaderClass : IFileDownloader, FileDownloader
    {
        
        /// <summary>
        /// All seven parameters are required; the three strings cross as BSTRs and hwndStatus as a
        /// 32-bit int. EnumDownloadStatus is declared in this namespace, but nothing shown here
        /// links it to this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Download([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrIP, [System.Runtime.InteropServices.InAttribute()] int nSmartSearchPort, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRemotePath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLocalPath, [System.Runtime.InteropServices.InAttribute()] bool bPreserveExistingFile, [System.Runtime.InteropServices.InAttribute()] int hwndStatus, [System.Runtime.InteropServices.InAttribute()] bool bUseEncryption);
        
        /// <summary>
        /// This is DispId 1's neighbour on the downloader, separate from CannedFeedClass.Stop. It
        /// acts only on this FileDownloaderClass instance's native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
    }
}
