/*
 * Declares managed views of three COM dual interfaces so .NET code can call a native component for
 * camera control, digital I/O relay data and heatmap images. Each member is marked InternalCall
 * and has no body. The runtime sends each call to the COM object's vtable slot, so member order
 * inside an interface fixes the slot, while each DispId serves late-bound IDispatch callers.
 * Object parameters and returns travel as VARIANTs and strings as BSTRs. A failing HRESULT
 * surfaces as a COMException rather than as a return value.
 */
namespace ATLLIVEFEEDCLIENTLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for, so changing it makes casts
    /// to this interface fail. FDual exposes both vtable and IDispatch access, so inserting,
    /// removing or reordering members shifts every later slot and sends vtable calls to the wrong
    /// native method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual), Guid("9C2A0DC9-C39D-4532-98E6-7E88FBD46315")]
    public interface ICameraControlClient
    {
        /// <summary>
        /// The bOn default of true means a caller that omits it switches the enhancement on. The
        /// EnumCCResult return reports the native outcome, separately from HRESULT failures, which
        /// throw instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult EnhanceImage([In] int nCameraNumber, [In, ComAliasName("ATLLIVEFEEDCLIENTLib.EnumEnhancement")] EnumEnhancement eEnhancementType, [In] bool bOn = true);
        /// <summary>
        /// The returned VARIANT arrives boxed as object, so its managed type is whatever the
        /// VARIANT held, and callers cast it only after inspecting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPatternNames([In] int nCameraNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPresetNames([In] int nCameraNumber);
        /// <summary>
        /// vPreset is marshalled as a VARIANT from whatever managed value is boxed into it, so its
        /// type is not fixed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult GotoPreset([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vPreset);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult RunPattern([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vPattern);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult SendMenuCommand([In] int nCameraNumber, [In, ComAliasName("ATLLIVEFEEDCLIENTLib.EnumMenuCommand")] EnumMenuCommand eMenuCommand);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult SetPreset([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vPreset, [In, MarshalAs(UnmanagedType.BStr)] string sNewPresetName = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult StartPattern([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vPattern);
        /// <summary>
        /// All five speeds default to 0, so a call that names only the camera passes zero for every
        /// axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult StartPTZIF([In] int nCameraNumber, [In] int nPanSpeed = 0, [In] int nTiltSpeed = 0, [In] int nZoomSpeed = 0, [In] int nIrisSpeed = 0, [In] int nFocusSpeed = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult StopPattern([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.BStr)] string sNewPatternName = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult StopPTZIF([In] int nCameraNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCameraType")]
        EnumCameraType GetCameraType([In] int nCameraNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult StartSequence([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vSequence);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult ModifySequence([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vSequence, [In] int nPoint, [In, MarshalAs(UnmanagedType.Struct)] object vPreset, [In] int nDwell, [In] int nSpeed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult StopSequence([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vSequence, [In, MarshalAs(UnmanagedType.BStr)] string sNewSequenceName = "");
        /// <summary>
        /// From here DispIds are written in hex: 0x10 is 16 and 0x11 is 17, continuing the decimal
        /// 15 above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult RunSequence([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vSequence);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSequenceNames([In] int nCameraNumber);
        /// <summary>
        /// 0x13 is 19 and the next member's decimal 20 equals 0x14, so the IDs still rise in
        /// declaration order despite the mixed notation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult SendKeypadCommand([In] int nCameraNumber, [In, ComAliasName("ATLLIVEFEEDCLIENTLib.EnumKeypadCommand")] EnumKeypadCommand eKeypadCommand);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult GotoMatrixCamera([In] int nCameraNumber, [In] int nMatrixCamera);
        /// <summary>
        /// With a void return there is no EnumCCResult, so the only failure signal is an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        void SavePresetTour([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vtPreset, [In, MarshalAs(UnmanagedType.Struct)] object vtDwelltime);
        /// <summary>
        /// Both out parameters come back as VARIANTs converted to object, so callers pass
        /// unassigned variables and inspect the results before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void LoadPresetTour([In] int nCameraNumber, [MarshalAs(UnmanagedType.Struct)] out object vtPreset, [MarshalAs(UnmanagedType.Struct)] out object vtDwell);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void StartTour([In] int nCameraNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        void StopTour([In] int nCameraNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string bstrRemoteHost, [In] int nPort);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult SyncTime([In] int nCameraNumber);
        /// <summary>
        /// SpecialName with the get_ prefix marks this as the getter of a parameterized property.
        /// C# cannot name an indexed interface property, so callers invoke it as the method
        /// get_State(n).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_State([In] int nCameraNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult SetAux([In] int nCameraNumber, [In] int nAux);
        /// <summary>
        /// DispId 30 is written in decimal between 0x1d (29) and 0x1f (31), which keeps the
        /// sequence rising.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult ClearAux([In] int nCameraNumber, [In] int nAux);
        /// <summary>
        /// The capability value returns with no MarshalAs override. Here nCameraNumber follows the
        /// camera type and defaults to 0, unlike the other members, where the camera number comes
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        CameraControlCapability GetCameraControlCapabilities([In, ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCameraType")] EnumCameraType eCameraControlType, [In] int nCameraNumber = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetAuxNames([In] int nCameraNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult SetAuxEx([In] int nCameraNumber, [In, MarshalAs(UnmanagedType.Struct)] object vAuxCmd);
        /// <summary>
        /// Every movement component is a float defaulting to 0f, so omitted axes are sent as zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        [return: ComAliasName("ATLLIVEFEEDCLIENTLib.EnumCCResult")]
        EnumCCResult RelativeMove([In] int nCameraNumber, [In] float nX = 0f, [In] float nY = 0f, [In] float nZoom = 0f);
        /// <summary>
        /// Whether the control requests to the server are encrypted.
        /// </summary>
        [DispId(0x24)]
        bool EncryptData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] set; }
    }

    /// <summary>
    /// A separate dual interface with its own interface ID, so its slot order is independent of
    /// ICameraControlClient's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual), Guid("13D12824-C271-4570-BDA7-E26C7A143E14")]
    public interface ILiveDIO
    {
        /// <summary>
        /// AddServer identifies a server by the bstrGUID string, and RemoveServer takes the same
        /// kind of string. checkIntervalSec defaults to 1 and bEncryptData to false. On COM
        /// interfaces, bool parameters marshal as VARIANT_BOOL by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void AddServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID, [MarshalAs(UnmanagedType.BStr)] string bstrIP, int nPort, bool bPullMode, [In] int checkIntervalSec=1, [In] bool bEncryptData = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void RemoveServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID);
        /// <summary>
        /// The window that is sent a message when relay data has come in, as LivePOS's.
        /// </summary>
        [DispId(3)]
        int StatusWindow { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        /// <summary>
        /// The next server's relay data that has come in; an empty GUID when none is left.
        /// </summary>
        [DispId(4)]
        tagDIOData Data { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
    }

    /// <summary>
    /// A dual interface with a single method, so its one vtable slot follows the IDispatch methods.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual), Guid("07198440-372B-4152-88E3-0884BC644BB6")]
    public interface IHeatmapFetcher
    {

        /// <summary>
        /// The request text, credentials and download path each pass as BSTRs. The bool result is
        /// the native VARIANT_BOOL converted, while an HRESULT failure throws rather than returning
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool GetHeatmapImage([In, MarshalAs(UnmanagedType.BStr)] string bstrHeatMapHTTPRequest, [In, MarshalAs(UnmanagedType.BStr)] string bstrUsername, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDownloadFile);
    }
}
