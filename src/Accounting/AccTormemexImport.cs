/*
 * Imports a general ledger from a PostgreSQL backup of another accounting package into this
 * ledger's SQL Server tables, in three steps. ReadBackup passes an opener to Stage, which pulls
 * the customer, supplier, account and transactions tables out of the backup, parses their COPY
 * blocks and bulk-copies the lines into working tables that outlive the connection. Prepare checks
 * the staged lines against the chart, financial years, periods, configuration and existing
 * batches, and returns a plan of errors, warnings and notes. Import runs Prepare again, creates
 * any missing years, then runs one set-based SQL batch per period, each in its own transaction,
 * turning every trace into a balanced batch. CompareTrialBalance sums both sides per account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Transactions;

namespace EldaRia.Accounting {
    /// Converts a Tormemex PostgreSQL backup into MelvinixAccN.
    ///
    /// Tormemex's general ledger is the "transactions" table, one row per
    /// debit or credit leg. A posting is a "trace": its legs sum to zero.
    /// In MelvinixAccN a posting is a batch of at least two balanced lines.
    ///
    /// The backup is streamed into a staging table and checked there first;
    /// the batches are then written one period at a time.
    public static class AccTormemexImport {

        public const string SourceTable = "Tormemex";
        /// <summary>
        /// Both texts are passed into ImportPeriodSql as parameters: they label the balancing line,
        /// and the period summary also uses them to pick out suspense and rounding lines.
        /// </summary>
        public const string UnbalancedText = "Tormemex: unbalanced posting";
        /// <summary>
        /// Example: legs 10.004, 10.004 and -20.008 round to 10.00, 10.00 and -20.01. The rounded
        /// sum is -0.01 but the raw sum is 0, under half a cent, so a 0.01 debit to the rounding
        /// account with this text balances the batch. A raw net of half a cent or more goes to
        /// suspense, labelled with UnbalancedText.
        /// </summary>
        public const string RoundingText = "Rounding to cents";

        /// <summary>
        /// Widths of the NVARCHAR(255) and NVARCHAR(100) columns in the working tables; Cut trims
        /// text to them before the bulk copy, so SqlBulkCopy never receives an over-long value.
        /// </summary>
        const int TextLimit = 255, RefLimit = 100;

        // Working tables created in the MelvinixAccN database while importing,
        // not temp tables, so the staged backup outlives the connection.
        const string StageTableSql = @"
IF OBJECT_ID('dbo.AccTormemexStage') IS NOT NULL DROP TABLE dbo.AccTormemexStage;
IF OBJECT_ID('dbo.AccTormemexAccount') IS NOT NULL DROP TABLE dbo.AccTormemexAccount;
CREATE TABLE dbo.AccTormemexStage (
    LineId        BIGINT         NOT NULL,
    Trace         BIGINT         NOT NULL,
    TxDate        DATE           NOT NULL,
    AccountNumber NVARCHAR(255)  NOT NULL,
    EntityType    CHAR(1)        NULL,
    EntityCode    NVARCHAR(100)  NULL,
    DocType       NVARCHAR(10)   NOT NULL,
    UserRef       NVARCHAR(100)  NOT NULL,
    Description   NVARCHAR(255)  NOT NULL,
    Amount        DECIMAL(19, 6) NOT NULL);
CREATE TABLE dbo.AccTormemexAccount (
    AccountNumber NVARCHAR(255) NOT NULL PRIMARY KEY,
    Name          NVARCHAR(255) NOT NULL);";

        // One period's share of the staged GL: one batch per trace, each
        // balanced or carrying its missing side against the rounding or
        // suspense account.
        const string ImportPeriodSql = @"
SET NOCOUNT ON;
SET XACT_ABORT ON;
CREATE TABLE #Map (BatchId INT NOT NULL PRIMARY KEY, Trace BIGINT NOT NULL UNIQUE);

WITH t AS (
    SELECT s.Trace, MIN(s.LineId) AS FirstLine, MIN(s.TxDate) AS TxDate
    FROM dbo.AccTormemexStage s
    WHERE s.TxDate BETWEEN @Start AND @End
    GROUP BY s.Trace
    HAVING SUM(CASE WHEN ROUND(s.Amount, 2) <> 0 THEN 1 ELSE 0 END) > 0)
INSERT dbo.AccBatch (BatchType, PeriodId, TxDate, Reference, Description, SourceTable, SourceKey, CreatedBy)
OUTPUT inserted.Id, CONVERT(BIGINT, inserted.SourceKey) INTO #Map (BatchId, Trace)
SELECT 'TORMEMEX', @PeriodId, t.TxDate, f.UserRef,
       LEFT(LTRIM(RTRIM(f.DocType + ' ' + f.Description)), 255), 'Tormemex', CONVERT(NVARCHAR(100), t.Trace), @User
FROM t JOIN dbo.AccTormemexStage f ON f.Trace = t.Trace AND f.LineId = t.FirstLine
WHERE NOT EXISTS (SELECT 1 FROM dbo.AccBatch b WHERE b.SourceTable = 'Tormemex' AND b.SourceKey = CONVERT(NVARCHAR(100), t.Trace));

INSERT dbo.AccEntry (BatchId, LineNumber, AccountNumber, Debit, Credit, EntityType, EntityCode, Description, LineRef)
SELECT m.BatchId, ROW_NUMBER() OVER (PARTITION BY s.Trace ORDER BY s.LineId), s.AccountNumber,
       CASE WHEN r.Amount > 0 THEN r.Amount ELSE 0 END, CASE WHEN r.Amount < 0 THEN -r.Amount ELSE 0 END,
       s.EntityType, s.EntityCode, NULLIF(s.Description, ''), CONVERT(NVARCHAR(100), s.LineId)
FROM #Map m JOIN dbo.AccTormemexStage s ON s.Trace = m.Trace
CROSS APPLY (SELECT CAST(ROUND(s.Amount, 2) AS DECIMAL(19, 2)) AS Amount) r
WHERE r.Amount <> 0;

INSERT dbo.AccEntry (BatchId, LineNumber, AccountNumber, Debit, Credit, Description)
SELECT x.BatchId, x.Lines + 1, CASE WHEN ABS(x.Raw) < 0.005 THEN @Rounding ELSE @Suspense END,
       CASE WHEN x.Diff < 0 THEN -x.Diff ELSE 0 END, CASE WHEN x.Diff > 0 THEN x.Diff ELSE 0 END,
       CASE WHEN ABS(x.Raw) < 0.005 THEN @RoundingText ELSE @UnbalancedText END
FROM (SELECT m.BatchId, SUM(CAST(ROUND(s.Amount, 2) AS DECIMAL(19, 2))) AS Diff, SUM(s.Amount) AS Raw,
             SUM(CASE WHEN ROUND(s.Amount, 2) <> 0 THEN 1 ELSE 0 END) AS Lines
      FROM #Map m JOIN dbo.AccTormemexStage s ON s.Trace = m.Trace GROUP BY m.BatchId) x
WHERE x.Diff <> 0;

IF EXISTS (SELECT 1 FROM dbo.AccEntry e JOIN #Map m ON m.BatchId = e.BatchId GROUP BY e.BatchId HAVING SUM(e.Debit) <> SUM(e.Credit) OR COUNT(*) < 2)
    RAISERROR('A Tormemex posting did not balance after importing; nothing in this period was saved.', 16, 1);

SELECT (SELECT COUNT(*) FROM #Map) AS Batches,
       (SELECT COUNT(*) FROM dbo.AccEntry e JOIN #Map m ON m.BatchId = e.BatchId) AS Lines,
       (SELECT COUNT(*) FROM dbo.AccEntry e JOIN #Map m ON m.BatchId = e.BatchId WHERE e.Description = @UnbalancedText AND e.AccountNumber = @Suspense) AS SuspenseLines,
       ISNULL((SELECT SUM(e.Debit - e.Credit) FROM dbo.AccEntry e JOIN #Map m ON m.BatchId = e.BatchId WHERE e.Description = @UnbalancedText AND e.AccountNumber = @Suspense), 0) AS SuspenseAmount,
       ISNULL((SELECT SUM(e.Debit - e.Credit) FROM dbo.AccEntry e JOIN #Map m ON m.BatchId = e.BatchId WHERE e.Description = @RoundingText AND e.AccountNumber = @Rounding), 0) AS RoundingAmount;
DROP TABLE #Map;";

        #region Locating pg_restore

        /// pg_restore reads the custom-format backup. A pg_restore of the
        /// same or a later version reads it, so the newest installed is used.
        public static string FindPgRestore() {
            List<string> candidates = new List<string>();
            string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            string programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // Searches both Program Files folders plus the literal default path. Distinct drops
            // the repeat when two of them name the same folder, and an empty entry is skipped.
            foreach (string programs in new[] { programFiles, programFilesX86, @"C:\Program Files" }.Distinct()) {
                if (string.IsNullOrEmpty(programs)) continue;
                foreach (string family in new[] { "PostgreSQL", "pgAdmin 4", "pgAdmin III" }) {
                    string root = Path.Combine(programs, family);
                    // A folder the process may not list is skipped for that family only; the
                    // search goes on with the others.
                    if (Directory.Exists(root))
                        try {
                            candidates.AddRange(Directory.GetFiles(root, "pg_restore.exe", SearchOption.AllDirectories));
                        } catch (UnauthorizedAccessException) { }
                }
            }
            // The newest file version comes first. With no candidate, FirstOrDefault returns null,
            // which ReadBackup rejects only when the backup is in custom format.
            return candidates.OrderByDescending(f => VersionOf(f)).FirstOrDefault();
        }

        /// <summary>
        /// Reads major.minor.build from the file's version resource; any failure yields 0.0, so
        /// such a file sorts below every readable one.
        /// </summary>
        static Version VersionOf(string file) {
            try {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(file);
                return new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart);
            } catch (Exception) {
                return new Version(0, 0);
            }
        }

        #endregion

        #region Reading the backup

        /// Reads the chart, suppliers, customers and general ledger out of
        /// the backup into the working tables.
        public static AccTormemexReadResult ReadBackup(string path, string pgRestore, Action<string> progress) {
            if (!File.Exists(path)) throw new AccSetupException("The file " + path + " does not exist.");
            // Custom-format backups are binary and need pg_restore; any other file is read
            // directly as a plain SQL dump.
            bool custom = IsCustomFormat(path);
            if (custom && (string.IsNullOrWhiteSpace(pgRestore) || !File.Exists(pgRestore)))
                throw new AccSetupException("This is a pgAdmin backup, which needs pg_restore.exe to read. " +
                    "Install PostgreSQL or pgAdmin, or choose pg_restore.exe.");
            // The opener is called once per table. For a custom backup it starts a fresh
            // pg_restore limited to that table. For a plain dump it ignores the table name and
            // reopens the whole file, and ReadCopy scans forward to that table's COPY line, so the
            // file is read four times.
            return Stage(table => custom ? PgRestoreReader(pgRestore, path, table) : PlainDumpReader(path), progress);
        }

        /// <summary>
        /// A file shorter than five bytes counts as plain; otherwise its first five bytes are
        /// compared with the signature that custom-format archives start with.
        /// </summary>
        static bool IsCustomFormat(string path) {
            byte[] head = new byte[5];
            using (FileStream stream = File.OpenRead(path))
                if (stream.Read(head, 0, 5) < 5) return false;
            return Encoding.ASCII.GetString(head) == "PGDMP";
        }

        static TextReader PlainDumpReader(string path) {
            return new StreamReader(path, Encoding.UTF8);
        }

        static TextReader PgRestoreReader(string pgRestore, string backup, string table) {
            // --data-only with --table emits just that table's COPY block, and --file=- sends it
            // to standard output, which the returned reader streams while the process is still
            // running.
            ProcessStartInfo start = new ProcessStartInfo(pgRestore,
                string.Format("--data-only --table={0} --file=- \"{1}\"", table, backup)) {
                UseShellExecute = false, CreateNoWindow = true,
                RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            Process process = Process.Start(start);
            // pg_restore's errors are collected and reported with the exit code.
            StringBuilder errors = new StringBuilder();
            // Standard error is collected asynchronously, so pg_restore cannot stall on a full
            // error pipe while stdout is being read. The lock guards the builder against the event
            // thread.
            process.ErrorDataReceived += delegate(object s, DataReceivedEventArgs e) { if (e.Data != null) lock (errors) errors.AppendLine(e.Data); };
            process.BeginErrorReadLine();
            return new ProcessReader(process, errors);
        }

        /// <summary>
        /// Exposes pg_restore's standard output as a TextReader. Disposing it finishes the process
        /// and turns a nonzero exit code into AccSetupException.
        /// </summary>
        sealed class ProcessReader : TextReader {
            readonly Process process;
            readonly StringBuilder errors;
            public ProcessReader(Process process, StringBuilder errors) { this.process = process; this.errors = errors; }
            public override string ReadLine() { return process.StandardOutput.ReadLine(); }
            public override int Read() { return process.StandardOutput.Read(); }
            public override int Peek() { return process.StandardOutput.Peek(); }
            protected override void Dispose(bool disposing) {
                if (disposing) {
                    // ReadCopy stops at the first block's end marker, so any remaining output is
                    // read and discarded first. Waiting for exit before draining could hang on a
                    // full stdout pipe.
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    int code = process.ExitCode;
                    process.Dispose();
                    // Thrown as the caller's using block closes, so pg_restore's messages reach
                    // the caller even when every row was already read.
                    if (code != 0) throw new AccSetupException("pg_restore could not read the backup:\n" + errors.ToString().Trim());
                }
                base.Dispose(disposing);
            }
        }

        #endregion

        #region COPY blocks

        /// <summary>
        /// Holds one COPY block's header and rows. Rows is lazy and reads from the same reader, so
        /// it must be enumerated before that reader is disposed, and a second pass would not start
        /// over.
        /// </summary>
        internal sealed class CopyBlock {
            public string[] Columns;
            public IEnumerable<string[]> Rows;
            /// <summary>
            /// Finds the position of a named column in each row. A missing column stops the read
            /// with AccSetupException rather than indexing the wrong field.
            /// </summary>
            public int Index(string column) {
                int i = Array.IndexOf(Columns, column);
                if (i < 0) throw new AccSetupException("The Tormemex table has no column " + column + ".");
                return i;
            }
        }

        /// <summary>
        /// Skips lines until a COPY header for the table, with or without the public schema prefix.
        /// It takes the column list between the prefix and the first closing parenthesis, trimming
        /// spaces and double quotes, and returns null when the stream ends without that table.
        /// </summary>
        internal static CopyBlock ReadCopy(TextReader reader, string table) {
            string[] prefixes = { "COPY public." + table + " (", "COPY " + table + " (" };
            string line;
            while ((line = reader.ReadLine()) != null) {
                string prefix = prefixes.FirstOrDefault(p => line.StartsWith(p, StringComparison.Ordinal));
                if (prefix == null) continue;
                int end = line.IndexOf(')', prefix.Length);
                string[] columns = line.Substring(prefix.Length, end - prefix.Length)
                    .Split(',').Select(c => c.Trim().Trim('"')).ToArray();
                return new CopyBlock { Columns = columns, Rows = CopyRows(reader) };
            }
            return null;
        }

        static IEnumerable<string[]> CopyRows(TextReader reader) {
            string line;
            // Rows end at the \. terminator or at end of stream. Fields are tab-separated; \N
            // stands for SQL null and every other field has its COPY text escapes undone.
            while ((line = reader.ReadLine()) != null && line != "\\.") {
                string[] fields = line.Split('\t');
                for (int i = 0; i < fields.Length; i++) fields[i] = fields[i] == @"\N" ? null : Unescape(fields[i]);
                yield return fields;
            }
        }

        internal static string Unescape(string value) {
            // A field with no backslash is returned unchanged without building a copy.
            if (value.IndexOf('\\') < 0) return value;
            StringBuilder sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++) {
                char c = value[i];
                // A lone backslash at the end of the field is kept literally.
                if (c != '\\' || i + 1 >= value.Length) { sb.Append(c); continue; }
                char next = value[++i];
                switch (next) {
                    case 't': sb.Append('\t'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'v': sb.Append('\v'); break;
                    default:
                        // Reads up to three octal digits starting with the one just taken; for
                        // example \101 gives 65, the character 'A'. The loop leaves i one past the
                        // last digit, and i-- moves it back so the outer loop's increment lands on
                        // the next character.
                        if (next >= '0' && next <= '7') {
                            int v = 0;
                            for (int d = 0; d < 3 && i < value.Length && value[i] >= '0' && value[i] <= '7'; i++, d++)
                                v = v * 8 + (value[i] - '0');
                            i--;
                            sb.Append((char)v);
                        } else {
                            // Any other escaped character, a backslash included, stands for
                            // itself.
                            sb.Append(next);
                        }
                        break;
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Reading

        /// <summary>
        /// Fills the working tables from the four source tables and returns the line and trace
        /// counts, the staged date range, and notes about customer or supplier codes. open maps a
        /// source table name to a reader that starts somewhere before that table's COPY block.
        /// </summary>
        internal static AccTormemexReadResult Stage(Func<string, TextReader> open, Action<string> progress) {
            // A null progress callback becomes a no-op, so the calls below need no null checks.
            if (progress == null) progress = delegate(string s) { };
            AccTormemexReadResult result = new AccTormemexReadResult();

            progress("Reading Tormemex's customers, suppliers and accounts...");
            // Customer and supplier codes are used only to recognise a code written in a line's
            // description. A backup without those tables yields empty sets.
            HashSet<string> clients = ReadCodes(open, "clients", "code");
            HashSet<string> suppliers = ReadCodes(open, "suppliers", "code");
            Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (TextReader reader = open("account")) {
                CopyBlock block = ReadCopy(reader, "account");
                if (block != null) {
                    int number = block.Index("account_number"), name = block.Index("name");
                    // Account names are keyed case-insensitively by trimmed number; a repeated
                    // number keeps the last name read.
                    foreach (string[] row in block.Rows) names[(row[number] ?? "").Trim()] = (row[name] ?? "").Trim();
                }
            }
            // MelvinixAccN's own chart supplies which account is debtors and
            // which is creditors; a customer's code used as one would put
            // it on the wrong ledger.
            Dictionary<string, string> control = AccSql.Query<AccountControl>(
                "SELECT RTRIM(account_number) AS AccountNumber, ISNULL(control_type, '') AS ControlType FROM dbo.AccAccount;", null)
                .ToDictionary(a => a.AccountNumber, a => a.ControlType, StringComparer.OrdinalIgnoreCase);

            // Counts for the closing notes: repaired lines took a code from their description,
            // unmatched control lines have none, and misfiled lines named an entity on a
            // non-control account.
            long repaired = 0, unmatched = 0, misfiled = 0;
            using (SqlConnection conn = AccSql.Open()) {
                // Drops and recreates both working tables, so reading a backup always replaces
                // whatever was staged before.
                Exec(conn, StageTableSql);

                using (SqlBulkCopy bulk = new SqlBulkCopy(conn)) {
                    bulk.DestinationTableName = "dbo.AccTormemexAccount";
                    DataTable rows = new DataTable();
                    rows.Columns.Add("AccountNumber", typeof(string));
                    rows.Columns.Add("Name", typeof(string));
                    foreach (KeyValuePair<string, string> account in names)
                        rows.Rows.Add(account.Key, Cut(account.Value, TextLimit));
                    bulk.WriteToServer(rows);
                }

                progress("Reading Tormemex's general ledger...");
                DataTable stage = NewStageTable();
                // The load runs with TableLock and no timeout, and columns are mapped by name to
                // the staging table.
                using (SqlBulkCopy bulk = new SqlBulkCopy(conn, SqlBulkCopyOptions.TableLock, null)) {
                    bulk.DestinationTableName = "dbo.AccTormemexStage";
                    bulk.BulkCopyTimeout = 0;
                    foreach (DataColumn column in stage.Columns)
                        bulk.ColumnMappings.Add(column.ColumnName, column.ColumnName);

                    using (TextReader reader = open("transactions")) {
                        CopyBlock block = ReadCopy(reader, "transactions");
                        // Unlike the other three tables, a missing transactions table is fatal.
                        if (block == null) throw new AccSetupException("The backup has no Tormemex transactions table.");
                        // Each required column is located once; a backup that lacks any of them
                        // fails here before any line is staged.
                        int id = block.Index("id"), trace = block.Index("trace_number"), account = block.Index("account_number"),
                            entityType = block.Index("entity_type"), entityRef = block.Index("entity_reference"),
                            docType = block.Index("document_type"), userRef = block.Index("user_reference"),
                            date = block.Index("date"), description = block.Index("description"),
                            debit = block.Index("debit"), credit = block.Index("credit");
                        foreach (string[] row in block.Rows) {
                            string number = (row[account] ?? "").Trim();
                            string kind;
                            // kind stays null for an account that is not in the ledger's chart;
                            // Prepare reports such accounts later.
                            control.TryGetValue(number, out kind);
                            string text = (row[description] ?? "").Trim();
                            string refText = (row[entityRef] ?? "").Trim();
                            // Only the source's CLNT and SPLR entity types map to C and S; any
                            // other type becomes null.
                            string entype = row[entityType] == "CLNT" ? "C" : row[entityType] == "SPLR" ? "S" : null;
                            // && binds tighter than ||, so a customer is kept only on a DEBTORS
                            // account and a supplier only on a CREDITORS one. Otherwise the entity
                            // is removed and the line counted as misfiled; for example, a supplier
                            // line on a bank account loses its supplier.
                            if (entype == "C" && kind != "DEBTORS" || entype == "S" && kind != "CREDITORS") { entype = null; misfiled++; }
                            if (entype == null) {
                                // A control-account line carries its ledger in
                                // the account itself; the customer or supplier
                                // code missing from the line is often its
                                // description.
                                if (kind == "CREDITORS" && suppliers.Contains(text)) { entype = "S"; refText = text; repaired++; }
                                else if (kind == "DEBTORS" && clients.Contains(text)) { entype = "C"; refText = text; repaired++; }
                                else if (kind == "DEBTORS" || kind == "CREDITORS") unmatched++;
                            }
                            // Debits are positive and credits negative, so a leg with debit 100.00
                            // and credit 0 stages 100.00 and its opposite leg stages -100.00, and
                            // a balanced trace sums to zero. Values are parsed with the invariant
                            // culture because COPY text always uses a dot.
                            decimal amount = decimal.Parse(row[debit], CultureInfo.InvariantCulture) -
                                             decimal.Parse(row[credit], CultureInfo.InvariantCulture);
                            // Values must follow NewStageTable's column order. EntityCode is kept
                            // only when an entity type survived, and DocType is cut to the 10
                            // characters its column holds.
                            stage.Rows.Add(
                                long.Parse(row[id], CultureInfo.InvariantCulture),
                                long.Parse(row[trace], CultureInfo.InvariantCulture),
                                DateTime.ParseExact(row[date], "yyyy-MM-dd", CultureInfo.InvariantCulture),
                                number, entype,
                                entype == null ? null : Cut(refText, RefLimit),
                                Cut((row[docType] ?? "").Trim(), 10),
                                Cut((row[userRef] ?? "").Trim(), RefLimit),
                                Cut(text, TextLimit),
                                amount);
                            // Rows are flushed every 20,000 to limit memory use. Because Lines
                            // grows in steps of 20,000, progress is reported on every tenth flush,
                            // at each multiple of 200,000 lines.
                            if (stage.Rows.Count == 20000) { bulk.WriteToServer(stage); result.Lines += stage.Rows.Count; stage.Clear(); if (result.Lines % 200000 == 0) progress(string.Format("Read {0:N0} lines...", result.Lines)); }
                        }
                        // Writes the last partial set of rows.
                        bulk.WriteToServer(stage);
                        result.Lines += stage.Rows.Count;
                    }
                }

                progress("Indexing the staged lines...");
                // The clustered index is built after loading, so the bulk copy runs without it.
                // The UPDATE moves every line of a trace that carries more than one date to that
                // trace's earliest date, so a posting never splits across periods when the import
                // selects lines by date.
                Exec(conn, @"CREATE CLUSTERED INDEX IX_AccTormemexStage ON dbo.AccTormemexStage (Trace, LineId);
                             UPDATE s SET TxDate = t.TxDate FROM dbo.AccTormemexStage s
                               JOIN (SELECT Trace, MIN(TxDate) AS TxDate FROM dbo.AccTormemexStage GROUP BY Trace HAVING MIN(TxDate) <> MAX(TxDate)) t ON t.Trace = s.Trace;
                             CREATE INDEX IX_AccTormemexStage_Date ON dbo.AccTormemexStage (TxDate, Trace);");
                // COUNT(DISTINCT) returns int, hence GetInt32 below; the dates are null only when
                // no line was staged.
                SqlCommand dateQuery = new SqlCommand("SELECT COUNT(DISTINCT Trace), MIN(TxDate), MAX(TxDate) FROM dbo.AccTormemexStage;", conn);
                dateQuery.CommandTimeout = 0;
                using (dateQuery)
                using (SqlDataReader r = dateQuery.ExecuteReader()) {
                    r.Read();
                    result.Traces = r.GetInt32(0);
                    result.FirstDate = r.IsDBNull(1) ? (DateTime?)null : r.GetDateTime(1);
                    result.LastDate = r.IsDBNull(2) ? (DateTime?)null : r.GetDateTime(2);
                }
            }
            if (repaired > 0) result.Notes.Add(string.Format(
                "{0:N0} control-account lines had no customer or supplier in Tormemex; the code in their description was used.", repaired));
            if (unmatched > 0) result.Notes.Add(string.Format(
                "{0:N0} debtors or creditors control lines have no customer or supplier and are imported without one.", unmatched));
            if (misfiled > 0) result.Notes.Add(string.Format(
                "{0:N0} lines named a customer or supplier on an account that is not its control account; the name was left off.", misfiled));
            progress(string.Format("Read {0:N0} lines in {1:N0} postings.", result.Lines, result.Traces));
            return result;
        }

        /// <summary>
        /// Returns the non-blank codes from one column, trimmed and compared case-insensitively, to
        /// match the trimmed descriptions they are looked up with.
        /// </summary>
        static HashSet<string> ReadCodes(Func<string, TextReader> open, string table, string column) {
            HashSet<string> codes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (TextReader reader = open(table)) {
                CopyBlock block = ReadCopy(reader, table);
                if (block == null) return codes;
                int i = block.Index(column);
                foreach (string[] row in block.Rows)
                    if (!string.IsNullOrWhiteSpace(row[i])) codes.Add(row[i].Trim());
            }
            return codes;
        }

        /// <summary>
        /// Column names must equal the staging table's, since the bulk copy maps columns by name;
        /// the order matches the values Stage adds.
        /// </summary>
        static DataTable NewStageTable() {
            DataTable table = new DataTable();
            table.Columns.Add("LineId", typeof(long));
            table.Columns.Add("Trace", typeof(long));
            table.Columns.Add("TxDate", typeof(DateTime));
            table.Columns.Add("AccountNumber", typeof(string));
            table.Columns.Add("EntityType", typeof(string));
            table.Columns.Add("EntityCode", typeof(string));
            table.Columns.Add("DocType", typeof(string));
            table.Columns.Add("UserRef", typeof(string));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("Amount", typeof(decimal));
            return table;
        }

        /// <summary>
        /// Drops the working tables; afterwards HasStage reports false and Prepare stops at its
        /// first check.
        /// </summary>
        public static void ClearStage() {
            using (SqlConnection conn = AccSql.Open())
                Exec(conn, "IF OBJECT_ID('dbo.AccTormemexStage') IS NOT NULL DROP TABLE dbo.AccTormemexStage;" +
                             "IF OBJECT_ID('dbo.AccTormemexAccount') IS NOT NULL DROP TABLE dbo.AccTormemexAccount;");
        }

        /// <summary>
        /// The scalar result is compared with a boxed 1 through Equals, so only an int 1 counts as
        /// staged.
        /// </summary>
        public static bool HasStage() {
            return AccSql.Scalar("SELECT CASE WHEN OBJECT_ID('dbo.AccTormemexStage') IS NULL THEN 0 ELSE 1 END;", null)
                .Equals(1);
        }

        #endregion

        #region Planning and importing

        /// <summary>
        /// Gathers everything that decides whether an import up to a date can run, without writing
        /// anything: the configured accounts, the staged range, the posting counts and a list of
        /// checks. Each problem becomes an Error, Warning or Note, and Import refuses to go on when
        /// any Error is present.
        /// </summary>
        public static AccTormemexPlan Prepare(DateTime? upTo, bool canPostLocked) {
            AccTormemexPlan plan = new AccTormemexPlan();
            List<AccOpeningCheck> checks = plan.Checks;
            // Without the working tables nothing else can be queried, so the plan returns with
            // this single error.
            if (!HasStage()) {
                checks.Add(Error("No Tormemex backup has been read yet."));
                return plan;
            }
            using (SqlConnection conn = AccSql.Open()) {
                plan.SuspenseAccount = Text(conn, "SELECT TOP 1 RTRIM(SuspenseAccount) FROM dbo.AccConfig;");
                plan.RoundingAccount = Text(conn, "SELECT TOP 1 RTRIM(Rounding) FROM dbo.AccConfig;");
                DateTime? cutover = (DateTime?)Value(conn, "SELECT TOP 1 CutoverDate FROM dbo.AccConfig;");

                SqlCommand dateQuery = new SqlCommand("SELECT COUNT_BIG(*), MIN(TxDate), MAX(TxDate) FROM dbo.AccTormemexStage;", conn);
                dateQuery.CommandTimeout = 0;
                using (dateQuery)
                using (SqlDataReader r = dateQuery.ExecuteReader()) {
                    r.Read();
                    plan.StagedLines = r.GetInt64(0);
                    plan.FirstDate = r.IsDBNull(1) ? (DateTime?)null : r.GetDateTime(1);
                    plan.LastDate = r.IsDBNull(2) ? (DateTime?)null : r.GetDateTime(2);
                }
                // An empty stage returns early; LastDate.Value below relies on at least one staged
                // line.
                if (plan.StagedLines == 0) { checks.Add(Error("The Tormemex backup has no general ledger lines.")); return plan; }

                // With no date given, the import runs to the day before cutover when that day is
                // earlier than the last staged line, and otherwise to the last staged line. For
                // example, a cutover on the first of a month with later source lines gives the
                // last day of the previous month. The time of day is dropped.
                plan.UpTo = (upTo ?? (cutover.HasValue && cutover.Value.AddDays(-1) < plan.LastDate.Value ? cutover.Value.AddDays(-1) : plan.LastDate.Value)).Date;
                // Only an explicit upTo can fail this check, because the default always falls
                // before the cutover.
                if (cutover.HasValue && plan.UpTo >= cutover.Value)
                    checks.Add(Error(string.Format("The cutover date is {0:yyyy-MM-dd}: from then on MelvinixAccN posts the Melvinix documents itself, " +
                        "so Tormemex history can only be imported up to {1:yyyy-MM-dd}.", cutover.Value, cutover.Value.AddDays(-1))));
                if (plan.UpTo < plan.LastDate.Value)
                    checks.Add(Note(string.Format("Tormemex lines dated after {0:yyyy-MM-dd} (up to {1:yyyy-MM-dd}) are not imported this time.", plan.UpTo, plan.LastDate.Value)));
                if (string.IsNullOrWhiteSpace(plan.SuspenseAccount) || string.IsNullOrWhiteSpace(plan.RoundingAccount))
                    checks.Add(Error("Set the suspense and rounding accounts in the accounting configuration first."));

                var upToParam = new { UpTo = plan.UpTo };
                // Applies the import's own rule per trace up to UpTo: traces whose lines all round
                // to zero cents are ignored. Imported traces are found by SourceKey. A trace not
                // yet imported whose unrounded net reaches half a cent is one the import will
                // balance against suspense.
                SqlCommand perTrace = new SqlCommand(@"
                    SELECT COUNT(*) AS Traces,
                           SUM(CASE WHEN Imported = 1 THEN 1 ELSE 0 END) AS Imported,
                           SUM(CASE WHEN Imported = 0 AND ABS(Net) >= 0.005 THEN 1 ELSE 0 END) AS Unbalanced,
                           ISNULL(SUM(CASE WHEN Imported = 0 AND ABS(Net) >= 0.005 THEN Net END), 0) AS UnbalancedNet
                    FROM (SELECT s.Trace, SUM(s.Amount) AS Net,
                                 CASE WHEN EXISTS (SELECT 1 FROM dbo.AccBatch b WHERE b.SourceTable = 'Tormemex' AND b.SourceKey = CONVERT(NVARCHAR(100), s.Trace)) THEN 1 ELSE 0 END AS Imported
                          FROM dbo.AccTormemexStage s WHERE s.TxDate <= @UpTo GROUP BY s.Trace
                          HAVING SUM(CASE WHEN ROUND(s.Amount, 2) <> 0 THEN 1 ELSE 0 END) > 0) t;", conn);
                perTrace.CommandTimeout = 0;
                perTrace.Parameters.Add("@UpTo", SqlDbType.Date).Value = plan.UpTo;
                using (perTrace)
                using (SqlDataReader r = perTrace.ExecuteReader()) {
                    r.Read();
                    // Traces is a COUNT read as int and widened to long for the subtraction.
                    long traces = r.GetInt32(0);
                    plan.TracesAlreadyImported = r.IsDBNull(1) ? 0 : r.GetInt32(1);
                    plan.TracesToImport = traces - plan.TracesAlreadyImported;
                    plan.UnbalancedTraces = r.IsDBNull(2) ? 0 : r.GetInt32(2);
                    plan.UnbalancedNet = AccMoney.Round(r.GetDecimal(3));
                }
                if (plan.TracesAlreadyImported > 0) checks.Add(Note(string.Format("{0:N0} Tormemex postings up to {1:yyyy-MM-dd} are already imported and are skipped.", plan.TracesAlreadyImported, plan.UpTo)));
                if (plan.TracesToImport == 0) checks.Add(Error(string.Format("There is nothing left to import up to {0:yyyy-MM-dd}.", plan.UpTo)));
                if (plan.UnbalancedTraces > 0) checks.Add(Warning(string.Format("{0:N0} Tormemex postings do not balance (debits minus credits {1:N2}). " +
                    "Their missing side goes to suspense account {2}.", plan.UnbalancedTraces, plan.UnbalancedNet, plan.SuspenseAccount)));

                // Reports every staged account up to UpTo that is missing from the chart, with the
                // name the source gave it, or a blank name when the source had none.
                foreach (AccTormemexTbRow a in AccSql.Query<AccTormemexTbRow>(conn, @"
                    SELECT DISTINCT s.AccountNumber, ISNULL(l.Name, '') AS AccountName FROM dbo.AccTormemexStage s
                    LEFT JOIN dbo.AccTormemexAccount l ON l.AccountNumber = s.AccountNumber
                    WHERE s.TxDate <= @UpTo AND NOT EXISTS (SELECT 1 FROM dbo.AccAccount a WHERE a.account_number = s.AccountNumber)
                    ORDER BY s.AccountNumber;", upToParam))
                    checks.Add(Error(string.Format("Account {0} ({1}) is used in Tormemex but is not in the chart of accounts. Add it first.", a.AccountNumber, a.AccountName)));
                // A null postable counts as postable; only accounts flagged 0 block the import.
                foreach (AccTormemexTbRow a in AccSql.Query<AccTormemexTbRow>(conn, @"
                    SELECT DISTINCT a.account_number AS AccountNumber, a.name AS AccountName FROM dbo.AccTormemexStage s
                    JOIN dbo.AccAccount a ON a.account_number = s.AccountNumber
                    WHERE s.TxDate <= @UpTo AND ISNULL(a.postable, 1) = 0 ORDER BY a.account_number;", upToParam))
                    checks.Add(Error(string.Format("Account {0} ({1}) is a summary account in MelvinixAccN, but Tormemex posted to it.", a.AccountNumber, a.AccountName)));
                // Suspense and rounding must be postable accounts; when both settings name the
                // same account, it is checked once.
                foreach (string account in new[] { plan.SuspenseAccount, plan.RoundingAccount }.Where(a => !string.IsNullOrWhiteSpace(a)).Distinct())
                    if (Value(conn, "SELECT 1 FROM dbo.AccAccount WHERE account_number = @A AND ISNULL(postable, 1) = 1;", new { A = account }) == null)
                        checks.Add(Error(string.Format("Account {0} (suspense or rounding) does not exist or does not take postings.", account)));

                object opening = Value(conn, "SELECT TOP 1 Id FROM dbo.AccBatch WHERE BatchType = 'OPENING';");
                if (opening != null) checks.Add(Error(string.Format("MelvinixAccN already has opening balances (batch {0}). The Tormemex history replaces them; reverse that batch first.", opening)));
                // Any batch not written by this import, a null SourceTable included, dated up to
                // UpTo blocks the import. The message names the earliest such batch by date and
                // then id, together with the total count.
                foreach (OwnBatch own in AccSql.Query<OwnBatch>(conn, @"
                    SELECT TOP 1 b.Id, b.BatchType, b.TxDate, b.Reference, (SELECT COUNT(*) FROM dbo.AccBatch x WHERE ISNULL(x.SourceTable, '') <> 'Tormemex' AND x.TxDate <= @UpTo) AS Total
                    FROM dbo.AccBatch b WHERE ISNULL(b.SourceTable, '') <> 'Tormemex' AND b.TxDate <= @UpTo ORDER BY b.TxDate, b.Id;", upToParam))
                    checks.Add(Error(string.Format("MelvinixAccN already has {0:N0} batches of its own dated up to {1:yyyy-MM-dd}, " +
                        "the first {2} {3} on {4:yyyy-MM-dd} (batch {5}). Tormemex already holds those postings, so importing its " +
                        "history would count them twice. Import into a database without them.",
                        own.Total, plan.UpTo, own.BatchType, own.Reference, own.TxDate, own.Id)));

                // New financial years are taken to start in the month the earliest existing year
                // starts, or in month 3 when no year exists.
                int firstMonth = Convert.ToInt32(Value(conn, "SELECT TOP 1 MONTH(StartDate) FROM dbo.AccFinYear ORDER BY StartDate;") ?? 3);
                // Gives the first day of each staged month up to UpTo that no period covers.
                foreach (DateTime month in AccSql.Query<MonthRow>(conn, @"
                    SELECT DISTINCT DATEADD(DAY, 1 - DAY(s.TxDate), s.TxDate) AS Month FROM dbo.AccTormemexStage s
                    WHERE s.TxDate <= @UpTo AND NOT EXISTS (SELECT 1 FROM dbo.AccPeriod p WHERE s.TxDate BETWEEN p.StartDate AND p.EndDate);", upToParam).Select(m => m.Month).ToList()) {
                    // A month at or after the start month belongs to the year that starts in the
                    // same calendar year; an earlier month belongs to the year that started the
                    // calendar year before. With start month 3, month 1 maps to the year that
                    // began in month 3 of the previous calendar year.
                    DateTime yearStart = new DateTime(month.Month >= firstMonth ? month.Year : month.Year - 1, firstMonth, 1);
                    if (!plan.YearsToCreate.Contains(yearStart)) plan.YearsToCreate.Add(yearStart);
                }
                plan.YearsToCreate.Sort();
                // A year to create that overlaps an existing year means that year lacks periods
                // for some staged months. It is removed from the list and reported, since it
                // cannot be created alongside the existing one.
                foreach (DateTime yearStart in plan.YearsToCreate.ToList())
                    if (Value(conn, "SELECT TOP 1 Name FROM dbo.AccFinYear WHERE StartDate <= @End AND EndDate >= @Start;",
                            new { Start = yearStart, End = yearStart.AddYears(1).AddDays(-1) }) != null) {
                        plan.YearsToCreate.Remove(yearStart);
                        checks.Add(Error(string.Format("Financial year {0} overlaps an existing year that does not have periods for every Tormemex month. Fix the financial periods first.", AccSetupDL.FinYearName(yearStart))));
                    }
                if (plan.YearsToCreate.Count > 0) checks.Add(Note(string.Format("Financial years {0} are created first, with open periods.", string.Join(", ", plan.YearsToCreate.Select(AccSetupDL.FinYearName)))));

                // Finds periods that are not open, or that belong to a closed year, and hold
                // staged lines up to UpTo. A closed period or year always blocks the import; a
                // period in any other non-open state blocks it unless canPostLocked is set.
                foreach (PeriodRow p in AccSql.Query<PeriodRow>(conn, @"
                    SELECT p.Id, p.StartDate, p.EndDate, p.Status, y.Status AS YearStatus, y.Name AS YearName, p.PeriodNo FROM dbo.AccPeriod p
                    JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
                    WHERE (p.Status <> 'Open' OR y.Status = 'Closed') AND p.StartDate <= @UpTo
                      AND EXISTS (SELECT 1 FROM dbo.AccTormemexStage s WHERE s.TxDate BETWEEN p.StartDate AND p.EndDate AND s.TxDate <= @UpTo)
                    ORDER BY p.StartDate;", upToParam)) {
                    bool closed = string.Equals(p.Status, "Closed", StringComparison.OrdinalIgnoreCase) ||
                                  string.Equals(p.YearStatus, "Closed", StringComparison.OrdinalIgnoreCase);
                    if (closed || !canPostLocked)
                        checks.Add(Error(string.Format("Period {0} of {1} ({2:yyyy-MM-dd} to {3:yyyy-MM-dd}) is {4}; open it to import Tormemex history into it.",
                            p.PeriodNo, p.YearName, p.StartDate, p.EndDate, closed ? "closed" : "locked")));
                }
            }
            return plan;
        }

        /// <summary>
        /// Runs Prepare again with the given date, so the checks reflect the database as it is now,
        /// and throws all Error messages together. Years are created before the period list is
        /// read, so their new periods are included. Each period commits separately: periods already
        /// done stay saved if a later one fails, and a rerun skips their traces by SourceKey.
        /// </summary>
        public static List<AccTormemexPeriodResult> Import(DateTime upTo, string user, bool canPostLocked, Action<string> progress) {
            if (progress == null) progress = delegate(string s) { };
            if (string.IsNullOrWhiteSpace(user)) throw new AccPostingException("The user importing is unknown.");
            AccTormemexPlan plan = Prepare(upTo, canPostLocked);
            if (plan.HasErrors) throw new AccPostingException(plan.Checks.Where(c => c.Level == "Error").Select(c => c.Message).ToList());

            foreach (DateTime yearStart in plan.YearsToCreate) {
                progress("Creating financial year " + AccSetupDL.FinYearName(yearStart) + "...");
                AccSetupDL.CreateYear(yearStart);
            }
            // Only periods that start by UpTo and hold staged lines are listed, in date order;
            // ImportPeriod caps the last period's end at UpTo.
            List<PeriodRow> periods = AccSql.Query<PeriodRow>(@"
                SELECT p.Id, p.PeriodNo, p.StartDate, p.EndDate, y.Name AS YearName FROM dbo.AccPeriod p JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
                WHERE p.StartDate <= @UpTo AND EXISTS (SELECT 1 FROM dbo.AccTormemexStage s WHERE s.TxDate BETWEEN p.StartDate AND p.EndDate)
                ORDER BY p.StartDate;", new { UpTo = plan.UpTo });
            List<AccTormemexPeriodResult> results = new List<AccTormemexPeriodResult>();
            foreach (PeriodRow p in periods) {
                string name = string.Format("{0} period {1} ({2:yyyy-MM})", p.YearName, p.PeriodNo, p.StartDate);
                progress("Importing " + name + "...");
                AccTormemexPeriodResult result = ImportPeriod(p, plan, user);
                result.Period = name;
                results.Add(result);
            }
            progress(string.Format("Imported {0:N0} postings in {1} periods.", results.Sum(r => r.Batches), results.Count));
            return results;
        }

        /// <summary>
        /// Runs ImportPeriodSql for one period and reads back its single summary row. It opens its
        /// own ReadCommitted scope with a ten-minute timeout only when no ambient transaction
        /// exists; inside a caller's transaction, that caller decides whether it commits.
        /// </summary>
        static AccTormemexPeriodResult ImportPeriod(PeriodRow period, AccTormemexPlan plan, string user) {
            var scope = new AccSetupDL.OwnScope(Transaction.Current == null ? new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromMinutes(10) }) : null);
            try {
                using (SqlConnection conn = AccSql.Open())
                using (SqlCommand cmd = new SqlCommand(ImportPeriodSql, conn)) {
                    cmd.CommandTimeout = 0;
                    // The batch creates one AccBatch for each trace in range that has a non-zero
                    // cent line and no batch yet, taking the reference and text of its
                    // lowest-numbered line. Lines are rounded to cents, zero lines are dropped,
                    // and positive amounts become debits. A cent difference gets one balancing
                    // line numbered after the rest, and any batch still unbalanced or with fewer
                    // than two lines raises an error.
                    cmd.Parameters.Add("@PeriodId", SqlDbType.Int).Value = period.Id;
                    cmd.Parameters.Add("@Start", SqlDbType.Date).Value = period.StartDate;
                    // The last period is cut at UpTo, so lines after the import date stay staged
                    // for a later run.
                    cmd.Parameters.Add("@End", SqlDbType.Date).Value = period.EndDate < plan.UpTo ? period.EndDate : plan.UpTo;
                    cmd.Parameters.Add("@User", SqlDbType.NVarChar, RefLimit).Value = user;
                    cmd.Parameters.Add("@Suspense", SqlDbType.NVarChar, TextLimit).Value = plan.SuspenseAccount;
                    cmd.Parameters.Add("@Rounding", SqlDbType.NVarChar, TextLimit).Value = plan.RoundingAccount;
                    cmd.Parameters.Add("@UnbalancedText", SqlDbType.NVarChar, TextLimit).Value = UnbalancedText;
                    cmd.Parameters.Add("@RoundingText", SqlDbType.NVarChar, TextLimit).Value = RoundingText;
                    AccTormemexPeriodResult result = new AccTormemexPeriodResult();
                    // RAISERROR fires before the summary SELECT, so it surfaces as a SqlException.
                    // When this method owns the scope, Complete is then never called and disposing
                    // the scope rolls the period back.
                    using (SqlDataReader r = cmd.ExecuteReader()) {
                        r.Read();
                        result.Batches = r.GetInt32(0);
                        result.Lines = r.GetInt32(1);
                        result.SuspenseLines = r.GetInt32(2);
                        result.SuspenseAmount = r.GetDecimal(3);
                        result.RoundingAmount = r.GetDecimal(4);
                    }
                    // The scope is completed only after the summary is read; it commits when
                    // disposed in the finally block.
                    scope.Complete();
                    return result;
                }
            } finally {
                scope.Dispose();
            }
        }

        /// account -> (Tormemex, MelvinixAccN) up to the import date, so the two
        /// can be compared before and after importing.
        public static List<AccTormemexTbRow> CompareTrialBalance(DateTime upTo) {
            // On the source side, unrounded staged amounts are summed per account and then rounded
            // to cents; on the ledger side, debit minus credit is summed over imported batches
            // only. The full join keeps accounts that appear on one side only, such as rounding
            // and suspense. Since the import rounds each line separately, an account can differ
            // from the source by a few cents that sit in rounding.
            return AccSql.Query<AccTormemexTbRow>(@"
                WITH l AS (SELECT AccountNumber, CAST(ROUND(SUM(Amount), 2) AS DECIMAL(19, 2)) AS Tormemex FROM dbo.AccTormemexStage WHERE TxDate <= @UpTo GROUP BY AccountNumber),
                     f AS (SELECT e.AccountNumber, SUM(e.Debit - e.Credit) AS MelvinixAccN FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId
                           WHERE b.SourceTable = 'Tormemex' AND b.TxDate <= @UpTo GROUP BY e.AccountNumber)
                SELECT COALESCE(l.AccountNumber, f.AccountNumber) AS AccountNumber, ISNULL(a.name, '') AS AccountName,
                       ISNULL(l.Tormemex, 0) AS Tormemex, ISNULL(f.MelvinixAccN, 0) AS MelvinixAccN
                FROM l FULL JOIN f ON f.AccountNumber = l.AccountNumber
                LEFT JOIN dbo.AccAccount a ON a.account_number = COALESCE(l.AccountNumber, f.AccountNumber)
                ORDER BY 1;", new { UpTo = upTo.Date });
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Runs with no timeout, because the staging DDL and index builds can take a long time.
        /// </summary>
        static void Exec(SqlConnection conn, string sql) {
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.CommandTimeout = 0;
            using (cmd) cmd.ExecuteNonQuery();
        }

        static object Value(SqlConnection conn, string sql, object parameters = null) { return AccSql.Scalar(conn, sql, parameters); }
        /// <summary>
        /// Returns an empty string for a missing row or null value, which Prepare's
        /// IsNullOrWhiteSpace checks treat as unset.
        /// </summary>
        static string Text(SqlConnection conn, string sql) { return Convert.ToString(AccSql.Scalar(conn, sql, null)); }

        /// <summary>
        /// The property names of these row classes match the column aliases of the queries that
        /// read them.
        /// </summary>
        sealed class AccountControl { public string AccountNumber { get; set; } public string ControlType { get; set; } }
        sealed class OwnBatch { public int Id { get; set; } public string BatchType { get; set; } public DateTime TxDate { get; set; } public string Reference { get; set; } public int Total { get; set; } }
        sealed class MonthRow { public DateTime Month { get; set; } }
        /// <summary>
        /// PeriodRow serves both the status query in Prepare and the period list in Import;
        /// Import's query leaves Status and YearStatus unselected.
        /// </summary>
        sealed class PeriodRow { public int Id { get; set; } public int PeriodNo { get; set; } public DateTime StartDate { get; set; } public DateTime EndDate { get; set; } public string Status { get; set; } public string YearStatus { get; set; } public string YearName { get; set; } }

        /// <summary>
        /// Leaves null and short text unchanged; longer text keeps its first length characters.
        /// </summary>
        static string Cut(string text, int length) { return text != null && text.Length > length ? text.Substring(0, length) : text; }
        /// <summary>
        /// Check levels are plain strings, and Import picks out errors by the exact text Error.
        /// </summary>
        static AccOpeningCheck Error(string message) { return new AccOpeningCheck { Level = "Error", Message = message }; }
        static AccOpeningCheck Warning(string message) { return new AccOpeningCheck { Level = "Warning", Message = message }; }
        static AccOpeningCheck Note(string message) { return new AccOpeningCheck { Level = "Note", Message = message }; }

        #endregion
    }
}
