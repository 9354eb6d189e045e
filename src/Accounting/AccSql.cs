/*
 * Opens connections to the accounting database and runs text SQL for the setup classes. Parameters
 * are bound from the public properties of a parameter object, and result rows are mapped onto new
 * objects by column name. Each operation has one overload that opens and disposes its own
 * connection and another that uses the caller's connection, so several calls can share one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Transactions;

namespace EldaRia.Accounting
{
    /// <summary>Thin ADO.NET access to the accounting schema for the AccDL classes.</summary>
    internal static class AccSql
    {
        /// <summary>
        /// This timeout applies to every command built by Command; AccEngine's own commands do not
        /// use it.
        /// </summary>
        internal const int CommandTimeoutSeconds = 180;

        /// <summary>Connection string used instead of the main one when set.</summary>
        internal static string ConnectionStringOverride { get; set; }

        /// <summary>
        /// The caller owns the returned open connection and must dispose it. If it is opened inside
        /// a TransactionScope, it enlists in that transaction.
        /// </summary>
        internal static SqlConnection Open()
        {
            var conn = new SqlConnection(ConnectionStringOverride ?? DbConfig.MainConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Materialises a query's rows into rows of T, mapping result columns to T's properties by name
        /// (case-insensitive). Unmatched columns and unmapped properties are ignored.
        /// </summary>
        internal static List<T> Query<T>(string sql, object parameters = null) where T : new()
        {
            using (var conn = Open())
                return Query<T>(conn, sql, parameters);
        }

        internal static List<T> Query<T>(SqlConnection conn, string sql, object parameters = null) where T : new()
        {
            var rows = new List<T>();
            using (var cmd = Command(conn, sql, parameters))
            using (var reader = cmd.ExecuteReader())
            {
                // Properties are resolved once per result set by column name, ignoring case. A
                // column with no matching property leaves a null slot, which is skipped for every
                // row.
                var props = new PropertyInfo[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                    props[i] = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                while (reader.Read())
                {
                    var row = new T();
                    for (int i = 0; i < props.Length; i++)
                    {
                        // NULL columns are skipped, so the property keeps its default: null for a
                        // nullable type, and zero or false otherwise.
                        if (props[i] == null || !props[i].CanWrite || reader.IsDBNull(i))
                            continue;
                        var target = Nullable.GetUnderlyingType(props[i].PropertyType) ?? props[i].PropertyType;
                        object value = reader.GetValue(i);
                        // A value of another type is converted. For example, a tinyint column
                        // arrives as a byte and is changed to int for an int property such as
                        // AccPeriodRow.PeriodNo.
                        props[i].SetValue(row, target.IsInstanceOfType(value) ? value : Convert.ChangeType(value, target), null);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        internal static object Scalar(string sql, object parameters = null)
        {
            using (var conn = Open())
                return Scalar(conn, sql, parameters);
        }

        internal static object Scalar(SqlConnection conn, string sql, object parameters = null)
        {
            using (var cmd = Command(conn, sql, parameters))
            {
                object value = cmd.ExecuteScalar();
                // Both a missing row and a NULL value come back as null.
                return value == DBNull.Value ? null : value;
            }
        }

        internal static int Execute(string sql, object parameters = null)
        {
            using (var conn = Open())
                return Execute(conn, sql, parameters);
        }

        internal static int Execute(SqlConnection conn, string sql, object parameters = null)
        {
            using (var cmd = Command(conn, sql, parameters))
                return cmd.ExecuteNonQuery();
        }

        static SqlCommand Command(SqlConnection conn, string sql, object parameters)
        {
            var cmd = new SqlCommand(sql, conn);
            cmd.CommandTimeout = CommandTimeoutSeconds;
            if (parameters != null)
            {
                // Each public property of the parameter object becomes a parameter of the same
                // name prefixed with @, so new { Id = 5 } binds @Id. Null values are sent as
                // DBNull.
                foreach (var prop in parameters.GetType().GetProperties())
                {
                    var value = prop.GetValue(parameters, null);
                    var target = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    var p = cmd.Parameters.AddWithValue("@" + prop.Name, value ?? (object)DBNull.Value);
                    // AddWithValue infers decimal, date and string types loosely; pin them explicitly.
                    if (target == typeof(decimal))
                    {
                        p.SqlDbType = SqlDbType.Decimal;
                        p.Precision = 19;
                        p.Scale = 6;
                    }
                    else if (target == typeof(DateTime))
                    {
                        // DateTime parameters are sent as DATE, so any time of day is dropped.
                        p.SqlDbType = SqlDbType.Date;
                    }
                    else if (target == typeof(string))
                    {
                        p.SqlDbType = SqlDbType.NVarChar;
                        // Strings are sized to their own length, with a minimum of 1.
                        p.Size = value == null ? 1 : Math.Max(((string)value).Length, 1);
                    }
                }
            }
            return cmd;
        }
    }
}
