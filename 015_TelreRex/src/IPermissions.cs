namespace TelreRex
{
    /// <summary>
    /// Checks a user's login and permissions, as frmAuditInfo does before an audited export.
    /// </summary>
    public interface IPermissions
    {
        bool HasPermission(string username, int nPermID);

        bool UserIsValid(string username, string pwd);
    }
}
