namespace VIGILClient.Playback
{
    /// <summary>
    /// The dewarped views of a panoramic camera, as CPlayback.PanaViewType stores them in the
    /// player: 0 perspective (PTZ), 1 quad, 2 panorama.
    /// </summary>
    public enum ViewType
    {
        ePTZ = 0,
        eQuad = 1,
        ePanorama = 2
    }
}
