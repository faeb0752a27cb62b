namespace TelreRex
{
    /// <summary>
    /// Where an export audit goes: CLocalExportAudit writes it on this machine,
    /// CRemoteExportAuditDriver sends it to a server.
    /// </summary>
    public interface IExportAudit
    {
        bool AuditRequired();

        void RunAudit(CExportAudit oExportAudit);
    }
}
