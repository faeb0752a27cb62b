/*
 * Opens SQL Server connections for named database locations and reads query results, turning a
 * failed read of a single column into null or an empty value rather than an exception. Each
 * connection is built from the connection string Database supplies for that location. GetDataTable
 * opens, uses and disposes its own connection, while the Get column readers work on a reader the
 * caller has already positioned on a row.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using static Vigil.Dvr.Server.Database;
using Vigil.Log;

namespace TelreRex
{
    public static class DatabaseUtil
    {
        private static readonly ILogger _myLogger = LogService.GetLogger();

        public static SqlConnection GetVigilDvrDB()
        {
            return GetSqlConnection(DatabaseLocationType.eVigilDvr);
        }
        
        public static SqlConnection GetVigilAuditDB()
        {
            return GetSqlConnection(DatabaseLocationType.eVigilAudit);
        }

        public static SqlConnection GetVigilPosDB()
        {
            return GetSqlConnection(DatabaseLocationType.eVigilPOS);
        }

        public static SqlConnection GetVigilVaDB()
        {
            return GetSqlConnection(DatabaseLocationType.eVigilVa);
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted T-SQL literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        public static string PrepSQL(string s)
        {
            return s.Replace("'", "''");
        }

        /// <summary>
        /// Loads the whole result into memory before the reader, command and connection are
        /// disposed, so the returned table stays usable afterwards. If the connection failed to
        /// open, ExecuteReader throws because the connection is closed.
        /// </summary>
        public static DataTable GetDataTable(DatabaseLocationType dbLocation, string sql, int timeoutSeconds = 30)
        {
            using (SqlConnection conn = GetSqlConnection(dbLocation))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.CommandTimeout = timeoutSeconds;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    dt.Load(dr);

                    return dt;
                }
            }
        }

        /// <summary>
        /// A DBNull or non-string value fails the cast and lands in the catch, as does an unknown
        /// column name; the result is then null when allowNull is set and an empty string
        /// otherwise.
        /// </summary>
        public static string GetString(SqlDataReader reader, string field, bool allowNull = false)
        {
            try
            {
                return (string)reader[field];
            }
            catch
            {
                return allowNull ? null : "";
            }
        }

        public static decimal? GetDecimal(SqlDataReader reader, string field)
        {
            try
            {
                // The unboxing cast needs the exact stored type, so a column of another numeric
                // type returns null just as DBNull does; the same holds for the other typed
                // readers below.
                if (!(reader[field] is DBNull)) return (decimal)reader[field];
            }
            catch
            {
            }
            return null;
        }

        public static int? GetInt(SqlDataReader reader, string field)
        {
            try
            {
                if (!(reader[field] is DBNull)) return (int)reader[field];
            }
            catch
            {
            }
            return null;
        }

        public static long? GetLong(SqlDataReader reader, string field)
        {
            try
            {
                if (!(reader[field] is DBNull)) return (long)reader[field];
            }
            catch
            {
            }
            return null;
        }

        public static DateTime? GetDateTime(SqlDataReader reader, string field)
        {
            try
            {
                if (!(reader[field] is DBNull)) return (DateTime)reader[field];
            }
            catch
            {
            }
            return null;
        }

        public static double? GetDouble(SqlDataReader reader, string field)
        {
            try
            {
                if (!(reader[field] is DBNull)) return (double)reader[field];
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// An SqlException from Open is logged with the database name and swallowed, and the
        /// connection object is still returned unopened; other exceptions pass to the caller. The
        /// caller owns and must dispose the connection.
        /// </summary>
        public static SqlConnection GetSqlConnection(DatabaseLocationType databaseType)
        {
            string connectionString = Vigil.Dvr.Server.Database.GetVigilDBConnectionString(databaseType, "");

            SqlConnection oConn = new SqlConnection(connectionString);
            try
            {
                oConn.Open();
            }
            catch (SqlException e)
            {
                var msg = $"Failed to connect to database {GetDatabaseName(databaseType)}. {e}";
                _myLogger.Error(msg);
            }

            return oConn;
        }

        public static string GetDatabaseName(DatabaseLocationType databaseType)
        {
            switch (databaseType)
            {
                case DatabaseLocationType.eVigilDvr:
                    return "VIGIL-DVR";
                case DatabaseLocationType.eVigilPOS:
                    return "VIGIL-POS";
                case DatabaseLocationType.eVigilAudit:
                    return "VIGIL-Audit";
                case DatabaseLocationType.eVigilVa:
                    return "VIGIL-VA";
                case DatabaseLocationType.eVigilVrm:
                    return "VIGIL-VRM";
                default:
                    return "";
            }
        }
    }
}
