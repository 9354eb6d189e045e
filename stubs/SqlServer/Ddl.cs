// Stand-in for Microsoft SQL Server: CREATE/ALTER/DROP of tables, indexes, views and procedures in SQL Server's
// dialect, made as SQLite objects. Declared types are kept verbatim in SQLite (so result columns keep them);
// an IDENTITY column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT ("INTEGER" = int, "integer" = bigint).
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed partial class Session
{
    void Ddl(TSqlStatement s, Ctx ctx, TdsWriter w)
    {
        switch (s)
        {
            case CreateTableStatement ct: CreateTable(ct.SchemaObjectName, ct.Definition); break;
            case DeclareTableVariableStatement dt:
                Exec("DROP TABLE IF EXISTS temp." + Translator.Quote(dt.Body.VariableName.Value));
                CreateTable(null, dt.Body.Definition, dt.Body.VariableName.Value);
                break;
            case AlterTableAddTableElementStatement at: AlterAdd(at); break;
            case AlterTableDropTableElementStatement ad:
                // Only column drops are carried out. A DROP CONSTRAINT or any other element in the
                // same statement is skipped without error, whereas SQL Server removes the
                // constraint.
                foreach (var e in ad.AlterTableDropTableElements.Where(e => e.TableElementType == TableElementType.Column))
                    Exec($"ALTER TABLE {Translator.TableName(ad.SchemaObjectName)} DROP COLUMN {Translator.Quote(e.Name.Value)}");
                break;
            case CreateIndexStatement ci:
                {
                    string table = ci.OnName.BaseIdentifier.Value;
                    bool temp = table.StartsWith("#");
                    var cols = string.Join(", ", ci.Columns.Select(c => Translator.Quote(c.Column.MultiPartIdentifier.Identifiers[^1].Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")));
                    var sb = new StringBuilder("CREATE ").Append(ci.Unique ? "UNIQUE " : "").Append("INDEX ").Append(temp ? "temp." : "")
                        .Append(Translator.Quote(table + "$" + ci.Name.Value)).Append(" ON ").Append(Translator.Quote(table)).Append(" (").Append(cols).Append(')');
                    if (ci.FilterPredicate != null) { var tr = new Translator(ci.FilterPredicate); sb.Append(" WHERE ").Append(tr.Render(ci.FilterPredicate)); }
                    Exec(sb.ToString());
                    break;
                }
            case ViewStatementBody v:
                {
                    string name = Translator.TableName(v.SchemaObjectName);
                    if (s is AlterViewStatement or CreateOrAlterViewStatement) Exec("DROP VIEW IF EXISTS " + name);
                    var tr = new Translator(v.SelectStatement);
                    string cols = v.Columns.Count > 0 ? "(" + string.Join(", ", v.Columns.Select(c => Translator.Quote(c.Value))) + ")" : "";
                    Exec($"CREATE VIEW {name}{cols} AS {tr.Render(v.SelectStatement).Trim().TrimEnd(';')}");
                    // the T-SQL text is kept to type the view's computed columns (SQLite keeps no type for them)
                    using (var c = Db.CreateCommand())
                    {
                        c.CommandText = "INSERT OR REPLACE INTO __views (name, definition) VALUES ($n, $d)";
                        c.Parameters.AddWithValue("$n", v.SchemaObjectName.BaseIdentifier.Value); c.Parameters.AddWithValue("$d", TokenText(v));
                        c.ExecuteNonQuery();
                    }
                    break;
                }
            case DropTableStatement dt:
                foreach (var o in dt.Objects) Exec($"DROP TABLE {(dt.IsIfExists ? "IF EXISTS " : "")}{Translator.TableName(o)}");
                break;
            case DropViewStatement dv:
                foreach (var o in dv.Objects) Exec($"DROP VIEW {(dv.IsIfExists ? "IF EXISTS " : "")}{Translator.TableName(o)}");
                break;
            case DropIndexStatement di:
                foreach (var c in di.DropIndexClauses.OfType<DropIndexClause>())
                    Exec($"DROP INDEX IF EXISTS {Translator.Quote(c.Object.BaseIdentifier.Value + "$" + c.Index.Value)}");
                break;
            case ProcedureStatementBody p:
                {
                    string name = p.ProcedureReference.Name.BaseIdentifier.Value;
                    string text = TokenText(p);
                    // ALTER PROCEDURE on a procedure that does not exist simply creates it here,
                    // while SQL Server rejects altering a missing procedure.
                    if (s is CreateOrAlterProcedureStatement or AlterProcedureStatement) Exec($"DELETE FROM __procs WHERE name = {Lit(name)} COLLATE NOCASE");
                    int at = text.IndexOf("PROC", StringComparison.OrdinalIgnoreCase);
                    text = "CREATE " + text[at..];
                    using var c = Db.CreateCommand();
                    c.CommandText = "INSERT INTO __procs (name, definition) VALUES ($n, $d)";
                    c.Parameters.AddWithValue("$n", name); c.Parameters.AddWithValue("$d", text);
                    try { c.ExecuteNonQuery(); }
                    catch (SqliteException) { throw new SqlError(2714, $"There is already an object named '{name}' in the database.", 16, true); }
                    break;
                }
            case CreateTriggerStatement tg: // kept with its table's name; Dml runs it (Session.Triggered)
                {
                    string name = tg.Name.BaseIdentifier.Value;
                    using var c = Db.CreateCommand();
                    c.CommandText = "INSERT INTO __triggers (name, tbl, definition) VALUES ($n, $t, $d)";
                    c.Parameters.AddWithValue("$n", name); c.Parameters.AddWithValue("$t", tg.TriggerObject.Name.BaseIdentifier.Value); c.Parameters.AddWithValue("$d", TokenText(tg));
                    try { c.ExecuteNonQuery(); }
                    catch (SqliteException) { throw new SqlError(2714, $"There is already an object named '{name}' in the database.", 16, true); }
                    break;
                }
            case DropProcedureStatement dp:
                // Dropping a procedure that does not exist deletes nothing and raises no error,
                // unlike SQL Server, which fails when DROP PROCEDURE names a missing procedure
                // without IF EXISTS.
                foreach (var o in dp.Objects) Exec($"DELETE FROM __procs WHERE name = {Lit(o.BaseIdentifier.Value)} COLLATE NOCASE");
                break;
            default:
                throw new SqlError(40000, $"The stand-in does not support the statement {s.GetType().Name}.", 16, true);
        }
        Interlocked.Increment(ref Server.SchemaVersion);
    }

    static bool IsIdentityType(SqlType t) => t != null && (t.IsInteger || t.IsDecimal);

    void CreateTable(SchemaObjectName name, TableDefinition def, string variableName = null)
    {
        string table = variableName ?? name.BaseIdentifier.Value;
        bool temp = variableName != null || table.StartsWith("#");
        var items = new List<string>();
        var after = new List<string>();
        var identity = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
        var tablePk = def.TableConstraints.OfType<UniqueConstraintDefinition>().FirstOrDefault(u => u.IsPrimaryKey);
        string identityName = identity?.ColumnIdentifier.Value;
        foreach (var col in def.ColumnDefinitions)
        {
            items.Add(Column(col, col == identity, tablePk == null || col == identity, table, after));
        }
        foreach (var tc in def.TableConstraints)
        {
            switch (tc)
            {
                case UniqueConstraintDefinition u:
                    {
                        var cols = u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
                        if (u.IsPrimaryKey && cols.Count == 1 && cols[0].Equals(identityName, StringComparison.OrdinalIgnoreCase)) break;
                        // When the table has an IDENTITY column, a table-level PRIMARY KEY on
                        // other columns is kept only as UNIQUE, because the IDENTITY column takes
                        // the key. In SQL Server the declared primary key stays the key.
                        items.Add((u.IsPrimaryKey && identity == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Translator.Quote)) + ")");
                        break;
                    }
                case CheckConstraintDefinition ck:
                    { var tr = new Translator(ck.CheckCondition); items.Add("CHECK (" + tr.Render(ck.CheckCondition) + ")"); break; }
                case ForeignKeyConstraintDefinition fk:
                    items.Add("FOREIGN KEY (" + string.Join(", ", fk.Columns.Select(c => Translator.Quote(c.Value))) + ") " + References(fk));
                    break;
            }
        }
        foreach (var ix in def.Indexes)
            after.Add($"CREATE {(ix.Unique ? "UNIQUE " : "")}INDEX {(temp ? "temp." : "")}{Translator.Quote(table + "$" + ix.Name.Value)} ON {Translator.Quote(table)} ({string.Join(", ", ix.Columns.Select(c => Translator.Quote(c.Column.MultiPartIdentifier.Identifiers[^1].Value)))})");
        Exec($"CREATE {(temp ? "TEMP " : "")}TABLE {Translator.Quote(table)} ({string.Join(", ", items)})");
        if (identity?.IdentityOptions?.IdentitySeed != null)
        {
            var seed = Convert.ToInt64(Eval(identity.IdentityOptions.IdentitySeed, new Ctx()));
            // Only the seed is applied. The IDENTITY increment is ignored and values step by one,
            // whereas SQL Server honours the declared increment.
            if (seed != 1) Exec($"INSERT INTO {(temp ? "temp." : "")}sqlite_sequence (name, seq) VALUES ({Lit(table)}, {seed - 1})");
        }
        foreach (var a in after) Exec(a);
        DateTriggers(table, temp, def.ColumnDefinitions.Where(c => c.DataType != null && Catalog.CachedType(TokenText(c.DataType)).IsDate)
            .Select(c => (Translator.Quote(c.ColumnIdentifier.Value), Catalog.CachedType(TokenText(c.DataType)).Name)).ToList());
    }

    /// <summary>Dates written as text in another form (a literal '2020-01-31') are brought to the stored form
    /// 'yyyy-MM-dd HH:mm:ss.fff' after each insert or update, so that they compare with dates sent as parameters.</summary>
    void DateTriggers(string table, bool temp, List<(string col, string type)> cols)
    {
        if (cols.Count == 0) return;
        string q = Translator.Quote(table), when = string.Join(" OR ", cols.Select(c => $"tsql_baddate(NEW.{c.col})"));
        string set = string.Join(", ", cols.Select(c => $"{c.col} = tsql_convert('{c.type}', {c.col}, NULL)"));
        foreach (var ev in new[] { "INSERT", "UPDATE" })
            Exec($"CREATE {(temp ? "TEMP " : "")}TRIGGER {Translator.Quote(table + "$dates_" + ev.ToLowerInvariant())} AFTER {ev} ON {q} WHEN {when} BEGIN UPDATE {q} SET {set} WHERE rowid = NEW.rowid; END");
    }

    static string References(ForeignKeyConstraintDefinition fk) =>
        "REFERENCES " + Translator.Quote(fk.ReferenceTableName.BaseIdentifier.Value) +
        (fk.ReferencedTableColumns.Count > 0 ? " (" + string.Join(", ", fk.ReferencedTableColumns.Select(c => Translator.Quote(c.Value))) + ")" : "") +
        (fk.DeleteAction == DeleteUpdateAction.Cascade ? " ON DELETE CASCADE" : fk.DeleteAction == DeleteUpdateAction.SetNull ? " ON DELETE SET NULL" : "") +
        (fk.UpdateAction == DeleteUpdateAction.Cascade ? " ON UPDATE CASCADE" : "");

    string Column(ColumnDefinition col, bool isIdentity, bool inlinePkAllowed, string table, List<string> after, bool forAlter = false)
    {
        string name = Translator.Quote(col.ColumnIdentifier.Value);
        if (col.DataType == null && col.ComputedColumnExpression != null)
        {
            var trc = new Translator(col.ComputedColumnExpression);
            return $"{name} GENERATED ALWAYS AS ({trc.Render(col.ComputedColumnExpression)}) VIRTUAL";
        }
        var t = Catalog.CachedType(TokenText(col.DataType));
        // An IDENTITY column is always made the primary key here. SQL Server gives an IDENTITY
        // column no key or uniqueness of its own.
        if (isIdentity) return $"{name} {(t.Name == "bigint" ? "integer" : "INTEGER")} PRIMARY KEY AUTOINCREMENT";
        var sb = new StringBuilder(name).Append(' ').Append(t.SqliteDecl());
        if (t.IsString || t.Name == "uniqueidentifier") sb.Append(" COLLATE TSQL");
        bool notNull = false;
        foreach (var c in col.Constraints)
        {
            switch (c)
            {
                case NullableConstraintDefinition n: notNull = !n.Nullable; break;
                case UniqueConstraintDefinition u:
                    if (forAlter) after.Add($"CREATE UNIQUE INDEX {Translator.Quote(table + "$" + (u.ConstraintIdentifier?.Value ?? col.ColumnIdentifier.Value))} ON {Translator.Quote(table)} ({name})");
                    else sb.Append(u.IsPrimaryKey && inlinePkAllowed ? " PRIMARY KEY" : " UNIQUE");
                    if (u.IsPrimaryKey) notNull = true;
                    break;
                case CheckConstraintDefinition ck:
                    if (!forAlter) { var tr = new Translator(ck.CheckCondition); sb.Append(" CHECK (").Append(tr.Render(ck.CheckCondition)).Append(')'); }
                    break;
                case ForeignKeyConstraintDefinition fk: if (!forAlter) sb.Append(' ').Append(References(fk)); break;
                case DefaultConstraintDefinition d: break;
            }
        }
        string dflt = null;
        var dc = col.DefaultConstraint ?? col.Constraints.OfType<DefaultConstraintDefinition>().FirstOrDefault();
        if (dc != null) { var tr = new Translator(dc.Expression); dflt = tr.Render(dc.Expression).Trim(); }
        if (forAlter)
        {
            bool constant = dflt != null && !dflt.Contains("tsql_") && !dflt.Contains('(' + "SELECT", StringComparison.OrdinalIgnoreCase);
            if (dflt != null && !constant) { after.Add($"UPDATE {Translator.Quote(table)} SET {name} = {dflt}"); dflt = null; notNull = false; }
            // A NOT NULL column added by ALTER TABLE without a constant default ends up nullable
            // here, while SQL Server keeps it NOT NULL.
            if (notNull && dflt == null) notNull = false;
        }
        if (notNull) sb.Append(" NOT NULL");
        if (dflt != null) sb.Append(" DEFAULT (").Append(dflt).Append(')');
        if (t.Name == "timestamp")
        {
            sb.Append(" DEFAULT (tsql_rowversion())");
            after.Add($"CREATE TRIGGER {Translator.Quote(table + "$rv_upd")} AFTER UPDATE ON {Translator.Quote(table)} WHEN NEW.{name} IS OLD.{name} BEGIN UPDATE {Translator.Quote(table)} SET {name} = tsql_rowversion() WHERE rowid = NEW.rowid; END");
        }
        return sb.ToString();
    }

    void AlterAdd(AlterTableAddTableElementStatement at)
    {
        string table = at.SchemaObjectName.BaseIdentifier.Value;
        var after = new List<string>();
        foreach (var col in at.Definition.ColumnDefinitions)
            Exec($"ALTER TABLE {Translator.Quote(table)} ADD COLUMN {Column(col, false, false, table, after, true)}");
        // Only UNIQUE and PRIMARY KEY table constraints are added, and both become plain unique
        // indexes. CHECK and FOREIGN KEY constraints added by ALTER TABLE are not enforced, unlike
        // in SQL Server.
        foreach (var tc in at.Definition.TableConstraints)
            if (tc is UniqueConstraintDefinition u)
                after.Add($"CREATE UNIQUE INDEX {Translator.Quote(table + "$" + (u.ConstraintIdentifier?.Value ?? "UQ" + Guid.NewGuid().ToString("N")))} ON {Translator.Quote(table)} ({string.Join(", ", u.Columns.Select(c => Translator.Quote(c.Column.MultiPartIdentifier.Identifiers[^1].Value)))})");
        foreach (var a in after) Exec(a);
    }
}

/// <summary>SQLite's errors as SQL Server's error numbers and messages.</summary>
public static class Errors
{
    public static SqlError Map(SqliteException e, Session s)
    {
        string m = e.Message;
        int q = m.IndexOf("Error " + e.SqliteErrorCode + ": '");
        if (q >= 0) m = m[(m.IndexOf('\'', q) + 1)..].TrimEnd('.').TrimEnd('\'');
        int hash = m.IndexOf('#');
        if (hash >= 0)
        {
            int end = m.IndexOf('#', hash + 1);
            if (end > hash && int.TryParse(m[(hash + 1)..end], out int num)) return new SqlError(num, m[(end + 1)..].Trim().TrimEnd('.', '\'') + ".");
        }
        var rx = System.Text.RegularExpressions.Regex.Match(m, @"UNIQUE constraint failed: ([^.\s]+)\.([^\s,]+)");
        if (rx.Success)
        {
            string table = rx.Groups[1].Value;
            string ix = UniqueIndexFor(s, table, m);
            // The duplicate key value is shown as (...) rather than the actual values SQL Server
            // reports. The primary key name in error 2627 is built from the table name, not taken
            // from the declared constraint.
            if (ix != null) return new SqlError(2601, $"Cannot insert duplicate key row in object 'dbo.{table}' with unique index '{ix}'. The duplicate key value is (...).", 14);
            return new SqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{table}'. Cannot insert duplicate key in object 'dbo.{table}'. The duplicate key value is (...).", 14);
        }
        if (m.Contains("FOREIGN KEY constraint failed")) return new SqlError(547, "The statement conflicted with a FOREIGN KEY constraint. The statement has been terminated.");
        if (m.Contains("CHECK constraint failed")) return new SqlError(547, "The statement conflicted with the CHECK constraint. " + m[(m.IndexOf("failed") + 7)..]);
        rx = System.Text.RegularExpressions.Regex.Match(m, @"NOT NULL constraint failed: ([^.\s]+)\.(\S+)");
        if (rx.Success) return new SqlError(515, $"Cannot insert the value NULL into column '{rx.Groups[2].Value}', table '{s.Database}.dbo.{rx.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
        rx = System.Text.RegularExpressions.Regex.Match(m, @"no such table: (?:\w+\.)?(\S+)");
        if (rx.Success) return new SqlError(208, $"Invalid object name '{rx.Groups[1].Value}'.", 16, true);
        rx = System.Text.RegularExpressions.Regex.Match(m, @"no such column: (\S+)");
        if (rx.Success) return new SqlError(207, $"Invalid column name '{rx.Groups[1].Value.Split('.')[^1].Trim('"')}'.", 16, true);
        rx = System.Text.RegularExpressions.Regex.Match(m, @"table \S+ has no column named (\S+)");
        if (rx.Success) return new SqlError(207, $"Invalid column name '{rx.Groups[1].Value}'.", 16, true);
        if (System.Text.RegularExpressions.Regex.IsMatch(m, @"table \S+ has \d+ columns but \d+ values were supplied"))
            return new SqlError(213, "Column name or number of supplied values does not match table definition.", 16, true);
        rx = System.Text.RegularExpressions.Regex.Match(m, @"(?:table|index|view) (\S+) already exists");
        if (rx.Success) return new SqlError(2714, $"There is already an object named {rx.Groups[1].Value} in the database.", 16, true);
        rx = System.Text.RegularExpressions.Regex.Match(m, @"no such function: (\S+)");
        if (rx.Success) return new SqlError(195, $"'{rx.Groups[1].Value}' is not a recognized built-in function name.", 15, true);
        if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax (stand-in): " + m, 15, true);
        if (m.Contains("database is locked")) return new SqlError(1222, "Lock request time out period exceeded.");
        return new SqlError(50000, "stand-in: " + m, 16, true);
    }

    static string UniqueIndexFor(Session s, string table, string msg)
    {
        using var c = s.Db.CreateCommand();
        c.CommandText = "SELECT name FROM pragma_index_list($t) WHERE origin = 'c' AND \"unique\" = 1";
        c.Parameters.AddWithValue("$t", table);
        var names = new List<string>();
        using (var r = c.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
        string cols = msg[(msg.IndexOf("failed:") + 7)..].Trim().TrimEnd('.', '\'');
        foreach (var n in names)
        {
            using var c2 = s.Db.CreateCommand();
            c2.CommandText = "SELECT group_concat($t || '.' || name, ', ') FROM pragma_index_info($n)";
            c2.Parameters.AddWithValue("$t", table); c2.Parameters.AddWithValue("$n", n);
            if (c2.ExecuteScalar() is string ic && ic == cols) return n.StartsWith(table + "$") ? n[(table.Length + 1)..] : n;
        }
        return null;
    }
}
