/*
 * Executes one parameterised statement, either on a connection the caller supplies or on a fresh
 * one from DbConfig.MainConnectionString. Parameters are built from the properties of a plain
 * object.
 */
using System.Data.SqlClient;
using System.Reflection;

namespace EldaRia
{
    internal static class SharedConnection
    {
        // Runs a single statement on the caller's connection if one is
        // supplied - so it can take part in a transaction that caller already
        // owns, e.g. a MelvinixDataContext's via SharedTransaction.Run - and
        // falls back to its own short-lived connection otherwise.
        internal static void Execute(SqlConnection externalConn, string sql, object parameters)
        {
            // A supplied connection must already be open, since Run does not open it. Its errors
            // are not caught here, so they reach the code that owns the transaction.
            if (externalConn != null)
            {
                Run(externalConn, sql, parameters);
                return;
            }

            try
            {
                using (var conn = new SqlConnection(DbConfig.MainConnectionString))
                {
                    conn.Open();
                    Run(conn, sql, parameters);
                }
            }
            catch (SqlException)
            {
                throw;
            }
        }

        private static void Run(SqlConnection conn, string sql, object parameters)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // Each public property becomes a parameter named @ plus the property name, so new
                // { OrderNumber } binds @OrderNumber; null values are sent as DBNull.
                foreach (PropertyInfo prop in parameters.GetType().GetProperties())
                {
                    cmd.Parameters.AddWithValue("@" + prop.Name, prop.GetValue(parameters) ?? System.DBNull.Value);
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
