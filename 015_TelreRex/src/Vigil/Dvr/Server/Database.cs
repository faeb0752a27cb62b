using Microsoft.Data.SqlClient;
using TelreRex;

namespace Vigil.Dvr.Server
{
    /// <summary>
    /// Where the recorder's SQL Server databases are: on this machine unless a server is named,
    /// reached with the Windows login of the process.
    /// </summary>
    public static class Database
    {
        public static string GetVigilDBConnectionString(DatabaseLocationType databaseType, string sServer)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = string.IsNullOrEmpty(sServer) ? "(local)" : sServer,
                InitialCatalog = DatabaseUtil.GetDatabaseName(databaseType),
                IntegratedSecurity = true,
                TrustServerCertificate = true
            };
            return builder.ConnectionString;
        }
    }
}
