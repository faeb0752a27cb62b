/*
 * Declares the managed side of a COM event connection for a canned-feed playback and export
 * client. The COM object raises notifications by calling the dispatch-only source interface
 * `_ICannedFeedEvents` by DispId. `_ICannedFeedEvents_Event`, through its `ComEventInterface`
 * attribute and the `_ICannedFeedEvents_EventProvider` type, turns each of those dispatch methods
 * into a .NET event of the same name. Each event has a delegate whose parameters copy the matching
 * source method. The enums that follow give named values for modes, export kinds, cue kinds and
 * status codes, and most are declared twice, as `e*` and `tag*` types.
 */
namespace ATLCANNEDFEEDCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// `InterfaceType` 2 is `InterfaceIsIDispatch` and `TypeLibType` 4096 is `FDispatchable`, so
    /// the COM side calls these methods only through `IDispatch::Invoke` by DispId; renaming or
    /// reordering them is harmless, but changing a DispId or the GUID would stop the matching
    /// events from being delivered.
    /// </summary>
    [ComImport, TypeLibType((short) 4096), InterfaceType((short) 2), Guid("4530ADD0-DF78-4F63-A635-175031964230")]
    public interface _ICannedFeedEvents
    {
        /// <summary>
        /// `InternalCall` with `MethodCodeType.Runtime` means there is no managed body; the runtime
        /// supplies the call, and the method exists only to describe the DispId and signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void FrameStatus();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void CueToTimestamp(DateTime dtTimestamp);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void FrameError();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void ExportFrameStatus();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void FeedInitialized();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void AllFramesCached2Disk();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void ExportEnded();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void DiskCacheFull();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void DiskCacheCaching();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void ExportProgressChanged(int nCurrentFrameNumber, int nFeedTotalFrames);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void VideoRecordStatus([ComAliasName("ATLCANNEDFEEDCLIENTLib.EnumVideoRecordStatus")] EnumVideoRecordStatus eStatus, [MarshalAs(UnmanagedType.BStr)] string outFilePath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void ConnectionFailed();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void OutputRawFrameReceived(int codecType, int frameType, int frameNumber, int data, int dataLength);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void OutputDecodedFrameReceived(int imageWidth, int imageHeight, int data, int dataLength);
    }

    /// <summary>
    /// `ComEventInterface` ties this hidden interface to the source interface and the named event
    /// provider, so subscribing to an event on the COM object's wrapper goes through that provider
    /// instead of a plain delegate field.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_ICannedFeedEvents), typeof(_ICannedFeedEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICannedFeedEvents_Event
    {
        /// <summary>
        /// Event names must match the source method names exactly, since the provider pairs them by
        /// name, and each delegate type must keep the parameter list of the method it mirrors.
        /// </summary>
        event _ICannedFeedEvents_FrameStatusEventHandler FrameStatus;
        event _ICannedFeedEvents_CueToTimestampEventHandler CueToTimestamp;
        event _ICannedFeedEvents_FrameErrorEventHandler FrameError;
        event _ICannedFeedEvents_ExportFrameStatusEventHandler ExportFrameStatus;
        event _ICannedFeedEvents_FeedInitializedEventHandler FeedInitialized;
        event _ICannedFeedEvents_AllFramesCached2DiskEventHandler AllFramesCached2Disk;
        event _ICannedFeedEvents_ExportEndedEventHandler ExportEnded;
        event _ICannedFeedEvents_DiskCacheFullEventHandler DiskCacheFull;
        event _ICannedFeedEvents_DiskCacheCachingEventHandler DiskCacheCaching;
        event _ICannedFeedEvents_ExportProgressChangedEventHandler ExportProgressChanged;
        event _ICannedFeedEvents_VideoRecordStatusEventHandler VideoRecordStatus;
        event _ICannedFeedEvents_ConnectionFailedEventHandler ConnectionFailed;
        event _ICannedFeedEvents_OutputRawFrameReceivedEventHandler OutputRawFrameReceived;
        event _ICannedFeedEvents_OutputDecodedFrameReceivedEventHandler OutputDecodedFrameReceived;
    }
}

namespace ATLCANNEDFEEDCLIENTLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// `ComVisible(false)` keeps these delegates out of any exported type library, so they exist
    /// only for managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_AllFramesCached2DiskEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_ConnectionFailedEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_CueToTimestampEventHandler(DateTime dtTimestamp);

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_DiskCacheCachingEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_DiskCacheFullEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_ExportEndedEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_ExportFrameStatusEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_ExportProgressChangedEventHandler(int nCurrentFrameNumber, int nFeedTotalFrames);

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_FeedInitializedEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_FrameErrorEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_FrameStatusEventHandler();

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_OutputDecodedFrameReceivedEventHandler(int imageWidth, int imageHeight, int data, int dataLength);

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_OutputRawFrameReceivedEventHandler(int codecType, int frameType, int frameNumber, int data, int dataLength);

    [ComVisible(false)]
    public delegate void _ICannedFeedEvents_VideoRecordStatusEventHandler([ComAliasName("ATLCANNEDFEEDCLIENTLib.EnumVideoRecordStatus")] EnumVideoRecordStatus eStatus, [MarshalAs(UnmanagedType.BStr)] string outFilePath);

    /// <summary>
    /// Each named flag is a distinct power of two, so several can be combined and still be told
    /// apart: `Motion | POS` gives 2 + 8 = 10. Zero means no flag is set, although the type carries
    /// no `Flags` attribute.
    /// </summary>
    [Guid("4A5EE99D-C74A-4FF3-A0FC-640FDE1D714C")]
    public enum eAlarmMask
    {
        eAlarmMaskUnknown = 0,
        eAlarmMaskDIO = 1,
        eAlarmMaskMotion = 2,
        eAlarmMaskLoitering = 4,
        eAlarmMaskPOS = 8
    }

    [Guid("DF5BDE07-24B9-4257-B841-31396F31C760")]
    public enum eChannelRecordMode
    {
        eConstant = 0,
        eMotion = 1,
        eAlarm = 2,
        eSchedule = 3,
        eMotionTrigger = 4
    }

    [Guid("18998190-5CD1-4B1E-AB5B-D65CA4AEBA12")]
    public enum eExportMediaType
    {
        eExportVideo = 0,
        eExportAudio = 1,
        eExportPOS = 2
    }

    /// <summary>
    /// Numbering starts at 1, so `default(eExportType)`, which is 0, matches no named member.
    /// </summary>
    [Guid("BD1B93B3-3666-4C24-81EF-033C53DA51CC")]
    public enum eExportType
    {
        eEXPORT_JPEG = 1,
        eEXPORT_BMP = 2,
        eEXPORT_MJP = 3,
        eEXPORT_MP4 = 4,
        eEXPORT_POS = 5,
        eCopyFile = 6,
        eEXPORT_TXT = 7,
        eEXPORT_AUDIO = 8,
        eChooseFolder = 9
    }

    [Guid("660EAB0A-B3D5-45D2-AD43-1B711BA23712")]
    public enum eMPEGFieldType
    {
        eMPEGFullField = 0,
        eMPEGFirstField = 1,
        eMPEGSecondField = 2
    }

    /// <summary>
    /// This enum adds `eMediaFileAvi = 3`, which `tagMediaFileType` lacks; casting 3 to the `tag`
    /// type yields an unnamed value.
    /// </summary>
    [Guid("404495AD-482E-422A-A7D6-4FBE69D9639E")]
    public enum eMediaFileType
    {
        eFileMJPG = 1,
        eFileMPEG = 2,
        eMediaFileAvi = 3
    }

    [Guid("114761F8-0637-49B6-AEF7-8A7BEA57CD89")]
    public enum ePanoDisplayType
    {
        eSourceVideoOnly = 0,
        eSourceAnd360 = 1,
        eGlobal2DAnd3D = 2,
        eSourceDisabled = 3
    }

    [Guid("11A1DF42-0C90-44FB-8B8D-DD293DC74648")]
    public enum ePlayMode
    {
        /// <summary>
        /// `eStop` is 1, between backward at 0 and forward at 2, so ordering comparisons on these
        /// values keep that sequence.
        /// </summary>
        eBackwards = 0,
        eStop = 1,
        eForwards = 2
    }

    [Guid("A5190B9D-B71F-4FF7-891E-9AE3F2287B66")]
    public enum eViewMode
    {
        ePanaViewMode = 0,
        eQuadViewMode = 1
    }

    /// <summary>
    /// The `tag*` enums repeat the member names and values of their `e*` counterparts wherever both
    /// exist, so a value can be cast from one to the other; any change to one side must be made to
    /// both or casts will shift meaning.
    /// </summary>
    public enum tagChannelRecordMode
    {
        eConstant = 0,
        eMotion = 1,
        eAlarm = 2,
        eSchedule = 3,
        eMotionTrigger = 4
    }

    /// <summary>
    /// This kind has no `e*` counterpart here, and its numbering starts at 0.
    /// </summary>
    public enum tagDataExportType
    {
        eDataExportPOS = 0,
        eDataExportGarbenia = 1,
        eDataExportANPR = 2
    }

    /// <summary>
    /// The five values run consecutively from 0x401 to 0x405 (1025 to 1029), so none of them equals
    /// 0 or `default(tagDownloadStatus)`.
    /// </summary>
    public enum tagDownloadStatus
    {
        eDownloadStart = 0x401,
        eDownloadProgress = 0x402,
        eDownloadSuccess = 0x403,
        eDownloadError = 0x404,
        eDownloadCancelled = 0x405
    }

    public enum tagExportMediaType
    {
        eExportVideo = 0,
        eExportAudio = 1,
        eExportPOS = 2
    }

    public enum tagExportType
    {
        eEXPORT_JPEG = 1,
        eEXPORT_BMP = 2,
        eEXPORT_MJP = 3,
        eEXPORT_MP4 = 4,
        eEXPORT_POS = 5,
        eCopyFile = 6,
        eEXPORT_TXT = 7,
        eEXPORT_AUDIO = 8,
        eChooseFolder = 9
    }

    /// <summary>
    /// Zero means no cue; the other four values separate cues by timestamp from cues by index, each
    /// in a UI and a code variant.
    /// </summary>
    public enum tagFrameCueConstants
    {
        eFrameCueNone = 0,
        eFrameCueUIByTimestamp = 1,
        eFrameCueUIByIndex = 2,
        eFrameCueCodeByTimestamp = 3,
        eFrameCueCodeByIndex = 4
    }

    public enum tagMPEGFieldType
    {
        eMPEGFullField = 0,
        eMPEGFirstField = 1,
        eMPEGSecondField = 2
    }

    public enum tagMediaFileType
    {
        eFileMJPG = 1,
        eFileMPEG = 2
    }

    /// <summary>
    /// Zero turns frame output off, while 1 and 2 choose raw or decoded output.
    /// </summary>
    public enum tagOutputFrameSwitcher
    {
        eOutputFrameOff = 0,
        eOutputFrameRaw = 1,
        eOutputFrameDecoded = 2
    }

    public enum tagPanoDisplayType
    {
        eSourceVideoOnly = 0,
        eSourceAnd360 = 1,
        eGlobal2DAnd3D = 2,
        eSourceDisabled = 3
    }

    public enum tagPlayMode
    {
        eBackwards = 0,
        eStop = 1,
        eForwards = 2
    }

    /// <summary>
    /// Numbering starts at 1, and the two success values, 1 and 8, are not adjacent, so success
    /// cannot be tested with a single range check.
    /// </summary>
    public enum tagVideoRecordStatus
    {
        eSuccessfully = 1,
        eInitializedFailed = 2,
        eNoPermissionOnFile = 3,
        eNotEnoughDiskSpace = 4,
        eDuplicatedFileExists = 5,
        eInvalidStreamTypeInput = 6,
        eAbnormallyExit = 7,
        eInitSuccessfully = 8
    }

    public enum tagViewMode
    {
        ePanaViewMode = 0,
        eQuadViewMode = 1
    }
}
