/*
 * Declares managed bindings for a COM type library: two creatable coclasses with their default
 * interfaces, the enums their methods take and return, a caption-settings struct laid out for
 * native code, and two dual audio interfaces. No logic runs in managed code. Each extern member is
 * routed by the runtime to the native object, with string parameters marshalled as BSTRs and
 * object parameters as VARIANTs. The camera-control methods mostly take a camera number and answer
 * with an EnumCCResult code, while its void members and Initialize return nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{
    /// <summary>
    /// Because of the CoClass attribute, writing new CameraControlClient() in C# creates a
    /// CameraControlClientClass; the empty body inherits every member from ICameraControlClient.
    /// </summary>
    [ComImport]
    [Guid("9C2A0DC9-C39D-4532-98E6-7E88FBD46315")]
    [CoClass(typeof(CameraControlClientClass))]
    public interface CameraControlClient : ICameraControlClient
    {
    }

    /// <summary>
    /// ClassInterface value 0 is ClassInterfaceType.None, so no class interface is generated and
    /// callers go through ICameraControlClient; TypeLibType 2 marks the coclass as creatable. The
    /// DispIds are not contiguous (18, 23 and 34 are not used here), so each member must keep the
    /// id the type library gives it. No method sets PreserveSig, so a failing HRESULT is thrown as
    /// a COMException.
    /// </summary>
    [ComImport]
    [ClassInterface((short)0)]
    [Guid("5A8CEA54-16DB-45D8-A622-9F9A995F09B8")]
    [TypeLibType((short)2)]
    public class CameraControlClientClass : ICameraControlClient, CameraControlClient
    {
        /// <summary>
        /// bOn defaults to true, so EnhanceImage(cam, EnumEnhancement.eColor) turns the enhancement
        /// on; the default is compiled into the calling code and is not read from the native side.
        /// </summary>
        [DispId(1)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult EnhanceImage([In] int nCameraNumber, [In][ComAliasName("ATLLIVEFEEDCLIENTLib.EnumEnhancement")] EnumEnhancement eEnhancementType, [In] bool bOn = true);

        /// <summary>
        /// The VARIANT result is unwrapped into object, and its runtime type is set by the native
        /// object, so callers must check the type before casting.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual object GetPatternNames([In] int nCameraNumber);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual object GetPresetNames([In] int nCameraNumber);

        /// <summary>
        /// vPreset is marshalled as a VARIANT, so the compiler accepts any object, and a value COM
        /// cannot wrap fails at call time rather than at build time.
        /// </summary>
        [DispId(4)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult GotoPreset([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vPreset);

        [DispId(5)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult RunPattern([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vPattern);

        [DispId(6)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult SendMenuCommand([In] int nCameraNumber, [In][ComAliasName("ATLLIVEFEEDCLIENTLib.EnumMenuCommand")] EnumMenuCommand eMenuCommand);

        /// <summary>
        /// When the name is omitted, an empty BSTR is sent rather than a null one.
        /// </summary>
        [DispId(7)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult SetPreset([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vPreset, [In][MarshalAs(UnmanagedType.BStr)] string sNewPresetName = "");

        [DispId(8)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult StartPattern([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vPattern);

        /// <summary>
        /// All five speeds default to 0, so StartPTZIF(cam, 5) sends pan speed 5 and zero for tilt,
        /// zoom, iris and focus.
        /// </summary>
        [DispId(9)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult StartPTZIF([In] int nCameraNumber, [In] int nPanSpeed = 0, [In] int nTiltSpeed = 0, [In] int nZoomSpeed = 0, [In] int nIrisSpeed = 0, [In] int nFocusSpeed = 0);

        [DispId(10)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult StopPattern([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.BStr)] string sNewPatternName = "");

        [DispId(11)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult StopPTZIF([In] int nCameraNumber);

        [DispId(12)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCameraType")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCameraType GetCameraType([In] int nCameraNumber);

        [DispId(13)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult StartSequence([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vSequence);

        /// <summary>
        /// None of the six arguments has a default, so every call must supply the point, preset,
        /// dwell and speed explicitly.
        /// </summary>
        [DispId(14)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult ModifySequence([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vSequence, [In] int nPoint, [In][MarshalAs(UnmanagedType.Struct)] object vPreset, [In] int nDwell, [In] int nSpeed);

        [DispId(15)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult StopSequence([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vSequence, [In][MarshalAs(UnmanagedType.BStr)] string sNewSequenceName = "");

        [DispId(16)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult RunSequence([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vSequence);

        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual object GetSequenceNames([In] int nCameraNumber);

        [DispId(19)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult SendKeypadCommand([In] int nCameraNumber, [In][ComAliasName("ATLLIVEFEEDCLIENTLib.EnumKeypadCommand")] EnumKeypadCommand eKeypadCommand);

        [DispId(20)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult GotoMatrixCamera([In] int nCameraNumber, [In] int nMatrixCamera);

        /// <summary>
        /// Returns nothing, so a native failure can only show up as a COMException.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SavePresetTour([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vtPreset, [In][MarshalAs(UnmanagedType.Struct)] object vtDwelltime);

        /// <summary>
        /// Both out parameters arrive as object unwrapped from VARIANTs, and the caller must cast
        /// each one.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadPresetTour([In] int nCameraNumber, [Out][MarshalAs(UnmanagedType.Struct)] out object vtPreset, [Out][MarshalAs(UnmanagedType.Struct)] out object vtDwell);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void StartTour([In] int nCameraNumber);

        /// <summary>
        /// Only the position of a parameter reaches COM, so the name nCameraNum has no effect on
        /// marshalling.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void StopTour([In] int nCameraNum);

        /// <summary>
        /// Unlike most methods here it takes no camera number; it receives a remote host string as
        /// a BSTR and a port.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Initialize([In][MarshalAs(UnmanagedType.BStr)] string bstrRemoteHost, [In] int nPort);

        [DispId(27)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult SyncTime([In] int nCameraNumber);

        /// <summary>
        /// Called as a method with a camera number; the BSTR result comes back as a managed string.
        /// </summary>
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual string get_State([In] int nCameraNumber);

        [DispId(29)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult SetAux([In] int nCameraNumber, [In] int nAux);

        [DispId(30)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult ClearAux([In] int nCameraNumber, [In] int nAux);

        /// <summary>
        /// The camera type comes first and nCameraNumber defaults to 0, so a call that passes only
        /// the type sends camera 0.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual CameraControlCapability GetCameraControlCapabilities([In][ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCameraType")] EnumCameraType eCameraControlType, [In] int nCameraNumber = 0);

        [DispId(32)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual object GetAuxNames([In] int nCameraNumber);

        [DispId(33)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult SetAuxEx([In] int nCameraNumber, [In][MarshalAs(UnmanagedType.Struct)] object vAuxCmd);

        /// <summary>
        /// The parameters are floats despite their prefix, and each defaults to 0f, so
        /// RelativeMove(cam, 0.5f) sends 0.5 for X and 0 for Y and zoom.
        /// </summary>
        [DispId(35)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual EnumCCResult RelativeMove([In] int nCameraNumber, [In] float nX = 0f, [In] float nY = 0f, [In] float nZoom = 0f);

        /// <summary>
        /// 0x24 is 36, the id after RelativeMove's 35; both the getter and the setter run natively.
        /// </summary>
        [DispId(0x24)]
        public extern virtual bool EncryptData { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// The error codes run consecutively from -10000 to -9983, success is 1, and 0 is not a named
    /// value. Test results with == CC_OK, or with &lt; 0 for failure, rather than comparing with
    /// zero.
    /// </summary>
    [Guid("134A2346-034D-4DCD-86C2-A1CAE270AAFB")]
    public enum EnumCCResult
    {
        E_GEN_FAIL = -10000,
        E_XFER_IN_PROGRESS = -9999,
        E_NO_PRESETS = -9998,
        E_NO_NAMED_PRESETS = -9997,
        E_NO_SUCH_PRESET = -9996,
        E_NO_PATTERNS = -9995,
        E_NO_NAMED_PATTERNS = -9994,
        E_NO_SUCH_PATTERN = -9993,
        E_NO_ENHANCEMENTS = -9992,
        E_NO_SUCH_ENHANCEMENT = -9991,
        E_NO_MENU = -9990,
        E_NO_SUCH_MENU_COMMAND = -9989,
        E_NO_SEQUENCES = -9988,
        E_NO_NAMED_SEQUENCES = -9987,
        E_NO_SUCH_SEQUENCE = -9986,
        E_INVALID_SEQUENCE_PARAM = -9985,
        E_NO_SUCH_KEYPAD_COMMAND = -9984,
        E_NO_MATRIX_CAMERA = -9983,
        CC_OK = 1
    }

    /// <summary>
    /// Values 0 to 60 are contiguous and eLastProtocol is 61, one past XX_ARGUS_SIB. A loop written
    /// as i &lt; (int)eLastProtocol therefore visits all 61 values, from eUnknownProtocol through
    /// XX_ARGUS_SIB.
    /// </summary>
    [Guid("CFCAE0CE-1D72-4D10-A1F0-FC727C8EB326")]
    public enum EnumCameraType
    {
        /// <summary>
        /// Zero is the default of any uninitialized EnumCameraType, so an unset field reads as
        /// eUnknownProtocol.
        /// </summary>
        eUnknownProtocol = 0,
        ePelcoDProtocol = 1,
        eDynaColorProtocol = 2,
        ePelcoCC1400Protocol = 3,
        ePelcoCM6700Protocol = 4,
        ePanasonicCS854Protocol = 5,
        ePanasonicMP204Protocol = 6,
        ePelcoGenexProtocol = 7,
        ePelcoCM6700ProtocolLocal = 8,
        eVCLProtocol = 9,
        eKalatelProtocol = 10,
        eSensormaticProtocol = 11,
        eMegapowerMatrixProtocol = 12,
        eScanDomeProtocol = 13,
        eAxisProtocol = 14,
        eSmartScanProtocol = 15,
        ePanasonicNM100Protocol = 16,
        ePelcoCM6800Protocol = 17,
        ePelcoCM6800ProtocolLocal = 18,
        ePanasonicNW474sProtocol = 19,
        ePanasonicNP1004Protocol = 20,
        ePelcoDProtocolFixedZFSpeed = 21,
        eSonyRZ25Protocol = 22,
        eLGSpeedDomeProtocol = 23,
        eToshibaIKWB21AProtocol = 24,
        eMeritLilinProtocol = 25,
        eBoschAutodomeProtocol = 26,
        ePelcoPProtocol = 27,
        eCanonVBC50xProtocol = 28,
        eSamsungPTZProtocol = 29,
        eSanyoP95Protocol = 30,
        eMeritLilinSerialProtocol = 31,
        eVivotekPT7137Protocol = 32,
        eHikVisionProtocol = 33,
        ePanasonicWJSX550AProtocol = 34,
        ePanasonicWJSX550AProtocolLocal = 35,
        ePelcoIP110Protocol = 36,
        eDigitalPTZ = 37,
        ePanaPTZ = 38,
        eGSPIP7425DProtocol = 39,
        eAxisEncoderProtocol = 40,
        eBoschVG5Protocol = 41,
        eSanyoHD4600Protocol = 42,
        eSamsungIPProtocol = 43,
        eBrickcomIPProtocol = 44,
        eBrickcommotorizedLensIPProtocol = 45,
        eHikVisionProtocol2 = 46,
        eVideoIQProtocol = 47,
        eONVIFPTZProtocol = 48,
        eVivotekPZ7111Protocol = 49,
        eVivotekSD8362Protocol = 50,
        ePanasonicHCM581Protocol = 51,
        eDedicatedMicrosProtocol = 52,
        eACTiMotorizedLensProtocol = 53,
        ePanaPTZEx = 54,
        eAxisProtocolEx = 55,
        eCproIPProtocol = 56,
        ePanaPTZCeilingMount = 57,
        ePanaPTZWallMount = 58,
        ePelcoOpteraDewarping = 59,
        XX_ARGUS_SIB = 60,
        eLastProtocol = 61
    }

    /// <summary>
    /// eCTNil is 0, so a default-initialized EnumConnectType reads as eCTNil.
    /// </summary>
    [Guid("8D2E8F7F-BAD6-41DA-8FA4-7BFD26C0E249")]
    public enum EnumConnectType
    {
        eCTNil = 0,
        eCTDirect = 1,
        eCTRelay = 2,
        eCTUDT = 3
    }

    [Guid("AD62E32E-37CA-44DA-900E-0DA1A23935B2")]
    public enum EnumEnhancement
    {
        eColor = 0,
        eSenseUp = 1,
        eBackLight = 2,
        eWhiteBalance = 3,
        eAutoFocus = 4
    }

    /// <summary>
    /// e0 to e9 equal their digits, so (EnumKeypadCommand)7 is e7; casting a digit works only for 0
    /// to 9 because eAck and the function keys occupy 10 to 13.
    /// </summary>
    [Guid("35B7CEAD-327F-45E0-B4E3-4EA0B91EEBDC")]
    public enum EnumKeypadCommand
    {
        e0 = 0,
        e1 = 1,
        e2 = 2,
        e3 = 3,
        e4 = 4,
        e5 = 5,
        e6 = 6,
        e7 = 7,
        e8 = 8,
        e9 = 9,
        eAck = 10,
        eF1 = 11,
        eF2 = 12,
        eF3 = 13
    }

    [Guid("3E43A4CE-FA40-45FB-B3CB-190D429B4285")]
    public enum EnumLiveFrameMode
    {
        eFrameByFrame = 0,
        eAssembledFrame = 1
    }

    [Guid("99B4D6D2-9179-4AB2-82C3-E4329CF5B916")]
    public enum EnumLiveVideoSource
    {
        eVideoVIGIL = 0,
        eVideoUDP = 1
    }

    [Guid("363C0C5F-F4DC-46FD-BA66-B81B8DC198F4")]
    public enum EnumMenuCommand
    {
        eMenuOn = 0,
        eMenuOff = 1,
        eMenuUp = 2,
        eMenuDown = 3,
        eMenuLeft = 4,
        eMenuRight = 5,
        eMenuSet = 6,
        eMenuSpecial = 7,
        eMenuStop = 8
    }

    /// <summary>
    /// eRROriginalStream is 0, so an unset value selects the original stream.
    /// </summary>
    [Guid("98FE2452-5F78-4776-BC69-E2BB9A3D8672")]
    public enum EnumReducedResolution
    {
        eRROriginalStream = 0,
        eRR4CIFStream = 1,
        eRRCIFStream = 2,
        eRRQCIFStream = 3
    }

    /// <summary>
    /// The order runs from 0 for the highest named quality to 3 for the lowest, so a larger number
    /// means lower quality.
    /// </summary>
    [Guid("13F4D5C0-DFF3-49A4-B793-557A9F4D8EC1")]
    public enum EnumReducedResolutionQuality
    {
        eRRQualitySupperHigh = 0,
        eRRQualityHigh = 1,
        eRRQualityMedium = 2,
        eRRQualityLow = 3
    }

    /// <summary>
    /// Numbering starts at 1, so a default-initialized status (0) matches no member, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [Guid("ED284F0E-DA8E-4FD1-B403-FB67D302BE20")]
    public enum EnumVideoRecordStatus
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

    /// <summary>
    /// Uses the same CoClass pattern as CameraControlClient, so new HeatmapFetcher() creates a
    /// HeatmapFetcherClass.
    /// </summary>
    [ComImport]
    [Guid("07198440-372B-4152-88E3-0884BC644BB6")]
    [CoClass(typeof(HeatmapFetcherClass))]
    public interface HeatmapFetcher : IHeatmapFetcher
    {
    }

    /// <summary>
    /// Uses the same class-interface and creatable settings as CameraControlClientClass; its only
    /// member is the heatmap download.
    /// </summary>
    [ComImport]
    [ClassInterface((short)0)]
    [Guid("BA38679B-E7F6-43DE-ABE5-9F4F24B58F56")]
    [TypeLibType((short)2)]
    public class HeatmapFetcherClass : IHeatmapFetcher, HeatmapFetcher
    {
        /// <summary>
        /// All four inputs are BSTRs, and the result comes back as a bool. A failing HRESULT still
        /// surfaces as a COMException instead of a false result.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool GetHeatmapImage([In][MarshalAs(UnmanagedType.BStr)] string bstrHeatMapHTTPRequest, [In][MarshalAs(UnmanagedType.BStr)] string bstrUsername, [In][MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In][MarshalAs(UnmanagedType.BStr)] string bstrDownloadFile);
    }

    /// <summary>
    /// The layout must match the native struct field for field. With Pack = 4, the six shorts fill
    /// bytes 0 to 11, nFontSize lands at 12 and the eight offsets run from 16 to 47, for 48 bytes
    /// in all. Reordering a field or changing its type shifts every offset after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("4CAF756F-039C-4834-8733-F3FCCA375F6A")]
    public struct HikCaptionSettings
    {
        /// <summary>
        /// These fields are 16-bit values rather than C# bools; a bool field marshals as 4 bytes by
        /// default and would move every later offset.
        /// </summary>
        public short bShowCameraName;

        public short bShowTimestamp;

        public short bShowSiteName;

        public short bShowMonitorNumber;

        public short bTransparent;

        public short bInvertColor;

        /// <summary>
        /// This is the first 4-byte field, at offset 12, which is already 4-aligned, so no padding
        /// comes before it.
        /// </summary>
        public int nFontSize;

        public int nCameraNameOffsetX;

        public int nCameraNameOffsetY;

        public int nTimestampOffsetX;

        public int nTimestampOffsetY;

        public int nSiteNameOffsetX;

        public int nSiteNameOffsetY;

        public int nMonitorNumberOffsetX;

        public int nMonitorNumberOffsetY;
    }

    /// <summary>
    /// As a dual interface, its vtable slots follow declaration order after IDispatch's methods,
    /// while late-bound callers use the DispIds. Moving a member changes early-bound calls even if
    /// its DispId stays the same.
    /// </summary>
    [ComImport]
    [Guid("34737A09-CA24-4077-87BF-2E7E9D10D49C")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IAudioFeed
    {
        /// <summary>
        /// This and AudioLiveStop take the first two slots, so any member inserted above them
        /// shifts every property accessor.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AudioLiveStart([In][MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In] tagAudioSource eAudioSource, [In] int nChannel, [In] int hWnd);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AudioLiveStop();

        /// <summary>The level of the sound being played, for the volume meter.</summary>
        [DispId(3)]
        int OutputVolume { get; }

        /// <summary>The level above which live sound counts as detected.</summary>
        [DispId(4)]
        int DetectionVolume { get; set; }

        /// <summary>
        /// The getter and setter take two consecutive slots, getter first, after DetectionVolume's
        /// pair.
        /// </summary>
        [DispId(5)]
        int PrebufferInMillis { get; set; }
    }

    /// <summary>
    /// StartAudioTalkEx has DispId 15 but is declared third, so its vtable slot comes right after
    /// StopAudioTalk while late binding finds it by 15. Moving it to the end to match its id would
    /// shift every property slot.
    /// </summary>
    [ComImport]
    [Guid("4E9F7E76-86B5-4E7B-8BA6-01972A118442")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface IAudioTalk
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartAudioTalk(int nCamera, int hWnd);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopAudioTalk();

        /// <summary>
        /// The two callback arguments are pointer-sized, so native addresses pass at full width on
        /// 32-bit and 64-bit processes. A pointer taken from Marshal.GetFunctionPointerForDelegate
        /// is valid only while its delegate stays referenced.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartAudioTalkEx(int nCamera, int hWnd, nint fromCameraFunc, nint toCameraFunc);

        /// <summary>
        /// Server and Port each have a getter and a setter; together they take four slots, in
        /// declaration order.
        /// </summary>
        [DispId(3)]
        string Server { get; set; }

        [DispId(4)]
        int Port { get; set; }

        /// <summary>
        /// ErrorCode and ErrorDescription are read-only, so each takes a single getter slot.
        /// </summary>
        [DispId(5)]
        int ErrorCode { get; }

        [DispId(6)]
        string ErrorDescription { get; }

        [DispId(7)]
        int VolumeMic { get; set; }

        [DispId(8)]
        int VolumeSpeaker { get; set; }

        /// <summary>
        /// Mute, Talk and MuteOnTalk marshal as COM booleans through the dual interface, one getter
        /// and one setter each.
        /// </summary>
        [DispId(9)]
        bool Mute { get; set; }

        [DispId(10)]
        bool Talk { get; set; }

        [DispId(11)]
        bool MuteOnTalk { get; set; }

        [DispId(12)]
        int BufferInMillis { get; set; }

        /// <summary>
        /// StatInput and StatOutput are the last two read-only members, so each adds one getter
        /// slot at the end of the vtable.
        /// </summary>
        [DispId(13)]
        int StatInput { get; }

        [DispId(14)]
        int StatOutput { get; }
    }
}
