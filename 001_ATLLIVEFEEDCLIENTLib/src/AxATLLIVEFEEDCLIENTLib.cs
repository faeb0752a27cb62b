/*
 * Declares the enums and structs that a COM live-feed client library exchanges with .NET code.
 * They cover result codes, camera protocol selectors, enhancement, keypad and menu command codes,
 * frame and view modes, playback speeds and recording outcomes, plus two structs laid out for
 * marshaling. None of these types has behavior. The numeric values and field order have to match
 * what the native side expects, so existing numbers must stay as they are.
 */
namespace ATLLIVEFEEDCLIENTLib {
    /// <summary>
    /// Every error code is negative and runs consecutively from -10000 to -9983, while the one
    /// success code is positive, so a sign test on the value separates failure from success.
    /// </summary>
    public enum tagEnumCCResult {
        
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
        
        /// <summary>
        /// Success is 1, not 0, and no member has the value 0. A test for zero will therefore not
        /// detect success, and a default-initialized variable of this type holds no named result.
        /// </summary>
        CC_OK = 1,
    }
    
    /// <summary>
    /// Protocol values form an unbroken run from 0 to 60, with eLastProtocol as the highest, placed
    /// after every named protocol.
    /// </summary>
    public enum tagEnumCameraType {
        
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
        
        eLastProtocol = 60,
    }
    
    public enum tagEnumEnhancement {
        
        eColor = 0,
        
        eSenseUp = 1,
        
        eBackLight = 2,
        
        eWhiteBalance = 3,
        
        eAutoFocus = 4,
    }
    
    /// <summary>
    /// The digit keys e0 through e9 have values equal to the digit they name, so casting a digit
    /// maps it directly: (tagEnumKeypadCommand)7 is e7. The acknowledge and function keys follow at
    /// 10 through 13.
    /// </summary>
    public enum tagEnumKeypadCommand {
        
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
        
        eF3 = 13,
    }
    
    public enum tagEnumLiveFrameMode {
        
        eFrameByFrame = 0,
        
        eAssembledFrame = 1,
    }
    
    public enum tagEnumMenuCommand {
        
        eMenuOn = 0,
        
        eMenuOff = 1,
        
        eMenuUp = 2,
        
        eMenuDown = 3,
        
        eMenuLeft = 4,
        
        eMenuRight = 5,
        
        eMenuSet = 6,
        
        eMenuSpecial = 7,
        
        eMenuStop = 8,
    }
    
    /// <summary>
    /// The GUID identifies this struct type to COM. Sequential layout with Pack=8 keeps the fields
    /// in declared order with 8-byte alignment. The offsets are: the two receive doubles at 0 and
    /// 8, the receive ints at 16 and 20, the display doubles at 24 and 32, the display ints at 40
    /// and 44, and nBitrate at 48. The total size is padded to 56 bytes.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2F820250-D019-4EDC-B516-9E7C5E4E7AE6")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct tagLiveStatistics {
        
        public double dReceiveMean;
        
        public double dReceiveStdDev;
        
        public int nReceiveMax;
        
        public int nReceiveMin;
        
        public double dDisplayMean;
        
        public double dDisplayStdDev;
        
        public int nDisplayMax;
        
        public int nDisplayMin;
        
        public int nBitrate;
    }
    
    public enum tagLiveVideoSource {
        
        eVideoVIGIL = 0,
        
        eVideoUDP = 1,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("B38ADF7A-55F7-4F59-87C0-CB5648D64225")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct tagPOSData {
        
        /// <summary>
        /// Each string field is marshaled as a BSTR, a length-prefixed COM string, rather than as a
        /// plain character pointer.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string bstrGUID;
        
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string bstrData;
    }
    
    public enum tagPanoDisplayType {
        
        eSourceVideoOnly = 0,
        
        eSourceAnd360 = 1,
        
        eGlobal2DAnd3D = 2,
        
        eSourceDisabled = 3,
    }
    
    /// <summary>
    /// The speeds are not contiguous (1, 5, 10, 20, 80). Stepping by adding one leaves the named
    /// set: eSlow + 1 gives 2, which matches no member.
    /// </summary>
    public enum tagPlaySpeed {
        
        eSlow = 1,
        
        eMedium = 5,
        
        eFast = 10,
        
        eTurbo = 20,
        
        eMaximum = 80,
    }
    
    /// <summary>
    /// Values start at 1, so 0 is not a member. eSuccessfully (1) and eInitSuccessfully (8) are the
    /// two success-named outcomes, and 2 through 7 name distinct failures, so success cannot be
    /// tested with a simple range check.
    /// </summary>
    public enum tagVideoRecordStatus {
        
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
    /// Only two view modes are defined, numbered 0 and 1.
    /// </summary>
    public enum tagViewMode {
        
        ePanaViewMode = 0,
        
        eQuadViewMode = 1,
    }
}
