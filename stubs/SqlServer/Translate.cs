// Stand-in for Microsoft SQL Server: renders T-SQL (parsed by ScriptDom) as SQLite SQL.
// Tokens are copied with small changes ([names], N'..', dbo., #temp); the nodes listed in Collector
// are rendered by hand (string +, TOP, CONVERT/CAST, date functions, OBJECT_ID, ...). To translate one
// more construct, add its node to Collector and a case to Custom().
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public sealed class Translator
{
    readonly IList<TSqlParserToken> toks;
    readonly Dictionary<int, List<TSqlFragment>> starts = new();
    readonly HashSet<TSqlFragment> active = new();
    public readonly HashSet<string> Variables = new(StringComparer.OrdinalIgnoreCase);

    // CROSS/OUTER APPLY of a subquery giving at most one row: the APPLY becomes a join with a one-row table
    // (ON EXISTS (subquery) for CROSS), and each alias.column becomes a correlated scalar subquery.
    readonly Dictionary<string, QuerySpecification> applies = new(StringComparer.OrdinalIgnoreCase);
    // APPLY of a subquery giving several rows: a join with json_each of the subquery's rows as JSON arrays
    // (its arguments may name the tables before it), and each alias.column becomes that row's element.
    readonly Dictionary<string, List<string>> rowApplies = new(StringComparer.OrdinalIgnoreCase);

    public Translator(TSqlFragment root)
    {
        toks = root.ScriptTokenStream;
        root.Accept(new ApplyFinder(this));
        root.Accept(new Collector(this));
    }

    sealed class ApplyFinder : TSqlFragmentVisitor
    {
        readonly Translator t;
        public ApplyFinder(Translator t) { this.t = t; }
        public override void Visit(UnqualifiedJoin n)
        {
            if (n.UnqualifiedJoinType is not (UnqualifiedJoinType.CrossApply or UnqualifiedJoinType.OuterApply)) return;
            if (n.SecondTableReference is not QueryDerivedTable d || d.Alias == null) return;
            if (d.QueryExpression is QuerySpecification q && OneRow(q)) t.applies[d.Alias.Value] = q;
            else t.rowApplies[d.Alias.Value] = First(d.QueryExpression).SelectElements.OfType<SelectScalarExpression>().Select(ColumnName).ToList();
            t.Add(n);
        }
        static QuerySpecification First(QueryExpression e) =>
            e is BinaryQueryExpression b ? First(b.FirstQueryExpression) : e is QueryParenthesisExpression p ? First(p.QueryExpression) : (QuerySpecification)e;
        static bool OneRow(QuerySpecification q) =>
            q.FromClause == null || q.TopRowFilter != null && q.TopRowFilter.Expression is IntegerLiteral { Value: "1" } or ParenthesisExpression { Expression: IntegerLiteral { Value: "1" } }
            || q.GroupByClause == null && q.SelectElements.All(e => e is SelectScalarExpression { Expression: FunctionCall f } && f.FunctionName.Value.ToUpperInvariant() is "SUM" or "MIN" or "MAX" or "COUNT" or "AVG");
    }

    void Add(TSqlFragment f)
    {
        if (f.FirstTokenIndex < 0) return;
        if (!starts.TryGetValue(f.FirstTokenIndex, out var l)) starts[f.FirstTokenIndex] = l = new List<TSqlFragment>();
        l.Add(f);
    }

    sealed class Collector : TSqlFragmentVisitor
    {
        readonly Translator t;
        public Collector(Translator t) { this.t = t; }
        public override void Visit(BinaryExpression n) { if (n.BinaryExpressionType == BinaryExpressionType.Add) t.Add(n); }
        public override void Visit(QuerySpecification n) { if (n.TopRowFilter != null || n.ForClause != null) t.Add(n); }
        public override void Visit(FunctionCall n) { if (n.CallTarget == null || n.CallTarget is ExpressionCallTarget && n.FunctionName.Value.Equals("value", StringComparison.OrdinalIgnoreCase)) t.Add(n); }
        public override void Visit(CastCall n) => t.Add(n);
        public override void Visit(ConvertCall n) => t.Add(n);
        public override void Visit(TryCastCall n) => t.Add(n);
        public override void Visit(TryConvertCall n) => t.Add(n);
        public override void Visit(LeftFunctionCall n) => t.Add(n);
        public override void Visit(RightFunctionCall n) => t.Add(n);
        public override void Visit(ParameterlessCall n) => t.Add(n);
        public override void Visit(NamedTableReference n) => t.Add(n);
        public override void Visit(VariableTableReference n) => t.Add(n);
        public override void Visit(InlineDerivedTable n) => t.Add(n);
        public override void Visit(OutputClause n) => t.Add(n);
        public override void Visit(ColumnReferenceExpression n)
        {
            if (n.MultiPartIdentifier?.Count == 2 && (t.applies.ContainsKey(n.MultiPartIdentifier.Identifiers[0].Value) || t.rowApplies.ContainsKey(n.MultiPartIdentifier.Identifiers[0].Value))) t.Add(n);
        }
        public override void Visit(QueryDerivedTable n) { if (n.Columns.Count > 0) t.Add(n); }
        public override void Visit(UpdateCall n) => t.Add(n);
        public override void Visit(SelectScalarExpression n) { if (n.ColumnName != null && n.ColumnName.FirstTokenIndex < n.Expression.FirstTokenIndex) t.Add(n); }
    }

    public string Render(TSqlFragment f) => f == null ? "" : Render(f.FirstTokenIndex, f.LastTokenIndex);

    public string Render(int first, int last)
    {
        var sb = new StringBuilder();
        for (int i = first; i <= last; i++)
        {
            if (starts.TryGetValue(i, out var nodes))
            {
                TSqlFragment pick = null;
                foreach (var n in nodes)
                    if (!active.Contains(n) && n.LastTokenIndex <= last && (pick == null || n.LastTokenIndex > pick.LastTokenIndex)) pick = n;
                if (pick != null)
                {
                    active.Add(pick);
                    try { sb.Append(' ').Append(Custom(pick)).Append(' '); }
                    finally { active.Remove(pick); }
                    i = pick.LastTokenIndex;
                    continue;
                }
            }
            i = Token(i, last, sb);
        }
        return sb.ToString();
    }

    int NextSolid(int i, int last)
    {
        for (int j = i + 1; j <= last && j < toks.Count; j++)
            if (toks[j].TokenType is not (TSqlTokenType.WhiteSpace or TSqlTokenType.SingleLineComment or TSqlTokenType.MultilineComment)) return j;
        return -1;
    }

    /// <summary>Renders token i; returns the index of the last token consumed.</summary>
    int Token(int i, int last, StringBuilder sb)
    {
        var t = toks[i];
        switch (t.TokenType)
        {
            case TSqlTokenType.QuotedIdentifier:
            case TSqlTokenType.Identifier:
                {
                    string name = Unquote(t.Text);
                    int nx = NextSolid(i, last);
                    if (nx >= 0 && toks[nx].TokenType == TSqlTokenType.Dot && name.Equals("dbo", StringComparison.OrdinalIgnoreCase)) return nx;
                    if (t.TokenType == TSqlTokenType.Identifier && nx >= 0 && toks[nx].TokenType == TSqlTokenType.LeftParenthesis) { sb.Append(t.Text); return i; }
                    if (t.TokenType == TSqlTokenType.Identifier && nx >= 0 && toks[nx].TokenType == TSqlTokenType.By) { sb.Append(t.Text); return i; } // PARTITION BY
                    sb.Append(Quote(name));
                    return i;
                }
            case TSqlTokenType.Variable:
                {
                    string v = GlobalVar(t.Text);
                    Variables.Add(v);
                    sb.Append(v);
                    return i;
                }
            case TSqlTokenType.UnicodeStringLiteral: sb.Append(t.Text.Substring(1)); return i;
            case TSqlTokenType.HexLiteral: sb.Append("X'").Append(t.Text.Substring(2)).Append('\''); return i;
            // COLLATE and the collation name after it are skipped, so the clause has no effect on
            // the translated statement, unlike SQL Server, which applies that collation to the
            // expression.
            case TSqlTokenType.Collate:
                {
                    int nx = NextSolid(i, last);
                    return nx >= 0 ? nx : i;
                }
            case TSqlTokenType.SingleLineComment: sb.Append(' '); return i;
            case TSqlTokenType.MultilineComment: sb.Append(' '); return i;
            default: sb.Append(t.Text); return i;
        }
    }

    public static string GlobalVar(string text) => text.StartsWith("@@") ? "@__" + text.Substring(2).ToLowerInvariant() : text;
    public static string Unquote(string s) =>
        s.Length >= 2 && s[0] == '[' ? s.Substring(1, s.Length - 2).Replace("]]", "]") :
        s.Length >= 2 && s[0] == '"' ? s.Substring(1, s.Length - 2).Replace("\"\"", "\"") : s;
    public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    /// <summary>The SQLite name of a table, view or temp table named in T-SQL.</summary>
    public static string TableName(SchemaObjectName n)
    {
        string b = n.BaseIdentifier.Value, s = n.SchemaIdentifier?.Value;
        if (s != null && s.Equals("sys", StringComparison.OrdinalIgnoreCase)) return Quote("sys." + b.ToLowerInvariant());
        if (s != null && s.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) return Quote("INFORMATION_SCHEMA." + b.ToUpperInvariant());
        // Any schema other than sys and INFORMATION_SCHEMA is dropped, so tables with the same
        // name in different schemas map to one SQLite table, unlike SQL Server, which keeps them
        // apart.
        return Quote(b);
    }

    string Args(IList<ScalarExpression> a, int from = 0) => string.Join(", ", a.Skip(from).Select(Render));
    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
    string DatePart(ScalarExpression e) => Lit(toks[e.FirstTokenIndex].Text.ToLowerInvariant());
    string TypeText(TSqlFragment dt) => Lit(string.Concat(Enumerable.Range(dt.FirstTokenIndex, dt.LastTokenIndex - dt.FirstTokenIndex + 1).Select(i => toks[i].Text)));

    string ObjectId(ScalarExpression e) =>
        $"(SELECT __o.__id FROM {Objects} AS __o WHERE __o.__n = tsql_objname({Render(e)}) COLLATE NOCASE)";
    // column names of its own, so that the caller's column names inside the argument are not taken as the catalog's
    const string Objects = "(SELECT object_id AS __id, name AS __n FROM \"sys.objects\")";

    string Custom(TSqlFragment f)
    {
        switch (f)
        {
            case BinaryExpression b:
                return $"tsql_add({Render(b.FirstExpression)}, {Render(b.SecondExpression)})";
            case QuerySpecification q when q.ForClause is XmlForClause && q.SelectElements.Count == 1 && q.SelectElements[0] is SelectScalarExpression one:
                {
                    // FOR XML PATH('') string aggregation: the rows' values joined in order
                    int from = q.FromClause?.FirstTokenIndex ?? ForStart(q);
                    return $"SELECT group_concat(__x, '') FROM (SELECT {Render(one.Expression)} AS __x {Render(from, ForStart(q) - 1)})";
                }
            case QuerySpecification q:
                {
                    var sb = new StringBuilder();
                    int cut = q.TopRowFilter?.FirstTokenIndex ?? q.LastTokenIndex + 1;
                    sb.Append(Render(q.FirstTokenIndex, cut - 1));
                    int resume = q.TopRowFilter != null ? q.TopRowFilter.LastTokenIndex + 1 : cut;
                    int end = q.ForClause != null ? ForStart(q) - 1 : q.LastTokenIndex;
                    sb.Append(' ').Append(Render(resume, end));
                    if (q.TopRowFilter != null) sb.Append(" LIMIT (").Append(Render(q.TopRowFilter.Expression)).Append(')');
                    return sb.ToString();
                }
            case CastCall c: return $"tsql_convert({TypeText(c.DataType)}, {Render(c.Parameter)}, NULL)";
            case TryCastCall c: return $"tsql_convert({TypeText(c.DataType)}, {Render(c.Parameter)}, NULL)";
            case ConvertCall c: return $"tsql_convert({TypeText(c.DataType)}, {Render(c.Parameter)}, {(c.Style == null ? "NULL" : Render(c.Style))})";
            case TryConvertCall c: return $"tsql_convert({TypeText(c.DataType)}, {Render(c.Parameter)}, {(c.Style == null ? "NULL" : Render(c.Style))})";
            case LeftFunctionCall l: return $"tsql_left({Args(l.Parameters)})";
            case RightFunctionCall r: return $"tsql_right({Args(r.Parameters)})";
            case ParameterlessCall p:
                // CURRENT_USER, SESSION_USER, SYSTEM_USER and USER all give the fixed text dbo
                // here, unlike SQL Server, which returns the actual user or login name.
                return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "tsql_getdate()" : "'dbo'";
            case NamedTableReference t:
                {
                    var s = TableName(t.SchemaObject);
                    if (t.Alias != null) s += " AS " + Quote(t.Alias.Value);
                    return s;
                }
            case VariableTableReference v:
                return Quote(v.Variable.Name) + (v.Alias != null ? " AS " + Quote(v.Alias.Value) : "");
            case InlineDerivedTable d:
                {
                    var cols = d.Columns.Select((c, i) => $"column{i + 1} AS {Quote(c.Value)}");
                    var rows = d.RowValues.Select(r => "(" + Args(r.ColumnValues) + ")");
                    return $"(SELECT {string.Join(", ", cols)} FROM (VALUES {string.Join(", ", rows)})) AS {Quote(d.Alias.Value)}";
                }
            case SelectScalarExpression s:
                return Render(s.Expression) + " AS " + Quote(s.ColumnName.Value ?? Unquote(toks[s.ColumnName.FirstTokenIndex].Text));
            case FunctionCall fc: return Function(fc);
            // An OUTPUT clause is rendered as nothing, so the inserted, updated or deleted rows
            // are not returned, unlike SQL Server, which sends them back as a result set.
            case OutputClause: return "";
            case UnqualifiedJoin j when j.SecondTableReference is QueryDerivedTable d && rowApplies.TryGetValue(d.Alias.Value, out var names):
                {
                    string rows = $"json_each((SELECT json_group_array(json_array({string.Join(", ", names.Select(Quote))})) FROM ({Render(d.QueryExpression)}))) AS {Quote(d.Alias.Value)}";
                    return Render(j.FirstTableReference) + (j.UnqualifiedJoinType == UnqualifiedJoinType.CrossApply ? " JOIN " + rows : " LEFT JOIN " + rows + " ON 1");
                }
            case ColumnReferenceExpression c when rowApplies.TryGetValue(c.MultiPartIdentifier.Identifiers[0].Value, out var names):
                {
                    int i = names.FindIndex(n => n.Equals(c.MultiPartIdentifier.Identifiers[1].Value, StringComparison.OrdinalIgnoreCase));
                    return i < 0 ? Render(c.FirstTokenIndex, c.LastTokenIndex) : $"json_extract({Quote(c.MultiPartIdentifier.Identifiers[0].Value)}.value, '$[{i}]')";
                }
            case QueryDerivedTable d: // a derived table with a column list: x(u) as a WITH that names the columns
                {
                    string alias = Quote(d.Alias.Value);
                    return $"(WITH {alias}({string.Join(", ", d.Columns.Select(c => Quote(c.Value)))}) AS ({Render(d.QueryExpression)}) SELECT * FROM {alias}) AS {alias}";
                }
            case UpdateCall u: // UPDATE(column) in a trigger: whether the firing UPDATE sets the column
                Variables.Add("@__updated");
                return $"(instr(@__updated, {Lit("|" + u.Identifier.Value.ToLowerInvariant() + "|")}) > 0)";
            case UnqualifiedJoin j:
                {
                    var q = applies[((QueryDerivedTable)j.SecondTableReference).Alias.Value];
                    string alias = Quote(((QueryDerivedTable)j.SecondTableReference).Alias.Value);
                    return Render(j.FirstTableReference) + (j.UnqualifiedJoinType == UnqualifiedJoinType.CrossApply
                        ? $" JOIN (SELECT 1 AS __one) AS {alias} ON EXISTS ({Render(q)})" : $" LEFT JOIN (SELECT 1 AS __one) AS {alias} ON 1");
                }
            case ColumnReferenceExpression c:
                {
                    var q = applies[c.MultiPartIdentifier.Identifiers[0].Value];
                    string col = c.MultiPartIdentifier.Identifiers[1].Value;
                    var e = q.SelectElements.OfType<SelectScalarExpression>().FirstOrDefault(x => ColumnName(x).Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (e == null) return Render(c.FirstTokenIndex, c.LastTokenIndex);
                    var sb = new StringBuilder("(SELECT ").Append(Render(e.Expression));
                    int from = q.FromClause?.FirstTokenIndex ?? -1;
                    if (from >= 0) sb.Append(' ').Append(Render(from, q.LastTokenIndex));
                    if (q.TopRowFilter != null) sb.Append(" LIMIT 1");
                    return sb.Append(')').ToString();
                }
        }
        return Render(f.FirstTokenIndex, f.LastTokenIndex);
    }

    static string ColumnName(SelectScalarExpression x) =>
        x.ColumnName?.Value ?? (x.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers[^1].Value ?? "";

    int ForStart(QuerySpecification q)
    {
        for (int i = q.ForClause.FirstTokenIndex; i >= q.FirstTokenIndex; i--)
            if (toks[i].TokenType == TSqlTokenType.For) return i;
        return q.ForClause.FirstTokenIndex;
    }

    string Function(FunctionCall fc)
    {
        if (fc.CallTarget is ExpressionCallTarget ect) return Render(ect.Expression); // (... FOR XML PATH(''), TYPE).value('.', ...)
        var a = fc.Parameters;
        string name = fc.FunctionName.Value.ToUpperInvariant();
        string over = fc.OverClause != null ? " " + Render(fc.OverClause) : "";
        string distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
        switch (name)
        {
            case "ISNULL": return $"ifnull({Args(a)})";
            case "LEN": return $"tsql_len({Args(a)})";
            // SQLite length counts characters for text, so an nvarchar value gives half of what
            // SQL Server's DATALENGTH reports in bytes.
            case "DATALENGTH": return $"length({Args(a)})";
            case "SUBSTRING": return $"substr({Args(a)})";
            case "CHARINDEX": return $"tsql_charindex({Args(a)})";
            case "COUNT_BIG": return $"count({distinct}{(a.Count == 1 && a[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "*" : Args(a))}){over}";
            // All four map to one function, so local and UTC time are not told apart, unlike SQL
            // Server, where GETUTCDATE and SYSUTCDATETIME return UTC.
            case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": case "SYSUTCDATETIME": return "tsql_getdate()";
            case "SCOPE_IDENTITY": Variables.Add("@__scope_identity"); return "@__scope_identity";
            case "DATEADD": return $"tsql_dateadd({DatePart(a[0])}, {Render(a[1])}, {Render(a[2])})";
            case "DATEDIFF": return $"tsql_datediff({DatePart(a[0])}, {Render(a[1])}, {Render(a[2])})";
            case "DATEPART": return $"tsql_datepart({DatePart(a[0])}, {Render(a[1])})";
            case "YEAR": case "MONTH": case "DAY": return $"tsql_datepart('{name.ToLowerInvariant()}', {Render(a[0])})";
            case "OBJECT_ID": return ObjectId(a[0]);
            case "COL_LENGTH": return $"(SELECT __c.__l FROM (SELECT object_id AS __id, name AS __n, max_length AS __l FROM \"sys.columns\") AS __c WHERE __c.__id = {ObjectId(a[0])} AND __c.__n = ({Render(a[1])}) COLLATE NOCASE)";
            case "OBJECT_NAME": return $"(SELECT __o.__n FROM {Objects} AS __o WHERE __o.__id = ({Render(a[0])}))";
            // SCHEMA_NAME and SCHEMA_ID give fixed values whatever their argument, unlike SQL
            // Server, which looks up the schema that is named or numbered.
            case "SCHEMA_NAME": return "'dbo'";
            case "SCHEMA_ID": return "1";
            case "DB_NAME": Variables.Add("@__dbname"); return "@__dbname";
            case "NEWID": return "tsql_newid()";
            case "QUOTENAME": return $"('[' || replace({Render(a[0])}, ']', ']]') || ']')";
            case "STUFF": return $"tsql_stuff({Args(a)})";
            case "REPLICATE": return $"tsql_replicate({Args(a)})";
            case "SPACE": return $"tsql_replicate(' ', {Render(a[0])})";
            case "ISDATE": return $"tsql_isdate({Args(a)})";
            case "ISNUMERIC": return $"tsql_isnumeric({Args(a)})";
            case "FLOOR": return $"tsql_floor({Args(a)})";
            case "CEILING": return $"tsql_ceiling({Args(a)})";
            case "ROUND": return $"tsql_round({Args(a)})";
            case "POWER": return $"tsql_power({Args(a)})";
            case "TYPE_NAME": return $"tsql_typename({Args(a)})";
            case "TYPE_ID": return $"tsql_typeid({Args(a)})";
            case "OBJECT_DEFINITION": // the T-SQL text of a view or procedure
                return $"(SELECT __d.definition FROM (SELECT name, definition FROM __views UNION ALL SELECT name, definition FROM __procs) AS __d WHERE __d.name = (SELECT __o.__n FROM {Objects} AS __o WHERE __o.__id = ({Render(a[0])})) COLLATE NOCASE)";
            case "ASCII": return $"unicode({Args(a)})";
            case "UNICODE": return $"unicode({Args(a)})";
            case "NCHAR": return $"char({Args(a)})";
        }
        return Render(fc.FirstTokenIndex, fc.LastTokenIndex);
    }
}
