/*
 * Turns per-account statement rows into ordered report lines for the income statement and balance
 * sheet, and posts journal batches while writing a customer or supplier journal entry for every
 * reconciled line. The layout methods sort rows into fixed groups and let AddGroup emit each
 * group's lines and return its current and comparative totals. They then combine those totals into
 * result lines and pass the whole list through Tidy to insert spacing. Posting runs every batch
 * inside one scope on one connection, checking entities before each batch is posted and completing
 * the scope only after the last one. RefreshMelvinixBalances takes the sub-ledger rows that Post
 * returned and opens no scope of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace EldaRia.Accounting
{
    /// <summary>The kind of a report line, which decides how AccStatementLayout fills and spaces it.</summary>
    public enum AccLineKind { Heading, Group, Line, Total, GroupTotal, Category, CategoryTotal, GrandTotal, Spacer, Warning }

    /// <summary>One line of an accounting report: total, group, detailed line, caption, spacer or warning.</summary>
    public sealed class AccReportLine
    {
        /// <summary>
        /// Drives how Tidy spaces the line and which other fields are filled: spacers carry only a
        /// kind, and headings and captions carry text without amounts.
        /// </summary>
        public AccLineKind Kind { get; set; }

        /// <summary>The line's kind by name, for data binding.</summary>
        public string KindName { get { return this.Kind.ToString(); } }

        /// <summary>
        /// Set only on account lines of a detailed layout; group, category and total lines leave it
        /// null.
        /// </summary>
        public string AccountNumber { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Null on captions, headings and spacers; totals are always set from their sums, so an
        /// empty result shows as zero rather than blank.
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// Null whenever the report is built without comparative figures, even on totals; otherwise
        /// it holds the previous period's figure.
        /// </summary>
        public decimal? Comparative { get; set; }
    }
}
namespace EldaRia.Accounting
{
    /// <summary>
    /// The conventional Companies Act layout for the two main reports, over per-account statement
    /// rows. Without detail one line is shown per report category, ordered by its position in the
    /// chart of accounts; detail shows a category's accounts.
    /// </summary>
    public static class AccStatementLayout
    {
        /// <summary>
        /// A named section of a statement: Contains chooses its rows, Name is its caption, and
        /// TotalText labels its closing total when it shows more than one line.
        /// </summary>
        private sealed class Group
        {
            public string Name;
            public string TotalText;
            public Func<AccStatementRow, bool> Contains;
        }

        /// <summary>
        /// Current and comparative totals carried together, so results such as gross profit are
        /// computed for both periods in one expression.
        /// </summary>
        private struct Amounts
        {
            public decimal Current;
            public decimal Previous;
            /// <summary>
            /// True when at least one row fed the total, even if the amounts net to zero; both
            /// operators OR it, so a result counts as present if either side was.
            /// </summary>
            public bool HasAny;

            public static Amounts operator +(Amounts a, Amounts b)
            {
                return new Amounts { Current = a.Current + b.Current, Previous = a.Previous + b.Previous, HasAny = a.HasAny || b.HasAny };
            }

            public static Amounts operator -(Amounts a, Amounts b)
            {
                return new Amounts { Current = a.Current - b.Current, Previous = a.Previous - b.Previous, HasAny = a.HasAny || b.HasAny };
            }
        }

        /// <summary>The category the profit accumulator posts to.</summary>
        public const string ProfitCategory = "PROFIT";

        /// <summary>
        /// Null category codes become empty and padding is trimmed, so a code stored as " 1 " still
        /// matches "1".
        /// </summary>
        private static string Code(AccStatementRow r) { return (r.CategoryCode ?? "").Trim(); }

        /// <summary>
        /// Exact, case-sensitive match against the listed codes after that trimming.
        /// </summary>
        private static bool In(AccStatementRow r, params string[] codes) { return codes.Contains(Code(r)); }

        /// <summary>The income statement: revenue less cost of sales, etc., less tax, to profit for the period.</summary>
        public static List<AccReportLine> IncomeStatement(IList<AccStatementRow> rows, bool detailed, bool comparative)
        {
            // A row counts as income when its financial category is INC, or when it has none and
            // sits in section 1; every other row is treated as a cost.
            Func<AccStatementRow, bool> income = r => r.FinancialCategory == "INC" || (string.IsNullOrEmpty(r.FinancialCategory) && r.SectionOrder == 1);

            // The six groups partition the rows: income rows split on code 1 into revenue or other
            // income, and the rest split into cost of sales (2), finance costs (16), income tax
            // (5) and operating expenses for any other code, so each row is counted exactly once.
            var revenue = new Group { Name = "Revenue", TotalText = "Total revenue", Contains = r => income(r) && In(r, "1") };
            var cost = new Group { Name = "Cost of sales", TotalText = "Total cost of sales", Contains = r => !income(r) && In(r, "2") };
            var other = new Group { Name = "Other income", TotalText = "Total other income", Contains = r => income(r) && !In(r, "1") };
            var finance = new Group { Name = "Finance costs", TotalText = "Total finance costs", Contains = r => !income(r) && In(r, "16") };
            var tax = new Group { Name = "Income tax", TotalText = "Total income tax", Contains = r => !income(r) && In(r, "5") };
            var expense = new Group { Name = "Operating expenses", TotalText = "Total operating expenses", Contains = r => !income(r) && !In(r, "2", "16", "5") };

            var lines = new List<AccReportLine>();
            // Each AddGroup call appends its lines immediately, so the call order here is the
            // order of the report.
            var revenueTotal = AddGroup(lines, rows, revenue, detailed, comparative);
            var costTotal = AddGroup(lines, rows, cost, detailed, comparative);
            // Worked through: revenue 1000 and cost of sales 400 give gross profit 600; other
            // income 50 and expenses 300 then give operating profit 350; finance costs 20 give 330
            // before tax; tax 80 leaves 250 for the period.
            var gross = revenueTotal - costTotal;
            AddResult(lines, AccLineKind.Total, "Gross profit", gross, comparative);

            var otherTotal = AddGroup(lines, rows, other, detailed, comparative);
            var expenseTotal = AddGroup(lines, rows, expense, detailed, comparative);
            var operating = gross + otherTotal - expenseTotal;
            AddResult(lines, AccLineKind.Total, "Operating profit", operating, comparative);

            var financeTotal = AddGroup(lines, rows, finance, detailed, comparative);
            var beforeTax = operating - financeTotal;

            var taxTotal = AddGroup(lines, rows, tax, detailed, comparative);
            // Profit before tax is shown only when tax rows exist; without them profit for the
            // period already equals it.
            if (taxTotal.HasAny)
            {
                // AddGroup has just added the tax group's caption, so the search finds it and the
                // total is slotted in just before it; Tidy later puts a spacer before each of the
                // two.
                var at = lines.FindIndex(l => l.Kind == AccLineKind.Group && l.Text == tax.Name);
                lines.Insert(at, new AccReportLine { Kind = AccLineKind.Total, Text = "Profit before tax", Amount = beforeTax.Current, Comparative = comparative ? (decimal?)beforeTax.Previous : null });
            }

            // Added even when every group was empty, giving zero.
            AddResult(lines, AccLineKind.GrandTotal, "Profit for the period", beforeTax - taxTotal, comparative);
            return Tidy(lines);
        }

        /// <summary>The balance sheet: non-current assets, current assets, then equity and liabilities.</summary>
        public static List<AccReportLine> BalanceSheet(IList<AccStatementRow> rows, bool detailed, bool comparative)
        {
            // Rows without a financial category take one from their section: 1 as assets, 2 as
            // equity, anything else as liabilities. Rows with any other category, such as INC,
            // match no group and are left out of the balance sheet.
            Func<AccStatementRow, string> fin = r => !string.IsNullOrEmpty(r.FinancialCategory) ? r.FinancialCategory : (r.SectionOrder == 1 ? "AST" : r.SectionOrder == 2 ? "EQT" : "LIA");

            // Non-current assets and non-current liabilities are picked by fixed category codes;
            // every other asset or liability row counts as current.
            var nonCurrent = new Group { Name = "Non-current assets", TotalText = "Total non-current assets", Contains = r => fin(r) == "AST" && In(r, "17", "18", "19", "20", "21") };
            var current = new Group { Name = "Current assets", TotalText = "Total current assets", Contains = r => fin(r) == "AST" && !In(r, "17", "18", "19", "20", "21") };
            var equity = new Group { Name = "Equity", TotalText = "Total equity", Contains = r => fin(r) == "EQT" };
            var nonCurrentLiab = new Group { Name = "Non-current liabilities", TotalText = "Total non-current liabilities", Contains = r => fin(r) == "LIA" && In(r, "26", "27", "28") };
            var currentLiab = new Group { Name = "Current liabilities", TotalText = "Total current liabilities", Contains = r => fin(r) == "LIA" && !In(r, "26", "27", "28") };

            var lines = new List<AccReportLine>();
            // Because Tidy adds no spacer after a heading, the first group caption sits directly
            // under this line.
            lines.Add(new AccReportLine { Kind = AccLineKind.Heading, Text = "ASSETS" });
            var assets = AddGroup(lines, rows, nonCurrent, detailed, comparative) + AddGroup(lines, rows, current, detailed, comparative);
            AddResult(lines, AccLineKind.GrandTotal, "Total assets", assets, comparative);

            lines.Add(new AccReportLine { Kind = AccLineKind.Spacer });
            lines.Add(new AccReportLine { Kind = AccLineKind.Heading, Text = "EQUITY AND LIABILITIES" });
            var equityTotal = AddGroup(lines, rows, equity, detailed, comparative);
            var liabilities = AddGroup(lines, rows, nonCurrentLiab, detailed, comparative) + AddGroup(lines, rows, currentLiab, detailed, comparative);
            // With no liability rows this subtotal is dropped and the grand total follows equity
            // directly.
            if (liabilities.HasAny)
            {
                AddResult(lines, AccLineKind.Total, "Total liabilities", liabilities, comparative);
            }

            var funding = equityTotal + liabilities;
            AddResult(lines, AccLineKind.GrandTotal, "Total equity and liabilities", funding, comparative);

            // Example: assets of 5000 against equity and liabilities of 4900 leave 100, shown as a
            // warning after a spacer; the comparative difference is checked only when comparative
            // figures were asked for.
            var out_of_balance = assets - funding;
            if (out_of_balance.Current != 0 || (comparative && out_of_balance.Previous != 0))
            {
                lines.Add(new AccReportLine { Kind = AccLineKind.Spacer });
                lines.Add(new AccReportLine { Kind = AccLineKind.Warning, Text = "Out of balance: assets less equity and liabilities", Amount = out_of_balance.Current, Comparative = comparative ? (decimal?)out_of_balance.Previous : null });
            }
            return Tidy(lines);
        }

        /// <summary>Adds a statement's group - a total, or (if detailed) its accounts - and returns its total.</summary>
        private static Amounts AddGroup(List<AccReportLine> lines, IList<AccStatementRow> rows, Group group, bool detailed, bool comparative)
        {
            // The totals are taken over every matching row before any layout choice is made.
            var members = rows.Where(group.Contains).ToList();
            var total = new Amounts
            {
                Current = members.Sum(r => r.Amount),
                Previous = members.Sum(r => r.Comparative),
                HasAny = members.Count > 0
            };
            // An empty group adds nothing, not even its caption, and returns a zero total with
            // HasAny false, which callers use to drop optional result lines.
            if (members.Count == 0) return total;

            // Leaves are the group's report categories, keyed by code and trimmed name, so two
            // codes sharing one name stay separate. They are ordered by the lowest chart position
            // among their rows, then by name.
            var leaves = members.GroupBy(r => new { Code = Code(r), Name = (r.ReportCategory ?? "").Trim() }).OrderBy(g => g.Min(r => r.CategoryPosition)).ThenBy(g => g.Key.Name).ToList();
            // A summary group with a single category collapses into one caption line that carries
            // the amounts itself.
            if (!detailed && leaves.Count == 1)
            {
                lines.Add(new AccReportLine { Kind = AccLineKind.Group, Text = group.Name, Amount = total.Current, Comparative = comparative ? (decimal?)total.Previous : null });
                return total;
            }

            lines.Add(new AccReportLine { Kind = AccLineKind.Group, Text = group.Name });
            // Marks the index just after the caption, so the count at the end looks only at this
            // group's own lines.
            var captionAt = lines.Count;

            // In summary, each category becomes one Line with its sums, and a blank category name
            // is shown as Other.
            if (!detailed)
            {
                foreach (var leaf in leaves)
                {
                    lines.Add(new AccReportLine
                    {
                        Kind = AccLineKind.Line,
                        Text = leaf.Key.Name.Length > 0 ? leaf.Key.Name : "Other",
                        Amount = leaf.Sum(r => r.Amount),
                        Comparative = comparative ? (decimal?)leaf.Sum(r => r.Comparative) : null
                    });
                }
            }
            else
            {
                // Category headings are added only when the group has more than one category;
                // otherwise accounts sit directly under the group caption.
                var nested = leaves.Count > 1;
                foreach (var leaf in leaves)
                {
                    if (nested)
                    {
                        lines.Add(new AccReportLine { Kind = AccLineKind.Category, Text = leaf.Key.Name.Length > 0 ? leaf.Key.Name : "Other" });
                    }
                    // Accounts with no number sort as empty, so they come first.
                    foreach (var acc in leaf.OrderBy(r => r.AccountNumber ?? "").ThenBy(r => r.AccountName))
                    {
                        lines.Add(new AccReportLine { Kind = AccLineKind.Line, AccountNumber = acc.AccountNumber, Text = acc.AccountName, Amount = acc.Amount, Comparative = comparative ? (decimal?)acc.Comparative : null });
                    }
                    // A category total is skipped when the category holds one account, because
                    // that account's line already shows the figure.
                    if (nested && leaf.Count() > 1)
                    {
                        lines.Add(new AccReportLine
                        {
                            Kind = AccLineKind.CategoryTotal,
                            Text = "Total " + (leaf.Key.Name.Length > 0 ? leaf.Key.Name : "Other"),
                            Amount = leaf.Sum(r => r.Amount),
                            Comparative = comparative ? (decimal?)leaf.Sum(r => r.Comparative) : null
                        });
                    }
                }
            }

            // Only Line entries count, so a detailed group of one account ends with that account's
            // line and gets no group total.
            if (lines.Skip(captionAt).Count(l => l.Kind == AccLineKind.Line) > 1)
            {
                AddResult(lines, AccLineKind.GroupTotal, group.TotalText, total, comparative);
            }
            return total;
        }

        /// <summary>
        /// Writes a computed result line and drops the comparative figure when it is not wanted.
        /// </summary>
        private static void AddResult(List<AccReportLine> lines, AccLineKind kind, string text, Amounts amounts, bool comparative)
        {
            lines.Add(new AccReportLine
            {
                Kind = kind,
                Text = text,
                Amount = amounts.Current,
                Comparative = comparative ? (decimal?)amounts.Previous : null
            });
        }

        /// <summary>
        /// Builds a new list with a spacer before every group caption, heading, total and grand
        /// total. The spacer is left out at the start of the report and directly after a spacer or
        /// heading, so explicit spacers are never doubled.
        /// </summary>
        private static List<AccReportLine> Tidy(List<AccReportLine> lines)
        {
            var tidied = new List<AccReportLine>();
            foreach (var line in lines)
            {
                if ((line.Kind == AccLineKind.Group || line.Kind == AccLineKind.Heading || line.Kind == AccLineKind.Total || line.Kind == AccLineKind.GrandTotal) && tidied.Count > 0 && tidied[tidied.Count - 1].Kind != AccLineKind.Spacer && tidied[tidied.Count - 1].Kind != AccLineKind.Heading)
                {
                    tidied.Add(new AccReportLine { Kind = AccLineKind.Spacer });
                }
                tidied.Add(line);
            }
            return tidied;
        }
    }
}
namespace EldaRia.Accounting
{
    /// <summary>
    /// The company's own details for report headings and printing (TradingName, RegisteredName,
    /// RegistrationNumber, VATNumber, Logo).
    /// </summary>
    public sealed class AccCompanyInfo
    {
        public string TradingName { get; set; }
        public string RegisteredName { get; set; }
        public string RegistrationNumber { get; set; }
        public string VATNumber { get; set; }
        public byte[] Logo { get; set; }

        /// <summary>The trading name where present, otherwise the registered name.</summary>
        public string DisplayName
        {
            // A blank trading name falls back to the trimmed registered name, or to empty if that
            // is null too.
            get { return string.IsNullOrWhiteSpace(this.TradingName) ? (this.RegisteredName ?? "").Trim() : this.TradingName.Trim(); }
        }

        /// <summary>The registration and VAT numbers as one display line, omitting what is absent.</summary>
        public string Details
        {
            get
            {
                var parts = new List<string>();
                // The registered name is left out when it equals the display name ignoring case,
                // so it never repeats the heading; with a blank trading name the two always match.
                if (!string.IsNullOrWhiteSpace(this.RegisteredName) && !string.Equals(this.RegisteredName.Trim(), this.DisplayName, StringComparison.OrdinalIgnoreCase))
                {
                    parts.Add(this.RegisteredName.Trim());
                }
                if (!string.IsNullOrWhiteSpace(this.RegistrationNumber))
                {
                    parts.Add("Reg. no. " + this.RegistrationNumber.Trim());
                }
                if (!string.IsNullOrWhiteSpace(this.VATNumber))
                {
                    parts.Add("VAT no. " + this.VATNumber.Trim());
                }
                // Example: a distinct registered name, registration number 123 and VAT number 456
                // give three parts, each pair joined by a middle dot with two spaces either side.
                // With none present the result is empty.
                return string.Join("  ·  ", parts);
            }
        }

        /// <summary>Reads the first row of company details; fields left empty where there is none.</summary>
        public static AccCompanyInfo Load()
        {
            // An empty table yields a blank instance rather than null, so callers can read
            // DisplayName without a check.
            return AccSql.Query<AccCompanyInfo>("SELECT TOP 1 TradingName, RegisteredName, RegistrationNumber, VATNumber, Logo FROM dbo.Parameters;", null)
                .FirstOrDefault() ?? new AccCompanyInfo();
        }
    }
}
namespace EldaRia.Accounting
{
    /// <summary>
    /// The wording of a sub-ledger journal entry: its description and journal type.
    /// </summary>
    public sealed class AccSubLedgerWording
    {
        /// <summary>
        /// Used as the sub-ledger journal's description, and also as its journal type when
        /// JournalType is blank.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Written only for supplier journals; the customer journal insert has no journal type
        /// column.
        /// </summary>
        public string JournalType { get; set; }
    }

    /// <summary>
    /// One sub-ledger journal entry written by Post, kept so balances can be refreshed afterwards.
    /// </summary>
    public sealed class AccSubLedgerRow
    {
        public string EntityType { get; set; }
        public string EntityCode { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Debit minus credit of the reconciled line, so a debit is positive and a credit of 250
        /// gives -250.
        /// </summary>
        public decimal Amount { get; set; }
        public string Reference { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// Identity of the inserted Journal or SupplierJournal row.
        /// </summary>
        public int JournalKey { get; set; }
        public int BatchId { get; set; }
    }

    /// <summary>The outcome of posting a set of batches: their batch ids, and an entry written to a supporting application's customer or supplier journal for each line reconciled to one.</summary>
    public sealed class AccJournalPostResult
    {
        /// <summary>
        /// Both lists start empty, so posting no batches returns empty lists, never null.
        /// </summary>
        public AccJournalPostResult()
        {
            this.BatchIds = new List<int>();
            this.SubLedgerRows = new List<AccSubLedgerRow>();
        }

        public List<int> BatchIds { get; private set; }
        public List<AccSubLedgerRow> SubLedgerRows { get; private set; }
    }
}
namespace EldaRia.Accounting
{
    /// <summary>
    /// Posts journal batches as ONE business action: the journal tables
    /// and the ledger move together or not at all.
    ///
    /// Where a line reconciles to a customer or supplier, an entry is also written to the
    /// supporting application's journal, described by <see cref="SubLedgerDescription"/> unless
    /// a prepared wording is supplied.
    /// </summary>
    public static class AccJournalPosting
    {
        /// <summary>The default description of sub-ledger rows written for a posted journal.</summary>
        public const string SubLedgerDescription = "GL Journal";

        /// <summary>
        /// Posts the batches, verifying every entity reconciled to exists before anything is committed.
        /// </summary>
        public static AccJournalPostResult Post(IList<AccBatchRequest> batches, string user,
            bool canPostLocked)
        {
            // With no wording callback, every sub-ledger row gets the default description, which
            // also serves as its journal type.
            return Post(batches, user, canPostLocked, null);
        }

        /// <summary>
        /// Posts the batches, supplying a prepared wording for each reconciled line.
        /// </summary>
        public static AccJournalPostResult Post(IList<AccBatchRequest> batches, string user,
            bool canPostLocked,
            Func<AccBatchRequest, AccEntryLine, AccSubLedgerWording> wording)
        {
            // Checked before any scope or connection is opened, so a missing user writes nothing.
            if (string.IsNullOrWhiteSpace(user)) throw new AccPostingException("The user posting the journal is unknown.");

            var result = new AccJournalPostResult();

            // All batches share this scope and connection. An exception from any batch, entity
            // check or insert leaves before Complete, so the scope is disposed without being
            // completed.
            using (var scope = AccSetupDL.NewScope())
            {
                using (var conn = AccSql.Open())
                {
                    foreach (var batch in batches)
                    {
                        // Null lines and lines without an entity type are not reconciled and get
                        // no sub-ledger entry.
                        var reconciled = batch.Lines.Where(l => l != null && !string.IsNullOrWhiteSpace(l.EntityType)).ToList();

                        // The new type is written to the caller's batch object. A batch with any
                        // customer line becomes a customer journal even if it also has supplier
                        // lines, and non-MANUAL types are left alone.
                        if (reconciled.Count > 0 && batch.BatchType == "MANUAL")
                        {
                            // A posting that reconciles to a customer or supplier belongs in that ledger.
                            batch.BatchType = reconciled.Any(l => l.EntityType == "C") ? "CJNL" : "SJNL";
                        }

                        // Entities are checked before the batch is posted; a null or blank code
                        // throws there, so the Trim below never sees null.
                        RequireEntitiesExist(conn, reconciled);

                        var batchId = AccEngine.Post(conn, batch, user, canPostLocked);
                        result.BatchIds.Add(batchId);

                        // One sub-ledger journal entry per reconciled line - never netted.
                        foreach (var line in reconciled)
                        {
                            // The reference falls back to the batch reference and is cut to 100
                            // characters, while the reason falls back to the batch description and
                            // is not cut. The date drops the time of day.
                            var row = new AccSubLedgerRow
                            {
                                EntityType = line.EntityType,
                                EntityCode = line.EntityCode.Trim(),
                                Date = batch.TxDate.Date,
                                Amount = line.Debit - line.Credit,
                                Reference = Truncate(!string.IsNullOrWhiteSpace(line.LineRef) ? line.LineRef.Trim() : (batch.Reference ?? ""), 100),
                                Reason = !string.IsNullOrWhiteSpace(line.Description) ? line.Description.Trim() : (batch.Description ?? ""),
                                BatchId = batchId
                            };
                            // The callback may return null for a line, which falls back to the
                            // default wording; a blank journal type falls back to the description.
                            var prepared = wording == null ? null : wording(batch, line);
                            if (prepared == null)
                            {
                                prepared = new AccSubLedgerWording();
                                prepared.Description = SubLedgerDescription;
                            }
                            row.JournalKey = WriteSubLedgerRow(conn, row, user, prepared.Description,
                                string.IsNullOrWhiteSpace(prepared.JournalType) ? prepared.Description : prepared.JournalType);

                            // Links each journal entry to the batch that produced it, keyed by the
                            // new journal id as text and typed by ledger.
                            AccSql.Execute(conn,
                                "INSERT dbo.AccPostedDocument (DocType, DocKey, BatchId) VALUES (@DocType, @DocKey, @BatchId);",
                                new { DocType = row.EntityType == "C" ? "Journal" : "SupplierJournal", DocKey = row.JournalKey.ToString(), BatchId = batchId });

                            result.SubLedgerRows.Add(row);
                        }
                    }

                    // Reached only after every batch and every sub-ledger row has been written.
                    scope.Complete();
                }
            }

            return result;
        }

        /// <summary>Fails clearly if a reconciled customer or supplier has no account, rather than leaving an orphaned journal.</summary>
        private static void RequireEntitiesExist(System.Data.SqlClient.SqlConnection conn, IEnumerable<AccEntryLine> lines)
        {
            // Any type other than C is checked as a supplier, the same way Post and
            // WriteSubLedgerRow treat it.
            foreach (var line in lines)
            {
                var code = (line.EntityCode ?? "").Trim();
                var isCustomer = line.EntityType == "C";
                var sql = isCustomer
                    ? "SELECT TOP 1 1 FROM dbo.Customer WHERE CustomerNumber = @Code;"
                    : "SELECT TOP 1 1 FROM dbo.Supplier WHERE SupplierNumber = @Code;";
                // A blank code fails without a query; otherwise a missing row returns no scalar
                // and posting stops with a message that names the code.
                if (code.Length == 0 || AccSql.Scalar(conn, sql, new { Code = code }) == null)
                {
                    throw new AccPostingException(string.Format("{0} '{1}' does not exist.", isCustomer ? "Customer" : "Supplier", code));
                }
            }
        }

        private static int WriteSubLedgerRow(System.Data.SqlClient.SqlConnection conn, AccSubLedgerRow row, string user, string description, string journalType)
        {
            // Customer and supplier entries go to different tables, and both use the reference for
            // Reference and RefInv. The supplier entry also uses the journal date as its invoice
            // date.
            var sql = row.EntityType == "C"
                ? @"INSERT dbo.Journal (Client, JournalDate, JournalDesc, Reference, Amount, RefInv, Reason, IntAmount, Balance, Posted, ByUser, CreatedByUser)
                    VALUES (@Code, @Date, @Description, @Reference, @Amount, @Reference, @Reason, 0, 0, 1, @User, 1);
                    SELECT CAST(SCOPE_IDENTITY() AS int);"
                : @"INSERT dbo.SupplierJournal (Supplier, JournalDate, JournalDesc, Reference, Amount, RefInv, InvDate, PaidInFull, Reason, JournalType, AccBalance, Posted, ByUser, CreatedByUser)
                    VALUES (@Code, @Date, @Description, @Reference, @Amount, @Reference, @Date, 0, @Reason, @JournalType, 0, 1, @User, 1);
                    SELECT CAST(SCOPE_IDENTITY() AS int);";

            // The second statement returns the identity of the row just inserted, which becomes
            // the row's JournalKey; the user name is cut to 100 characters.
            return Convert.ToInt32(AccSql.Scalar(conn, sql, new { Code = row.EntityCode, Date = row.Date, Description = description, JournalType = journalType, Reference = row.Reference, Amount = (double)row.Amount, Reason = row.Reason, User = Truncate(user, 100) }));
        }

        /// <summary>Recomputes the supporting application's balances for each affected account; failures are returned as warnings.</summary>
        /// <remarks>
        /// A customer's ageing period is updated; a supplier gets an accounts-payable entry and its
        /// ageing is refreshed.
        /// </remarks>
        public static List<string> RefreshMelvinixBalances(IEnumerable<AccSubLedgerRow> rows)
        {
            var warnings = new List<string>();
            foreach (var row in rows)
            {
                // Each row is handled separately, so one failure becomes a warning while the
                // remaining rows are still refreshed; updates already made for other rows stay.
                try
                {
                    // Size and sign are passed apart: 250 goes as 250 with "+", -250 as 250 with
                    // "-", and zero as 0 with "+".
                    var amount = (double)Math.Abs(row.Amount);
                    var operation = row.Amount >= 0 ? "+" : "-";
                    // Only C is a customer; any other type takes the supplier path.
                    if (row.EntityType == "C")
                    {
                        FinancialDL.UpdateCustAgeingPeriod(row.EntityCode, amount, operation, "01", AccSql.ConnectionStringOverride ?? DbConfig.MainConnectionString);
                    }
                    else
                    {
                        // Example: -250 gives debit 0 and credit 250, and 250 gives debit 250 and
                        // credit 0.
                        var debit = row.Amount > 0 ? row.Amount : 0m;
                        var credit = row.Amount < 0 ? -row.Amount : 0m;
                        FinancialDLLinq.InsertAccPayable(row.EntityCode, row.Reference, DateTime.Now,
                            row.Reference, DateTime.Now, row.Reference, row.Date, 0.00, 0, 0, DateTime.Now,
                            DateTime.Now, DateTime.Now, "", false, false, false,
                            0, 0.00m, false, debit, credit, false,
                            0, 0, 0, 0, false, null);

                        // Ageing is refreshed after each payable entry, once per row even when
                        // several rows share a supplier.
                        FinancialDLLinq.RefreshSupplierAgeing(row.EntityCode);
                    }
                }
                catch (Exception ex)
                {
                    warnings.Add(string.Format("{0} {1}: {2}", row.EntityType == "C" ? "Customer" : "Supplier", row.EntityCode, ex.Message));
                }
            }
            return warnings;
        }

        private static string Truncate(string value, int maxLength)
        {
            // Null passes through unchanged, and longer values keep their first characters, so
            // "abcdef" cut to 4 becomes "abcd".
            return value == null || value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }
    }
}
namespace EldaRia.Accounting
{
    /// <summary>
    /// Whether a source document has been posted, reversed, is ready to post or cannot post,
    /// with its batch and any message.
    /// </summary>
    public sealed class AccDocumentStatus
    {
        public const string Posted = "Posted";
        public const string Reversed = "Reversed";
        public const string Ready = "Ready to post";
        public const string Refused = "Cannot post";

        /// <summary>
        /// DocType and DocKey have the same shape as the pairs Post writes to
        /// dbo.AccPostedDocument: Journal or SupplierJournal, with the journal id as text.
        /// </summary>
        public string RuleName { get; set; }
        public string DocType { get; set; }
        public string DocKey { get; set; }
        public DateTime? TxDate { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; }
        public int? BatchId { get; set; }
        public string Message { get; set; }
    }
}
