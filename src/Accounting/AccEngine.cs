/*
 * Writes journal batches and their entry lines into the ledger tables over an open SqlConnection,
 * and writes reversal batches that undo earlier postings. Each public entry point either opens its
 * own transaction (a TransactionScope or SharedTransaction.Run) or joins one the caller owns, and
 * then hands off to the connection overloads of Post or Reverse. Those overloads load the batch's
 * period and accounts under update locks and run AccBatchValidator. Only then do they insert the
 * header, the lines, the reversal link and the posted-document record, so every check runs before
 * the first write. A document posted once is recorded in AccPostedDocument, which blocks a second
 * posting of the same type and key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace EldaRia.Accounting
{
    /// <summary>
    /// Posts a batch into the ledger.
    ///
    /// If the batch is unbalanced, hits a closed period, or references an unknown account,
    /// AccPostingException is thrown before the batch is written. Posting a document marks its open
    /// posting errors as resolved.
    /// </summary>
    public static class AccEngine
    {
        /// <summary>Posts a batch in its own transaction and returns the new AccBatch.Id.</summary>
        public static int Post(MelvinixDataContext db, AccBatchRequest batch, string user, bool canPostLocked = false)
        {
            int batchId = 0;
            // The new id is captured through the closure, because the posting runs inside the
            // delegate that SharedTransaction.Run invokes.
            SharedTransaction.Run(db, conn => batchId = Post(conn, batch, user, canPostLocked), 120);
            return batchId;
        }

        /// <summary>
        /// Posts a batch as part of a caller-owned transaction. The caller must roll back on exception
        /// (SharedTransaction.Run does this).
        /// </summary>
        public static int Post(SqlConnection conn, AccBatchRequest batch, string user, bool canPostLocked)
        {
            if (conn == null)
                throw new ArgumentNullException(nameof(conn));
            if (batch == null)
                throw new AccPostingException("There is no batch to post.");

            // Whether a batch is a reversal depends only on its type text, and that must agree
            // with ReversesBatchId: a REVERSAL without a target, or a target on any other type, is
            // rejected before anything is read.
            bool isReversal = batch.BatchType == "REVERSAL";
            if (isReversal != batch.ReversesBatchId.HasValue)
                throw new AccPostingException(isReversal
                    ? "Reversal batches are made with AccEngine.Reverse or AccEngine.BuildDocumentReversal."
                    : "Only a reversal batch can reverse another batch.");
            if (string.IsNullOrWhiteSpace(user))
                throw new AccPostingException("The user posting the batch is unknown.");

            // The period and the accounts are read first because the validator needs both. The
            // period query holds update locks, so a concurrent change to the same period row waits
            // until this transaction ends. A default TxDate yields a null period, which is passed
            // to the validator as it stands.
            var period = LoadPeriod(conn, batch.TxDate);
            var accounts = LoadAccounts(conn, AccountNumbers(batch));
            var problems = AccBatchValidator.Validate(batch, period, accounts, canPostLocked, isReversal);
            // All problems are collected and thrown together, so nothing has been written when
            // validation fails.
            if (problems.Count > 0)
                throw new AccPostingException(problems);
            // This check runs only after validation passes. LoadBatch locks the target's header
            // row, and MarkReversed's conditional update enforces the same rule again at write
            // time.
            if (isReversal)
                RequireNotReversed(conn, batch.ReversesBatchId.Value);

            // Only batches with a non-blank DocType are tracked against duplicate posting;
            // untracked batches skip both the lookup and the AccPostedDocument insert.
            bool tracked = !string.IsNullOrWhiteSpace(batch.DocType);
            if (tracked)
            {
                // Lengths are checked before any insert, so an overlong value gives the readable
                // message below rather than a database error.
                if (batch.DocType.Length > 20 || batch.DocKey.Length > 100)
                    throw new AccPostingException($"Document type '{batch.DocType}' (at most 20 characters) or key '{batch.DocKey}' (at most 100) is too long.");
                // This early duplicate check gives a message that names the batch already holding
                // the document.
                int? postedBatchId = FindPostedDocument(conn, batch.DocType, batch.DocKey);
                if (postedBatchId != null)
                    throw new AccPostingException($"{batch.DocType} {batch.DocKey} is already posted in batch {postedBatchId.Value}.");
            }

            // For a reversal the header records the batch it reverses; for a normal batch
            // ReversesBatchId is null here.
            int batchId = InsertBatch(conn, batch, period.Id, user, batch.ReversesBatchId);
            InsertEntries(conn, batchId, batch.Lines);
            // This must run after the reversal rows exist, because it stores the new batch id on
            // the original. If the original was reversed in the meantime it throws, and the
            // caller's rollback discards the rows just inserted.
            if (isReversal)
                MarkReversed(conn, batch.ReversesBatchId.Value, batchId);
            if (tracked)
            {
                // If two sessions both pass the lookup above, the second insert of the same type
                // and key raises a duplicate-key error. That error is turned into the same kind of
                // posting failure.
                try
                {
                    Execute(conn,
                        "INSERT dbo.AccPostedDocument (DocType, DocKey, BatchId) VALUES (@DocType, @DocKey, @BatchId);",
                        cmd =>
                        {
                            AddText(cmd, "@DocType", batch.DocType);
                            AddText(cmd, "@DocKey", batch.DocKey);
                            cmd.Parameters.Add("@BatchId", SqlDbType.Int).Value = batchId;
                        });
                }
                catch (SqlException ex) when (ex.Number == 2627 || ex.Number == 2601)
                {
                    throw new AccPostingException($"{batch.DocType} {batch.DocKey} is already posted.");
                }
                // Only once the document is recorded are its unresolved posting errors closed,
                // with LastSeen set to the server time. Errors that are already resolved are left
                // alone.
                Execute(conn,
                    "UPDATE dbo.AccPostingError SET Resolved = 1, LastSeen = GETDATE() WHERE DocType = @DocType AND DocKey = @DocKey AND Resolved = 0;",
                    cmd => { AddText(cmd, "@DocType", batch.DocType); AddText(cmd, "@DocKey", batch.DocKey); });
            }

            return batchId;
        }

        /// <summary>
        /// Posts several batches in a single transaction — either all post or none do.
        /// Returns the new batch ids in the order given.
        /// </summary>
        public static List<int> PostAll(IList<AccBatchRequest> batches, string user, bool canPostLocked)
        {
            var ids = new List<int>();
            // All batches share one connection opened inside one scope, so each Post joins the
            // same transaction. If any Post throws, Complete is never called and disposing the
            // scope rolls back every batch already written. An empty list completes with no ids.
            using (var scope = AccSetupDL.NewScope())
            using (var conn = AccSql.Open())
            {
                foreach (var batch in batches)
                    ids.Add(Post(conn, batch, user, canPostLocked));
                scope.Complete();
            }
            return ids;
        }

        /// <summary>Reverses a posted batch in its own transaction. Returns the reversal batch id.</summary>
        public static int Reverse(int batchId, DateTime? reversalDate, string user, string reason, bool canPostLocked)
        {
            // The connection is opened inside the scope so that it enlists in it. The reversal
            // commits only when Complete has run before disposal; any exception rolls it back.
            using (var scope = AccSetupDL.NewScope())
            using (var conn = AccSql.Open())
            {
                int reversalId = Reverse(conn, batchId, reversalDate, user, reason, canPostLocked);
                scope.Complete();
                return reversalId;
            }
        }

        /// <summary>Reverses a posted batch as part of a caller-owned transaction.</summary>
        public static int Reverse(MelvinixDataContext db, int batchId, DateTime? reversalDate, string user, string reason, bool canPostLocked = false)
        {
            int reversalId = 0;
            // This works like the scope overload, except that the transaction and the connection
            // come from SharedTransaction.Run.
            SharedTransaction.Run(db, conn => reversalId = Reverse(conn, batchId, reversalDate, user, reason, canPostLocked), 120);
            return reversalId;
        }

        /// <summary>Reverses a posted batch via a caller-owned connection/transaction.</summary>
        public static int Reverse(SqlConnection conn, int batchId, DateTime? reversalDate, string user,
            string reason, bool canPostLocked)
        {
            if (conn == null)
                throw new ArgumentNullException(nameof(conn));
            if (string.IsNullOrWhiteSpace(user))
                throw new AccPostingException("The user reversing the batch is unknown.");

            // LoadBatch locks the original's header row. A second reversal of the same batch
            // therefore waits here until this transaction finishes, and then it sees
            // ReversedByBatchId set.
            var original = LoadBatch(conn, batchId);
            if (original == null)
                throw new AccPostingException($"Batch {batchId} does not exist.");
            if (original.ReversedByBatchId != null)
                throw new AccPostingException($"Batch {batchId} is already reversed by batch {original.ReversedByBatchId.Value}.");
            if (original.BatchType == "REVERSAL")
                throw new AccPostingException($"Batch {batchId} is itself a reversal; post the original entries again instead.");

            // With no date given, the reversal lands on the original's transaction date and is
            // validated against whatever period covers that day.
            var reversal = BuildReversal(original, reversalDate ?? original.TxDate, reason);
            var period = LoadPeriod(conn, reversal.TxDate);
            var accounts = LoadAccounts(conn, AccountNumbers(reversal));
            // The reversal is validated as a reversal. It carries no DocType, so unlike a tracked
            // Post no AccPostedDocument row is written for it.
            var problems = AccBatchValidator.Validate(reversal, period, accounts, canPostLocked, true);
            if (problems.Count > 0)
                throw new AccPostingException(problems);

            // The original's id is passed straight to InsertBatch as the reversed batch, because
            // BuildReversal leaves ReversesBatchId unset.
            int reversalId = InsertBatch(conn, reversal, period.Id, user, batchId);
            InsertEntries(conn, reversalId, reversal.Lines);
            MarkReversed(conn, batchId, reversalId);
            return reversalId;
        }

        /// <summary>
        /// Builds the reversal batch for the posting recorded against a document, without
        /// inserting it — Post the result in the caller's transaction. The reversal swaps the debits and
        /// credits of the original lines and is tagged with the cancel document type.
        /// </summary>
        public static AccBatchRequest BuildDocumentReversal(SqlConnection conn, string docType, string docKey,
            string cancelDocType, DateTime date, string reason)
        {
            // This looks up the batch recorded for the original document; a document that was
            // never posted cannot be reversed.
            int? posting = FindPostedDocument(conn, docType, docKey);
            if (posting == null)
                throw new AccPostingException($"{docType} {docKey} is not posted, so there is nothing to reverse.");

            var original = LoadBatch(conn, posting.Value);
            if (original.ReversedByBatchId != null)
                throw new AccPostingException(
                    $"Batch {original.Id} for {docType} {docKey} is already reversed by batch {original.ReversedByBatchId.Value}.");

            var reversal = BuildReversal(original, date, reason);
            // The reversal is tagged with the cancel type and the same key, so Post records the
            // cancellation and refuses to post it twice. Setting ReversesBatchId makes the type
            // and the target agree for Post's check, and it lets Post lock and re-check the
            // original.
            reversal.DocType = cancelDocType;
            reversal.DocKey = docKey;
            reversal.ReversesBatchId = original.Id;
            return reversal;
        }

        /// <summary>
        /// Post uses this for reversal batches built elsewhere. It applies the same three refusals
        /// as Reverse, with the original's row locked by LoadBatch.
        /// </summary>
        static void RequireNotReversed(SqlConnection conn, int batchId)
        {
            var original = LoadBatch(conn, batchId);
            if (original == null)
                throw new AccPostingException($"Batch {batchId} does not exist.");
            if (original.ReversedByBatchId != null)
                throw new AccPostingException($"Batch {batchId} is already reversed by batch {original.ReversedByBatchId.Value}.");
            if (original.BatchType == "REVERSAL")
                throw new AccPostingException($"Batch {batchId} is itself a reversal; post the original entries again instead.");
        }

        /// <summary>
        /// The IS NULL condition makes the link a compare-and-set, so only the first reversal to
        /// update the row sees a count of 1. Any other count, including one for a missing batch,
        /// throws, and the caller's rollback removes the reversal just inserted.
        /// </summary>
        static void MarkReversed(SqlConnection conn, int batchId, int reversalId)
        {
            int updated = Execute(conn,
                "UPDATE dbo.AccBatch SET ReversedByBatchId = @ReversalId WHERE Id = @Id AND ReversedByBatchId IS NULL;",
                cmd =>
                {
                    cmd.Parameters.Add("@ReversalId", SqlDbType.Int).Value = reversalId;
                    cmd.Parameters.Add("@Id", SqlDbType.Int).Value = batchId;
                });
            if (updated != 1)
                throw new AccPostingException($"Batch {batchId} was reversed by someone else at the same time.");
        }

        /// <summary>
        /// Copies the reference and branch, drops the time from the date, and maps each original
        /// line through Reversed() in the original order. For original Id 42 and reason " wrong
        /// rate ", the description becomes "Reversal of batch 42: wrong rate"; a blank reason gives
        /// "Reversal of batch 42". Longer text is cut to 255 characters.
        /// </summary>
        internal static AccBatchRequest BuildReversal(OriginalBatch original, DateTime date, string reason)
        {
            var reversal = new AccBatchRequest
            {
                BatchType = "REVERSAL",
                TxDate = date.Date,
                Reference = original.Reference,
            };
            reversal.Description = Truncate($"Reversal of batch {original.Id}{(string.IsNullOrWhiteSpace(reason) ? "" : ": " + reason.Trim())}", 255);
            reversal.BranchCode = original.BranchCode;
            reversal.Lines.AddRange(original.Lines.Select(l => l.Reversed()));
            return reversal;
        }

        /// <summary>
        /// Returns null for an unset date or for a day no period covers. When periods 12 and 13
        /// both cover a day, the CASE ranks 13 after every other number, so the day resolves to 12.
        /// The locks keep the chosen period row held until the transaction ends.
        /// </summary>
        internal static AccPeriodInfo LoadPeriod(SqlConnection conn, DateTime date)
        {
            if (date == default(DateTime))
                return null;
            // Prefer a normal month over the 13th adjustment period when the day overlaps.
            const string sql = @"SELECT TOP 1 p.Id, p.FinYearId, p.PeriodNo, p.StartDate, p.EndDate, p.Status, y.Status
                                 FROM dbo.AccPeriod p WITH (UPDLOCK, HOLDLOCK)
                                 JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
                                 WHERE @Date BETWEEN p.StartDate AND p.EndDate
                                 ORDER BY CASE WHEN p.PeriodNo = 13 THEN 1 ELSE 0 END, p.PeriodNo;";
            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.Add("@Date", SqlDbType.Date).Value = date.Date;
                using (var r = cmd.ExecuteReader())
                {
                    // PeriodNo is read with GetByte, so the stored column is a tinyint. The year's
                    // status is reduced to a closed flag by a case-insensitive comparison with
                    // "Closed".
                    return r.Read() ? new AccPeriodInfo
                    {
                        Id = r.GetInt32(0),
                        FinYearId = r.GetInt32(1),
                        PeriodNo = r.GetByte(2),
                        StartDate = r.GetDateTime(3),
                        EndDate = r.GetDateTime(4),
                        Status = ParseStatus(r.GetString(5)),
                        YearClosed = string.Equals(r.GetString(6), "Closed", StringComparison.OrdinalIgnoreCase),
                    } : null;
                }
            }
        }

        /// <summary>Loads the given accounts' posting flags. Accounts that do not exist are simply absent.</summary>
        internal static Dictionary<string, AccAccountInfo> LoadAccounts(SqlConnection conn, IEnumerable<string> accountNumbers)
        {
            // The case-insensitive comparer lets the validator find an account even when a line
            // spells it in a different case from the database.
            var accounts = new Dictionary<string, AccAccountInfo>(StringComparer.OrdinalIgnoreCase);
            // Blank numbers are dropped and case variants are merged, so "1000", "1000", " " and
            // "2000" become two lookups. When nothing is left, no query is run.
            var distinct = accountNumbers.Where(a => !string.IsNullOrWhiteSpace(a)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (distinct.Count == 0)
                return accounts;
            using (var cmd = new SqlCommand { Connection = conn })
            {
                // Parameter names are generated here (never user input) so an arbitrarily large line list can be resolved.
                var names = new List<string>();
                // Each distinct number gets its own generated parameter (@a0, @a1 and so on), and
                // only those names are joined into the IN list, so account text never enters the
                // SQL.
                for (int i = 0; i < distinct.Count; i++)
                {
                    string name = "@a" + i;
                    names.Add(name);
                    AddText(cmd, name, distinct[i]);
                }
                // A NULL active flag reads as inactive through ISNULL.
                cmd.CommandText = "SELECT account_number, ISNULL(active, 0), postable, control_type FROM dbo.AccAccount WHERE account_number IN (" + string.Join(", ", names) + ");";
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var account = new AccAccountInfo
                        {
                            AccountNumber = r.GetString(0),
                            Active = r.GetBoolean(1),
                            Postable = r.GetBoolean(2),
                            ControlType = r.IsDBNull(3) ? null : r.GetString(3),
                        };
                        // Entries are keyed by the database's spelling of the number.
                        accounts[account.AccountNumber] = account;
                    }
                }
            }
            return accounts;
        }

        static IEnumerable<string> AccountNumbers(AccBatchRequest batch)
        {
            // A null line list and null lines yield no numbers. The sequence is lazy and is
            // enumerated only inside LoadAccounts.
            return (batch.Lines ?? new List<AccEntryLine>()).Where(l => l != null).Select(l => l.AccountNumber);
        }

        /// <summary>
        /// Returns the id of the batch holding the document, or null when no row exists.
        /// </summary>
        static int? FindPostedDocument(SqlConnection conn, string docType, string docKey)
        {
            using (var cmd = new SqlCommand("SELECT BatchId FROM dbo.AccPostedDocument WHERE DocType = @DocType AND DocKey = @DocKey;", conn))
            {
                AddText(cmd, "@DocType", docType);
                AddText(cmd, "@DocKey", docKey);
                object value = cmd.ExecuteScalar();
                return value == null || value == DBNull.Value ? (int?)null : Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Inserts the header and returns its identity from SCOPE_IDENTITY in the same command.
        /// DocType and DocKey are stored as SourceTable and SourceKey, with blanks stored as NULL;
        /// a null Reference or Description becomes empty text.
        /// </summary>
        static int InsertBatch(SqlConnection conn, AccBatchRequest batch, int periodId, string user, int? reversesBatchId)
        {
            const string sql =
                @"INSERT dbo.AccBatch (BatchType, PeriodId, TxDate, Reference, Description, SourceTable, SourceKey, ReversesBatchId, CreatedBy, BranchCode)
                                 VALUES (@BatchType, @PeriodId, @TxDate, @Reference, @Description, @SourceTable, @SourceKey, @ReversesBatchId, @CreatedBy, @BranchCode);
                                 SELECT CAST(SCOPE_IDENTITY() AS INT);";
            using (var cmd = new SqlCommand(sql, conn))
            {
                AddText(cmd, "@BatchType", batch.BatchType);
                cmd.Parameters.Add("@PeriodId", SqlDbType.Int).Value = periodId;
                cmd.Parameters.Add("@TxDate", SqlDbType.Date).Value = batch.TxDate.Date;
                AddText(cmd, "@Reference", Truncate(batch.Reference ?? "", 100));
                AddText(cmd, "@Description", Truncate(batch.Description ?? "", 255));
                AddText(cmd, "@SourceTable", NullIfBlank(batch.DocType));
                AddText(cmd, "@SourceKey", NullIfBlank(batch.DocKey));
                cmd.Parameters.Add("@ReversesBatchId", SqlDbType.Int).Value = (object)reversesBatchId ?? DBNull.Value;
                AddText(cmd, "@CreatedBy", Truncate(user, 100));
                AddText(cmd, "@BranchCode", NullIfBlank(batch.BranchCode));
                // The cast unboxes the INT produced by the CAST in the SQL.
                return (int)cmd.ExecuteScalar();
            }
        }

        static void InsertEntries(SqlConnection conn, int batchId, IList<AccEntryLine> lines)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                // The lambda captures the loop variable i. That works only because Execute runs
                // the lambda at once, before the loop advances.
                Execute(conn,
@"INSERT dbo.AccEntry (BatchId, LineNumber, AccountNumber, Debit, Credit, EntityType, EntityCode, TaxTypeId, TaxBase, Warehouse, Description, LineRef)
                                 VALUES (@BatchId, @LineNumber, @AccountNumber, @Debit, @Credit, @EntityType, @EntityCode, @TaxTypeId, @TaxBase, @Warehouse, @Description, @LineRef);",
                cmd =>
                {
                    cmd.Parameters.Add("@BatchId", SqlDbType.Int).Value = batchId;
                    cmd.Parameters.Add("@LineNumber", SqlDbType.SmallInt).Value = (short)(i + 1);
                    AddText(cmd, "@AccountNumber", line.AccountNumber);
                    AddMoney(cmd, "@Debit", line.Debit);
                    AddMoney(cmd, "@Credit", line.Credit);
                    AddText(cmd, "@EntityType", NullIfBlank(line.EntityType));
                    AddText(cmd, "@EntityCode", NullIfBlank(line.EntityCode));
                    cmd.Parameters.Add("@TaxTypeId", SqlDbType.Int).Value = (object)line.TaxTypeId ?? DBNull.Value;
                    AddMoney(cmd, "@TaxBase", line.TaxBase);
                    AddText(cmd, "@Warehouse", NullIfBlank(line.Warehouse));
                    // Description and LineRef stay NULL when absent; otherwise they are cut to 255
                    // and 100 characters.
                    AddText(cmd, "@Description", line.Description == null ? null : Truncate(line.Description, 255));
                    AddText(cmd, "@LineRef", line.LineRef == null ? null : Truncate(line.LineRef, 100));
                });
            }
        }

        /// <summary>
        /// Returns null when the header does not exist. Otherwise it returns the header plus its
        /// lines in LineNumber order, so a reversal keeps the original line order.
        /// </summary>
        static OriginalBatch LoadBatch(SqlConnection conn, int batchId)
        {
            OriginalBatch batch = null;
            // The header row stays locked until the transaction ends, which serialises concurrent
            // reversals of the same batch.
            const string headerSql = "SELECT Id, BatchType, TxDate, Reference, ReversedByBatchId, BranchCode FROM dbo.AccBatch WITH (UPDLOCK, HOLDLOCK) WHERE Id = @Id;";
            using (var cmd = new SqlCommand(headerSql, conn))
            {
                cmd.Parameters.Add("@Id", SqlDbType.Int).Value = batchId;
                using (var r = cmd.ExecuteReader())
                {
                    if (r.Read())
                        batch = new OriginalBatch
                        {
                            Id = r.GetInt32(0),
                            BatchType = r.GetString(1),
                            TxDate = r.GetDateTime(2),
                            Reference = r.GetString(3),
                            ReversedByBatchId = r.IsDBNull(4) ? (int?)null : r.GetInt32(4),
                            BranchCode = r.IsDBNull(5) ? null : r.GetString(5),
                        };
                }
            }
            if (batch == null)
                return null;

            const string linesSql = @"SELECT AccountNumber, Debit, Credit, EntityType, EntityCode, TaxTypeId, TaxBase, Warehouse, Description, LineRef
                  FROM dbo.AccEntry WHERE BatchId = @Id ORDER BY LineNumber;";
            using (var cmd = new SqlCommand(linesSql, conn))
            {
                cmd.Parameters.Add("@Id", SqlDbType.Int).Value = batchId;
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        batch.Lines.Add(new AccEntryLine
                        {
                            AccountNumber = r.GetString(0),
                            Debit = r.GetDecimal(1),
                            Credit = r.GetDecimal(2),
                            EntityType = r.IsDBNull(3) ? null : r.GetString(3),
                            EntityCode = r.IsDBNull(4) ? null : r.GetString(4),
                            TaxTypeId = r.IsDBNull(5) ? (int?)null : r.GetInt32(5),
                            TaxBase = r.IsDBNull(6) ? (decimal?)null : r.GetDecimal(6),
                            Warehouse = r.IsDBNull(7) ? null : r.GetString(7),
                            Description = r.IsDBNull(8) ? null : r.GetString(8),
                            LineRef = r.IsDBNull(9) ? null : r.GetString(9),
                        });
                    }
                }
            }
            return batch;
        }

        /// <summary>
        /// Holds the header fields and lines of a stored batch as LoadBatch reads them. Lines is
        /// created in the constructor and only this class can replace it, so it is never null.
        /// </summary>
        internal sealed class OriginalBatch
        {
            public int Id { get; set; }
            public string BatchType { get; set; }
            public DateTime TxDate { get; set; }
            public string Reference { get; set; }
            public int? ReversedByBatchId { get; set; }
            public string BranchCode { get; set; }
            public List<AccEntryLine> Lines { get; private set; }

            public OriginalBatch() { Lines = new List<AccEntryLine>(); }
        }

        /// <summary>
        /// Parses the status text ignoring case; text that does not parse falls back to Closed.
        /// </summary>
        static AccPeriodStatus ParseStatus(string status)
        {
            AccPeriodStatus parsed;
            return Enum.TryParse(status, true, out parsed) ? parsed : AccPeriodStatus.Closed;
        }

        /// <summary>
        /// Returns the affected row count, which MarkReversed relies on.
        /// </summary>
        static int Execute(SqlConnection conn, string sql, Action<SqlCommand> addParameters)
        {
            using (var cmd = new SqlCommand(sql, conn))
            {
                addParameters(cmd);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Adds an NVARCHAR parameter sized to the value.</summary>
        static void AddText(SqlCommand cmd, string name, string value)
        {
            // The size follows the value's length with a minimum of 1, and a null value is sent as
            // DBNull with size 1.
            var p = cmd.Parameters.Add(name, SqlDbType.NVarChar, value == null ? 1 : Math.Max(value.Length, 1));
            p.Value = (object)value ?? DBNull.Value;
        }

        static void AddMoney(SqlCommand cmd, string name, decimal? value)
        {
            // Amounts are sent as DECIMAL(19,2), and a null amount is sent as DBNull.
            var p = cmd.Parameters.Add(name, SqlDbType.Decimal);
            p.Precision = 19;
            p.Scale = 2;
            p.Value = value.HasValue ? (object)value.Value : DBNull.Value;
        }

        static string NullIfBlank(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value;
        }

        /// <summary>
        /// Keeps the first maxLength characters and passes null or shorter values through
        /// unchanged, so a 300-character description becomes its first 255.
        /// </summary>
        static string Truncate(string value, int maxLength)
        {
            return value == null || value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }
    }
}
