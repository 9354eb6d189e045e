// Stand-in for Microsoft SQL Server: one client session. Runs T-SQL batches, RPC calls and transaction
// requests on its own SQLite connection, and writes the answers as TDS tokens.
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed class Ctx
{
    public readonly Dictionary<string, (SqlType type, object value)> Vars = new(StringComparer.OrdinalIgnoreCase);
    public byte DoneToken = 0xFD;
    public string Proc = "";
}

sealed class ReturnSignal : Exception { public object Value; public ReturnSignal(object v) { Value = v; } }
sealed class AbortSignal : Exception { }
sealed class LoopSignal : Exception { public bool Break; public LoopSignal(bool b) { Break = b; } }

public sealed partial class Session
{
    readonly Server server;
    public readonly SqliteConnection Db;
    public string Database = "master";
    bool nocount;
    long rowcount;
    object scopeIdentity;
    int trancount;
    bool statementTx; // the transaction of one statement that fires triggers, which the client is not told of
    string updated;   // in a trigger: the columns the firing UPDATE sets, as |a|b|, for UPDATE(column)
    long txId;
    static long txCounter;
    int schemaSeen = -1;
    readonly Dictionary<string, List<(string, SqlType)>> shapes = new(StringComparer.OrdinalIgnoreCase);

    public Session(Server server)
    {
        this.server = server;
        Db = server.Open(this);
    }

    // ---------- entry points ----------
    public void Batch(string sql, TdsWriter w)
    {
        var ctx = new Ctx();
        RunText(sql, ctx, w);
        FinishBatch(w);
    }

    void FinishBatch(TdsWriter w)
    {
        if (w.LastDone >= 0 && w.Buf.Length == w.LastDone + 13 && w.Buf.GetBuffer()[w.LastDone] == 0xFD)
        {
            var buf = w.Buf.GetBuffer();
            buf[w.LastDone + 1] &= 0xFE; // clear DONE_MORE on the last DONE
        }
        else w.Done(0xFD, 0, 0, 0);
    }

    public void Rpc(string proc, List<RpcParam> ps, TdsWriter w, bool last)
    {
        var ctx = new Ctx { DoneToken = 0xFF, Proc = proc };
        int status = 0;
        try
        {
            string p = proc.ToLowerInvariant();
            if (p.StartsWith("sys.")) p = p[4..];
            if (p.StartsWith("dbo.")) p = p[4..];
            if (p == "sp_executesql")
            {
                string stmt = ps.Count > 0 ? ps[0].Value as string : "";
                var missing = ps.Skip(2).FirstOrDefault(x => x.Default);
                if (missing != null)
                    throw new SqlError(8178, $"The parameterized query '({ps[1].Value}){stmt}' expects the parameter '{missing.Name}', which was not supplied.");
                foreach (var x in ps.Skip(2)) ctx.Vars[x.Name] = (x.Type, SqlType.ToStorage(x.Value, x.Type));
                RunText(stmt ?? "", ctx, w);
                foreach (var x in ps.Skip(2).Where(x => x.Output)) ReturnValue(w, x, ctx.Vars[x.Name].value);
            }
            else
            {
                var args = ps.Where(x => !x.Default).Select(x => (x.Name, (x.Type, SqlType.ToStorage(x.Value, x.Type)))).ToList();
                var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                status = CallProc(proc, args, ctx, w, outs);
                foreach (var x in ps.Where(x => x.Output)) ReturnValue(w, x, outs.TryGetValue(x.Name, out var v) ? v : null);
            }
        }
        catch (SqlError e) { WriteError(e, ctx, w); }
        catch (AbortSignal) { }
        w.ReturnStatus(status);
        w.Done(0xFE, last ? (ushort)0 : TdsWriter.DoneMore, 0, 0);
    }

    void ReturnValue(TdsWriter w, RpcParam p, object stored)
    {
        var t = (p.Type ?? SqlType.NVarCharMax).Wire();
        w.Byte(0xAC); w.UShort(0); w.BVarChar(p.Name); w.Byte(1); w.Int(0); w.UShort(0x0009);
        t.WriteTypeInfo(w); t.WriteValue(w, SqlType.FromStorage(stored, t));
    }

    public void TransactionRequest(TdsReader r, TdsWriter w)
    {
        int type = r.UShort();
        try
        {
            switch (type)
            {
                // The isolation-level byte of the begin request is read and dropped. SQL Server
                // applies that level to the new transaction, while here every transaction runs
                // under SQLite's own locking.
                case 5: r.Byte(); BeginTran(w); break;
                case 7: { r.TmName(); byte flags = r.End ? (byte)0 : r.Byte(); CommitTran(w, true); if ((flags & 1) != 0) BeginTran(w); break; }
                case 8:
                    {
                        string name = r.TmName(); byte flags = r.End ? (byte)0 : r.Byte();
                        RollbackTran(w, name, true); if ((flags & 1) != 0) BeginTran(w); break;
                    }
                case 9: Exec("SAVEPOINT " + Translator.Quote(r.TmName())); break;
                default: throw new SqlError(8525, "Distributed transactions are not supported by this server.");
            }
        }
        catch (SqlError e) { w.Error(e, TdsConnection.ServerName); w.Done(0xFD, TdsWriter.DoneError, 0, 0); return; }
        w.Done(0xFD, 0, 0, 0);
    }

    public void Reset(bool withTransaction)
    {
        if (withTransaction && trancount > 0) RollbackTran(null, null, true);
        using (var c = Db.CreateCommand())
        {
            c.CommandText = "SELECT name FROM temp.sqlite_master WHERE type = 'table'";
            var names = new List<string>();
            using (var rd = c.ExecuteReader()) while (rd.Read()) names.Add(rd.GetString(0));
            foreach (var n in names) Exec("DROP TABLE temp." + Translator.Quote(n));
        }
        nocount = false; scopeIdentity = null;
        if (withTransaction) server.Locks.ReleaseAll(this, false);
    }

    public void Close()
    {
        try { if (trancount > 0) Exec("ROLLBACK"); } catch { }
        server.Locks.ReleaseAll(this, false);
        Db.Dispose();
    }

    // ---------- transactions ----------
    void BeginTran(TdsWriter w)
    {
        if (trancount++ > 0) return;
        // SQL Server locks rows and pages as they are used. Here BEGIN IMMEDIATE takes SQLite's
        // write lock on the whole database file, so a second session that begins a transaction
        // waits, up to the 30-second busy timeout, until this one ends.
        Exec("BEGIN IMMEDIATE");
        txId = Interlocked.Increment(ref txCounter);
        w?.EnvChange(8, BitConverter.GetBytes(txId), Array.Empty<byte>());
    }

    void CommitTran(TdsWriter w, bool all)
    {
        if (trancount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (!all && trancount > 1) { trancount--; return; }
        Exec("COMMIT");
        trancount = 0;
        server.Locks.ReleaseAll(this, true);
        w?.EnvChange(9, Array.Empty<byte>(), BitConverter.GetBytes(txId));
    }

    void RollbackTran(TdsWriter w, string savepoint, bool all)
    {
        // Any name is treated as a savepoint. SQL Server also accepts the name given to the
        // outermost BEGIN TRANSACTION and then rolls everything back. Here such a name reaches
        // SQLite as an unknown savepoint and fails.
        if (!string.IsNullOrEmpty(savepoint)) { Exec("ROLLBACK TO " + Translator.Quote(savepoint)); return; }
        if (trancount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        try { Exec("ROLLBACK"); } catch (SqliteException) { }
        trancount = 0;
        server.Locks.ReleaseAll(this, true);
        if (!statementTx) w?.EnvChange(10, Array.Empty<byte>(), BitConverter.GetBytes(txId));
    }

    // ---------- running text ----------
    static readonly TSql160Parser Parser = new(true);

    public static TSqlScript Parse(string sql)
    {
        IList<ParseError> errs;
        TSqlScript script;
        lock (Parser) script = (TSqlScript)Parser.Parse(new StringReader(sql), out errs);
        if (errs.Count > 0)
            throw new SqlError(102, $"Incorrect syntax near line {errs[0].Line}: {errs[0].Message}", 15, true);
        return script;
    }

    public void RunText(string sql, Ctx ctx, TdsWriter w)
    {
        TSqlScript script;
        try { script = Parse(sql); }
        catch (SqlError e) { WriteError(e, ctx, w); return; }
        try
        {
            foreach (var b in script.Batches) ExecList(b.Statements, ctx, w);
        }
        catch (AbortSignal) { }
        catch (ReturnSignal) { }
    }

    void WriteError(SqlError e, Ctx ctx, TdsWriter w)
    {
        w.Error(e, TdsConnection.ServerName, ctx.Proc);
        w.Done(ctx.DoneToken, (ushort)(TdsWriter.DoneError | TdsWriter.DoneMore), 0, 0);
    }

    void ExecList(IList<TSqlStatement> list, Ctx ctx, TdsWriter w)
    {
        foreach (var s in list)
        {
            try { Exec(s, ctx, w); }
            catch (SqlError e)
            {
                WriteError(e, ctx, w);
                if (e.AbortsBatch) throw new AbortSignal();
            }
            catch (SqliteException e)
            {
                var se = Errors.Map(e, this);
                WriteError(se, ctx, w);
                if (se.AbortsBatch) throw new AbortSignal();
            }
        }
    }

    void Done(TdsWriter w, Ctx ctx, ushort curCmd, long count, bool counted)
    {
        w.Done(ctx.DoneToken, (ushort)(TdsWriter.DoneMore | (counted && !nocount ? TdsWriter.DoneCount : 0)), curCmd, counted ? count : 0);
    }

    // ---------- SQLite access ----------
    public int Exec(string sql)
    {
        using var c = Db.CreateCommand();
        c.CommandText = sql;
        return c.ExecuteNonQuery();
    }

    SqliteCommand Command(string sql, Translator tr, Ctx ctx)
    {
        var c = Db.CreateCommand();
        c.CommandText = sql;
        foreach (var v in tr.Variables)
        {
            // Some system functions return fixed values here. @@ERROR is always 0, where SQL
            // Server gives the number of the last error. @@SPID is 51 for every session, where SQL
            // Server gives each connection its own id. @@FETCH_STATUS is always -1, as if no fetch
            // had found a row.
            object val = v.ToLowerInvariant() switch
            {
                "@__rowcount" => rowcount, "@__scope_identity" or "@__identity" => scopeIdentity, "@__trancount" => (long)trancount,
                "@__error" => 0L, "@__dbname" => Database, "@__spid" => 51L, "@__version" => "Microsoft SQL Server 2008 R2 (SP3) - 10.50.6000 (stand-in on SQLite)",
                "@__servername" => TdsConnection.ServerName, "@__fetch_status" => -1L, "@__updated" => updated,
                _ => ctx.Vars.TryGetValue(v, out var x) ? x.value : throw new SqlError(137, $"Must declare the scalar variable \"{v}\".", 15, true),
            };
            c.Parameters.AddWithValue(v, val ?? DBNull.Value);
        }
        return c;
    }

    public object Scalar(string sql, Translator tr, Ctx ctx)
    {
        using var c = Command(sql, tr, ctx);
        var v = c.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    object Eval(ScalarExpression e, Ctx ctx)
    {
        if (e is VariableReference vr && ctx.Vars.TryGetValue(vr.Name, out var x)) return x.value;
        var tr = new Translator(e);
        return Scalar("SELECT " + tr.Render(e), tr, ctx);
    }

    bool Test(BooleanExpression b, Ctx ctx)
    {
        var tr = new Translator(b);
        return Scalar("SELECT CASE WHEN " + tr.Render(b) + " THEN 1 ELSE 0 END", tr, ctx) is long l && l == 1;
    }

    SqlType VarType(Ctx ctx, string name) => ctx.Vars.TryGetValue(name, out var v) ? v.type : null;

    /// <summary>The declared columns of a table, view or temp table (by its quoted SQLite name).</summary>
    public List<(string, SqlType)> TableColumns(string quoted)
    {
        if (schemaSeen != Server.SchemaVersion) { shapes.Clear(); schemaSeen = Server.SchemaVersion; }
        if (shapes.TryGetValue(quoted, out var cols)) return cols;
        cols = new List<(string, SqlType)>();
        bool catalog = quoted.StartsWith("\"sys.") || quoted.StartsWith("\"INFORMATION_SCHEMA.");
        using (var c = Db.CreateCommand())
        {
            c.CommandText = $"SELECT name, type FROM pragma_table_info({Lit(Translator.Unquote(quoted))})";
            using var r = c.ExecuteReader();
            while (r.Read())
            {
                string n = r.GetString(0), t = r.IsDBNull(1) ? "" : r.GetString(1);
                SqlType st = catalog ? (Catalog.CatalogColumnTypes.TryGetValue(n, out var ct) ? ct : null) : t == "" ? null : Catalog.CachedType(t);
                cols.Add((n, st));
            }
        }
        shapes[quoted] = cols;
        if (!catalog && cols.Any(c => c.Item2 == null)) TypeViewColumns(quoted, cols);
        return cols;
    }

    public string IdentityColumn(string quoted)
    {
        using var c = Db.CreateCommand();
        c.CommandText = $"SELECT name FROM pragma_table_info({Lit(Translator.Unquote(quoted))}) WHERE pk = 1 AND type IN ('INTEGER', 'integer')";
        return c.ExecuteScalar() as string;
    }

    /// <summary>Types a view's computed columns from its T-SQL definition.</summary>
    void TypeViewColumns(string quoted, List<(string, SqlType)> cols)
    {
        using var c = Db.CreateCommand();
        c.CommandText = "SELECT definition FROM __views WHERE name = $n COLLATE NOCASE";
        c.Parameters.AddWithValue("$n", Translator.Unquote(quoted));
        if (c.ExecuteScalar() is not string def) return;
        try
        {
            var view = Parse(def).Batches.SelectMany(b => b.Statements).OfType<ViewStatementBody>().First();
            var typed = new TypeInfer(this, _ => null).Columns(view.SelectStatement);
            for (int i = 0; i < cols.Count && i < typed.Count; i++)
                if (cols[i].Item2 == null) cols[i] = (cols[i].Item1, typed[i].type);
        }
        catch (Exception) { }
    }

    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

    // ---------- statements ----------
    void Exec(TSqlStatement s, Ctx ctx, TdsWriter w)
    {
        switch (s)
        {
            case SelectStatement sel: Select(sel, ctx, w); break;
            case InsertStatement ins: Dml(ins, ins.InsertSpecification, ctx, w); break;
            case UpdateStatement up: Dml(up, up.UpdateSpecification, ctx, w); break;
            case DeleteStatement del: Dml(del, del.DeleteSpecification, ctx, w); break;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    var t = Catalog.CachedType(TokenText(d.DataType));
                    ctx.Vars[d.VariableName.Value] = (t, d.Value == null ? null : Coerce(Eval(d.Value, ctx), t));
                }
                break;
            case SetVariableStatement sv: SetVar(sv, ctx); break;
            case IfStatement ifs:
                if (Test(ifs.Predicate, ctx)) Exec(ifs.ThenStatement, ctx, w);
                else if (ifs.ElseStatement != null) Exec(ifs.ElseStatement, ctx, w);
                break;
            case WhileStatement ws:
                while (Test(ws.Predicate, ctx))
                {
                    try { Exec(ws.Statement, ctx, w); }
                    catch (LoopSignal l) { if (l.Break) break; }
                }
                break;
            case BreakStatement: throw new LoopSignal(true);
            case ContinueStatement: throw new LoopSignal(false);
            case BeginEndBlockStatement be: ExecList(be.StatementList.Statements, ctx, w); break;
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) nocount = ps.IsOn;
                if ((ps.Options & SetOptions.FmtOnly) != 0) fmtOnly = ps.IsOn;
                break;
            // These statements are accepted and do nothing, though each takes effect in SQL
            // Server. USE does not switch the database, SET ROWCOUNT does not cap rows, and SET
            // IDENTITY_INSERT does not control explicit identity values. Isolation levels and the
            // other ON/OFF options are also ignored.
            case SetIdentityInsertStatement: case SetTransactionIsolationLevelStatement: case SetOnOffStatement: case UseStatement:
            case SetCommandStatement: case SetRowCountStatement: break;
            case ReturnStatement rs: throw new ReturnSignal(rs.Expression == null ? 0L : Eval(rs.Expression, ctx));
            case RaiseErrorStatement re: RaiseError(re, ctx, w); break;
            case ThrowStatement th:
                // THROW without arguments is refused here. In SQL Server, inside a CATCH block, it
                // re-raises the caught error.
                if (th.ErrorNumber == null) throw new SqlError(50000, "THROW without arguments is not supported by the stand-in.");
                // The state argument of THROW is never evaluated, while SQL Server sends it with
                // the error.
                throw new SqlError((int)Convert.ToInt64(Eval(th.ErrorNumber, ctx)), Convert.ToString(Eval(th.Message, ctx)));
            case PrintStatement pr:
                w.Error(new SqlError(0, Convert.ToString(Eval(pr.Expression, ctx)) ?? "", 0), TdsConnection.ServerName, ctx.Proc, 1, true);
                break;
            case BeginTransactionStatement: BeginTran(w); break;
            case CommitTransactionStatement: CommitTran(w, false); break;
            case RollbackTransactionStatement rb: RollbackTran(w, rb.Name?.Identifier?.Value, true); break;
            case SaveTransactionStatement sv2: Exec("SAVEPOINT " + Translator.Quote(sv2.Name.Identifier.Value)); break;
            case ExecuteStatement ex: Execute(ex, ctx, w); break;
            case InsertBulkStatement ib: InsertBulk(ib); Done(w, ctx, 0, 0, false); break;
            case TruncateTableStatement tt: Exec("DELETE FROM " + Translator.TableName(tt.TableName)); break;
            default: Ddl(s, ctx, w); break;
        }
    }

    public static string TokenText(TSqlFragment f) =>
        string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));

    static object Coerce(object v, SqlType t)
    {
        if (v == null || t == null) return v;
        if (t.IsInteger || t.Name == "bit") return v is double d ? (long)Math.Truncate(d) : v is string s && long.TryParse(s, out var l) ? l : v;
        if (t.IsString) return v is string ? v : Convert.ToString(SqlType.FromStorage(v, new SqlType("nvarchar", -1)));
        if (t.Name is "float" or "real" or "decimal" or "numeric" or "money") return v is long l2 ? (double)l2 : v;
        return v;
    }

    void SetVar(SetVariableStatement sv, Ctx ctx)
    {
        string name = sv.Variable.Name;
        if (!ctx.Vars.TryGetValue(name, out var cur)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15, true);
        object v = Eval(sv.Expression, ctx);
        v = Compound(sv.AssignmentKind, cur.value, v);
        ctx.Vars[name] = (cur.type, Coerce(v, cur.type));
    }

    static object Compound(AssignmentKind k, object cur, object v)
    {
        if (k == AssignmentKind.Equals) return v;
        if (cur == null || v == null) return null;
        if (k == AssignmentKind.AddEquals) return cur is string a ? a + Convert.ToString(v) : cur is long l && v is long m ? l + m : Convert.ToDouble(cur) + Convert.ToDouble(v);
        double x = Convert.ToDouble(cur), y = Convert.ToDouble(v);
        return k switch { AssignmentKind.SubtractEquals => x - y, AssignmentKind.MultiplyEquals => x * y, AssignmentKind.DivideEquals => x / y, _ => v };
    }

    void RaiseError(RaiseErrorStatement re, Ctx ctx, TdsWriter w)
    {
        object first = Eval(re.FirstParameter, ctx);
        int number = first is long n ? (int)n : 50000;
        // A numeric message id gives the text "Error n". SQL Server instead uses the message
        // registered for that number in sys.messages. No check is made here that the number
        // exists.
        string msg = first is long ? $"Error {number}" : Convert.ToString(first);
        var args = re.OptionalParameters.Select(p => Eval(p, ctx)).ToList();
        int ai = 0;
        // Each placeholder is replaced by its argument's invariant text. Width, precision and
        // flags are dropped, where SQL Server pads %5d to five characters. %x and %o do not print
        // hexadecimal or octal. Placeholders beyond the given arguments are left as written.
        msg = System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*[0-9]*(?:\\.[0-9]+)?[hl]?[sdiuxXo]", m => ai < args.Count ? Convert.ToString(args[ai++], System.Globalization.CultureInfo.InvariantCulture) : m.Value);
        int sev = (int)Convert.ToInt64(Eval(re.SecondParameter, ctx));
        int state = (int)Convert.ToInt64(Eval(re.ThirdParameter, ctx));
        var e = new SqlError(number, msg, sev) { State = (byte)state };
        if (sev <= 10) { w.Error(e, TdsConnection.ServerName, ctx.Proc, 1, true); return; }
        throw e;
    }

    // ---------- SELECT ----------
    void Select(SelectStatement sel, Ctx ctx, TdsWriter w)
    {
        var qs = sel.QueryExpression as QuerySpecification;
        if (qs != null && qs.SelectElements.Any(e => e is SelectSetVariable)) { AssignSelect(sel, qs, ctx); return; }
        if (sel.Into != null) throw new SqlError(40000, "SELECT ... INTO is not supported by the stand-in.", 16, true);
        var tr = new Translator(sel);
        int last = sel.LastTokenIndex;
        // The OPTION clause is cut off before the query reaches SQLite, so hints such as RECOMPILE
        // or MAXDOP have no effect.
        if (sel.OptimizerHints.Count > 0) // OPTION (...) query hints: left out
            for (last = sel.OptimizerHints[0].FirstTokenIndex; last > sel.FirstTokenIndex && sel.ScriptTokenStream[last].TokenType != TSqlTokenType.Option; last--) { }
        string sql = tr.Render(sel.FirstTokenIndex, last == sel.LastTokenIndex ? last : last - 1).Trim().TrimEnd(';');
        var infer = new TypeInfer(this, n => VarType(ctx, n));
        List<(string, SqlType)> cols = null;
        try { cols = infer.Columns(sel); } catch (Exception) { }
        Query(sql, tr, ctx, cols, w);
    }

    void Query(string sql, Translator tr, Ctx ctx, List<(string name, SqlType type)> inferred, TdsWriter w)
    {
        using var c = Command(sql, tr, ctx);
        using var r = c.ExecuteReader();
        int n = r.FieldCount;
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(row);
        }
        var cols = new List<(string, SqlType)>();
        for (int i = 0; i < n; i++)
        {
            SqlType t = inferred != null && inferred.Count == n ? inferred[i].type : null;
            if (t == null)
            {
                string decl = null;
                try { decl = r.GetDataTypeName(i); } catch { }
                var first = rows.Select(x => x[i]).FirstOrDefault(x => x != null);
                if (!string.IsNullOrEmpty(decl) && decl is not ("INTEGER" or "REAL" or "TEXT" or "BLOB") || decl == "INTEGER" && first is not double)
                {
                    t = Catalog.CachedType(decl);
                    // Without an inferred type, the declared precision, length and byte width are
                    // ignored, while SQL Server reports the declared type. A decimal column is
                    // reported as decimal(38,4). A char, varchar or nchar column becomes
                    // nvarchar(max), and any other string type its max form.
                    if (t.IsDecimal) t = new SqlType(t.Name, 0, 38, 4);
                    else if (t.IsString) t = new SqlType(t.Name.Contains("char") ? "nvarchar" : t.Name, -1);
                }
                else t = SqlType.OfValue(first) ?? SqlType.Int;
            }
            string name = inferred != null && inferred.Count == n && inferred[i].name != null ? inferred[i].name : r.GetName(i);
            cols.Add((name, t.Wire()));
        }
        w.ColMetadata(cols);
        if (fmtOnly) rows.Clear(); // SET FMTONLY ON: the columns only
        foreach (var row in rows)
        {
            w.Byte(0xD1);
            for (int i = 0; i < n; i++) cols[i].Item2.WriteValue(w, SqlType.FromStorage(row[i], cols[i].Item2));
        }
        rowcount = rows.Count;
        Done(w, ctx, 0xC1, rows.Count, true);
    }

    void AssignSelect(SelectStatement sel, QuerySpecification qs, Ctx ctx)
    {
        var tr = new Translator(sel);
        var sets = qs.SelectElements.OfType<SelectSetVariable>().ToList();
        var exprs = sets.Select(x => tr.Render(x.Expression)).ToList();
        // the SELECT with the assignments replaced by their expressions
        var sb = new StringBuilder("SELECT ");
        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
        sb.Append(string.Join(", ", exprs));
        int from = qs.FromClause?.FirstTokenIndex ?? qs.WhereClause?.FirstTokenIndex ?? -1;
        if (from >= 0) sb.Append(' ').Append(tr.Render(from, qs.LastTokenIndex));
        if (qs.TopRowFilter != null) sb.Append(" LIMIT (").Append(tr.Render(qs.TopRowFilter.Expression)).Append(')');
        using var c = Command(sb.ToString(), tr, ctx);
        using var r = c.ExecuteReader();
        long count = 0;
        while (r.Read())
        {
            count++;
            for (int i = 0; i < sets.Count; i++)
            {
                string name = sets[i].Variable.Name;
                if (!ctx.Vars.TryGetValue(name, out var cur)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15, true);
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                ctx.Vars[name] = (cur.type, Coerce(Compound(sets[i].AssignmentKind, cur.value, v), cur.type));
            }
        }
        rowcount = count;
    }

    // ---------- INSERT / UPDATE / DELETE ----------
    void Dml(TSqlStatement stmt, DataModificationSpecification spec, Ctx ctx, TdsWriter w)
    {
        var tr = new Translator(stmt);
        string sql, target = null;
        ushort cmd;
        switch (spec)
        {
            case InsertSpecification ins:
                {
                    cmd = 0xC3;
                    target = tr.Render(ins.Target).Trim();
                    var sb = new StringBuilder("INSERT INTO ").Append(target);
                    if (ins.Columns.Count > 0) sb.Append(" (").Append(string.Join(", ", ins.Columns.Select(c => Translator.Quote(c.MultiPartIdentifier.Identifiers[^1].Value)))).Append(')');
                    // INSERT without a column list fills every column but the identity one, as SQL Server does.
                    else if (ins.InsertSource is ValuesInsertSource { IsDefaultValues: false } && ins.Target is NamedTableReference it
                        && IdentityColumn(Translator.TableName(it.SchemaObject)) is string idc)
                    {
                        using var ci = Db.CreateCommand();
                        ci.CommandText = $"SELECT name FROM pragma_table_info({Lit(Translator.Unquote(Translator.TableName(it.SchemaObject)))}) WHERE name <> {Lit(idc)} ORDER BY cid";
                        var cols = new List<string>();
                        using (var r = ci.ExecuteReader()) while (r.Read()) cols.Add(Translator.Quote(r.GetString(0)));
                        sb.Append(" (").Append(string.Join(", ", cols)).Append(')');
                    }
                    if (ins.InsertSource is ValuesInsertSource { IsDefaultValues: true }) sb.Append(" DEFAULT VALUES");
                    else if (ins.InsertSource is ExecuteInsertSource) throw new SqlError(40000, "INSERT ... EXEC is not supported by the stand-in.", 16, true);
                    else sb.Append(' ').Append(tr.Render(ins.InsertSource));
                    sql = sb.ToString();
                    break;
                }
            case UpdateSpecification up:
                {
                    cmd = 0xC5;
                    sql = up.FromClause == null ? PlainDml(tr, stmt, spec) : UpdateFrom(tr, up);
                    break;
                }
            case DeleteSpecification del:
                {
                    cmd = 0xC4;
                    sql = del.FromClause == null ? PlainDml(tr, stmt, spec) : DeleteFrom(tr, del);
                    break;
                }
            default: throw new SqlError(40000, "Unsupported statement.");
        }
        if (stmt is InsertStatement { WithCtesAndXmlNamespaces: not null } ist) sql = tr.Render(ist.WithCtesAndXmlNamespaces) + " " + sql;
        if (spec.OutputIntoClause != null) { OutputInto(sql, tr, spec, ctx, w, cmd); return; }
        if (spec.OutputClause != null) { Output(sql, tr, spec, ctx, w); return; }
        // Only UPDATE and DELETE fire triggers here. An INSERT runs without its triggers, as does
        // any statement with an OUTPUT clause, since those returned above. SQL Server fires
        // triggers in both cases.
        if (spec is UpdateDeleteSpecificationBase ud && (ud.FromClause != null ? Target(ud.Target, ud.FromClause).table : ud.Target is NamedTableReference tt ? Translator.TableName(tt.SchemaObject) : null) is string table
            && TriggersOn(table, spec is UpdateSpecification ? TriggerActionType.Update : TriggerActionType.Delete) is { Count: > 0 } trigs)
        { Triggered(sql, tr, ud, table, trigs, ctx, w, cmd); return; }
        using var c = Command(sql, tr, ctx);
        int n = c.ExecuteNonQuery();
        rowcount = n;
        if (spec is InsertSpecification { Target: NamedTableReference nt } && n > 0 && IdentityColumn(Translator.TableName(nt.SchemaObject)) != null)
        {
            using var c2 = Db.CreateCommand();
            c2.CommandText = "SELECT last_insert_rowid()";
            scopeIdentity = c2.ExecuteScalar();
        }
        Done(w, ctx, cmd, n, true);
    }

    /// <summary>OUTPUT inserted.x / deleted.x (without INTO) as SQLite's RETURNING.</summary>
    void Output(string sql, Translator tr, DataModificationSpecification spec, Ctx ctx, TdsWriter w)
    {
        var target = spec switch { InsertSpecification i => i.Target, UpdateSpecification u => u.Target, DeleteSpecification d => d.Target, _ => null };
        var cols = target is NamedTableReference nt ? TableColumns(Translator.TableName(nt.SchemaObject)) : new();
        var exprs = new List<string>(); var types = new List<(string, SqlType)>();
        foreach (var e in spec.OutputClause.SelectColumns.OfType<SelectScalarExpression>())
        {
            string name = e.ColumnName?.Value ?? (e.Expression as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers[^1].Value ?? "";
            // With the prefixes stripped, both inserted.x and deleted.x read SQLite's RETURNING
            // values, which are the row after the change. For an UPDATE, SQL Server gives the old
            // value for deleted.x.
            string x = System.Text.RegularExpressions.Regex.Replace(tr.Render(e.Expression), "\"(inserted|deleted)\"\\s*\\.", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            exprs.Add(x + " AS " + Translator.Quote(name));
            types.Add((name, e.Expression is ColumnReferenceExpression ? cols.FirstOrDefault(c => c.Item1.Equals(name, StringComparison.OrdinalIgnoreCase)).Item2 : null));
        }
        Query(sql + " RETURNING " + string.Join(", ", exprs), tr, ctx, types, w);
    }

    /// <summary>OUTPUT ... INTO a table: the statement's RETURNING rows, inserted into that table.</summary>
    void OutputInto(string sql, Translator tr, DataModificationSpecification spec, Ctx ctx, TdsWriter w, ushort cmd)
    {
        var into = spec.OutputIntoClause;
        // As in Output, deleted.x in an UPDATE writes the new value into the target table, not the
        // old value SQL Server would write.
        var exprs = into.SelectColumns.OfType<SelectScalarExpression>().Select(e =>
            System.Text.RegularExpressions.Regex.Replace(tr.Render(e.Expression), "\"(inserted|deleted)\"\\s*\\.", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase)).ToList();
        var rows = new List<object[]>();
        using (var c = Command(sql + " RETURNING " + string.Join(", ", exprs), tr, ctx))
        using (var r = c.ExecuteReader())
            while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
        string table = tr.Render(into.IntoTable).Trim();
        string cols = into.IntoTableColumns.Count > 0 ? " (" + string.Join(", ", into.IntoTableColumns.Select(c => Translator.Quote(c.MultiPartIdentifier.Identifiers[^1].Value))) + ")" : "";
        foreach (var row in rows)
        {
            using var c = Db.CreateCommand();
            c.CommandText = $"INSERT INTO {table}{cols} VALUES ({string.Join(", ", row.Select((_, i) => "$o" + i))})";
            for (int i = 0; i < row.Length; i++) c.Parameters.AddWithValue("$o" + i, row[i] ?? DBNull.Value);
            c.ExecuteNonQuery();
        }
        rowcount = rows.Count;
        Done(w, ctx, cmd, rows.Count, true);
    }

    /// <summary>The triggers of a table (by its quoted name) that an UPDATE or DELETE fires.</summary>
    List<CreateTriggerStatement> TriggersOn(string table, TriggerActionType action)
    {
        using var c = Db.CreateCommand();
        c.CommandText = "SELECT definition FROM __triggers WHERE tbl = $t ORDER BY rowid";
        c.Parameters.AddWithValue("$t", Translator.Unquote(table));
        var list = new List<CreateTriggerStatement>();
        using (var r = c.ExecuteReader()) while (r.Read()) list.AddRange(Parse(r.GetString(0)).Batches.SelectMany(b => b.Statements).OfType<CreateTriggerStatement>());
        return list.Where(t => t.TriggerActions.Any(a => a.TriggerActionType == action)).ToList();
    }

    /// <summary>An UPDATE or DELETE that fires triggers: a SQLite trigger of the session copies the old and new rows
    /// into the temp tables deleted and inserted (and, for INSTEAD OF, skips the change); then the triggers' T-SQL
    /// runs. The statement has a transaction of its own when the client has none; a ROLLBACK in a trigger ends the
    /// batch with error 3609, as in SQL Server.</summary>
    void Triggered(string sql, Translator tr, UpdateDeleteSpecificationBase spec, string table, List<CreateTriggerStatement> trigs, Ctx ctx, TdsWriter w, ushort cmd)
    {
        bool update = spec is UpdateSpecification, instead = trigs.Any(t => t.TriggerType == TriggerType.InsteadOf), own = trancount == 0;
        var cols = TableColumns(table).Select(c => Translator.Quote(c.Item1)).ToList();
        string list = string.Join(", ", cols), old = string.Join(", ", cols.Select(c => "OLD." + c)), nw = string.Join(", ", cols.Select(c => "NEW." + c));
        if (own) { Exec("BEGIN IMMEDIATE"); trancount = 1; statementTx = true; }
        int n;
        try
        {
            // a row changed twice in one statement (by a date or rowversion trigger) keeps its first old and last new values
            Exec($"CREATE TEMP TABLE \"deleted\" AS SELECT {list} FROM {table} WHERE 0; CREATE TEMP TABLE \"inserted\" AS SELECT {list} FROM {table} WHERE 0; " +
                 $"CREATE TEMP TRIGGER \"__capture\" {(instead ? "BEFORE" : "AFTER")} {(update ? "UPDATE" : "DELETE")} ON {table} BEGIN " +
                 $"INSERT OR IGNORE INTO \"deleted\" (rowid, {list}) VALUES (OLD.rowid, {old}); " +
                 (update ? $"INSERT OR REPLACE INTO \"inserted\" (rowid, {list}) VALUES (NEW.rowid, {nw}); " : "") + (instead ? "SELECT RAISE(IGNORE); " : "") + "END");
            using (var c = Command(sql, tr, ctx)) n = c.ExecuteNonQuery();
            Exec("DROP TRIGGER temp.\"__capture\"");
            updated = "|" + (spec is UpdateSpecification up ? string.Join("|", up.SetClauses.OfType<AssignmentSetClause>().Where(s => s.Column != null)
                .Select(s => s.Column.MultiPartIdentifier.Identifiers[^1].Value.ToLowerInvariant())) + "|" : "");
            foreach (var t in trigs)
            {
                try { ExecList(t.StatementList.Statements, new Ctx { DoneToken = 0xFF, Proc = t.Name.BaseIdentifier.Value }, w); }
                catch (ReturnSignal) { }
                if (trancount == 0) throw new SqlError(3609, "The transaction ended in the trigger. The batch has been aborted.", 16, true);
            }
        }
        catch (Exception) when (own && trancount > 0) { RollbackTran(null, null, true); throw; }
        finally
        {
            updated = null; statementTx = false;
            Exec("DROP TRIGGER IF EXISTS temp.\"__capture\"; DROP TABLE IF EXISTS temp.\"deleted\"; DROP TABLE IF EXISTS temp.\"inserted\"");
        }
        if (own) { Exec("COMMIT"); trancount = 0; }
        rowcount = n;
        Done(w, ctx, cmd, n, true);
    }

    string PlainDml(Translator tr, TSqlStatement stmt, DataModificationSpecification spec)
    {
        string sql = tr.Render(spec.FirstTokenIndex, spec.LastTokenIndex).Trim();
        if (spec is DeleteSpecification && !System.Text.RegularExpressions.Regex.IsMatch(sql, @"^DELETE\s+FROM\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            sql = "DELETE FROM " + sql.Substring(6).TrimStart();
        if (spec.TopRowFilter != null) throw new SqlError(40000, "UPDATE/DELETE TOP is not supported by the stand-in.", 16, true);
        return sql;
    }

    /// <summary>The table a target name stands for in a FROM clause (its alias or its name), and that reference.</summary>
    static (string table, string alias) Target(TableReference target, FromClause from)
    {
        string name = target is NamedTableReference n ? n.SchemaObject.BaseIdentifier.Value : null;
        foreach (var t in Flatten(from.TableReferences))
            if (t is NamedTableReference nt && ((nt.Alias?.Value ?? nt.SchemaObject.BaseIdentifier.Value).Equals(name, StringComparison.OrdinalIgnoreCase)))
                return (Translator.TableName(nt.SchemaObject), Translator.Quote(nt.Alias?.Value ?? nt.SchemaObject.BaseIdentifier.Value));
        return (Translator.TableName(((NamedTableReference)target).SchemaObject), null);
    }

    static IEnumerable<TableReference> Flatten(IEnumerable<TableReference> refs)
    {
        foreach (var r in refs)
        {
            if (r is JoinTableReference j) { foreach (var x in Flatten(new[] { j.FirstTableReference, j.SecondTableReference })) yield return x; }
            else if (r is JoinParenthesisTableReference jp) { foreach (var x in Flatten(new[] { jp.Join })) yield return x; }
            else yield return r;
        }
    }

    static string FromText(Translator tr, FromClause from, string extraTable) =>
        "FROM " + (extraTable != null ? extraTable + ", " : "") + string.Join(", ", from.TableReferences.Select(tr.Render));

    string UpdateFrom(Translator tr, UpdateSpecification up)
    {
        var (table, alias) = Target(up.Target, up.FromClause);
        string rid = (alias ?? table) + ".rowid";
        var sets = up.SetClauses.OfType<AssignmentSetClause>().ToList();
        if (sets.Any(s => s.Column == null)) throw new SqlError(40000, "SET @variable in UPDATE is not supported by the stand-in.", 16, true);
        var inner = new StringBuilder("SELECT ").Append(rid).Append(" AS __rid");
        for (int i = 0; i < sets.Count; i++) inner.Append(", (").Append(tr.Render(sets[i].NewValue)).Append(") AS __v").Append(i);
        inner.Append(' ').Append(FromText(tr, up.FromClause, alias == null ? table : null));
        if (up.WhereClause != null) inner.Append(' ').Append(tr.Render(up.WhereClause));
        var sb = new StringBuilder("UPDATE ").Append(table).Append(" SET ");
        sb.Append(string.Join(", ", sets.Select((s, i) => Translator.Quote(s.Column.MultiPartIdentifier.Identifiers[^1].Value) + " = __u.__v" + i)));
        sb.Append(" FROM (").Append(inner).Append(") AS __u WHERE ").Append(table).Append(".rowid = __u.__rid");
        return sb.ToString();
    }

    string DeleteFrom(Translator tr, DeleteSpecification del)
    {
        var (table, alias) = Target(del.Target, del.FromClause);
        var sb = new StringBuilder("DELETE FROM ").Append(table).Append(" WHERE rowid IN (SELECT ").Append(alias ?? table).Append(".rowid ");
        sb.Append(FromText(tr, del.FromClause, alias == null ? table : null));
        if (del.WhereClause != null) sb.Append(' ').Append(tr.Render(del.WhereClause));
        return sb.Append(')').ToString();
    }

    // ---------- EXEC ----------
    void Execute(ExecuteStatement ex, Ctx ctx, TdsWriter w)
    {
        var spec = ex.ExecuteSpecification;
        switch (spec.ExecutableEntity)
        {
            case ExecutableStringList sl:
                {
                    string text = string.Concat(sl.Strings.Select(x => Convert.ToString(Eval(x, ctx))));
                    var inner = new Ctx { DoneToken = ctx.DoneToken, Proc = ctx.Proc };
                    ExecNested(text, inner, w);
                    break;
                }
            case ExecutableProcedureReference pr:
                {
                    string name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
                    var args = new List<(string, (SqlType, object))>();
                    foreach (var p in pr.Parameters)
                    {
                        object v = p.ParameterValue is ColumnReferenceExpression cre && cre.ColumnType == ColumnType.Regular
                            ? TokenText(cre) : Eval(p.ParameterValue, ctx);
                        SqlType t = p.ParameterValue is VariableReference vr ? VarType(ctx, vr.Name) : null;
                        args.Add((p.Variable?.Name ?? "", (t, v)));
                    }
                    var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    int status = CallProc(name, args, ctx, w, outs);
                    foreach (var p in pr.Parameters.Where(p => p.IsOutput && p.ParameterValue is VariableReference))
                    {
                        var vn = ((VariableReference)p.ParameterValue).Name;
                        if (p.Variable != null && outs.TryGetValue(p.Variable.Name, out var ov) && ctx.Vars.TryGetValue(vn, out var cur)) ctx.Vars[vn] = (cur.type, ov);
                    }
                    if (spec.Variable != null && ctx.Vars.TryGetValue(spec.Variable.Name, out var rv)) ctx.Vars[spec.Variable.Name] = (rv.type, (long)status);
                    break;
                }
        }
    }

    void ExecNested(string text, Ctx inner, TdsWriter w)
    {
        var script = Parse(text);
        foreach (var b in script.Batches)
            try { ExecList(b.Statements, inner, w); } catch (ReturnSignal) { }
    }

    /// <summary>Calls a system procedure the stand-in knows, or a procedure that db/ defined. Returns its return status.</summary>
    int CallProc(string name, List<(string name, (SqlType type, object value) v)> args, Ctx outer, TdsWriter w, Dictionary<string, object> outs)
    {
        string p = name.ToLowerInvariant();
        int dot = p.LastIndexOf('.');
        if (dot >= 0) { p = p[(dot + 1)..]; name = name[(name.LastIndexOf('.') + 1)..]; }
        object Arg(string n, int pos) => args.FirstOrDefault(a => a.name.Equals(n, StringComparison.OrdinalIgnoreCase)).v.value
                                         ?? (pos < args.Count && args[pos].name == "" ? args[pos].v.value : null);
        switch (p)
        {
            case "sp_executesql":
                {
                    var ctx = new Ctx { DoneToken = 0xFF, Proc = outer.Proc };
                    string stmt = Convert.ToString(Arg("@stmt", 0));
                    foreach (var a in args.Skip(2)) if (a.name != "") ctx.Vars[a.name] = (a.v.type, a.v.value);
                    var decl = Convert.ToString(Arg("@params", 1)) ?? "";
                    foreach (var d in decl.Split(',', StringSplitOptions.RemoveEmptyEntries))
                    {
                        var parts = d.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length == 2)
                        {
                            var t = Catalog.CachedType(parts[1].Replace("OUTPUT", "", StringComparison.OrdinalIgnoreCase).Replace(" OUT", "", StringComparison.OrdinalIgnoreCase).Trim());
                            ctx.Vars[parts[0]] = (t, ctx.Vars.TryGetValue(parts[0], out var ev) ? Coerce(ev.value, t) : null);
                        }
                    }
                    ExecNested(stmt, ctx, w);
                    foreach (var kv in ctx.Vars) outs[kv.Key] = kv.Value.value;
                    return 0;
                }
            case "sp_tablecollations_100": case "sp_tablecollations_90":
                TableCollations(Convert.ToString(Arg("@object", 0)), w);
                return 0;
            case "sp_getapplock":
                {
                    // @LockMode is never read, so every lock here is exclusive. SQL Server also
                    // grants Shared, Update and intent modes that can be held together. With no
                    // open transaction, a lock owned by Transaction is kept as a session lock
                    // here, while SQL Server refuses it.
                    string owner = Convert.ToString(Arg("@LockOwner", 2)) ?? "Transaction";
                    // A negative or missing timeout becomes a 30-second wait in Get. In SQL
                    // Server, -1 waits without limit.
                    int timeout = Arg("@LockTimeout", 3) is long lt ? (int)lt : -1;
                    return server.Locks.Get(this, Convert.ToString(Arg("@Resource", 0)), owner.Equals("Transaction", StringComparison.OrdinalIgnoreCase) && trancount > 0, timeout);
                }
            case "sp_rename":
                {
                    var parts = (Convert.ToString(Arg("@objname", 0)) ?? "").Split('.').Select(x => Translator.Unquote(x.Trim())).Where(x => x != "dbo").ToList();
                    string to = Translator.Unquote(Convert.ToString(Arg("@newname", 1)) ?? ""), kind = (Convert.ToString(Arg("@objtype", 2)) ?? "").ToUpperInvariant();
                    // Only column and table renames are carried out. An index or other object
                    // type, or the name of a view or procedure, is left as it is and still returns
                    // 0. SQL Server renames it.
                    if (kind == "COLUMN" && parts.Count >= 2) Exec($"ALTER TABLE {Translator.Quote(parts[^2])} RENAME COLUMN {Translator.Quote(parts[^1])} TO {Translator.Quote(to)}");
                    else if (kind is "" or "OBJECT")
                    {
                        using var c = Db.CreateCommand();
                        c.CommandText = "SELECT name FROM sqlite_master WHERE name = $n COLLATE NOCASE AND type = 'table'";
                        c.Parameters.AddWithValue("$n", parts[^1]);
                        if (c.ExecuteScalar() is string from)
                        {
                            // As in SQL Server, foreign keys follow the table and views keep naming the old name
                            // (legacy_alter_table leaves views as they are); the table's own "table$..." indexes and
                            // date triggers go with it under its new name.
                            c.CommandText = "SELECT type, name, sql FROM sqlite_master WHERE tbl_name = $n AND type IN ('index', 'trigger') AND sql IS NOT NULL AND substr(name, 1, length($n) + 1) = $n || '$'";
                            c.Parameters["$n"].Value = from;
                            var own = new List<(string type, string name, string sql)>();
                            using (var r = c.ExecuteReader()) while (r.Read()) own.Add((r.GetString(0), r.GetString(1), r.GetString(2)));
                            foreach (var o in own) Exec($"DROP {o.type} {Translator.Quote(o.name)}");
                            Exec($"PRAGMA legacy_alter_table = ON; ALTER TABLE {Translator.Quote(from)} RENAME TO {Translator.Quote(to)}; PRAGMA legacy_alter_table = OFF");
                            foreach (var o in own)
                                Exec(o.sql.Replace(Translator.Quote(o.name), Translator.Quote(to + o.name[from.Length..])).Replace(Translator.Quote(from), Translator.Quote(to)));
                        }
                    }
                    Interlocked.Increment(ref Server.SchemaVersion);
                    return 0;
                }
            case "sp_releaseapplock":
                // Releasing a lock this session does not hold still returns 0. SQL Server returns
                // -999 and reports an error.
                server.Locks.Release(this, Convert.ToString(Arg("@Resource", 0)));
                return 0;
        }
        var proc = LoadProc(name) ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.", 16, true);
        var pc = new Ctx { DoneToken = 0xFF, Proc = name };
        var pars = proc.Parameters;
        for (int i = 0; i < pars.Count; i++)
        {
            var pp = pars[i];
            var t = Catalog.CachedType(TokenText(pp.DataType));
            string pn = pp.VariableName.Value;
            var given = args.FirstOrDefault(a => a.name.Equals(pn, StringComparison.OrdinalIgnoreCase));
            object v;
            if (given.name != null) v = given.v.value;
            else if (i < args.Count && args[i].name == "") v = args[i].v.value;
            else if (pp.Value != null) v = Eval(pp.Value, outer);
            else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.", 16, true);
            pc.Vars[pn] = (t, Coerce(v, t));
        }
        int status = 0;
        try { ExecList(proc.StatementList.Statements, pc, w); }
        catch (ReturnSignal r) { status = r.Value is long l ? (int)l : 0; }
        foreach (var kv in pc.Vars) outs[kv.Key] = kv.Value.value;
        return status;
    }

    ProcedureStatementBody LoadProc(string name)
    {
        using var c = Db.CreateCommand();
        c.CommandText = "SELECT definition FROM __procs WHERE name = $n COLLATE NOCASE";
        c.Parameters.AddWithValue("$n", name);
        if (c.ExecuteScalar() is not string def) return null;
        var script = Parse(def);
        return script.Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().FirstOrDefault();
    }
}

/// <summary>Application locks (sp_getapplock), held by a session until its transaction or the session ends.</summary>
public sealed class AppLocks
{
    readonly Dictionary<string, (Session owner, bool tx)> held = new(StringComparer.OrdinalIgnoreCase);

    public int Get(Session s, string resource, bool tx, int timeoutMs)
    {
        var end = DateTime.UtcNow.AddMilliseconds(timeoutMs < 0 ? 30000 : timeoutMs);
        bool waited = false;
        lock (held)
        {
            while (held.TryGetValue(resource, out var h) && h.owner != s)
            {
                var left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero) return -1;
                waited = true;
                Monitor.Wait(held, left);
            }
            // A repeated request by the holding session overwrites the entry, so a single release
            // frees the lock. SQL Server counts each grant and needs as many releases.
            held[resource] = (s, tx);
            return waited ? 1 : 0;
        }
    }

    public void Release(Session s, string resource)
    {
        lock (held) { if (held.TryGetValue(resource, out var h) && h.owner == s) held.Remove(resource); Monitor.PulseAll(held); }
    }

    public void ReleaseAll(Session s, bool txOnly)
    {
        lock (held)
        {
            foreach (var k in held.Where(kv => kv.Value.owner == s && (!txOnly || kv.Value.tx)).Select(kv => kv.Key).ToList()) held.Remove(k);
            Monitor.PulseAll(held);
        }
    }
}
