/*
 * Mirrors a native capability record field by field so it can cross interop. Sequential layout
 * with Pack = 2 over twenty short fields gives 40 bytes with no padding, so field order and types
 * must stay as they are.
 */
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib;

[Guid("AC52CD70-DFAA-4282-BB61-DEBCC9A4DC83")]
[StructLayout(LayoutKind.Sequential, Pack = 2)]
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
