/*
 * Builds a status list of documents for one posting rule over a date window, and posts single
 * documents. List can first read batches that are already posted, joined to their posted-document
 * links. It then asks the rule for un-posted keys, builds a batch request for each, and validates
 * it against the period and accounts loaded for that request. Any problems, or any posting
 * exception, turn into a "Cannot post" row. Both passes share one connection, and the combined
 * list is sorted by date. PostOne wraps the runner's posting call in a fresh transaction and
 * reports posting errors to the error sink before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace EldaRia.Accounting
{
    /// <summary>
    /// Lists and posts un-posted commercial documents.
    /// </summary>
    public static class AccDocuments
    {
        /// <summary>
        /// Shape of one row read by the posted-documents query below; its property names match that
        /// query's column aliases.
        /// </summary>
        private sealed class PostedRow
        {
            public string DocKey { get; set; }
            public int BatchId { get; set; }
            public DateTime TxDate { get; set; }
            public string BatchType { get; set; }
            public string Reference { get; set; }
            public string Description { get; set; }
            public decimal Amount { get; set; }
            /// <summary>
            /// Non-null when another batch has reversed this one; this alone decides between the
            /// Posted and Reversed status.
            /// </summary>
            public int? ReversedByBatchId { get; set; }
        }

        /// <summary>
        /// Lists documents within the date window - ready to post, posted and reversed. Un-posted
        /// documents are validated against the period of their date and the balance rules.
        /// </summary>
        public static List<AccDocumentStatus> List(IAccPostingRule rule, DateTime from, DateTime to,
            bool includePosted)
        {
            List<AccDocumentStatus> rows = new List<AccDocumentStatus>();

            using (SqlConnection connection = AccSql.Open())
            {
                // Posted batches are read only when asked for; the un-posted pass below always
                // runs.
                if (includePosted)
                {
                    // Amount is the batch's total debit, and ISNULL gives 0 for a batch with no
                    // entries. The date window is inclusive at both ends.
                    foreach (PostedRow p in AccSql.Query<PostedRow>(connection,
                                 @"SELECT p.DocKey, b.Id AS BatchId, b.TxDate, b.BatchType, b.Reference, b.Description,
                            (SELECT ISNULL(SUM(e.Debit), 0) FROM dbo.AccEntry e WHERE e.BatchId = b.Id) AS Amount, b.ReversedByBatchId
                        FROM dbo.AccPostedDocument p JOIN dbo.AccBatch b ON b.Id = p.BatchId
                        WHERE p.DocType = @DocType AND b.TxDate BETWEEN @From AND @To ORDER BY b.TxDate, b.Id;",
                                 new { rule.DocType, From = from.Date, To = to.Date })
                             .Where(p => BelongsToRule(rule, p.BatchType)))
                    {
                        rows.Add(new AccDocumentStatus
                        {
                            RuleName = rule.Name, DocType = rule.DocType, DocKey = p.DocKey,
                            TxDate = p.TxDate, Reference = p.Reference, Description = p.Description,
                            Amount = p.Amount, BatchId = p.BatchId,
                            Status = p.ReversedByBatchId == null ? "Posted" : "Reversed",
                            Message = p.ReversedByBatchId == null
                                ? null
                                : "Reversed by batch " + p.ReversedByBatchId
                        });
                    }
                }

                // Each key the rule reports as un-posted becomes exactly one row; the rule gets
                // the same connection and the same date-only window.
                foreach (string key in rule.FindUnposted(connection, from.Date, to.Date))
                {
                    AccDocumentStatus row = new AccDocumentStatus { RuleName = rule.Name, DocType = rule.DocType, DocKey = key };
                    try
                    {
                        // Building can throw AccPostingException, which is caught below; the row
                        // then keeps only its rule, key and error, and no date or amount.
                        AccBatchRequest request = rule.Build(connection, key);
                        row.TxDate = request.TxDate;
                        row.Reference = request.Reference;
                        row.Description = request.Description;
                        row.Amount = request.TotalDebit;

                        // The period for the request date and the accounts for every line's
                        // account number are loaded on this connection. The last argument is true
                        // only for REVERSAL batches.
                        List<string> problems = AccBatchValidator.Validate(request,
                            AccEngine.LoadPeriod(connection, request.TxDate),
                            AccEngine.LoadAccounts(connection, request.Lines.Select(l => l.AccountNumber)), true,
                            request.BatchType == "REVERSAL");
                        row.Status = problems.Count == 0 ? "Ready to post" : "Cannot post";
                        // Problems are joined with single spaces into one message, so two problems
                        // "A." and "B." give "A. B.".
                        row.Message = problems.Count == 0 ? null : string.Join(" ", problems);
                    }
                    catch (AccPostingException ex)
                    {
                        row.Status = "Cannot post";
                        row.Message = ex.Message;
                    }
                    // The row is added whether the document can be posted or not, so blocked
                    // documents still appear with their reason.
                    rows.Add(row);
                }
            }

            // Rows without a date, where the build failed, sort after every dated row because a
            // null TxDate is treated as DateTime.MaxValue. Ties break on DocKey, so posted and
            // un-posted rows of the same date interleave by key.
            return rows.OrderBy(r => r.TxDate ?? DateTime.MaxValue).ThenBy(r => r.DocKey).ToList();
        }

        /// <summary>
        /// Splits posted batches between rules. The supplier payment rule keeps only PAY batches,
        /// the supplier journal rule keeps every type but PAY, and any other rule keeps all batches
        /// of its DocType.
        /// </summary>
        private static bool BelongsToRule(IAccPostingRule rule, string batchType)
        {
            if (rule is AccPostingRules.SupplierPaymentRule) return batchType == "PAY";
            return !(rule is AccPostingRules.SupplierJournalRule) || batchType != "PAY";
        }

        /// <summary>Posts one document in its own transaction; a posting error is passed to the error sink.</summary>
        public static int PostOne(IAccPostingRule rule, string key, DateTime cutover, string user,
            bool canPostLocked)
        {
            try
            {
                // RequiresNew gives each post its own transaction, independent of any ambient one,
                // at ReadCommitted with a 120-second timeout. The connection is opened inside the
                // scope so that it takes part in it.
                using (var scope = new AccSetupDL.OwnScope(new TransactionScope(TransactionScopeOption.RequiresNew,
                    new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromSeconds(120) })))
                using (SqlConnection connection = AccSql.Open())
                {
                    rule.FindUnposted(connection, cutover, cutover);
                    int batchId = AccPostingRunner.PostOne(connection, rule, key, cutover, user, canPostLocked);
                    // Complete is reached only when the runner returns. An exception disposes the
                    // scope without it, which rolls the batch back.
                    scope.Complete();
                    return batchId;
                }
            }
            catch (AccPostingException ex)
            {
                // The scope is already disposed here, so the error is recorded outside the
                // rolled-back transaction. Each failure gets a new Guid, and the exception is
                // rethrown to the caller.
                AccPostingRunner.ErrorSink(rule.DocType, key, Guid.NewGuid(), ex.Message);
                throw;
            }
        }
    }
}
