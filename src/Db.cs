/*
 * Opens a fresh connection on the main connection string for each call and disposes it before
 * returning, reporting SQL errors as a false result instead of throwing.
 */
using System.Data;
using System.Data.SqlClient;

namespace EldaRia
{
    /// <summary>
    /// Small ADO.NET helpers shared by the data-access classes. Every connection uses the
    /// same primary SQL connection string and parameters are bound by name, so values are
    /// passed as data rather than concatenated into the command text.
    /// </summary>
    internal static class Db
    {
        /// <summary>An NVarChar parameter sized so long strings are not truncated.</summary>
        public static SqlParameter Text(string name, string value)
        {
            value = value ?? string.Empty;
            // Values up to 4000 characters use size 4000 and longer ones use -1, which is
            // NVARCHAR(MAX); a null value is sent as an empty string, never as DBNull.
            return new SqlParameter(name, SqlDbType.NVarChar, value.Length > 4000 ? -1 : 4000)
            {
                Value = value
            };
        }

        /// <summary>
        /// Runs a query and invokes <paramref name="onRow"/> for each row. Returns false when
        /// the database could not be reached or the query failed, so callers can report a
        /// lookup failure without breaking their own flow.
        /// </summary>
        public static bool TryRead(string sql, System.Action<SqlDataReader> onRow, params SqlParameter[] parameters)
        {
            // Only SqlException is caught, so exceptions from onRow or from reading the connection
            // string still propagate. If an error occurs mid-read, rows already passed to onRow
            // stay processed and the method still returns false.
            try
            {
                using (var conn = new SqlConnection(DbConfig.MainConnectionString))
                using (var cmd = new SqlCommand(sql, conn))
                {
                    // A SqlParameter can belong to only one command at a time, so each call needs
                    // new parameter objects.
                    cmd.Parameters.AddRange(parameters);
                    conn.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            onRow(reader);
                        }
                    }
                    return true;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs a single non-query statement. Returns false when the database could not be
        /// reached or the statement failed.
        /// </summary>
        public static bool TryExecute(string sql, params SqlParameter[] parameters)
        {
            // Follows the same error rule as TryRead: a SqlException gives false, and the affected
            // row count is discarded.
            try
            {
                using (var conn = new SqlConnection(DbConfig.MainConnectionString))
                using (var cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }
    }
}
