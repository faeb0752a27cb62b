namespace VIGILClient.VIGILCom.VigilCommon
{
    /// <summary>
    /// Value 1 is not used, so these numbers must stay as they are.
    /// </summary>
    public enum ServerType : int
    {
        VIGILServer = 0,
        HikServer = 2
    };
}
