// Stand-in for Microsoft SQL Server: SQL Server data types, how they are stored in SQLite,
// and how values travel in TDS (parameters in, result columns out).
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>A SQL Server type: base name (lower case), length in characters/bytes (-1 = max), precision, scale.</summary>
public sealed class SqlType
{
    public string Name;
    public int Length;
    public byte Precision;
    public byte Scale;

    public SqlType(string name, int length = 0, int precision = 0, int scale = 0)
    { Name = name; Length = length; Precision = (byte)precision; Scale = (byte)scale; }

    public static readonly SqlType Int = new("int"), BigInt = new("bigint"), SmallInt = new("smallint"), TinyInt = new("tinyint"),
        Bit = new("bit"), Float = new("float"), Real = new("real"), Money = new("money"), DateTime = new("datetime"),
        Date = new("date"), DateTime2 = new("datetime2", 0, 0, 7), Time = new("time", 0, 0, 7), Guid = new("uniqueidentifier"),
        NVarCharMax = new("nvarchar", -1), VarBinaryMax = new("varbinary", -1), Identity = new("numeric", 0, 38, 0);

    public bool IsString => Name is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "xml" or "sysname";
    public bool IsInteger => Name is "int" or "bigint" or "smallint" or "tinyint";
    public bool IsDecimal => Name is "decimal" or "numeric";
    public bool IsDate => Name is "datetime" or "smalldatetime" or "date" or "datetime2" or "datetimeoffset";
    public bool IsBinary => Name is "varbinary" or "binary" or "image" or "timestamp" or "rowversion";
    public override string ToString() => IsDecimal ? $"{Name}({Precision},{Scale})" : Length != 0 ? $"{Name}({(Length < 0 ? "max" : Length.ToString())})" : Name;

    /// <summary>Parses a declared type such as "nvarchar(50)", "DECIMAL(18, 2)", "NVarChar(MAX)".
    /// "INTEGER" is the stand-in's identity column of type int, "integer" one of type bigint.</summary>
    public static SqlType Parse(string text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        text = text.Trim();
        if (text == "INTEGER") return Int;
        if (text == "integer") return BigInt;
        string name = text, args = null;
        int p = text.IndexOf('(');
        if (p >= 0) { name = text[..p]; args = text[(p + 1)..].TrimEnd(')', ' '); }
        name = name.Trim().Trim('[', ']').ToLowerInvariant();
        if (name.EndsWith(" real")) name = name[..^5]; // the stand-in's marker for REAL affinity (see SqliteDecl)
        if (name.StartsWith("sys.")) name = name[4..];
        int a1 = 0, a2 = 0;
        if (args != null)
        {
            var parts = args.Split(',');
            a1 = parts[0].Trim().Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture);
            if (parts.Length > 1) a2 = int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture);
        }
        switch (name)
        {
            case "integer": return Int;
            case "decimal": case "numeric": case "dec": return new SqlType(name == "dec" ? "decimal" : name, 0, args == null ? 18 : a1, a2);
            case "nvarchar": case "varchar": case "nchar": case "char": case "varbinary": case "binary":
                // A length left out becomes 30 for the var types and 1 for the fixed ones in every
                // context. SQL Server uses 30 only inside CAST and CONVERT and 1 in declarations,
                // so a varchar column declared without a length gets 30 here.
                return new SqlType(name, args == null ? (name.Contains("var") ? 30 : 1) : a1);
            case "sysname": return new SqlType("nvarchar", 128);
            case "time": case "datetime2": case "datetimeoffset": return new SqlType(name, 0, 0, args == null ? 7 : a1);
            case "double": case "double precision": return Float;
            case "float": return args != null && a1 <= 24 ? Real : Float;
            case "timestamp": case "rowversion": return new SqlType("timestamp", 8);
            default: return new SqlType(name);
        }
    }

    /// <summary>The SQLite declared type written into CREATE TABLE (kept verbatim so that decltype gives it back).</summary>
    /// Decimal and money columns get the extra word "real" so that SQLite keeps 5.0 as a real (NUMERIC affinity
    /// would store it as the integer 5 and make 5 / 2 an integer division).
    public string SqliteDecl() => Length < 0 ? $"{Name}(-1)" :
        IsDecimal ? $"{Name} real({Precision},{Scale})" : Name is "money" or "smallmoney" ? Name + " real" : ToString();

    static readonly string[] Precedence = { "sql_variant", "datetimeoffset", "datetime2", "datetime", "smalldatetime", "date", "time",
        "float", "real", "decimal", "numeric", "money", "smallmoney", "bigint", "int", "smallint", "tinyint", "bit",
        "ntext", "text", "image", "timestamp", "uniqueidentifier", "nvarchar", "nchar", "varchar", "char", "varbinary", "binary" };

    /// <summary>The type of an expression mixing two types, by SQL Server's data type precedence.</summary>
    public static SqlType Higher(SqlType a, SqlType b)
    {
        if (a == null) return b;
        if (b == null) return a;
        int ia = Array.IndexOf(Precedence, a.Name), ib = Array.IndexOf(Precedence, b.Name);
        if (ia < 0) return b;
        if (ib < 0) return a;
        // Two decimals always give precision 38 with the larger of the two scales. SQL Server
        // works out the result precision and scale from the operator and from both operands'
        // precision and scale, so the scale can differ from SQL Server's.
        if (a.IsDecimal && b.IsDecimal) return new SqlType("decimal", 0, 38, Math.Max(a.Scale, b.Scale));
        if (a.IsString && b.IsString) return a.Name.StartsWith("n") || !b.Name.StartsWith("n") ? new SqlType(a.Name.Contains("var") || b.Name.Contains("var") ? "nvarchar" : a.Name, -1) : b;
        return ia <= ib ? a : b;
    }

    // ---------- values: SQLite storage form ----------
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyyMMdd",
        "yyyy-MM-dd HH:mm", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyyMMdd HH:mm:ss.FFF", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy h:mm:ss tt" };

    public static bool TryParseDate(string s, out System.DateTime d) =>
        System.DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)
        || System.DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);

    /// <summary>A CLR value (from a parameter or a conversion) in the form SQLite stores for this type.</summary>
    public static object ToStorage(object v, SqlType t)
    {
        if (v == null || v is DBNull) return null;
        switch (v)
        {
            case bool b: return b ? 1L : 0L;
            case System.DateTime d:
                if (t != null && t.Name == "time") return d.ToString("HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
                if (t != null && t.Name == "date") d = d.Date;
                return d.ToString(DateFormat, CultureInfo.InvariantCulture);
            case TimeSpan ts: return new System.DateTime(ts.Ticks).ToString("HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            case DateTimeOffset o: return o.DateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
            case System.Guid g: return g.ToString("D").ToUpperInvariant();
            case decimal m: return (double)m;
            case float f: return (double)f;
            case int i: return (long)i;
            case short s: return (long)s;
            case byte by: return (long)by;
            default: return v;
        }
    }

    // ---------- values: from SQLite to the CLR value sent for a column of type t ----------
    public static object FromStorage(object v, SqlType t)
    {
        if (v == null || v is DBNull) return null;
        var inv = CultureInfo.InvariantCulture;
        switch (t.Name)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                {
                    // A string is parsed as a number and truncated toward zero, so '1.5' gives 1.
                    // SQL Server raises a conversion error when a string with a decimal point is
                    // cast to an integer type.
                    long l = v switch { long x => x, double x => (long)Math.Truncate(x), string s => (long)double.Parse(s, inv), byte[] => 0, _ => Convert.ToInt64(v, inv) };
                    return l;
                }
            case "bit":
                return v switch { long x => x != 0, double x => x != 0, string s => s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase), _ => Convert.ToBoolean(v, inv) };
            case "float": case "real":
                return v switch { string s => double.Parse(s, inv), _ => Convert.ToDouble(v, inv) };
            case "decimal": case "numeric": case "money": case "smallmoney":
                {
                    decimal m = v switch { double x => (decimal)x, long x => x, string s => decimal.Parse(s, NumberStyles.Float, inv), _ => Convert.ToDecimal(v, inv) };
                    return Math.Round(m, t.IsDecimal ? t.Scale : 4, MidpointRounding.AwayFromZero);
                }
            case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset":
                {
                    if (v is string s && TryParseDate(s, out var d)) return t.Name == "date" ? d.Date : d;
                    // A number is taken as days after 1900-01-01 for every date type here. SQL
                    // Server does this for datetime and smalldatetime but refuses to convert a
                    // number to date, datetime2 or datetimeoffset.
                    if (v is double or long) return new System.DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, inv));
                    throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
                }
            case "time":
                {
                    if (v is string s && TimeSpan.TryParse(s, inv, out var ts)) return ts;
                    if (v is string s2 && TryParseDate(s2, out var d)) return d.TimeOfDay;
                    // A string that parses neither as a time nor as a date gives midnight here,
                    // where SQL Server raises a conversion error.
                    return TimeSpan.Zero;
                }
            case "uniqueidentifier":
                return v is byte[] gb && gb.Length == 16 ? new System.Guid(gb) : System.Guid.Parse(Convert.ToString(v, inv));
            case "varbinary": case "binary": case "image": case "timestamp":
                return v is byte[] bb ? bb : v is string bs ? Encoding.Unicode.GetBytes(bs) : BitConverter.GetBytes(Convert.ToInt64(v, inv));
            default:
                {
                    string s = v switch { double x => FormatFloat(x), byte[] x => Encoding.Unicode.GetString(x), _ => Convert.ToString(v, inv) };
                    if ((t.Name == "nchar" || t.Name == "char") && t.Length > 0 && s.Length < t.Length) s = s.PadRight(t.Length);
                    return s;
                }
        }
    }

    public static string FormatFloat(double x) => x == Math.Floor(x) && Math.Abs(x) < 1e15 ? ((long)x).ToString(CultureInfo.InvariantCulture) : x.ToString("R", CultureInfo.InvariantCulture);

    /// <summary>The type of a value whose column has no known type (by SQLite's storage class).</summary>
    public static SqlType OfValue(object v) => v switch
    {
        long => Int, double => Float, byte[] => VarBinaryMax, null => null, _ => NVarCharMax,
    };

    // ---------- TDS: TYPE_INFO and values of result columns ----------
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    /// <summary>The type as it is sent (a few types are sent as a near type the client reads the same way).</summary>
    public SqlType Wire()
    {
        switch (Name)
        {
            case "varchar": case "sysname": return new SqlType("nvarchar", Length);
            case "char": return new SqlType("nchar", Length);
            // xml and sql_variant values go out as nvarchar(max) text. SQL Server sends them with
            // their own TDS types, 0xF1 and 0x62.
            case "ntext": case "text": case "xml": case "sql_variant": return NVarCharMax;
            case "image": return VarBinaryMax;
            case "smalldatetime": return DateTime;
            case "smallmoney": return Money;
            // A datetimeoffset goes out as datetime2, so the client gets no offset. SQL Server
            // sends a datetimeoffset together with its offset.
            case "datetimeoffset": return DateTime2;
            case "timestamp": case "rowversion": return new SqlType("binary", 8);
            case "nvarchar": case "nchar": return Length == 0 || Length > 4000 ? (Name == "nchar" ? new SqlType("nchar", 4000) : NVarCharMax) : this;
            case "varbinary": case "binary": return Length == 0 || Length > 8000 ? VarBinaryMax : this;
            case "decimal": case "numeric": return Precision == 0 ? new SqlType(Name, 0, 38, Scale) : this;
            default: return this;
        }
    }

    public void WriteTypeInfo(TdsWriter w)
    {
        switch (Name)
        {
            case "int": w.Byte(0x26); w.Byte(4); break;
            case "bigint": w.Byte(0x26); w.Byte(8); break;
            case "smallint": w.Byte(0x26); w.Byte(2); break;
            case "tinyint": w.Byte(0x26); w.Byte(1); break;
            case "bit": w.Byte(0x68); w.Byte(1); break;
            case "float": w.Byte(0x6D); w.Byte(8); break;
            case "real": w.Byte(0x6D); w.Byte(4); break;
            case "money": w.Byte(0x6E); w.Byte(8); break;
            case "datetime": w.Byte(0x6F); w.Byte(8); break;
            case "date": w.Byte(0x28); break;
            case "time": w.Byte(0x29); w.Byte(Scale); break;
            case "datetime2": w.Byte(0x2A); w.Byte(Scale); break;
            case "uniqueidentifier": w.Byte(0x24); w.Byte(16); break;
            case "decimal": case "numeric":
                w.Byte(Name == "decimal" ? (byte)0x6A : (byte)0x6C); w.Byte(DecimalLength(Precision)); w.Byte(Precision); w.Byte(Scale); break;
            case "nvarchar": w.Byte(0xE7); w.UShort(Length < 0 ? (ushort)0xFFFF : (ushort)(Length * 2)); w.Bytes(Collation); break;
            case "nchar": w.Byte(0xEF); w.UShort((ushort)(Length * 2)); w.Bytes(Collation); break;
            case "varbinary": w.Byte(0xA5); w.UShort(Length < 0 ? (ushort)0xFFFF : (ushort)Length); break;
            case "binary": w.Byte(0xAD); w.UShort((ushort)Length); break;
            default: throw new InvalidOperationException("no wire form for " + Name);
        }
    }

    static byte DecimalLength(int p) => p <= 9 ? (byte)5 : p <= 19 ? (byte)9 : p <= 28 ? (byte)13 : (byte)17;

    static readonly System.DateTime Base1900 = new(1900, 1, 1), Base0001 = new(1, 1, 1);

    /// <summary>Writes a value (already converted by FromStorage for this wire type).</summary>
    public void WriteValue(TdsWriter w, object v)
    {
        bool plp = Length < 0 && (Name == "nvarchar" || Name == "varbinary");
        if (v == null)
        {
            if (plp) w.ULong(ulong.MaxValue);
            else if (Name is "nvarchar" or "nchar" or "varbinary" or "binary") w.UShort(0xFFFF);
            else w.Byte(0);
            return;
        }
        switch (Name)
        {
            case "int": w.Byte(4); w.Int((int)(long)v); break;
            case "bigint": w.Byte(8); w.Long((long)v); break;
            case "smallint": w.Byte(2); w.UShort((ushort)(short)(long)v); break;
            case "tinyint": w.Byte(1); w.Byte((byte)(long)v); break;
            case "bit": w.Byte(1); w.Byte((bool)v ? (byte)1 : (byte)0); break;
            case "float": w.Byte(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
            case "real": w.Byte(4); w.Bytes(BitConverter.GetBytes((float)(double)v)); break;
            case "money":
                {
                    long m = (long)decimal.Round((decimal)v * 10000m);
                    w.Byte(8); w.Int((int)(m >> 32)); w.Int((int)(m & 0xFFFFFFFF)); break;
                }
            case "datetime":
                {
                    var d = (System.DateTime)v;
                    int days = (d.Date - Base1900).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerMillisecond * 10m / 3m));
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.Byte(8); w.Int(days); w.Int((int)ticks); break;
                }
            case "date": w.Byte(3); Write3(w, ((System.DateTime)v - Base0001).Days); break;
            case "time": w.Byte(5); Write5(w, ((TimeSpan)v).Ticks); break;
            case "datetime2":
                {
                    var d = (System.DateTime)v;
                    w.Byte(8); Write5(w, d.TimeOfDay.Ticks); Write3(w, (d.Date - Base0001).Days); break;
                }
            case "uniqueidentifier": w.Byte(16); w.Bytes(((System.Guid)v).ToByteArray()); break;
            case "decimal": case "numeric":
                {
                    decimal m = (decimal)v;
                    var big = new BigInteger(Math.Round(Math.Abs(m) * Pow10(Scale)));
                    int len = DecimalLength(Precision);
                    var mag = big.ToByteArray(isUnsigned: true, isBigEndian: false);
                    w.Byte((byte)len); w.Byte(m < 0 ? (byte)0 : (byte)1);
                    for (int i = 0; i < len - 1; i++) w.Byte(i < mag.Length ? mag[i] : (byte)0);
                    break;
                }
            case "nvarchar": case "nchar":
                {
                    var b = Encoding.Unicode.GetBytes((string)v);
                    if (plp) WritePlp(w, b); else { w.UShort((ushort)b.Length); w.Bytes(b); }
                    break;
                }
            case "varbinary": case "binary":
                {
                    var b = (byte[])v;
                    if (plp) WritePlp(w, b); else { w.UShort((ushort)b.Length); w.Bytes(b); }
                    break;
                }
        }
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
    static void Write3(TdsWriter w, int v) { w.Byte((byte)v); w.Byte((byte)(v >> 8)); w.Byte((byte)(v >> 16)); }
    static void Write5(TdsWriter w, long ticks) { for (int i = 0; i < 5; i++) w.Byte((byte)(ticks >> (8 * i))); }
    static void WritePlp(TdsWriter w, byte[] b)
    {
        w.ULong((ulong)b.Length);
        if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
        w.Int(0);
    }

    // ---------- TDS: parameters of RPC calls ----------
    /// <summary>Reads a parameter's TYPE_INFO and value; returns the value as a CLR object (null for NULL).</summary>
    public static (SqlType type, object value) ReadParam(TdsReader r)
    {
        byte tt = r.Byte();
        switch (tt)
        {
            case 0x30: return (TinyInt, (long)r.Byte());
            case 0x34: return (SmallInt, (long)r.Short());
            case 0x38: return (Int, (long)r.Int());
            case 0x7F: return (BigInt, r.Long());
            case 0x32: return (Bit, r.Byte() != 0);
            case 0x3E: return (Float, BitConverter.ToDouble(r.Bytes(8)));
            case 0x3B: return (Real, (double)BitConverter.ToSingle(r.Bytes(4)));
            case 0x1F: return (null, null);
            case 0x26: { r.Byte(); int n = r.Byte(); return n switch { 0 => (Int, null), 1 => (TinyInt, (long)r.Byte()), 2 => (SmallInt, (long)r.Short()), 4 => (Int, (long)r.Int()), _ => (BigInt, r.Long()) }; }
            case 0x68: { r.Byte(); int n = r.Byte(); return (Bit, n == 0 ? null : r.Byte() != 0); }
            case 0x6D: { r.Byte(); int n = r.Byte(); return (Float, n == 0 ? null : n == 4 ? (double)BitConverter.ToSingle(r.Bytes(4)) : BitConverter.ToDouble(r.Bytes(8))); }
            case 0x6E: case 0x3C: case 0x7A:
                {
                    int n = tt == 0x3C ? 8 : tt == 0x7A ? 4 : (r.Byte() > 0 ? r.Byte() : 0);
                    if (n == 0) return (Money, null);
                    long m = n == 4 ? r.Int() : ((long)r.Int() << 32) | (uint)r.Int();
                    return (Money, m / 10000m);
                }
            case 0x6F: case 0x3D: case 0x3A:
                {
                    int n = tt == 0x3D ? 8 : tt == 0x3A ? 4 : (r.Byte() > 0 ? r.Byte() : 0);
                    if (n == 0) return (DateTime, null);
                    if (n == 4) { int days = r.UShort(); int mins = r.UShort(); return (DateTime, Base1900.AddDays(days).AddMinutes(mins)); }
                    int dd = r.Int(); uint t300 = (uint)r.Int();
                    return (DateTime, Base1900.AddDays(dd).AddTicks((long)Math.Round(t300 * (TimeSpan.TicksPerMillisecond * 10m / 3m))));
                }
            case 0x28: { int n = r.Byte(); return (Date, n == 0 ? null : Base0001.AddDays(Read3(r))); }
            case 0x29: { int sc = r.Byte(); int n = r.Byte(); return (new SqlType("time", 0, 0, sc), n == 0 ? null : new TimeSpan(ReadTime(r, n - 0, sc))); }
            case 0x2A:
                {
                    int sc = r.Byte(); int n = r.Byte();
                    if (n == 0) return (DateTime2, null);
                    long t = ReadTime(r, n - 3, sc); int d = Read3(r);
                    return (DateTime2, Base0001.AddDays(d).AddTicks(t));
                }
            case 0x2B:
                {
                    int sc = r.Byte(); int n = r.Byte();
                    if (n == 0) return (DateTime2, null);
                    long t = ReadTime(r, n - 5, sc); int d = Read3(r); short off = r.Short();
                    // The offset minutes are added to the time and the result is returned as
                    // datetime2, so the parameter loses its offset. SQL Server keeps such a
                    // parameter as datetimeoffset.
                    return (DateTime2, Base0001.AddDays(d).AddTicks(t).AddMinutes(off));
                }
            case 0x24: { r.Byte(); int n = r.Byte(); return (Guid, n == 0 ? null : new System.Guid(r.Bytes(16))); }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    r.Byte(); int p = r.Byte(), s = r.Byte();
                    var t = new SqlType("decimal", 0, p, s);
                    int n = r.Byte();
                    if (n == 0) return (t, null);
                    int sign = r.Byte();
                    var mag = new BigInteger(r.Bytes(n - 1), isUnsigned: true, isBigEndian: false);
                    decimal m = (decimal)mag / Pow10(s);
                    return (t, sign == 0 ? -m : m);
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = r.UShort(); r.Bytes(5);
                    bool uni = tt == 0xE7 || tt == 0xEF;
                    string nm = tt switch { 0xE7 => "nvarchar", 0xEF => "nchar", 0xA7 => "varchar", _ => "char" };
                    var t = new SqlType(nm, max == 0xFFFF ? -1 : uni ? max / 2 : max);
                    byte[] b = max == 0xFFFF ? r.Plp() : r.UShortBytes();
                    // varchar and char bytes are read as ISO-8859-1 whatever collation the five
                    // skipped bytes name. SQL Server decodes them with the collation's code page,
                    // which is 1252 for the Latin1 general collations, and that differs for bytes
                    // 0x80 to 0x9F.
                    return (t, b == null ? null : uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b));
                }
            case 0xA5: case 0xAD:
                {
                    int max = r.UShort();
                    var t = new SqlType(tt == 0xA5 ? "varbinary" : "binary", max == 0xFFFF ? -1 : max);
                    return (t, max == 0xFFFF ? r.Plp() : r.UShortBytes());
                }
            case 0x63: case 0x23: case 0x22:
                {
                    r.Int(); if (tt != 0x22) r.Bytes(5);
                    int n = r.Int();
                    byte[] b = n == -1 ? null : r.Bytes(n);
                    var t = tt == 0x63 ? new SqlType("ntext") : tt == 0x23 ? new SqlType("text") : new SqlType("image");
                    return (t, b == null ? null : tt == 0x63 ? Encoding.Unicode.GetString(b) : tt == 0x23 ? Encoding.Latin1.GetString(b) : b);
                }
            default: throw new SqlError(8016, $"The incoming parameter has an unsupported data type 0x{tt:X2}.");
        }
    }

    static int Read3(TdsReader r) => r.Byte() | (r.Byte() << 8) | (r.Byte() << 16);
    static long ReadTime(TdsReader r, int n, int scale)
    {
        long v = 0;
        for (int i = 0; i < n; i++) v |= (long)r.Byte() << (8 * i);
        for (int i = scale; i < 7; i++) v *= 10;
        return v;
    }
}

/// <summary>An error raised the way SQL Server raises it (number, severity, message).</summary>
public sealed class SqlError : Exception
{
    public int Number; public byte Severity; public byte State = 1; public bool AbortsBatch;
    public SqlError(int number, string message, int severity = 16, bool abortsBatch = false) : base(message)
    { Number = number; Severity = (byte)severity; AbortsBatch = abortsBatch; }
}
