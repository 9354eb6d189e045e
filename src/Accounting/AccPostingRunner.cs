/*
 * Posts source documents to the ledger one rule at a time, and keeps a table of the documents that
 * failed. For each rule, Run reads the keys of unposted documents on a short-lived connection. It
 * then posts each key in a new transaction of its own through PostOne, which asks the rule to
 * build the batch, checks it and hands it to AccEngine.Post. A failing document rolls back only
 * its own transaction. Its reason goes to ErrorSink, which by default writes or refreshes a row in
 * AccPostingError outside any transaction. PostInCallerTransaction instead posts on a connection
 * the caller holds and returns its failures rather than recording them.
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
    /// One row of AccPostingError. Each document keeps a single row, matched by type and key, that
    /// is refreshed on every new failure.
    /// </summary>
    public sealed class AccPostingError
    {
        public int Id { get; set; }
        public string DocType { get; set; }
        public string DocKey { get; set; }
        public Guid? RunId { get; set; }
        public string Message { get; set; }
        public DateTime FirstSeen { get; set; }
        public DateTime LastSeen { get; set; }
        public bool Resolved { get; set; }
    }

    /// <summary>
    /// Per-rule counts for one run, keyed by rule name.
    /// </summary>
    public sealed class AccPostingRunResult
    {
        public AccPostingRunResult()
        {
            PostedByRule = new Dictionary<string, int>();
            FailedByRule = new Dictionary<string, int>();
        }
        public Guid RunId { get; set; }
        public Dictionary<string, int> PostedByRule { get; private set; }
        public Dictionary<string, int> FailedByRule { get; private set; }
        /// <summary>
        /// Totals are summed from the dictionaries on each read, so they always match the per-rule
        /// counts.
        /// </summary>
        public int Posted { get { return PostedByRule.Values.Sum(); } }
        public int Failed { get { return FailedByRule.Values.Sum(); } }
    }

    /// <summary>One transaction per document, and one runner for every kind of it.</summary>
    public static class AccPostingRunner
    {
        /// <summary>
        /// Marks an open-ended range; the shorter Run overload passes it as the upper date.
        /// </summary>
        public static readonly DateTime NoEndDate = new DateTime(9999, 12, 31);
        /// <summary>
        /// The standard rule set from AccPostingRules, built once when the class is first used.
        /// </summary>
        public static readonly List<IAccPostingRule> Rules = AccPostingRules.Standard();

        /// <summary>
        /// Posts everything from a date onward and uses that same date as the cutover, so no
        /// document dated earlier can be posted.
        /// </summary>
        public static AccPostingRunResult Run(IEnumerable<IAccPostingRule> rules, DateTime from, string user, bool canPostLocked, Action<string> progress = null)
        {
            return Run(rules, from, NoEndDate, from, user, canPostLocked, progress);
        }

        public static AccPostingRunResult Run(IEnumerable<IAccPostingRule> rules, DateTime from, DateTime to, DateTime cutover, string user, bool canPostLocked, Action<string> progress = null)
        {
            if (string.IsNullOrWhiteSpace(user))
            {
                throw new ArgumentException("The user running GL Processing is unknown.", nameof(user));
            }
            // A start before the cutover is raised to it: with a cutover of 1 July and a start of
            // 1 June, keys are searched from 1 July.
            if (from.Date < cutover.Date)
            {
                from = cutover.Date;
            }

            var result = new AccPostingRunResult { RunId = Guid.NewGuid() };
            foreach (IAccPostingRule rule in rules)
            {
                // Both counts are zeroed first, so every rule has an entry even when it finds
                // nothing. A rule name repeated in the list shares the same entry and sets it back
                // to zero.
                result.PostedByRule[rule.Name] = 0;
                result.FailedByRule[rule.Name] = 0;

                // The keys are read on a connection of their own, closed before any document is posted.
                IList<string> keys;
                // The whole key list is built before posting begins, so documents that become
                // unposted during the run wait for the next run.
                using (var conn = AccSql.Open())
                {
                    keys = rule.FindUnposted(conn, from.Date, to.Date);
                }
                if (progress != null)
                {
                    progress(string.Format("{0}: {1} to post", rule.Name, keys.Count));
                }

                int done = 0;
                foreach (string key in keys)
                {
                    try
                    {
                        // RequiresNew gives each document a fresh transaction even if Run is
                        // called inside one, with read-committed isolation and a 120-second limit.
                        // The connection is opened inside the scope so that it enlists in that
                        // transaction.
                        using (var atom = new AccSetupDL.OwnScope(new TransactionScope(TransactionScopeOption.RequiresNew,
                                   new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromSeconds(120) })))
                        using (var conn = AccSql.Open())
                        {
                            PostOne(conn, rule, key, cutover, user, canPostLocked);
                            // Without Complete, disposing the scope rolls back everything PostOne
                            // wrote for this key.
                            atom.Complete();
                        }
                        // The count is raised only after the scope is disposed, because a failure
                        // at commit throws on disposal and is caught below instead.
                        result.PostedByRule[rule.Name]++;
                    }
                    catch (Exception ex)
                    {
                        // One unpostable document is recorded and reported, not allowed to stop the run.
                        // The failure is recorded outside the transaction that rolled back, so the reason survives and can be fixed and retried.
                        result.FailedByRule[rule.Name]++;
                        // The sink is called from within the catch, so an exception thrown by the
                        // sink itself ends the run.
                        ErrorSink(rule.DocType, key, result.RunId, Describe(ex));
                    }
                    // done counts failures as well as successes, so 1000 keys report progress at
                    // 250, 500, 750 and 1000. The increment comes after the null check, so done
                    // stays at zero when there is no callback.
                    if (progress != null && ++done % 250 == 0)
                    {
                        progress(string.Format("{0}: {1} of {2}", rule.Name, done, keys.Count));
                    }
                }
            }
            return result;
        }

        /// <summary>Builds and posts one document; the built batch must carry the document's type and key and must not be dated before the cutover.</summary>
        internal static int PostOne(SqlConnection conn, IAccPostingRule rule, string key, DateTime cutover, string user, bool canPostLocked)
        {
            AccBatchRequest request = rule.Build(conn, key);
            // A batch built for a different document would post under the wrong key, so any
            // mismatch in type or key fails this document.
            if (request.DocType != rule.DocType || request.DocKey != key)
            {
                throw new AccPostingException(string.Format("The {0} rule built a batch for {1} {2} instead of {3} {4}.",
                    rule.Name, request.DocType, request.DocKey, rule.DocType, key));
            }
            // Only dates are compared: with a 1 July cutover, a batch dated 30 June 23:00 fails
            // and one dated 1 July 08:00 passes.
            if (request.TxDate.Date < cutover.Date)
            {
                throw new AccPostingException(string.Format("{0} {1} is dated {2:yyyy-MM-dd}, before the cutover date {3:yyyy-MM-dd}.",
                    rule.DocType, key, request.TxDate, cutover));
            }
            // Posts on the caller's connection, within whatever transaction that connection is
            // enlisted in.
            return AccEngine.Post(conn, request, user, canPostLocked);
        }

        /// <summary>
        /// Opens no scope, so every successful document commits or rolls back with the caller's
        /// transaction. from also serves as the cutover, and locked periods may always be posted.
        /// </summary>
        internal static Dictionary<string, string> PostInCallerTransaction(SqlConnection conn, IAccPostingRule rule, DateTime from, DateTime to, string user, out int posted)
        {
            var failures = new Dictionary<string, string>();
            posted = 0;
            foreach (string key in rule.FindUnposted(conn, from, to))
            {
                // Only AccPostingException is caught; any other exception leaves the loop, with
                // posted holding the number done so far.
                try
                {
                    PostOne(conn, rule, key, from, user, canPostLocked: true);
                    posted++;
                }
                catch (AccPostingException ex)
                {
                    // Failures are keyed by document key, so a key found twice keeps only its last
                    // message.
                    failures[key] = ex.Message;
                }
            }
            return failures;
        }

        static string Describe(Exception ex)
        {
            // Posting exceptions keep their message as it is; any other exception gets its type
            // name in front, as in "SqlException: ...".
            return ex is AccPostingException ? ex.Message : ex.GetType().Name + ": " + ex.Message;
        }

        /// <summary>Records a failure outside any ambient transaction, so the row survives the document's rollback.</summary>
        public static void RecordError(string docType, string docKey, Guid runId, string message)
        {
            // The existing row is updated first, and a new row is inserted only when none was
            // updated. Repeated failures therefore keep one row: FirstSeen stays, while LastSeen,
            // the message and the run id move forward. A document marked resolved that fails again
            // is reopened with Resolved = 0.
            const string Sql = @"UPDATE dbo.AccPostingError SET Message = @Message, RunId = @RunId, LastSeen = GETDATE(), Resolved = 0
                                 WHERE DocType = @DocType AND DocKey = @DocKey;
                                 IF @@ROWCOUNT = 0 INSERT dbo.AccPostingError (DocType, DocKey, RunId, Message) VALUES (@DocType, @DocKey, @RunId, @Message);";
            // Suppress runs the write outside the document's transaction, which may already be
            // rolled back.
            using (var atom = new TransactionScope(TransactionScopeOption.Suppress))
            {
                AccSql.Execute(Sql, new { DocType = docType, DocKey = docKey, RunId = runId, Message = message ?? "" });
                atom.Complete();
            }
        }

        public static List<AccPostingError> ListErrors(bool includeResolved)
        {
            // When @All is 1 every row is listed, otherwise only unresolved ones. Unresolved rows
            // come first because 0 sorts before 1.
            return AccSql.Query<AccPostingError>(
                @"SELECT Id, DocType, DocKey, RunId, Message, FirstSeen, LastSeen, Resolved FROM dbo.AccPostingError
                                                   WHERE @All = 1 OR Resolved = 0 ORDER BY Resolved, DocType, FirstSeen;",
                new { All = includeResolved });
        }

        /// <summary>The sink stays replaceable for tests.</summary>
        internal static Action<string, string, Guid, string> ErrorSink = RecordError;
    }
}
