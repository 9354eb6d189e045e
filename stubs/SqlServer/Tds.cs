// Stand-in for Microsoft SQL Server: the TDS 7.4 protocol (packets, pre-login, login, SQL batches,
// RPC calls, transaction-manager requests, attention) spoken to System.Data.SqlClient.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

public sealed class TdsReader
{
    readonly byte[] b; int pos;
    public TdsReader(byte[] buf, int start = 0) { b = buf; pos = start; }
    public int Position { get => pos; set => pos = value; }
    public bool End => pos >= b.Length;
    public byte Byte() => b[pos++];
    public ushort UShort() { var v = (ushort)(b[pos] | b[pos + 1] << 8); pos += 2; return v; }
    public short Short() => (short)UShort();
    public int Int() { var v = BitConverter.ToInt32(b, pos); pos += 4; return v; }
    public long Long() { var v = BitConverter.ToInt64(b, pos); pos += 8; return v; }
    public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, pos, r, 0, n); pos += n; return r; }
    public string UnicodeChars(int n) { var s = Encoding.Unicode.GetString(b, pos, n * 2); pos += n * 2; return s; }
    public string BVarChar() => UnicodeChars(Byte());
    public string TmName() => UnicodeChars(Byte() / 2); // transaction names in TM requests count bytes
    public byte[] UShortBytes() { int n = UShort(); return n == 0xFFFF ? null : Bytes(n); }
    public byte[] Plp()
    {
        ulong total = (ulong)Long();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = Int(); if (n == 0) break; ms.Write(b, pos, n); pos += n; }
        return ms.ToArray();
    }
}

public sealed class TdsWriter
{
    public readonly MemoryStream Buf = new();
    public void Byte(byte v) => Buf.WriteByte(v);
    public void Bytes(byte[] v) => Buf.Write(v, 0, v.Length);
    public void UShort(ushort v) { Byte((byte)v); Byte((byte)(v >> 8)); }
    public void Int(int v) => Bytes(BitConverter.GetBytes(v));
    public void Long(long v) => Bytes(BitConverter.GetBytes(v));
    public void ULong(ulong v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { UShort((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // ----- tokens -----
    public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;

    public long LastDone = -1;
    public void Done(byte token, ushort status, ushort curCmd, long count)
    { LastDone = Buf.Length; Byte(token); UShort(status); UShort(curCmd); Long(count); }

    public readonly List<string> Errors = new();
    public void Error(SqlError e, string server, string proc = "", int line = 1, bool info = false)
    {
        if (!info) Errors.Add($"Msg {e.Number}: {e.Message}");
        var body = new TdsWriter();
        body.Int(e.Number); body.Byte(e.State); body.Byte(info ? (byte)0 : e.Severity);
        body.USVarChar(e.Message); body.BVarChar(server); body.BVarChar(proc ?? ""); body.Int(line);
        Byte(info ? (byte)0xAB : (byte)0xAA); UShort((ushort)body.Buf.Length); Bytes(body.Buf.ToArray());
    }

    public void EnvChange(byte type, byte[] newVal, byte[] oldVal)
    {
        Byte(0xE3); UShort((ushort)(1 + 1 + newVal.Length + 1 + oldVal.Length));
        Byte(type); Byte((byte)newVal.Length); Bytes(newVal); Byte((byte)oldVal.Length); Bytes(oldVal);
    }
    public void EnvChange(byte type, string newVal, string oldVal)
    {
        var body = new TdsWriter(); body.Byte(type); body.BVarChar(newVal); body.BVarChar(oldVal);
        Byte(0xE3); UShort((ushort)body.Buf.Length); Bytes(body.Buf.ToArray());
    }

    public void ColMetadata(IList<(string name, SqlType type)> cols)
    {
        Byte(0x81); UShort((ushort)cols.Count);
        foreach (var (name, type) in cols)
        {
            // Every column is flagged nullable whatever its definition, unlike SQL Server, which
            // clears the flag for NOT NULL columns.
            Int(0); UShort(0x0009); // nullable, updatable-unknown
            type.WriteTypeInfo(this); BVarChar(name ?? "");
        }
    }

    public void ReturnStatus(int v) { Byte(0x79); Int(v); }
}

/// <summary>One client connection: reads TDS messages and answers them through its Session.</summary>
public sealed class TdsConnection
{
    readonly NetworkStream net; readonly Session session;
    int packetSize = 4096;
    public const string ServerName = "STANDIN";
    static readonly bool Trace = Environment.GetEnvironmentVariable("STANDIN_TRACE") == "1";

    public TdsConnection(TcpClient client, Server server)
    {
        client.NoDelay = true;
        net = client.GetStream();
        session = new Session(server);
    }

    (byte type, byte status, byte[] data) ReadMessage()
    {
        var ms = new MemoryStream(); byte type = 0, firstStatus = 0; bool first = true;
        var hdr = new byte[8];
        while (true)
        {
            if (!ReadFull(hdr, 8)) return (0, 0, null);
            int len = hdr[2] << 8 | hdr[3];
            var body = new byte[len - 8];
            if (!ReadFull(body, body.Length)) return (0, 0, null);
            if (first) { type = hdr[0]; firstStatus = hdr[1]; first = false; }
            ms.Write(body);
            if ((hdr[1] & 1) != 0) return (type, firstStatus, ms.ToArray());
        }
    }

    bool ReadFull(byte[] buf, int n)
    {
        int got = 0;
        while (got < n) { int k = net.Read(buf, got, n - got); if (k <= 0) return false; got += k; }
        return true;
    }

    void Send(byte type, byte[] data)
    {
        int max = packetSize - 8, off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = type; pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8); pkt[4] = 0; pkt[5] = 0x33; pkt[6] = id++; pkt[7] = 0;
            Array.Copy(data, off, pkt, 8, n);
            net.Write(pkt, 0, pkt.Length);
            off += n;
        } while (off < data.Length);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = ReadMessage();
                if (data == null) break;
                var w = new TdsWriter();
                if (Trace) Console.Error.WriteLine($"<- type {type:X2} status {status:X2} len {data.Length}" + (type == 0x0E ? $" tm {BitConverter.ToUInt16(data, SkipHeaders(data))}" : type == 1 ? " " + SqlText(data) : ""));
                if ((status & 0x08) != 0) session.Reset(true); else if ((status & 0x10) != 0) session.Reset(false);
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(data, w); break;
                    case 0x01: session.Batch(SqlText(data), w); break;
                    case 0x03: Rpc(data, w); break;
                    case 0x07:
                        try { session.BulkLoad(data, w); }
                        catch (SqlError e) { w.Error(e, ServerName); w.Done(0xFD, TdsWriter.DoneError, 0, 0); }
                        break;
                    case 0x0E: session.TransactionRequest(new TdsReader(data, SkipHeaders(data)), w); break;
                    case 0x06: w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                    default: w.Error(new SqlError(4002, $"Unsupported TDS packet type {type}.", 20), ServerName); w.Done(0xFD, TdsWriter.DoneError, 0, 0); break;
                }
                if (Trace) foreach (var e in w.Errors) Console.Error.WriteLine("-> " + e);
                Send(0x04, w.Buf.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine("stand-in: connection ended: " + e); }
        finally { session.Close(); net.Dispose(); }
    }

    void PreLogin(TdsWriter w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        byte[] opts = { 0, 0, 0x1A, 0, 6, 1, 0, 0x20, 0, 1, 2, 0, 0x21, 0, 1, 3, 0, 0x22, 0, 4, 4, 0, 0x26, 0, 1, 0xFF };
        w.Bytes(opts);
        w.Bytes(new byte[] { 10, 50, 0x06, 0x40, 0, 0 }); // 10.50.1600
        // ENCRYPTION is answered as not supported, so the session never switches to TLS, unlike
        // SQL Server, which can negotiate encryption.
        w.Byte(2); w.Byte(0); w.Int(0); w.Byte(0);
    }

    /// <summary>
    /// No user name or password is checked, so any login succeeds, unlike SQL Server, which
    /// authenticates the login and rejects a failed one.
    /// </summary>
    void Login(byte[] d, TdsWriter w)
    {
        var r = new TdsReader(d);
        int requested = BitConverter.ToInt32(d, 8);
        if (requested >= 512 && requested <= 32767) packetSize = requested;
        string db = Str(d, 68);
        // An empty database name falls back to master, whereas SQL Server uses the default
        // database set for the login.
        if (string.IsNullOrEmpty(db)) db = "master";
        session.Database = db;
        w.EnvChange(1, db, "master");
        w.EnvChange(7, SqlType.Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        var ack = new TdsWriter();
        ack.Byte(1); ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 10, 50, 0x06, 0x40 });
        w.Byte(0xAD); w.UShort((ushort)ack.Buf.Length); w.Bytes(ack.Buf.ToArray());
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
    }

    static string Str(byte[] d, int at)
    {
        int off = d[at] | d[at + 1] << 8, len = d[at + 2] | d[at + 3] << 8;
        return Encoding.Unicode.GetString(d, off, len * 2);
    }

    static int SkipHeaders(byte[] d)
    {
        int total = BitConverter.ToInt32(d, 0);
        return total >= 4 && total <= d.Length ? total : 0;
    }

    static string SqlText(byte[] d) { int s = SkipHeaders(d); return Encoding.Unicode.GetString(d, s, d.Length - s); }

    void Rpc(byte[] d, TdsWriter w)
    {
        var r = new TdsReader(d, SkipHeaders(d));
        while (!r.End)
        {
            int nameLen = r.UShort();
            string proc = nameLen == 0xFFFF ? ProcById(r.UShort()) : r.UnicodeChars(nameLen);
            r.UShort(); // option flags
            var ps = new List<RpcParam>();
            while (!r.End)
            {
                byte peek = d[r.Position];
                if (peek == 0x80 || peek == 0xFF || peek == 0xFE) { r.Byte(); break; }
                string name = r.BVarChar(); byte st = r.Byte();
                var (type, value) = SqlType.ReadParam(r);
                ps.Add(new RpcParam { Name = name, Output = (st & 1) != 0, Default = (st & 2) != 0, Type = type, Value = value });
            }
            bool last = r.End;
            if (Trace) Console.Error.WriteLine($"   rpc {proc}: " + string.Join(" | ", ps.Select(p => p.Name + (p.Default ? "(default)" : "") + "=" + p.Value)));
            session.Rpc(proc, ps, w, last);
        }
    }

    static string ProcById(int id) => id switch
    {
        10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_" + id,
    };
}

public sealed class RpcParam
{
    public string Name; public bool Output, Default; public SqlType Type; public object Value;
}
