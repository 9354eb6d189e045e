/*
 * Builds the month end list of what the general ledger cannot yet account for, and finds which
 * periods are open for closing. OpenItems uses one connection to run a fixed SQL query per source
 * table, skipping tables that do not exist, then checks for earlier open periods and unbalanced
 * batches. It then opens a fresh connection for each posting rule's unposted keys, and finally
 * adds the failed postings recorded by AccPostingRunner. Each area is capped at MaxRowsPerArea
 * rows, and a More row carries the size of the overflow. Count and Summary read that overflow, and
 * LogReason folds the summary into the close-log text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>
    /// Month end check: looks at every live source table and asks whether anything in it
    /// dated up to the period end is missing from the GL.
    ///
    /// READ-ONLY: a scan per source table bounded by the period end.
    /// </summary>
    public static class AccMonthEnd
    {
        /// <summary>The most rows reported per area.</summary>
        public const int MaxRowsPerArea = 500;

        private sealed class OpenDocumentQuery
        {
            public string Table;
            public string Area;
            public string Sql;
        }

        /// <summary>Every live source document left open, dated up to the period end.</summary>
        private static readonly OpenDocumentQuery[] OpenDocumentQueries = new[]
        {
            new OpenDocumentQuery
            {
                // Every query returns the same aliased columns so its rows read into
                // AccMonthEndItem alike. The bound "< DATEADD(day, 1, @To)" keeps documents
                // stamped at any time on the last day: a row timed late on the period end is still
                // before the start of the next day.
                Table = "CCVHeader", Area = "CCV not finalised",
                Sql = @"SELECT {0} h.CCVNumber AS Document, h.CCVDate AS Date, h.SupplierNumber AS Party, CAST(h.Inclusive AS decimal(19,2)) AS Amount,
       CASE WHEN ISNULL(h.IsConsignment, 0) = 1 THEN 'Consignment CCV not finalised.'
            ELSE 'Not finalised: it posts to the GL only when finalised (the supplier''s credit note received).' END AS Issue
FROM dbo.CCVHeader h WHERE ISNULL(h.Processed, 0) = 0 AND h.CCVDate < DATEADD(day, 1, @To) ORDER BY h.CCVDate" },
            new OpenDocumentQuery
            {
                Table = "InvoiceHeader", Area = "Invoice not completed",
                Sql = @"SELECT {0} h.InvoiceNumber AS Document, h.InvoiceDate AS Date, h.CustomerNumber AS Party, CAST(h.Inclusive AS decimal(19,2)) AS Amount,
       'Still open (parked or not completed): it posts to the GL only when completed.' AS Issue
FROM dbo.InvoiceHeader h WHERE ISNULL(h.TransactionClosed, 0) = 0 AND ISNULL(h.Cancelled, 0) = 0 AND h.InvoiceDate < DATEADD(day, 1, @To)
ORDER BY h.InvoiceDate" },
            new OpenDocumentQuery
            {
                Table = "InvoiceHeaderCons", Area = "Consignment invoice not completed",
                Sql = @"SELECT {0} h.ConsInvoiceNumber AS Document, h.InvoiceDate AS Date, h.CustomerNumber AS Party, CAST(h.Inclusive AS decimal(19,2)) AS Amount,
       'Still open: it posts to the GL only when completed.' AS Issue
FROM dbo.InvoiceHeaderCons h WHERE ISNULL(h.TransactionClosed, 0) = 0 AND ISNULL(h.Cancelled, 0) = 0 AND h.InvoiceDate < DATEADD(day, 1, @To)
ORDER BY h.InvoiceDate" },
            new OpenDocumentQuery
            {
                Table = "TransfersIBTHeader", Area = "IBT not completed",
                Sql = @"SELECT {0} h.IBTNumber AS Document, h.IBTDate AS Date, h.CustomerNumber AS Party, CAST(h.Inclusive AS decimal(19,2)) AS Amount,
       CASE WHEN ISNULL(h.TransactionClosed, 0) = 0 THEN 'Not completed (not sent).'
            ELSE 'Sent but not received: it posts to the GL only when received.' END AS Issue
FROM dbo.TransfersIBTHeader h WHERE ISNULL(h.Processed, 0) = 0 AND ISNULL(h.TransactionCancelled, 0) = 0 AND h.IBTDate < DATEADD(day, 1, @To)
ORDER BY h.IBTDate" },
            new OpenDocumentQuery
            {
                Table = "CreditExchangeHeader", Area = "Credit exchange not completed",
                Sql = @"SELECT {0} h.CreditExchangeNumber AS Document, h.CreditExchangeDate AS Date, h.CustomerNumber AS Party,
       CAST(h.TotalExchange AS decimal(19,2)) AS Amount, 'Not completed: finish or cancel it.' AS Issue
FROM dbo.CreditExchangeHeader h WHERE ISNULL(h.Closed, 0) = 0 AND h.CreditExchangeDate < DATEADD(day, 1, @To) ORDER BY h.CreditExchangeDate" },
            new OpenDocumentQuery
            {
                Table = "GRVHeader", Area = "Pre-GRV not received",
                Sql = @"SELECT {0} h.GRVNumber AS Document, h.DeliveryDate AS Date, h.SupplierNumber AS Party, CAST(h.Inclusive AS decimal(19,2)) AS Amount,
       'Pre-GRV: the stock is not received yet, so it is not in the GL.' AS Issue
FROM dbo.GRVHeader h WHERE ISNULL(h.PreGrv, 0) = 1 AND h.DeliveryDate < DATEADD(day, 1, @To) ORDER BY h.DeliveryDate" },
            new OpenDocumentQuery
            {
                Table = "SupplierInvoiceHeader", Area = "Supplier invoice not completed",
                Sql = @"SELECT {0} h.SupplierInvoiceNumber AS Document, h.InvoiceDate AS Date, h.SupplierNumber AS Party, CAST(h.Inclusive AS decimal(19,2)) AS Amount,
       'Not completed: it posts to the GL only when completed.' AS Issue
FROM dbo.SupplierInvoiceHeader h WHERE ISNULL(h.Closed, 0) = 0 AND h.InvoiceDate < DATEADD(day, 1, @To) ORDER BY h.InvoiceDate" },
            new OpenDocumentQuery
            {
                Table = "SupplierDebitNoteHeader", Area = "Supplier debit note not completed",
                Sql = @"SELECT {0} h.DebitNoteNumber AS Document, h.DebitNoteDate AS Date, h.SupplierNumber AS Party, CAST(h.Inclusive AS decimal(19,2)) AS Amount,
       'Not completed: it posts to the GL only when completed.' AS Issue
FROM dbo.SupplierDebitNoteHeader h WHERE ISNULL(h.Closed, 0) = 0 AND h.DebitNoteDate < DATEADD(day, 1, @To) ORDER BY h.DebitNoteDate" },
            new OpenDocumentQuery
            {
                Table = "IWTHeader", Area = "Warehouse transfer not processed",
                Sql = @"SELECT {0} h.IWTNumber AS Document, h.IWTDate AS Date, CAST(h.Total AS decimal(19,2)) AS Amount,
       'Not processed: the stock has not moved between the warehouses.' AS Issue
FROM dbo.IWTHeader h WHERE ISNULL(h.Processed, 0) = 0 AND h.IWTDate < DATEADD(day, 1, @To) ORDER BY h.IWTDate" },
        };

        /// <summary>Everything month end can see that the GL cannot account for.</summary>
        public static List<AccMonthEndItem> OpenItems(DateTime periodStart, DateTime periodEnd, Action<string> progress = null)
        {
            // Each area adds its rows here in turn, so areas appear in the order they are checked.
            var items = new List<AccMonthEndItem>();
            // Only the date part is kept; the SQL bounds add one day to cover the whole last day.
            var to = periodEnd.Date;
            // With no config or no cutover, the bound falls to the start of year 1801, so every
            // earlier period and document counts.
            var cut = (AccSetupDL.GetConfig() ?? new AccConfigInfo()).CutoverDate ?? DateTime.MinValue.AddYears(1800);
            var cutFrom = cut.Date;

            // This one connection serves the open-document, earlier-period and batch checks, and
            // is closed before the posting rules run.
            using (var conn = AccSql.Open())
            {
                // Source documents that have not been completed.
                Report(progress, "Open documents");
                // Each query runs twice at most: first for up to 501 rows, so that Add can tell
                // the cap of 500 was passed. The full count runs only in that case, with the same
                // SQL wrapped in COUNT(*). That copy uses TOP (2147483647) because SQL Server
                // refuses ORDER BY in a derived table without TOP.
                foreach (var q in OpenDocumentQueries)
                {
                    // Tables missing from this database are skipped without a row.
                    if (TableExists(conn, q.Table))
                        Add(items, q.Area,
                            AccSql.Query<AccMonthEndItem>(conn, string.Format(q.Sql, "TOP (" + (MaxRowsPerArea + 1) + ")"), new { To = to }),
                            () => System.Convert.ToInt32(AccSql.Scalar(conn,
                                "SELECT COUNT(*) FROM (" + string.Format(q.Sql, "TOP (2147483647)") + ") x", new { To = to })));
                }

                // Periods still open between the cutover and this period - documents can still be posted into them.
                Report(progress, "Earlier periods");
                // Only periods ending before this period starts and on or after the cutover are
                // listed. No count function is passed, so past 500 rows the rest are dropped
                // without a More row.
                Add(items, "Earlier period still open", AccSql.Query<AccMonthEndItem>(conn, @"
SELECT 'Period ' + CAST(p.PeriodNo AS nvarchar(5)) + ' ' + y.Name AS Document, p.EndDate AS Date,
       'Lock or close it first; documents can still be posted into it.' AS Issue
FROM dbo.AccPeriod p JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
WHERE p.EndDate < @Start AND p.EndDate >= @Cutover AND p.Status = N'Open'
ORDER BY p.StartDate;", new { Start = periodStart.Date, Cutover = cutFrom }), null);

                // GL batches in the period whose debits and credits differ.
                Report(progress, "Batches");
                // Amount is the imbalance: a batch with debits of 100 and credits of 90 shows
                // 10.00. Batches dated from the period start through the whole last day are
                // checked.
                Add(items, "GL batch does not balance", AccSql.Query<AccMonthEndItem>(conn, @"
SELECT 'Batch ' + CAST(b.Id AS nvarchar(20)) AS Document, b.TxDate AS Date, CAST(SUM(e.Debit - e.Credit) AS decimal(19,2)) AS Amount,
       'Debits and credits differ; reverse the batch and post it again.' AS Issue
FROM dbo.AccBatch b JOIN dbo.AccEntry e ON e.BatchId = b.Id
WHERE b.TxDate >= @Start AND b.TxDate < DATEADD(day, 1, @To)
GROUP BY b.Id, b.TxDate HAVING SUM(e.Debit) <> SUM(e.Credit)
ORDER BY b.Id;", new { Start = periodStart.Date, To = to }), null);
            }

            // Each posting rule says which source documents it has not posted since the cutover.
            foreach (var rule in AccPostingRunner.Rules)
            {
                // Each rule gets its own connection, opened and disposed around FindUnposted
                // alone, over the cutover to the period end.
                Report(progress, "Not posted: " + rule.Name);
                IList<string> missing;
                using (var conn = AccSql.Open()) missing = rule.FindUnposted(conn, cutFrom, to);
                // A rule with nothing unposted adds no rows at all.
                if (missing.Count == 0) continue;
                var area = "Not posted to the GL: " + rule.Name;
                // These rows carry only the document key; Date, Party and Amount stay unset.
                items.AddRange(missing.Take(MaxRowsPerArea).Select(k => new AccMonthEndItem
                {
                    Area = area, Document = k, Issue = "Ready to post; run GL Processing up to " + to.ToString("yyyy-MM-dd") + ".",
                }));
                // For example, 620 missing keys give 500 rows plus one More row counting 120.
                if (missing.Count > MaxRowsPerArea) items.Add(More(area, missing.Count - MaxRowsPerArea));
            }

            // Postings recorded as failed by GL Processing.
            Report(progress, "Posting errors");
            // Postings that failed are listed whatever their date, with Date taken from LastSeen.
            var errors = AccPostingRunner.ListErrors(false);
            items.AddRange(errors.Take(MaxRowsPerArea).Select(e => new AccMonthEndItem
            {
                Area = "GL Processing could not post", Document = e.DocType + " " + e.DocKey, Date = e.LastSeen, Issue = e.Message,
            }));
            // The same cap as the other areas, applied to the error list.
            if (errors.Count > MaxRowsPerArea) items.Add(More("GL Processing could not post", errors.Count - MaxRowsPerArea));
            return items;
        }

        /// <summary>"3 open documents; 2 not posted to the GL" - the count by area.</summary>
        public static string Summary(IEnumerable<AccMonthEndItem> items)
        {
            // Areas keep the order in which they first appear in items. Count expands More rows,
            // so 500 listed rows plus a More of 120 read "620 …" under the current culture's
            // number format.
            return string.Join("; ", items.GroupBy(i => i.Area)
                .Select(g => Count(g).ToString("N0") + " " + g.Key));
        }

        /// <summary>The number of items, a row with a MoreCount counting for the rows it stands in for.</summary>
        public static int Count(IEnumerable<AccMonthEndItem> items)
        {
            // A More row counts as the rows it stands for, and any other row counts as 1; an empty
            // list gives 0.
            return items.Sum(i => i.MoreCount > 0 ? i.MoreCount : 1);
        }

        /// <summary>The reason month end writes to the close log, with a summary of the open items.</summary>
        public static string LogReason(string reason, ICollection<AccMonthEndItem> items)
        {
            // A null reason is treated as empty; a given reason stays first and the summary
            // follows after " | ".
            var text = (reason ?? "").Trim();
            if (items != null && items.Count > 0)
                text = (text.Length == 0 ? "" : text + " | ") + "Month end, open: " + Summary(items);
            else if (text.Length == 0)
                text = "Month end, nothing open";
            // Bounded to 255 characters.
            return text.Length > 255 ? text.Substring(0, 252) + "..." : text;
        }

        /// <summary>
        /// The row has no Document or Date; its Issue names the number left out.
        /// </summary>
        private static AccMonthEndItem More(string area, int more)
        {
            return new AccMonthEndItem { Area = area, MoreCount = more, Issue = string.Format("... and {0:N0} more not listed.", more) };
        }

        /// <summary>
        /// Progress is optional; without a callback the steps run silently.
        /// </summary>
        private static void Report(Action<string> progress, string text)
        {
            if (progress != null) progress(text);
        }

        private static bool TableExists(SqlConnection conn, string table)
        {
            // OBJECT_ID gives an int for an existing user table ('U') and NULL otherwise, so any
            // non-int result, including a view of that name, means false.
            return AccSql.Scalar(conn, "SELECT OBJECT_ID(@Name, 'U');", new { Name = "dbo." + table }) is int;
        }

        /// <summary>Caps each area at MaxRowsPerArea, and says how many were not listed.</summary>
        private static void Add(List<AccMonthEndItem> items, string area, List<AccMonthEndItem> rows, Func<int> countAll)
        {
            // Area overwrites whatever the query returned; at most 500 of the up to 501 fetched
            // rows are kept.
            foreach (var r in rows.Take(MaxRowsPerArea)) { r.Area = area; items.Add(r); }
            // The 501st row only signals overflow. The More row's count comes from countAll, not
            // from rows.
            if (rows.Count > MaxRowsPerArea && countAll != null)
                items.Add(More(area, countAll() - MaxRowsPerArea));
        }

        /// <summary>The most recently ended period of a year not closed, if that period is open;
        /// otherwise null.</summary>
        public static AccPeriodRow DuePeriod(DateTime today)
        {
            // Only the single latest period that ended before today, in a year not closed, is
            // considered. If it is not Open (case-insensitive), the result is null even when older
            // periods are still open. A period ending today is not yet due.
            return AccSql.Query<AccPeriodRow>(@"SELECT TOP 1 p.Id, p.FinYearId, p.PeriodNo, p.StartDate, p.EndDate, p.Status
                                                FROM dbo.AccPeriod p JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
                                                WHERE p.EndDate < @Today AND y.Status <> N'Closed'
                                                ORDER BY p.EndDate DESC;", new { Today = today.Date })
                .FirstOrDefault(p => string.Equals(p.Status, "Open", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>All periods of years not closed, oldest first.</summary>
        public static List<AccPeriodRow> Periods()
        {
            // Periods of every status are returned, and no parameters are needed.
            return AccSql.Query<AccPeriodRow>(@"SELECT p.Id, p.FinYearId, p.PeriodNo, p.StartDate, p.EndDate, p.Status
                                                FROM dbo.AccPeriod p JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
                                                WHERE y.Status <> N'Closed' ORDER BY p.StartDate;", null);
        }
    }
}
