/*
 * Declares the managed side of a COM renderer. IRenderer is a COM-imported interface whose members
 * the runtime forwards to a native object by vtable slot, with DispIds for late-bound calls.
 * eMaskIcons names the icons its DrawTransparentBitmap draws. A second namespace holds the
 * CameraControlCapability struct, laid out field by field for native memory, and EnumCCResult, a
 * set of integer result codes. No member has managed logic, so declaration order, slot gaps,
 * marshalling attributes and layout must match the native side exactly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLDIRECTDRAWRENDERERLib
{
    /// <summary>
    /// Without an InterfaceType attribute the interface is treated as dual, so member order here is
    /// the native vtable order; moving, adding or removing a member shifts every later call onto
    /// the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("ADF9CE16-C699-45DB-9168-FDD3F1C2ABC8")]
    public interface IRenderer
    {
        /// <summary>
        /// InternalCall marks a body-less member that the runtime implements by calling the COM
        /// object; bSoftware is false when the caller omits it.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize(
            [In] long hWnd, 
            [In] bool bSoftware = false);

        /// <summary>
        /// U4 marshals nTexture as an unsigned 32-bit value; the long returned is the same type
        /// that the hDC parameters of ReleaseDC and DrawTransparentBitmap take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        long GetDC([In, MarshalAs(UnmanagedType.U4)] int nTexture);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ReleaseDC([In, MarshalAs(UnmanagedType.U4)] int nTexture, [In] long hDC);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ClearTexture([In, MarshalAs(UnmanagedType.U4)] int nTexture);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Present();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void SetColorKey([In, MarshalAs(UnmanagedType.U4)] int nTexture, [In, MarshalAs(UnmanagedType.U4)] int colorRGB);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        int CreateUserTexture([In, MarshalAs(UnmanagedType.U4)] int nWidth = 0, [In, MarshalAs(UnmanagedType.U4)] int nHeight = 0, [In] bool bSrcImage = false);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int ResizeUserTexture([In, MarshalAs(UnmanagedType.U4)] int nTexture, [In, MarshalAs(UnmanagedType.U4)] int nWidth, [In, MarshalAs(UnmanagedType.U4)] int nHeight);

        /// <summary>
        /// The runtime recognises this placeholder by its name, and the trailing 1 reserves one
        /// vtable slot so ResizeRequired lands on its native slot; DispId 9 is likewise skipped.
        /// </summary>
        void _VtblGap1_1();

        [DispId(10)]
        bool ResizeRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void DrawTransparentBitmap(
            [In] long hDC, 
            [In, MarshalAs(UnmanagedType.U4)] int nLeft, 
            [In, MarshalAs(UnmanagedType.U4)] int nTop, 
            [In, MarshalAs(UnmanagedType.U4)] int nWidth, 
            [In, MarshalAs(UnmanagedType.U4)] int nHeight, 
            [In, MarshalAs(UnmanagedType.U4)] int clColor, 
            [In] eMaskIcons eIcon);

        [DispId(12)]
        int VideoInputWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(13)]
        int VideoInputHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Reserves seven vtable slots, so LockAllTexture and the members after it keep their
        /// native positions.
        /// </summary>
        void _VtblGap2_7();

        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void LockAllTexture();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        void UnlockAllTexture();

        /// <summary>
        /// A read-write property takes two vtable slots, getter first and then setter, so the two
        /// accessors must stay in this order.
        /// </summary>
        [DispId(22)]
        bool AllowGetDC
        {
            [MethodImpl(MethodImplOptions.InternalCall)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] set;
        }
    }

    /// <summary>
    /// Members take implicit consecutive values from 0 (eCameraPTZEnabled) to 26
    /// (eMoveWindowDisabled); inserting or reordering a name changes the number passed as eIcon to
    /// DrawTransparentBitmap.
    /// </summary>
    [Guid("6304E4FC-E1D6-4FD8-AD1A-93D8C1D94E39")]
    public enum eMaskIcons
    {
        eCameraPTZEnabled,
        eCameraPTZDisabled,
        eAudioTalkOnEnabled,
        eAudioTalkOnDisabled,
        eAudioTalkOffEnabled,
        eAudioTalkOffDisabled,
        eAudioTalkFlashEnabled,
        eAudioTalkFlashDisabled,
        eAudioTalkDisconnectedEnabled,
        eAudioTalkDisconnectedDisabled,
        eAudioTalkDisabledEnabled,
        eAudioTalkDisabledDisabled,
        eMicOnEnabled,
        eMicOnDisabled,
        eMicOffEnabled,
        eMicOffDisabled,
        eMicFlashEnalbed,
        eMicFlashDisalbed,
        eSmartMaskIcon,
        eMainStreamEnabled,
        eMainStreamDisabled,
        eSubStreamEnabled,
        eSubStreamDisabled,
        eReducedEnabled,
        eReducedDisabled,
        eMoveWindowEnabled,
        eMoveWindowDisabled
    }
}

namespace ATLLIVEFEEDCLIENTLib
{
    /// <summary>
    /// Sequential layout with Pack = 2 places the twenty 16-bit fields back to back, 40 bytes in
    /// all, in declaration order, which must match the native structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    [Guid("AC52CD70-DFAA-4282-BB61-DEBCC9A4DC83")]
    public struct CameraControlCapability
    {
        public short bPushButtonMode;
        public short bSupportAuxCmd;
        public short bIsDigitalPTZ;
        public short bHasMatrixCam;
        public short bSupportPattern;
        public short bSupportTours;
        public short bSupportEnhancement;
        public short bSupportMenu;
        public short bSupportZoom;
        public short bSupportFocus;
        public short bSupportIris;
        public short bSupportPresets;
        public short bSupportPanTilt;
        public short bAbsoluteSliders;
        public short bHasControlPad;
        public short bReserve1;
        public short bReserve2;
        public short bReserve3;
        public short bReserve4;
        public short bReserve5;
    }

    [Guid("134A2346-034D-4DCD-86C2-A1CAE270AAFB")]
    public enum EnumCCResult : int
    {
        /// <summary>
        /// Failure codes run upward by one from -10000 to -9983, while success is the positive
        /// CC_OK = 1; no member has the value 0.
        /// </summary>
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
}
