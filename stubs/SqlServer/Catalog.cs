// Stand-in for Microsoft SQL Server: the T-SQL built-in functions as SQLite functions, the catalog views
// (sys.*, INFORMATION_SCHEMA.*) over SQLite's own catalog, and the typing of result columns.
using System.Globalization;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public static class Catalog
{
    static long rowVersion = DateTime.UtcNow.Ticks / 10000;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static bool Null(object o) => o == null || o is DBNull;

    public static void Register(SqliteConnection c, Session s)
    {
        // In this stub the collation ignores case and trailing spaces but orders by ordinal code
        // point. SQL Server collations sort by language rules, so ORDER BY results can differ for
        // punctuation and accented letters.
        c.CreateCollation("TSQL", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        c.CreateFunction("tsql_add", (object a, object b) => Add(a, b), true);
        c.CreateFunction("tsql_convert", (string t, object v, object style) => Convert(t, v, style), true);
        c.CreateFunction("tsql_baddate", (object v) => v is string d ? (d.Length != 23 || d[4] != '-' || d[10] != ' ' || d[19] != '.' ? 1L : 0L) : v is long or double ? 1L : 0L, true);
        // GETDATE() is a datetime: its time of day falls on SQL Server's 1/300 s steps, so the value read back
        // (and sent again in a LINQ to SQL concurrency check) matches the stored one.
        c.CreateFunction("tsql_getdate", () =>
        {
            var now = DateTime.Now;
            double steps = Math.Round(now.TimeOfDay.Ticks / (TimeSpan.TicksPerMillisecond * 10.0 / 3.0));
            return now.Date.AddTicks((long)Math.Round(steps * TimeSpan.TicksPerMillisecond * 10.0 / 3.0)).ToString(SqlType.DateFormat, Inv);
        }, false);
        c.CreateFunction("tsql_rowversion", () => { var v = BitConverter.GetBytes(Interlocked.Increment(ref rowVersion)); Array.Reverse(v); return v; }, false);
        c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString("D").ToUpperInvariant(), false);
        c.CreateFunction("tsql_dbname", () => s.Database, false);
        c.CreateFunction("tsql_len", (object v) => Null(v) ? null : (object)(long)Str(v).TrimEnd(' ').Length, true);
        // In this stub a negative length is clamped to 0 and gives an empty string. SQL Server's
        // LEFT raises an invalid length error instead.
        c.CreateFunction("tsql_left", (object v, long n) => Null(v) ? null : Str(v)[..(int)Math.Min(Math.Max(n, 0), Str(v).Length)], true);
        // In this stub a negative length is clamped to 0 and gives an empty string. SQL Server's
        // RIGHT raises an invalid length error instead.
        c.CreateFunction("tsql_right", (object v, long n) => Null(v) ? null : Str(v)[(int)Math.Max(0, Str(v).Length - Math.Max(n, 0))..], true);
        c.CreateFunction("tsql_charindex", (object[] a) => Null(a[0]) || Null(a[1]) ? null : (object)(long)(Str(a[1]).IndexOf(Str(a[0]), a.Length > 2 && !Null(a[2]) ? Math.Max(0, (int)(long)a[2] - 1) : 0, StringComparison.OrdinalIgnoreCase) + 1), true);
        c.CreateFunction("tsql_stuff", (object s1, long st, long len, object r) => Null(s1) ? null : Stuff(Str(s1), (int)st, (int)len, Null(r) ? "" : Str(r)), true);
        // In this stub a negative count gives an empty string. SQL Server's REPLICATE returns NULL
        // for a negative count.
        c.CreateFunction("tsql_replicate", (object v, long n) => Null(v) ? null : string.Concat(Enumerable.Repeat(Str(v), (int)Math.Max(0, n))), true);
        c.CreateFunction("tsql_isdate", (object v) => !Null(v) && v is string sv && SqlType.TryParseDate(sv, out _) ? 1L : 0L, true);
        c.CreateFunction("tsql_isnumeric", (object v) => !Null(v) && (v is long or double || double.TryParse(Str(v), NumberStyles.Float, Inv, out _)) ? 1L : 0L, true);
        c.CreateFunction("tsql_floor", (object v) => Null(v) ? null : v is long ? v : Math.Floor(Num(v)), true);
        c.CreateFunction("tsql_ceiling", (object v) => Null(v) ? null : v is long ? v : Math.Ceiling(Num(v)), true);
        c.CreateFunction("tsql_power", (object v, object p) => Null(v) || Null(p) ? null : (object)Math.Pow(Num(v), Num(p)), true);
        c.CreateFunction("tsql_round", (object[] a) => Round(a), true);
        c.CreateFunction("tsql_dateadd", (string part, object n, object d) => Null(n) || Null(d) ? null : DateAdd(part, (long)Math.Truncate(Num(n)), Date(d)).ToString(SqlType.DateFormat, Inv), true);
        c.CreateFunction("tsql_datediff", (string part, object a, object b) => Null(a) || Null(b) ? null : (object)DateDiff(part, Date(a), Date(b)), true);
        c.CreateFunction("tsql_datepart", (string part, object d) => Null(d) ? null : (object)DatePart(part, Date(d)), true);
        c.CreateFunction("tsql_objname", (object v) => Null(v) ? null : ObjName(Str(v)), true);
        c.CreateFunction("tsql_typename", (object v) => Null(v) ? null : TypeIds.FirstOrDefault(k => k.Value == (long)v).Key, true);
        c.CreateFunction("tsql_typeid", (string d) => TypeIds.TryGetValue(SqlType.Parse(d)?.Name ?? "sql_variant", out var id) ? id : 98L, true);
        c.CreateFunction("tsql_maxlen", (string d) => MaxLen(SqlType.Parse(d)), true);
        c.CreateFunction("tsql_charlen", (string d) => SqlType.Parse(d) is { IsString: true } t ? (object)(long)(t.Length == 0 ? 1 : t.Length) : null, true);
        c.CreateFunction("tsql_prec", (string d) => SqlType.Parse(d) is { } t ? (long)(t.IsDecimal ? t.Precision : t.Name switch { "int" => 10, "bigint" => 19, "smallint" => 5, "tinyint" => 3, "float" => 53, "real" => 24, "money" => 19, "bit" => 1, "datetime" => 23, _ => 0 }) : 0L, true);
        c.CreateFunction("tsql_scale", (string d) => SqlType.Parse(d) is { } t ? (long)(t.IsDecimal ? t.Scale : t.Name == "money" ? 4 : t.Name == "datetime" ? 3 : 0) : 0L, true);
        c.CreateFunction("tsql_basetype", (string d) => SqlType.Parse(d)?.Name, true);
        c.CreateFunction("tsql_ixname", (string t, string ix, string origin) =>
            ix.StartsWith(t + "$") ? ix[(t.Length + 1)..] : origin == "pk" ? "PK_" + t : "UQ_" + t + "_" + ix.Split('_').Last(), true);
    }

    static string Str(object v) => v switch { string s => s, double d => SqlType.FormatFloat(d), byte[] b => System.Text.Encoding.Unicode.GetString(b), _ => System.Convert.ToString(v, Inv) };
    static double Num(object v) => v switch { long l => l, double d => d, string s => double.Parse(s.Trim(), NumberStyles.Float, Inv), _ => System.Convert.ToDouble(v, Inv) };
    static bool IsNumText(string s) => double.TryParse(s.Trim(), NumberStyles.Float, Inv, out _);
    static string Stuff(string s, int start, int len, string r) => start < 1 || start > s.Length ? null : s[..(start - 1)] + r + s[Math.Min(s.Length, start - 1 + len)..];

    static object Add(object a, object b)
    {
        if (Null(a) || Null(b)) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is string da && (b is long or double) && da.Length >= 10 && da[4] == '-' && SqlType.TryParseDate(da, out var d))
            return d.AddDays(Num(b)).ToString(SqlType.DateFormat, Inv);
        if (a is long la && b is long lb) return la + lb;
        if ((a is long || (a is string s1 && !s1.Contains('.') && long.TryParse(s1, out _))) && (b is long || (b is string s2 && !s2.Contains('.') && long.TryParse(s2, out _))))
            return long.Parse(Str(a), Inv) + long.Parse(Str(b), Inv);
        if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
        return Num(a) + Num(b);
    }

    static object Round(object[] a)
    {
        if (Null(a[0])) return null;
        int n = a.Length > 1 && !Null(a[1]) ? (int)Num(a[1]) : 0;
        bool trunc = a.Length > 2 && !Null(a[2]) && Num(a[2]) != 0;
        if (a[0] is long l && n >= 0) return l;
        double x = Num(a[0]), f = Math.Pow(10, n);
        if (trunc) return Math.Truncate(x * f) / f;
        return n >= 0 ? (double)Math.Round((decimal)x, Math.Min(n, 28), MidpointRounding.AwayFromZero) : Math.Round(x * f, MidpointRounding.AwayFromZero) / f;
    }

    public static DateTime Date(object v)
    {
        if (v is string s && SqlType.TryParseDate(s, out var d)) return d;
        if (v is long or double) return new DateTime(1900, 1, 1).AddDays(Num(v));
        throw new Exception("#241#Conversion failed when converting date and/or time from character string.");
    }

    static string Part(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "dayofyear", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week",
        "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", var x => x,
    };

    static DateTime DateAdd(string part, long n, DateTime d) => Part(part) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths((int)n * 3), "month" => d.AddMonths((int)n),
        "dayofyear" or "day" or "weekday" => d.AddDays(n), "week" => d.AddDays(7 * n), "hour" => d.AddHours(n),
        "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), "millisecond" => d.AddMilliseconds(n), var p => throw new Exception("#155#'" + p + "' is not a recognized dateadd option."),
    };

    static long DateDiff(string part, DateTime a, DateTime b) => Part(part) switch
    {
        "year" => b.Year - a.Year, "quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "month" => (b.Year - a.Year) * 12 + b.Month - a.Month, "dayofyear" or "day" or "weekday" => (long)(b.Date - a.Date).TotalDays,
        "week" => (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7),
        "hour" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
        "minute" => (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
        "second" => (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
        "millisecond" => (Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond,
        var p => throw new Exception("#155#'" + p + "' is not a recognized datediff option."),
    };
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    /// <summary>
    /// In this stub "weekday" always counts Sunday as 1, and "week" always starts weeks on Sunday.
    /// SQL Server derives both from SET DATEFIRST, so they match only under its Sunday-first
    /// setting.
    /// </summary>
    static long DatePart(string part, DateTime d) => Part(part) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
        "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "weekday" => (int)d.DayOfWeek + 1,
        "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond,
        var p => throw new Exception("#155#'" + p + "' is not a recognized datepart option."),
    };

    static string ObjName(string n)
    {
        var parts = n.Split('.');
        return Translator.Unquote(parts[^1].Trim());
    }

    static readonly Dictionary<string, SqlType> TypeCache = new();
    public static SqlType CachedType(string text)
    {
        lock (TypeCache)
        {
            if (!TypeCache.TryGetValue(text, out var t)) TypeCache[text] = t = SqlType.Parse(text);
            return t;
        }
    }

    /// <summary>CAST/CONVERT: the value in SQLite's storage form for the target type.</summary>
    static object Convert(string typeText, object v, object style)
    {
        if (Null(v)) return null;
        var t = CachedType(typeText);
        int st = Null(style) ? 0 : (int)Num(style);
        try
        {
            // In this stub a string such as '2.7' converts to an integer type by truncation,
            // giving 2, and tinyint, smallint and int get no range check. SQL Server raises a
            // conversion error for such a string and an arithmetic overflow for an out-of-range
            // value.
            if (t.IsInteger) return v switch { long => v, double d => (long)Math.Truncate(d), _ => (long)Math.Truncate(Num(v)) };
            switch (t.Name)
            {
                // In this stub any string other than 'true' that is not numeric converts to bit 0.
                // SQL Server accepts only 'true', 'false' and numeric text, and raises a
                // conversion error for anything else.
                case "bit": return v is string bs ? (bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || (IsNumText(bs) && Num(bs) != 0) ? 1L : 0L) : Num(v) != 0 ? 1L : 0L;
                case "float": case "real": return Num(v);
                // In this stub the value is rounded to the type's scale as a double, and its
                // precision is never checked. SQL Server raises an arithmetic overflow error when
                // the value has more digits than the precision allows.
                case "decimal": case "numeric": return Math.Round(Num(v), t.Scale, MidpointRounding.AwayFromZero);
                case "money": case "smallmoney": return Math.Round(Num(v), 4, MidpointRounding.AwayFromZero);
                case "datetime": case "smalldatetime": case "datetime2": case "date": case "datetimeoffset":
                    {
                        DateTime d = v is string s ? ParseStyled(s, st) : Date(v);
                        if (t.Name == "date") d = d.Date;
                        return d.ToString(SqlType.DateFormat, Inv);
                    }
                case "time": return (v is string ts && TimeSpan.TryParse(ts, Inv, out var span) && !ts.Contains('-') ? new DateTime(span.Ticks) : Date(v)).ToString("HH:mm:ss.fffffff", Inv);
                case "uniqueidentifier": return Guid.Parse(Str(v)).ToString("D").ToUpperInvariant();
                case "varbinary": case "binary": case "image": return v is byte[] ? v : System.Text.Encoding.Unicode.GetBytes(Str(v));
            }
            if (t.IsString)
            {
                string s = v is string vs && st != 0 && vs.Length >= 10 && vs[4] == '-' && SqlType.TryParseDate(vs, out var dd) ? FormatStyled(dd, st) : Str(v);
                if (t.Length > 0 && s.Length > t.Length) s = s[..t.Length];
                return s;
            }
            return v;
        }
        catch (Exception e) when (!e.Message.StartsWith("#"))
        {
            throw new Exception($"#245#Conversion failed when converting the value '{Str(v)}' to data type {t.Name}.");
        }
    }

    static DateTime ParseStyled(string s, int style)
    {
        s = s.Trim();
        string[] f = style switch
        {
            103 => new[] { "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "dd/MM/yyyy HH:mm:ss.fff", "dd/MM/yyyy HH:mm", "d/M/yyyy h:mm:ss tt" },
            112 => new[] { "yyyyMMdd" }, 101 => new[] { "MM/dd/yyyy" }, 104 => new[] { "dd.MM.yyyy" }, 105 => new[] { "dd-MM-yyyy" },
            _ => Array.Empty<string>(),
        };
        if (f.Length > 0 && DateTime.TryParseExact(s, f, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
        if (SqlType.TryParseDate(s, out d)) return d;
        throw new Exception("#241#Conversion failed when converting date and/or time from character string.");
    }

    static string FormatStyled(DateTime d, int style) => style switch
    {
        103 => d.ToString("dd/MM/yyyy", Inv), 3 => d.ToString("dd/MM/yy", Inv), 112 => d.ToString("yyyyMMdd", Inv), 101 => d.ToString("MM/dd/yyyy", Inv),
        104 => d.ToString("dd.MM.yyyy", Inv), 105 => d.ToString("dd-MM-yyyy", Inv), 106 => d.ToString("dd MMM yyyy", Inv), 108 => d.ToString("HH:mm:ss", Inv),
        120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv), 121 or 21 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv), 126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
        23 => d.ToString("yyyy-MM-dd", Inv),
        _ => d.ToString("MMM", Inv) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + d.ToString("h:mmtt", Inv).PadLeft(7),
    };

    public static readonly Dictionary<string, long> TypeIds = new()
    {
        ["image"] = 34, ["text"] = 35, ["uniqueidentifier"] = 36, ["date"] = 40, ["time"] = 41, ["datetime2"] = 42, ["datetimeoffset"] = 43,
        ["tinyint"] = 48, ["smallint"] = 52, ["int"] = 56, ["smalldatetime"] = 58, ["real"] = 59, ["money"] = 60, ["datetime"] = 61,
        ["float"] = 62, ["sql_variant"] = 98, ["ntext"] = 99, ["bit"] = 104, ["decimal"] = 106, ["numeric"] = 108, ["smallmoney"] = 122,
        ["bigint"] = 127, ["varbinary"] = 165, ["varchar"] = 167, ["binary"] = 173, ["char"] = 175, ["timestamp"] = 189,
        ["nvarchar"] = 231, ["nchar"] = 239, ["xml"] = 241,
    };

    public static long MaxLen(SqlType t)
    {
        if (t == null) return 0;
        if (t.Length < 0) return -1;
        return t.Name switch
        {
            "nvarchar" or "nchar" => t.Length * 2, "varchar" or "char" or "varbinary" or "binary" => t.Length,
            "int" or "real" or "smalldatetime" or "smallmoney" => 4, "bigint" or "float" or "money" or "datetime" or "timestamp" or "datetime2" => 8,
            "smallint" => 2, "tinyint" or "bit" => 1, "uniqueidentifier" => 16, "date" => 3, "time" => 5,
            "decimal" or "numeric" => t.Precision <= 9 ? 5 : t.Precision <= 19 ? 9 : t.Precision <= 28 ? 13 : 17,
            "ntext" or "text" or "image" => 16, _ => 0,
        };
    }

    const string Visible = "m.name NOT LIKE 'sqlite!_%' ESCAPE '!' AND m.name NOT LIKE '!_!_%' ESCAPE '!'";
    const string IdentityCol = "c.pk = 1 AND c.type IN ('INTEGER', 'integer')";

    /// <summary>The catalog views, made per connection as temporary views over sqlite_master and the pragmas.</summary>
    public static readonly string[] Views =
    {
        $@"CREATE TEMP VIEW ""sys.objects"" AS
           SELECT m.rowid AS object_id, m.name COLLATE NOCASE AS name, CASE m.type WHEN 'table' THEN 'U' ELSE 'V' END AS type,
                  CASE m.type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc, 1 AS schema_id, 0 AS parent_object_id, 0 AS is_ms_shipped
           FROM main.sqlite_master m WHERE m.type IN ('table', 'view') AND {Visible}
           UNION ALL SELECT -m.rowid, m.name, 'U', 'USER_TABLE', 1, 0, 0 FROM temp.sqlite_master m WHERE m.type = 'table'
           UNION ALL SELECT 1000000 + p.rowid, p.name, 'P', 'SQL_STORED_PROCEDURE', 1, 0, 0 FROM main.__procs p
           UNION ALL SELECT 2000000 + t.rowid, t.name, 'TR', 'SQL_TRIGGER', 1, 0, 0 FROM main.__triggers t",
        @"CREATE TEMP VIEW ""sys.tables"" AS SELECT object_id, name, schema_id, type, type_desc, parent_object_id, is_ms_shipped FROM ""sys.objects"" WHERE type = 'U' AND object_id > 0",
        @"CREATE TEMP VIEW ""sys.views"" AS SELECT object_id, name, schema_id, type, type_desc, parent_object_id, is_ms_shipped FROM ""sys.objects"" WHERE type = 'V'",
        @"CREATE TEMP VIEW ""sys.procedures"" AS SELECT object_id, name, schema_id, type, type_desc FROM ""sys.objects"" WHERE type = 'P'",
        @"CREATE TEMP VIEW ""sys.schemas"" AS SELECT 1 AS schema_id, 'dbo' AS name",
        $@"CREATE TEMP VIEW ""sys.columns"" AS
           SELECT o.object_id, c.name AS name, c.cid + 1 AS column_id, tsql_typeid(c.type) AS system_type_id, tsql_typeid(c.type) AS user_type_id,
                  tsql_maxlen(c.type) AS max_length, tsql_prec(c.type) AS precision, tsql_scale(c.type) AS scale,
                  CASE WHEN c.""notnull"" OR ({IdentityCol}) THEN 0 ELSE 1 END AS is_nullable,
                  CASE WHEN {IdentityCol} THEN 1 ELSE 0 END AS is_identity, 0 AS is_computed, 0 AS default_object_id
           FROM ""sys.objects"" o JOIN pragma_table_info(o.name) c WHERE o.type IN ('U', 'V')",
        $@"CREATE TEMP VIEW ""sys.indexes"" AS
           SELECT o.object_id, tsql_ixname(o.name, l.name, l.origin) AS name, l.seq + 2 AS index_id, 2 AS type, 'NONCLUSTERED' AS type_desc,
                  l.""unique"" AS is_unique, CASE l.origin WHEN 'pk' THEN 1 ELSE 0 END AS is_primary_key,
                  CASE l.origin WHEN 'u' THEN 1 ELSE 0 END AS is_unique_constraint, 0 AS is_disabled, 0 AS is_hypothetical, l.partial AS has_filter
           FROM ""sys.objects"" o JOIN pragma_index_list(o.name) l WHERE o.type = 'U'
           UNION ALL SELECT o.object_id, 'PK_' || o.name, 1, 1, 'CLUSTERED', 1, 1, 0, 0, 0, 0
           FROM ""sys.objects"" o JOIN pragma_table_info(o.name) c WHERE o.type = 'U' AND {IdentityCol}",
        $@"CREATE TEMP VIEW ""sys.index_columns"" AS
           SELECT o.object_id, l.seq + 2 AS index_id, i.seqno + 1 AS index_column_id, i.cid + 1 AS column_id, i.seqno + 1 AS key_ordinal,
                  0 AS is_included_column, 0 AS is_descending_key
           FROM ""sys.objects"" o JOIN pragma_index_list(o.name) l JOIN pragma_index_info(l.name) i WHERE o.type = 'U'
           UNION ALL SELECT o.object_id, 1, 1, c.cid + 1, 1, 0, 0 FROM ""sys.objects"" o JOIN pragma_table_info(o.name) c WHERE o.type = 'U' AND {IdentityCol}",
        @"CREATE TEMP VIEW ""sys.key_constraints"" AS
           SELECT name, 3000000 + object_id * 100 + index_id AS object_id, object_id AS parent_object_id, CASE WHEN is_primary_key = 1 THEN 'PK' ELSE 'UQ' END AS type,
                  index_id AS unique_index_id, 1 AS schema_id FROM ""sys.indexes"" WHERE is_primary_key = 1 OR is_unique_constraint = 1",
        @"CREATE TEMP VIEW ""sys.foreign_keys"" AS
           SELECT 'FK_' || o.name || '_' || f.id AS name, 4000000 + o.object_id * 100 + f.id AS object_id, o.object_id AS parent_object_id,
                  (SELECT r.object_id FROM ""sys.objects"" r WHERE r.name = f.""table"" COLLATE NOCASE) AS referenced_object_id, 'F' AS type, 1 AS schema_id
           FROM ""sys.objects"" o JOIN pragma_foreign_key_list(o.name) f WHERE o.type = 'U' AND f.seq = 0",
        @"CREATE TEMP VIEW ""sys.default_constraints"" AS
           SELECT 'DF_' || o.name || '_' || c.name AS name, 5000000 + o.object_id * 100 + c.cid AS object_id, o.object_id AS parent_object_id,
                  c.cid + 1 AS parent_column_id, '(' || c.dflt_value || ')' AS definition, 'D' AS type, 1 AS schema_id
           FROM ""sys.objects"" o JOIN pragma_table_info(o.name) c WHERE o.type = 'U' AND c.dflt_value IS NOT NULL",
        @"CREATE TEMP VIEW ""INFORMATION_SCHEMA.TABLES"" AS
           SELECT tsql_dbname() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE
           FROM ""sys.objects"" WHERE type IN ('U', 'V') AND object_id > 0",
        @"CREATE TEMP VIEW ""INFORMATION_SCHEMA.COLUMNS"" AS
           SELECT tsql_dbname() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, o.name AS TABLE_NAME, c.name AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION,
                  c.dflt_value AS COLUMN_DEFAULT, CASE WHEN c.""notnull"" OR c.pk > 0 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE,
                  tsql_basetype(c.type) AS DATA_TYPE, tsql_charlen(c.type) AS CHARACTER_MAXIMUM_LENGTH,
                  tsql_prec(c.type) AS NUMERIC_PRECISION, tsql_scale(c.type) AS NUMERIC_SCALE
           FROM ""sys.objects"" o JOIN pragma_table_info(o.name) c WHERE o.type IN ('U', 'V') AND o.object_id > 0",
    };

    /// <summary>SQL Server's types of the catalog views' columns (SQLite keeps none for computed columns).</summary>
    public static readonly Dictionary<string, SqlType> CatalogColumnTypes = new(StringComparer.OrdinalIgnoreCase)
    {
        ["object_id"] = SqlType.Int, ["schema_id"] = SqlType.Int, ["parent_object_id"] = SqlType.Int, ["column_id"] = SqlType.Int,
        ["index_id"] = SqlType.Int, ["index_column_id"] = SqlType.Int, ["key_ordinal"] = SqlType.TinyInt, ["type"] = new SqlType("nchar", 2),
        ["system_type_id"] = SqlType.TinyInt, ["user_type_id"] = SqlType.Int, ["max_length"] = SqlType.SmallInt, ["precision"] = SqlType.TinyInt,
        ["scale"] = SqlType.TinyInt, ["is_nullable"] = SqlType.Bit, ["is_identity"] = SqlType.Bit, ["is_computed"] = SqlType.Bit,
        ["is_unique"] = SqlType.Bit, ["is_primary_key"] = SqlType.Bit, ["is_unique_constraint"] = SqlType.Bit, ["is_disabled"] = SqlType.Bit,
        ["is_hypothetical"] = SqlType.Bit, ["has_filter"] = SqlType.Bit, ["is_included_column"] = SqlType.Bit, ["is_descending_key"] = SqlType.Bit,
        ["is_ms_shipped"] = SqlType.Bit, ["default_object_id"] = SqlType.Int, ["ORDINAL_POSITION"] = SqlType.Int,
        ["CHARACTER_MAXIMUM_LENGTH"] = SqlType.Int, ["NUMERIC_PRECISION"] = SqlType.TinyInt, ["NUMERIC_SCALE"] = SqlType.Int,
        ["parent_column_id"] = SqlType.Int, ["referenced_object_id"] = SqlType.Int, ["unique_index_id"] = SqlType.Int, ["definition"] = SqlType.NVarCharMax,
        ["name"] = new SqlType("nvarchar", 128), ["type_desc"] = new SqlType("nvarchar", 60),
    };
}

/// <summary>Types the columns of a SELECT as SQL Server would, from the declared types of the tables it reads.</summary>
public sealed class TypeInfer
{
    readonly Session s; readonly Func<string, SqlType> varType;
    readonly Dictionary<string, List<(string, SqlType)>> ctes = new(StringComparer.OrdinalIgnoreCase);
    public TypeInfer(Session s, Func<string, SqlType> varType) { this.s = s; this.varType = varType; }

    sealed class Scope
    {
        public readonly List<(string alias, List<(string name, SqlType type)> cols)> Tables = new();
        public Scope Parent;
    }

    public List<(string name, SqlType type)> Columns(SelectStatement sel)
    {
        if (sel.WithCtesAndXmlNamespaces != null)
            foreach (var c in sel.WithCtesAndXmlNamespaces.CommonTableExpressions)
            {
                var cols = Columns(c.QueryExpression, null);
                for (int i = 0; i < c.Columns.Count && i < cols.Count; i++) cols[i] = (c.Columns[i].Value, cols[i].Item2);
                ctes[c.ExpressionName.Value] = cols;
            }
        return Columns(sel.QueryExpression, null);
    }

    List<(string, SqlType)> Columns(QueryExpression q, Scope parent)
    {
        switch (q)
        {
            case QueryParenthesisExpression p: return Columns(p.QueryExpression, parent);
            case BinaryQueryExpression b:
                {
                    var a = Columns(b.FirstQueryExpression, parent); var c = Columns(b.SecondQueryExpression, parent);
                    for (int i = 0; i < a.Count && i < c.Count; i++) a[i] = (a[i].Item1, SqlType.Higher(a[i].Item2, c[i].Item2));
                    return a;
                }
            case QuerySpecification qs:
                {
                    var sc = Build(qs.FromClause, parent);
                    var res = new List<(string, SqlType)>();
                    foreach (var e in qs.SelectElements)
                    {
                        if (e is SelectScalarExpression se)
                        {
                            string name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
                            res.Add((name, TypeOf(se.Expression, sc)));
                        }
                        else if (e is SelectStarExpression star)
                        {
                            string q1 = star.Qualifier?.Identifiers[^1].Value;
                            foreach (var t in sc.Tables)
                                if (q1 == null || t.alias.Equals(q1, StringComparison.OrdinalIgnoreCase)) res.AddRange(t.cols);
                        }
                    }
                    return res;
                }
        }
        return new();
    }

    Scope Build(FromClause f, Scope parent)
    {
        var sc = new Scope { Parent = parent };
        if (f != null) foreach (var t in f.TableReferences) AddRef(t, sc);
        return sc;
    }

    void AddRef(TableReference t, Scope sc)
    {
        switch (t)
        {
            case NamedTableReference n:
                {
                    string name = n.SchemaObject.BaseIdentifier.Value;
                    var cols = n.SchemaObject.SchemaIdentifier == null && ctes.TryGetValue(name, out var cc) ? cc : s.TableColumns(Translator.TableName(n.SchemaObject));
                    sc.Tables.Add((n.Alias?.Value ?? name, cols));
                    break;
                }
            case VariableTableReference v: sc.Tables.Add((v.Alias?.Value ?? v.Variable.Name, s.TableColumns(Translator.Quote(v.Variable.Name)))); break;
            case QueryDerivedTable d:
                {
                    var cols = Columns(d.QueryExpression, sc.Parent);
                    for (int i = 0; i < d.Columns.Count && i < cols.Count; i++) cols[i] = (d.Columns[i].Value, cols[i].Item2);
                    sc.Tables.Add((d.Alias?.Value ?? "", cols));
                    break;
                }
            case InlineDerivedTable idt:
                sc.Tables.Add((idt.Alias.Value, idt.Columns.Select((c, i) => (c.Value, idt.RowValues.Count > 0 ? TypeOf(idt.RowValues[0].ColumnValues[i], sc) : null)).ToList()));
                break;
            case JoinTableReference j: AddRef(j.FirstTableReference, sc); AddRef(j.SecondTableReference, sc); break;
            case JoinParenthesisTableReference jp: AddRef(jp.Join, sc); break;
        }
    }

    SqlType Column(MultiPartIdentifier id, Scope sc)
    {
        string col = id.Identifiers[^1].Value, q = id.Count >= 2 ? id.Identifiers[^2].Value : null;
        for (var s1 = sc; s1 != null; s1 = s1.Parent)
            foreach (var t in s1.Tables)
                if (q == null || t.alias.Equals(q, StringComparison.OrdinalIgnoreCase))
                    foreach (var c in t.cols)
                        if (c.name.Equals(col, StringComparison.OrdinalIgnoreCase)) return c.type;
        return null;
    }

    SqlType Arg(IList<ScalarExpression> a, int i, Scope sc) => a.Count > i ? TypeOf(a[i], sc) : null;

    SqlType TypeOf(ScalarExpression e, Scope sc)
    {
        switch (e)
        {
            case ColumnReferenceExpression c: return c.MultiPartIdentifier == null ? null : Column(c.MultiPartIdentifier, sc);
            case ParenthesisExpression p: return TypeOf(p.Expression, sc);
            case UnaryExpression u: return TypeOf(u.Expression, sc);
            case CastCall c: return Catalog.CachedType(Text(c.DataType));
            case ConvertCall c: return Catalog.CachedType(Text(c.DataType));
            case TryCastCall c: return Catalog.CachedType(Text(c.DataType));
            case TryConvertCall c: return Catalog.CachedType(Text(c.DataType));
            case IntegerLiteral i: return long.TryParse(i.Value, out var iv) && iv > int.MaxValue ? new SqlType("numeric", 0, i.Value.Length, 0) : SqlType.Int;
            case NumericLiteral n: { int dot = n.Value.IndexOf('.'); int sc1 = dot < 0 ? 0 : n.Value.Length - dot - 1; return new SqlType("numeric", 0, Math.Max(n.Value.Length - 1, 1), sc1); }
            case RealLiteral: return SqlType.Float;
            case MoneyLiteral: return SqlType.Money;
            case StringLiteral sl: return new SqlType(sl.IsNational ? "nvarchar" : "varchar", Math.Max(1, sl.Value.Length));
            case BinaryLiteral: return SqlType.VarBinaryMax;
            case NullLiteral: return null;
            case VariableReference v: return varType(v.Name);
            // In this stub every global variable except @@IDENTITY and @@VERSION is typed int. SQL
            // Server types some of them as strings, for example @@SERVERNAME as nvarchar.
            case GlobalVariableExpression g: return g.Name.ToUpperInvariant() == "@@IDENTITY" ? SqlType.Identity : g.Name.ToUpperInvariant() == "@@VERSION" ? SqlType.NVarCharMax : SqlType.Int;
            case BinaryExpression b:
                {
                    var l = TypeOf(b.FirstExpression, sc); var r = TypeOf(b.SecondExpression, sc);
                    if (b.BinaryExpressionType == BinaryExpressionType.Add && l != null && r != null && l.IsString && r.IsString)
                        return new SqlType(l.Name.StartsWith("n") || r.Name.StartsWith("n") ? "nvarchar" : "varchar", l.Length < 0 || r.Length < 0 ? -1 : Math.Min(4000, l.Length + r.Length));
                    if (l != null && r != null && l.IsDecimal && r.IsDecimal)
                        return new SqlType("decimal", 0, 38, b.BinaryExpressionType switch { BinaryExpressionType.Multiply => Math.Min(38, l.Scale + r.Scale), BinaryExpressionType.Divide => Math.Max(6, (int)l.Scale), _ => Math.Max(l.Scale, r.Scale) });
                    return SqlType.Higher(l, r);
                }
            case SearchedCaseExpression sc2:
                {
                    SqlType t = sc2.ElseExpression != null ? TypeOf(sc2.ElseExpression, sc) : null;
                    foreach (var w in sc2.WhenClauses) t = SqlType.Higher(t, TypeOf(w.ThenExpression, sc));
                    return t;
                }
            case SimpleCaseExpression sc3:
                {
                    SqlType t = sc3.ElseExpression != null ? TypeOf(sc3.ElseExpression, sc) : null;
                    foreach (var w in sc3.WhenClauses) t = SqlType.Higher(t, TypeOf(w.ThenExpression, sc));
                    return t;
                }
            case CoalesceExpression co: { SqlType t = null; foreach (var x in co.Expressions) t = SqlType.Higher(t, TypeOf(x, sc)); return t; }
            case NullIfExpression ni: return TypeOf(ni.FirstExpression, sc);
            case IIfCall ii: return SqlType.Higher(TypeOf(ii.ThenExpression, sc), TypeOf(ii.ElseExpression, sc));
            case ScalarSubquery sq: { var cols = Columns(sq.QueryExpression, sc); return cols.Count > 0 ? cols[0].Item2 : null; }
            case LeftFunctionCall l: return StringOf(TypeOf(l.Parameters[0], sc));
            case RightFunctionCall r: return StringOf(TypeOf(r.Parameters[0], sc));
            // In this stub every parameterless call is typed datetime. That is right for
            // CURRENT_TIMESTAMP, but SQL Server returns a name string for USER, CURRENT_USER,
            // SESSION_USER and SYSTEM_USER.
            case ParameterlessCall: return SqlType.DateTime;
            case FunctionCall f: return Function(f, sc);
        }
        return null;
    }

    static SqlType StringOf(SqlType t) => t != null && t.IsString ? t : new SqlType("nvarchar", -1);

    SqlType Function(FunctionCall f, Scope sc)
    {
        var a = f.Parameters;
        switch (f.FunctionName.Value.ToUpperInvariant())
        {
            case "COUNT": case "LEN": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "CHARINDEX":
            case "OBJECT_ID": case "ISDATE": case "ISNUMERIC": case "SCHEMA_ID": case "DATALENGTH": case "ASCII": case "UNICODE": return SqlType.Int;
            case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": return SqlType.BigInt;
            case "COL_LENGTH": return SqlType.SmallInt;
            case "SUM":
                {
                    var t = Arg(a, 0, sc);
                    if (t == null) return null;
                    if (t.IsDecimal) return new SqlType("decimal", 0, 38, t.Scale);
                    if (t.Name is "int" or "smallint" or "tinyint" or "bit") return SqlType.Int;
                    if (t.Name == "real") return SqlType.Float;
                    return t.Name == "smallmoney" ? SqlType.Money : t;
                }
            case "AVG":
                {
                    var t = Arg(a, 0, sc);
                    if (t == null) return null;
                    if (t.IsDecimal) return new SqlType("decimal", 0, 38, Math.Max((int)t.Scale, 6));
                    if (t.Name is "smallint" or "tinyint" or "bit") return SqlType.Int;
                    return t.Name == "real" ? SqlType.Float : t;
                }
            case "MIN": case "MAX": case "ABS": case "ROUND": case "FLOOR": case "CEILING": case "NULLIF": case "UPPER": case "LOWER":
            case "LTRIM": case "RTRIM": case "TRIM": case "SUBSTRING": case "REPLACE": case "STUFF": case "REPLICATE": return Arg(a, 0, sc);
            case "ISNULL": return Arg(a, 0, sc) ?? Arg(a, 1, sc);
            case "POWER": case "SQRT": case "LOG": case "EXP": case "RAND": return SqlType.Float;
            case "GETDATE": case "GETUTCDATE": return SqlType.DateTime;
            case "SYSDATETIME": case "SYSUTCDATETIME": return SqlType.DateTime2;
            case "DATEADD": return Arg(a, 2, sc) is { IsDate: true } dt ? dt : SqlType.DateTime;
            case "SCOPE_IDENTITY": return SqlType.Identity;
            case "NEWID": return SqlType.Guid;
            // In this stub CHAR and NCHAR are both typed nchar(1). SQL Server types CHAR as
            // char(1) and only NCHAR as nchar(1).
            case "CHAR": case "NCHAR": return new SqlType("nchar", 1);
            case "QUOTENAME": return new SqlType("nvarchar", 258);
            case "OBJECT_NAME": case "SCHEMA_NAME": case "DB_NAME": case "TYPE_NAME": return new SqlType("nvarchar", 128);
            case "SPACE": return new SqlType("varchar", -1);
        }
        return null;
    }

    static string Text(TSqlFragment f) =>
        string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));
}
