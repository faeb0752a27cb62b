namespace BriraZo.NET
{
    /// <summary>
    /// How a MaskablePictureBox shows video. eOverLayVideo draws through a hardware overlay and
    /// creates no renderer; eRGBVideo renders in software; the others render in hardware.
    /// </summary>
    public enum eVideoType
    {
        eRGBVideo = 0,
        eOverLayVideo,
        HardwareOverlay,
        HardwareOverlayD3D,
        HardwareOverlayDDraw,
        DirectDraw,
        DirectDrawVideo,
        ATLVideoWindow,
        NormalVideo,
        eVideoAnalog,
        eVideoTypeDDraw,
        eVideoTypeMSVMR,
        vtStreamLive
    }

    /// <summary>
    /// The screen a MaskablePictureBox renderer is set up for.
    /// </summary>
    public enum eScreenType
    {
        eNormalScreen = 0,
        Primary,
        eScreenTypeVideo,
        DirectX,
        LiveScreen
    }
}
