// Stand-in for Microsoft SQL Server: bulk copy (SqlBulkCopy). The client first reads the target's columns
// (SET FMTONLY ON select * ..., exec sp_tablecollations_100), then sends "insert bulk <table> (...)" and a BULK LOAD
// message (TDS packet type 7) holding COLMETADATA, ROW tokens and DONE; the rows are inserted into the SQLite table.
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed partial class Session
{
    bool fmtOnly;
    string bulkTable;

    /// <summary>Result of sp_tablecollations_100: one row per column of the table (no collation names).</summary>
    void TableCollations(string table, TdsWriter w)
    {
        table = Translator.Unquote(table.Split('.').Last().Trim());
        var cols = new List<(string, SqlType)> { ("colid", SqlType.Int), ("name", new SqlType("nvarchar", 128)), ("tds_collation_100", new SqlType("binary", 5)), ("collation_name", new SqlType("nvarchar", 128)) };
        w.ColMetadata(cols);
        using var c = Db.CreateCommand();
        c.CommandText = "SELECT cid + 1, name FROM pragma_table_info($t)";
        c.Parameters.AddWithValue("$t", table);
        int n = 0;
        using (var r = c.ExecuteReader())
            while (r.Read())
            {
                w.Byte(0xD1);
                cols[0].Item2.WriteValue(w, r.GetInt64(0));
                cols[1].Item2.WriteValue(w, r.GetString(1));
                cols[2].Item2.WriteValue(w, null);
                cols[3].Item2.WriteValue(w, null);
                n++;
            }
        w.Done(0xFF, TdsWriter.DoneMore | TdsWriter.DoneCount, 0xC1, n);
    }

    void InsertBulk(InsertBulkStatement ib) => bulkTable = ib.To.BaseIdentifier.Value;

    /// <summary>A BULK LOAD message: the rows of the "insert bulk" that came before it.</summary>
    public void BulkLoad(byte[] data, TdsWriter w)
    {
        if (bulkTable == null) throw new SqlError(4022, "Bulk load data was expected but not sent.");
        var r = new TdsReader(data);
        if (r.Byte() != 0x81) throw new SqlError(4804, "The bulk load data has no column metadata.");
        int count = r.UShort();
        var types = new List<byte[]>();
        var names = new List<string>();
        for (int i = 0; i < count; i++)
        {
            r.Int(); r.UShort(); // user type, flags
            int start = r.Position;
            SkipTypeInfo(r, data[start]);
            types.Add(data[start..r.Position]);
            names.Add(r.BVarChar());
        }
        string sql = $"INSERT INTO {Translator.Quote(bulkTable)} ({string.Join(", ", names.Select(Translator.Quote))}) VALUES ({string.Join(", ", names.Select((_, i) => "$p" + i))})";
        long rows = 0;
        while (!r.End)
        {
            byte token = r.Byte();
            if (token == 0xFD) break;
            if (token != 0xD1 && token != 0xD2) throw new SqlError(4804, $"Unexpected token 0x{token:X2} in the bulk load data.");
            byte[] nulls = token == 0xD2 ? r.Bytes((count + 7) / 8) : null;
            using var c = Db.CreateCommand();
            c.CommandText = sql;
            for (int i = 0; i < count; i++)
            {
                object v = null; SqlType t = null;
                if ((types[i][0] == 0x6A || types[i][0] == 0x6C) && (nulls == null || (nulls[i / 8] & (1 << (i % 8))) == 0))
                {
                    // Mono's SqlBulkCopy writes a decimal as its sign and all 16 bytes of magnitude, whatever length it states.
                    t = new SqlType("decimal", 0, types[i][2], types[i][3]);
                    if (r.Byte() != 0)
                    {
                        int sign = r.Byte();
                        decimal m = (decimal)new System.Numerics.BigInteger(r.Bytes(16), isUnsigned: true) / (decimal)Math.Pow(10, types[i][3]);
                        v = sign == 0 ? -m : m;
                    }
                }
                else if (nulls == null || (nulls[i / 8] & (1 << (i % 8))) == 0)
                {
                    // The value follows its column's TYPE_INFO, as an RPC parameter's does.
                    var buf = new byte[types[i].Length + Math.Min(data.Length - r.Position, 70000)];
                    types[i].CopyTo(buf, 0);
                    Array.Copy(data, r.Position, buf, types[i].Length, buf.Length - types[i].Length);
                    var pr = new TdsReader(buf);
                    (t, v) = SqlType.ReadParam(pr);
                    r.Position += pr.Position - types[i].Length;
                }
                c.Parameters.AddWithValue("$p" + i, SqlType.ToStorage(v, t) ?? DBNull.Value);
            }
            try { c.ExecuteNonQuery(); }
            catch (SqliteException e) { throw Errors.Map(e, this); }
            rows++;
        }
        bulkTable = null;
        rowcount = rows;
        w.Done(0xFD, TdsWriter.DoneCount, 0, rows);
    }

    static void SkipTypeInfo(TdsReader r, byte tt)
    {
        r.Byte();
        switch (tt)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: r.Byte(); break;
            case 0x29: case 0x2A: case 0x2B: r.Byte(); break;
            case 0x6A: case 0x6C: r.Bytes(3); break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: r.Bytes(7); break;
            case 0xA5: case 0xAD: r.Bytes(2); break;
            case 0x63: case 0x23: case 0x22:
                r.Int(); if (tt != 0x22) r.Bytes(5);
                int parts = r.Byte(); for (int i = 0; i < parts; i++) r.UnicodeChars(r.UShort());
                break;
        }
    }
}

