namespace TelreRex
{
    /// <summary>
    /// The server's databases; DatabaseUtil.GetDatabaseName gives each one's name.
    /// </summary>
    public enum DatabaseLocationType
    {
        eVigilDvr,
        eVigilPOS,
        eVigilAudit,
        eVigilVa,
        eVigilVrm,
    }
}
