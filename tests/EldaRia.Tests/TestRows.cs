using System;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Tests
{
    static class TestRows
    {
        /// <summary>
        /// An entity ready to insert: each unset text column gets "", each unset date today and each unset nullable
        /// value its zero, as the NOT NULL columns need.
        /// </summary>
        public static T Filled<T>(T row)
        {
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite))
                if (p.PropertyType == typeof(string) && p.GetValue(row) == null) p.SetValue(row, "");
                else if (p.PropertyType == typeof(DateTime) && (DateTime)p.GetValue(row) == default(DateTime)) p.SetValue(row, DateTime.Today);
                else if (Nullable.GetUnderlyingType(p.PropertyType) is Type t && p.GetValue(row) == null) p.SetValue(row, t == typeof(DateTime) ? DateTime.Today : Activator.CreateInstance(t));
            return row;
        }

        /// <summary>Runs SQL on the main connection with the values as @p0, @p1, ... (null as NULL) and returns the first cell.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            using (var cmd = new SqlCommand(sql, c))
            {
                c.Open();
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }
    }
}
