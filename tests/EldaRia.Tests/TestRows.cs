using System;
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
    }
}
