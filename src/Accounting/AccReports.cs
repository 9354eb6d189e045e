/*
 * Builds the accounting reports straight from the ledger entry and batch tables. Two shared
 * helpers do the data loading: one reads the chart of accounts with types and report categories,
 * and the other totals debits and credits per account over a date range. The trial balance, income
 * statement and balance sheet each combine those totals in their own way, turning raw sums into
 * openings, closings or signed presentation amounts. The VAT return, monthly analysis, control
 * reconciliation and integrity checks run their own queries. Each report opens and disposes its
 * own connection, so a call leaves no connection behind.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

#endregion

namespace EldaRia.Accounting
{
    /// <summary>
    ///     Reporting over the ledger.
    ///     <para>
    ///         Every statement here is computed from <c>dbo.AccEntry</c>.  There is no separate reporting store to
    ///         drift out of step.
    ///     </para>
    ///     <para>
    ///         Amounts are ledger signs: debits positive, credits negative.  A statement presents income as a positive
    ///         number by flipping the sign of revenue accounts, which is why each report carries its own arithmetic
    ///         rather than sharing one signed roll-up.
    ///     </para>
    /// </summary>
    public static class AccReports
    {
        #region Account metadata

        // Account type ids as seeded in dbo.AccAccountType.
        public const int IncomeType = 1;
        public const int ExpenseType = 2;
        /// <summary>
        /// Asset, equity and liability accounts carry their balances across years. Income and
        /// expense accounts restart at each financial year start in the trial balance and only
        /// reach equity in the balance sheet through a separate profit line.
        /// </summary>
        public const int AssetType = 3;
        public const int EquityType = 4;
        public const int LiabilityType = 5;

        /// <summary>The chart with each account's type and report category.</summary>
        private static List<AccountInfo> Accounts(SqlConnection conn)
        {
            // Left joins keep accounts that have no type or category. A missing category falls
            // back to the account's own report_category text, its position becomes 999 so it sorts
            // after every real category, and other missing texts become empty strings.
            return AccSql.Query<AccountInfo>(conn, @"SELECT a.account_number AS AccountNumber, a.name AS AccountName, a.account_type_id AS AccountTypeId,
                    ISNULL(t.name, '') AS AccountType, ISNULL(c.name, ISNULL(a.report_category, '')) AS ReportCategory, ISNULL(c.position, 999) AS CategoryPosition,
                    ISNULL(LTRIM(RTRIM(c.code)), '') AS CategoryCode, ISNULL(t.financial_category, '') AS FinancialCategory
                FROM dbo.AccAccount a
                LEFT JOIN dbo.AccAccountType t ON t.id = a.account_type_id
                LEFT JOIN dbo.AccReportCategories c ON c.id = a.report_category_id;", null);
        }

        /// <summary>The sum of the account's debits and credits over a date range; a null range is inception to date.</summary>
        private static Dictionary<string, AccountSum> Sums(SqlConnection conn, DateTime? from, DateTime to)
        {
            // The range is inclusive at both ends and groups by account, so each account appears
            // at most once. RECOMPILE plans each call for its own parameters, which matters
            // because a null From removes the lower bound.
            return AccSql.Query<AccountSum>(conn, @"SELECT e.AccountNumber, SUM(e.Debit) AS Debit, SUM(e.Credit) AS Credit
                FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId
                WHERE (@From IS NULL OR b.TxDate >= @From) AND b.TxDate <= @To GROUP BY e.AccountNumber
                OPTION (RECOMPILE);", new {From = from, To = to})
                .ToDictionary(s => s.AccountNumber, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The first day of the financial year containing <paramref name="date"/>, or null if none is set up.</summary>
        public static DateTime? YearStart(DateTime date)
        {
            // The time of day is stripped so a timestamp still falls inside a year whose EndDate
            // is a plain date. A null scalar means no financial year covers the date, and the
            // caller then supplies its own fallback.
            object v = AccSql.Scalar(@"SELECT TOP 1 StartDate FROM dbo.AccFinYear WHERE @Date BETWEEN StartDate AND EndDate;",
                new {Date = date.Date});
            return v == null ? (DateTime?) null : Convert.ToDateTime(v);
        }

        #endregion

        #region Trial balance

        /// <summary>Every posted account, its opening balance, the period's debits and credits, and the closing balance.</summary>
        public static List<AccTbRow> TrialBalance(DateTime from, DateTime to)
        {
            // Without a financial year, the start falls back to from. The in-year range before
            // from then runs from from to the day before, which is empty, so income and expense
            // openings are zero.
            DateTime yearStart = YearStart(to) ?? from;
            using (SqlConnection conn = AccSql.Open())
            {
                // Three sums are taken. The first covers all history before from, the second
                // covers only the part of that history inside the current year, and the third
                // covers the period itself. For example, with from 1 March and a year starting 1
                // January, they span inception to 28 Feb, 1 Jan to 28 Feb, and 1 March to to.
                Dictionary<string, AccountSum> before = Sums(conn, null, from.AddDays(-1));
                Dictionary<string, AccountSum> beforeInYear = Sums(conn, yearStart, from.AddDays(-1));
                Dictionary<string, AccountSum> period = Sums(conn, from, to);

                var rows = new List<AccTbRow>();
                foreach (AccountInfo a in Accounts(conn).OrderBy(a => a.AccountNumber))
                {
                    // Income and expense accounts open with only this year's activity before from.
                    // All other accounts open with their full history.
                    Dictionary<string, AccountSum> source = (a.AccountTypeId == IncomeType || a.AccountTypeId == ExpenseType) ? beforeInYear : before;

                    source.TryGetValue(a.AccountNumber, out AccountSum opening);
                    period.TryGetValue(a.AccountNumber, out AccountSum moved);

                    var row = new AccTbRow
                    {
                        AccountNumber = a.AccountNumber,
                        AccountName = a.AccountName,
                        AccountTypeId = a.AccountTypeId,
                        AccountType = a.AccountType,
                        ReportCategory = a.ReportCategory,
                        Opening = opening == null ? 0 : opening.Debit - opening.Credit,
                        Debit = moved == null ? 0 : moved.Debit,
                        Credit = moved == null ? 0 : moved.Credit
                    };
                    // The closing balance is a debit-positive running balance: opening 100, debits
                    // 50 and credits 20 give a closing of 130.
                    row.Closing = row.Opening + row.Debit - row.Credit;

                    // Accounts with no opening and no movement are left out, so unused accounts do
                    // not clutter the report.
                    if (row.Opening != 0 || row.Debit != 0 || row.Credit != 0)
                        rows.Add(row);
                }

                // For each income and expense account, this takes its whole pre-from history minus
                // its in-year pre-from part. What remains is the net amount posted before the year
                // started. Because those amounts were dropped from the income and expense openings
                // above, they are restored here as one equity line, and the opening column then
                // totals the same as the full history.
                decimal profitOfEarlierYears = Accounts(conn).Where(a => a.AccountTypeId == IncomeType || a.AccountTypeId == ExpenseType)
                    .Sum(a =>
                    {
                        before.TryGetValue(a.AccountNumber, out AccountSum s0);
                        beforeInYear.TryGetValue(a.AccountNumber, out AccountSum si);
                        // The value is in debit-minus-credit form, so a profit made in earlier
                        // years comes out negative, consistent with the credit-natural equity
                        // rows.
                        return (s0 == null ? 0 : s0.Debit - s0.Credit) - (si == null ? 0 : si.Debit - si.Credit);
                    });
                if (profitOfEarlierYears != 0)
                {
                    // The row has an empty account number and no movement, so its opening equals
                    // its closing. It is appended after the sorted accounts.
                    rows.Add(new AccTbRow
                    {
                        AccountNumber = "", AccountName = "Profit of earlier years", AccountTypeId = EquityType,
                        AccountType = "Equity", ReportCategory = "Retained Earnings", Opening = profitOfEarlierYears, Closing = profitOfEarlierYears
                    });
                }

                return rows;
            }
        }

        #endregion

        #region Financial statements

        /// <summary>The income statement: every income and expense account with its period total and, optionally, the comparative.</summary>
        public static List<AccStatementRow> IncomeStatement(DateTime from, DateTime to, DateTime? compareFrom, DateTime? compareTo)
        {
            using (SqlConnection conn = AccSql.Open())
            {
                Dictionary<string, AccountSum> current = Sums(conn, from, to);
                // A comparative is computed only when both compare dates are given. Otherwise the
                // empty dictionary makes every comparative zero.
                Dictionary<string, AccountSum> previous = compareFrom.HasValue && compareTo.HasValue
                    ? Sums(conn, compareFrom.Value, compareTo.Value) : new Dictionary<string, AccountSum>();

                return Statement(Accounts(conn).Where(a => a.AccountTypeId == IncomeType || a.AccountTypeId == ExpenseType), current, previous,
                    a => a.AccountTypeId == IncomeType ? "Income" : "Expenses",
                    a => a.AccountTypeId == IncomeType ? 1 : 2,
                    // Income is credit-natural, expenses debit-natural; presenting both as positive numbers means a
                    // credit balance on an income line prints positive, and a debit on an expense line prints positive.
                    a => a.AccountTypeId == IncomeType);
            }
        }

        /// <summary>The balance sheet at a date, with a comparative date.</summary>
        public static List<AccStatementRow> BalanceSheet(DateTime asAt, DateTime? compareAsAt)
        {
            using (SqlConnection conn = AccSql.Open())
            {
                // Balance sheet figures are cumulative, so both the current and the comparative
                // sums run from inception to their date.
                Dictionary<string, AccountSum> current = Sums(conn, null, asAt);
                Dictionary<string, AccountSum> previous = compareAsAt.HasValue
                    ? Sums(conn, null, compareAsAt.Value) : new Dictionary<string, AccountSum>();

                List<AccountInfo> accounts = Accounts(conn);
                // Equity and liabilities are treated as credit-natural, so a normal credit balance
                // prints as a positive amount next to positive assets.
                var rows = Statement(accounts.Where(a => a.AccountTypeId == AssetType || a.AccountTypeId == EquityType || a.AccountTypeId == LiabilityType),
                    current, previous,
                    a => a.AccountTypeId == AssetType ? "Assets" : (a.AccountTypeId == EquityType ? "Equity" : "Liabilities"),
                    a => a.AccountTypeId == AssetType ? 1 : (a.AccountTypeId == EquityType ? 2 : 3),
                    a => a.AccountTypeId != AssetType);

                // Income and expenses are not part of the equity accounts until the year is closed off, so show the
                // outstanding profit as its own equity line rather than leaving an unexplained gap.
                Func<Dictionary<string, AccountSum>, decimal> pl = sums => -accounts.Where(a => a.AccountTypeId == IncomeType || a.AccountTypeId == ExpenseType)
                    .Sum(a => sums.TryGetValue(a.AccountNumber, out AccountSum s) ? s.Debit - s.Credit : 0);
                // The income and expense totals are negated so that a profit prints positive, like
                // the other equity lines. For example, 1000 of income credits and 600 of expense
                // debits sum to -400 in debit-minus-credit form, and the line shows 400.
                decimal plCurrent = pl(current);
                decimal plPrevious = pl(previous);
                if (plCurrent != 0 || plPrevious != 0)
                {
                    // Position 998 puts this row just before uncategorised categories at 999 for
                    // consumers that sort by category. The final ordering here uses only
                    // SectionOrder, and OrderBy is stable, so the row stays after the other equity
                    // rows and before liabilities.
                    rows.Add(new AccStatementRow
                    {
                        Section = "Equity", SectionOrder = 2, ReportCategory = "Profit for the year (not yet closed)",
                        CategoryCode = "PROFIT", CategoryPosition = 998, FinancialCategory = "EQT", AccountName = "Income less expenses",
                        Amount = plCurrent, Comparative = plPrevious
                    });
                }

                return rows.OrderBy(r => r.SectionOrder).ToList();
            }
        }

        /// <summary>
        /// Shared by the income statement and balance sheet. It turns per-account sums into signed
        /// presentation rows, ordered by section, then category position, then account number.
        /// </summary>
        private static List<AccStatementRow> Statement(IEnumerable<AccountInfo> accounts,
            Dictionary<string, AccountSum> current, Dictionary<string, AccountSum> previous,
            Func<AccountInfo, string> section, Func<AccountInfo, int> order, Func<AccountInfo, bool> creditNatural)
        {
            var rows = new List<AccStatementRow>();
            // The order delegate supplies the section's position. The same delegate's value is
            // stored as SectionOrder so callers can re-sort rows they append.
            foreach (AccountInfo a in accounts.OrderBy(order).ThenBy(a => a.CategoryPosition).ThenBy(a => a.AccountNumber))
            {
                current.TryGetValue(a.AccountNumber, out AccountSum c);
                previous.TryGetValue(a.AccountNumber, out AccountSum p);

                // Flip the sign for credit-natural accounts so they print as positive amounts.
                decimal sign = creditNatural(a) ? -1 : 1;
                // For example, an income account with 500 in credits and no debits has -500 in
                // debit-minus-credit form. Its sign of -1 turns that into 500.
                decimal amount = c == null ? 0 : sign * (c.Debit - c.Credit);
                decimal comparative = p == null ? 0 : sign * (p.Debit - p.Credit);
                // A row is dropped only when both the current amount and the comparative are zero.
                // An account that moved in just one of the two periods still appears.
                if (amount == 0 && comparative == 0) continue;

                rows.Add(new AccStatementRow
                {
                    Section = section(a), SectionOrder = order(a), ReportCategory = a.ReportCategory,
                    CategoryCode = a.CategoryCode, CategoryPosition = a.CategoryPosition,
                    FinancialCategory = a.FinancialCategory,
                    AccountNumber = a.AccountNumber, AccountName = a.AccountName,
                    Amount = amount, Comparative = comparative
                });
            }
            return rows;
        }

        #endregion

        #region VAT

        // Ledger batch types that result from a sale (raising output tax) and from a purchase (raising input tax).
        private static readonly string[] SalesBatchTypes = {"INV", "CRN", "IBT", "CJNL", "RCPT"};
        /// <summary>
        /// A batch type that is in neither list falls to the adjustments line of the VAT return,
        /// and then only for its VAT-account lines.
        /// </summary>
        private static readonly string[] PurchaseBatchTypes = {"GRV", "CCV", "SINV", "SDN", "SJNL", "PAY"};

        /// <summary>SALES/VAT: one line per taxed entry with its tax base, for control-accounting reconciliation.</summary>
        public static List<AccVatDetail> VatDetail(DateTime from, DateTime to)
        {
            // The inner join to the tax types keeps only entries that carry a tax type. The date
            // range is inclusive at both ends, and lines come out in date, batch and line order.
            return AccSql.Query<AccVatDetail>(@"SELECT b.Id AS BatchId, b.TxDate, b.BatchType, b.Reference, b.Description, e.AccountNumber,
                    t.name AS TaxType, t.vat_report_class AS VatReportClass, e.Debit, e.Credit, ISNULL(e.TaxBase, 0) AS TaxBase, b.SourceTable, b.SourceKey
                FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId JOIN dbo.AccTaxTypes t ON t.id = e.TaxTypeId
                WHERE b.TxDate BETWEEN @From AND @To ORDER BY b.TxDate, b.Id, e.LineNumber;", new {From = from, To = to});
        }

        /// <summary>
        ///     SALES/VAT001 for the period: output and input tax from the ledger VAT entries.  Output tax is the VAT
        ///     charged on sales, input tax the VAT charged on purchases; the difference is payable (or refundable when
        ///     negative).  Adjustments are manual journals and reversals, which hold VAT that belongs to neither list.
        /// </summary>
        public static List<AccVatRow> VatReturn(DateTime from, DateTime to)
        {
            List<AccVatDetail> lines = VatDetail(from, to);
            // A missing configuration gives a default config object instead of a null, so
            // VatControl can be read without a null check.
            string vatAccount = (AccSetupDL.GetConfig() ?? new AccConfigInfo()).VatControl;

            // A line counts as VAT only if it is posted to the configured VAT control account,
            // compared without regard to case.
            bool IsVat(AccVatDetail d) => string.Equals(d.AccountNumber, vatAccount, StringComparison.OrdinalIgnoreCase);
            // The tax base takes its sign from the VAT line's side. A credit such as a sale gives
            // a positive base, and a debit such as a credit note gives a negative one. For
            // example, 15 of VAT credited on a base of 100 adds 100, and the reversing debit
            // subtracts 100.
            decimal SupplyBase(AccVatDetail d) => d.Credit > 0 ? d.TaxBase : -d.TaxBase;

            var sales = lines.Where(d => SalesBatchTypes.Contains(d.BatchType)).ToList();
            var purchases = lines.Where(d => PurchaseBatchTypes.Contains(d.BatchType)).ToList();
            // Journals and reversals carry VAT that belongs to neither box; nothing is silently dropped.
            List<AccVatDetail> adjustments = lines.Where(d => !SalesBatchTypes.Contains(d.BatchType) && !PurchaseBatchTypes.Contains(d.BatchType) && IsVat(d)).ToList();

            var rows = new List<AccVatRow>
            {
                new AccVatRow
                {
                    // The standard-rated base is taken only from VAT-account lines, so each taxed
                    // sale contributes once, through its VAT posting. Output tax is credits minus
                    // debits on the VAT account.
                    Order = 1, Line = "Standard-rated supplies (output tax)",
                    Base = sales.Where(d => IsVat(d) && d.VatReportClass == "STANDARD").Sum(SupplyBase),
                    Vat = sales.Where(IsVat).Sum(d => d.Credit - d.Debit)
                },
                new AccVatRow {Order = 2, Line = "Zero-rated supplies", Base = sales.Where(d => d.VatReportClass == "ZERO").Sum(SupplyBase)},
                new AccVatRow {Order = 3, Line = "Exempt supplies", Base = sales.Where(d => d.VatReportClass == "EXEMPT").Sum(SupplyBase)},
                new AccVatRow
                {
                    Order = 4, Line = "Purchases (input tax)",
                    Base = -purchases.Where(d => IsVat(d) && d.VatReportClass == "STANDARD").Sum(SupplyBase),
                    Vat = -purchases.Where(IsVat).Sum(d => d.Credit - d.Debit)
                },
                new AccVatRow
                {
                    Order = 5, Line = "Adjustments (journals and reversals)", Base = adjustments.Sum(SupplyBase),
                    Vat = adjustments.Sum(d => d.Credit - d.Debit)
                }
            };
            // The payable amount reads rows by list position, where 0 is output tax, 3 is input
            // tax and 4 is adjustments. Reordering the list breaks this line. For example, output
            // 150, input 90 and adjustments -10 give 50 payable.
            rows.Add(new AccVatRow {Order = 6, Line = "VAT payable (refundable if negative)", Vat = rows[0].Vat - rows[3].Vat + rows[4].Vat});
            return rows;
        }

        #endregion

        #region Analysis and reconciliation

        /// <summary>Account balances by fiscal period for a financial year, one column per period.</summary>
        public static List<AccMonthlyRow> MonthlyAnalysis(int finYearId)
        {
            using (SqlConnection conn = AccSql.Open())
            {
                // Keyed without regard to case so that ledger account numbers match the chart even
                // when their letter case differs.
                Dictionary<string, AccountInfo> accounts = Accounts(conn).ToDictionary(a => a.AccountNumber, StringComparer.OrdinalIgnoreCase);
                var rows = new Dictionary<string, AccMonthlyRow>(StringComparer.OrdinalIgnoreCase);

                // Balances are summed per account and fiscal period number for the chosen year, in
                // debit-minus-credit form.
                using (var cmd = new SqlCommand(@"SELECT e.AccountNumber, p.PeriodNo, SUM(e.Debit - e.Credit)
                        FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId JOIN dbo.AccPeriod p ON p.Id = b.PeriodId
                        WHERE p.FinYearId = @Year GROUP BY e.AccountNumber, p.PeriodNo;", conn))
                {
                    cmd.Parameters.AddWithValue("@Year", finYearId);
                    using (SqlDataReader r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            string account = r.GetString(0);
                            // A row is created the first time an account appears. Accounts posted
                            // in the ledger but missing from the chart still appear, with empty
                            // names and types.
                            if (!rows.TryGetValue(account, out AccMonthlyRow row))
                            {
                                accounts.TryGetValue(account, out AccountInfo info);
                                rows[account] = row = new AccMonthlyRow
                                {
                                    AccountNumber = account, AccountName = info == null ? "" : info.AccountName,
                                    AccountType = info == null ? "" : info.AccountType, ReportCategory = info == null ? "" : info.ReportCategory
                                };
                            }
                            int period = Convert.ToInt32(r.GetValue(1));
                            // Only period numbers 1 to 13 are stored, each in slot period minus
                            // one. Amounts for any other period number are skipped, so they cannot
                            // index outside the row's period array.
                            if (period >= 1 && period <= 13) row.Periods[period - 1] += r.GetDecimal(2);
                        }
                }
                return rows.Values.OrderBy(r => r.AccountNumber).ToList();
            }
        }

        /// <summary>
        ///     Subledger against control account, per customer or supplier.  The subledger is the debtors/creditors
        ///     journal; the control is the ledger postings carrying that entity.  A difference here means the two
        ///     do not tie for that customer or supplier.
        /// </summary>
        public static List<AccControlDifference> ControlDifferences(string entityType, DateTime? from, DateTime to)
        {
            // Only "C" selects customers. Any other value reconciles suppliers against the
            // supplier journal, while still filtering ledger entries by the given type.
            bool customer = entityType == "C";
            // The subledger keeps rows dated before the day after To, which includes the whole
            // last day even when JournalDate carries a time.
            string sub = customer
                ? @"SELECT Client AS Code, SUM(Amount) AS Amount FROM dbo.Journal WHERE (@From IS NULL OR JournalDate >= @From) AND JournalDate < DATEADD(day, 1, @To) GROUP BY Client"
                : @"SELECT Supplier AS Code, SUM(Amount) AS Amount FROM dbo.SupplierJournal WHERE (@From IS NULL OR JournalDate >= @From) AND JournalDate < DATEADD(day, 1, @To) GROUP BY Supplier";
            // MAX picks one name per code, so duplicate customer or supplier rows cannot multiply
            // the reconciliation lines in the join.
            string names = customer
                ? @"SELECT CustomerNumber AS Code, MAX(CustomerName) AS Name FROM dbo.Customer GROUP BY CustomerNumber"
                : @"SELECT SupplierNumber AS Code, MAX(SupplierName) AS Name FROM dbo.Supplier GROUP BY SupplierNumber";

            // The full join keeps entities that exist on only one side, with zero on the missing
            // side. The collation clauses let codes from tables with different collations be
            // compared.
            string sql = $@"WITH s AS ({sub}),
                g AS (SELECT e.EntityCode AS Code, SUM(e.Debit - e.Credit) AS Amount FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId
                      WHERE e.EntityType = @Type AND (@From IS NULL OR b.TxDate >= @From) AND b.TxDate <= @To GROUP BY e.EntityCode),
                x AS (SELECT COALESCE(s.Code COLLATE DATABASE_DEFAULT, g.Code) AS Code, ROUND(ISNULL(s.Amount, 0), 2) AS SubLedger, ISNULL(g.Amount, 0) AS Ledger
                      FROM s FULL JOIN g ON g.Code = s.Code COLLATE DATABASE_DEFAULT)
                SELECT @Type AS EntityType, x.Code AS EntityCode, n.Name AS EntityName, CAST(x.SubLedger AS decimal(19,2)) AS SubLedger, x.Ledger
                FROM x LEFT JOIN ({names}) n ON n.Code = x.Code
                WHERE ABS(x.SubLedger - x.Ledger) >= 0.01 ORDER BY ABS(x.SubLedger - x.Ledger) DESC
                OPTION (RECOMPILE);";

            using (SqlConnection conn = AccSql.Open())
                return AccSql.Query<AccControlDifference>(conn, sql, new {Type = entityType, From = from, To = to});
        }

        /// <summary>The checks the Reports view presents as integrity findings.</summary>
        public static List<AccIntegrityFinding> IntegrityChecks(DateTime from, DateTime to)
        {
            var findings = new List<AccIntegrityFinding>();
            using (SqlConnection conn = AccSql.Open())
            {
                // This check and the next span the whole ledger and ignore the date range. A batch
                // whose debits and credits differ counts once.
                int unbalanced = Convert.ToInt32(AccSql.Scalar(conn,
                    @"SELECT COUNT(*) FROM (SELECT BatchId FROM dbo.AccEntry GROUP BY BatchId HAVING SUM(Debit) <> SUM(Credit)) x;", null));
                findings.Add(Finding("1. Batches balance", unbalanced == 0 ? "OK" : "Error",
                    unbalanced == 0 ? "Every batch balances." : unbalanced + " batch(es) do not balance.", unbalanced));

                // The count covers batches whose transaction date lies outside the start and end
                // of the period they are assigned to.
                int outsidePeriod = Convert.ToInt32(AccSql.Scalar(conn, @"SELECT COUNT(*) FROM dbo.AccBatch b JOIN dbo.AccPeriod p ON p.Id = b.PeriodId
                    WHERE b.TxDate NOT BETWEEN p.StartDate AND p.EndDate;", null));
                findings.Add(Finding("1. Batch periods", outsidePeriod == 0 ? "OK" : "Error",
                    outsidePeriod == 0 ? "Every batch is in the period of its date." : outsidePeriod + " batch(es) are in a period that does not contain their date.", outsidePeriod));
            }

            List<AccPostingError> unposted = AccPostingRunner.ListErrors(false);
            findings.Add(Finding("2. Unposted documents", unposted.Count == 0 ? "OK" : "Warning",
                unposted.Count == 0 ? "GL Processing has no documents it could not post." : unposted.Count + " document(s) could not be posted; see GL Processing.", unposted.Count));

            // Closed-period documents are the unposted ones whose error message contains "is
            // closed" in any letter case. They are a subset of the unposted count above, not a
            // separate set.
            int closed = unposted.Count(e => e.Message != null && e.Message.IndexOf("is closed", StringComparison.OrdinalIgnoreCase) >= 0);
            findings.Add(Finding("6. Documents in closed periods", closed == 0 ? "OK" : "Warning",
                closed == 0 ? "No unposted documents are dated in a closed period." : closed + " unposted document(s) are dated in a closed period.", closed));

            // Customers are reconciled first, then suppliers, each from inception to the range
            // end. The total difference is carried as the finding's amount.
            foreach (string[] e in new[] {new[] {"C", "Debtors control vs Journal"}, new[] {"S", "Creditors control vs SupplierJournal"}})
            {
                List<AccControlDifference> diffs = ControlDifferences(e[0], null, to);
                findings.Add(Finding("3. " + e[1], diffs.Count == 0 ? "OK" : "Warning",
                    diffs.Count == 0 ? "Every " + (e[0] == "C" ? "customer" : "supplier") + " ties."
                        : $"{diffs.Count} {(e[0] == "C" ? "customer" : "supplier")}(s) differ by {diffs.Sum(d => d.Difference):N2} in total; see the reconciliation.",
                    diffs.Count, diffs.Sum(d => d.Difference)));
            }

            using (SqlConnection conn = AccSql.Open())
            {
                AccConfigInfo config = AccSetupDL.GetConfig() ?? new AccConfigInfo();

                // The inventory control balance is the sum over accounts whose control_type is
                // INVENTORY, up to the range end. An empty result gives zero.
                decimal control = Convert.ToDecimal(AccSql.Scalar(conn,
                    @"SELECT ISNULL(SUM(e.Debit - e.Credit), 0) FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId
                    JOIN dbo.AccAccount a ON a.account_number = e.AccountNumber WHERE a.control_type = 'INVENTORY' AND b.TxDate <= @To;", new {To = to}) ?? 0m);
                // Stock on hand is valued as of now and ignores the report dates. Each unit is
                // costed at its last received cost, or at standard cost when that is zero or
                // missing. Non-stock items, labour items and lines with no positive quantity are
                // left out.
                decimal onHand = Convert.ToDecimal(AccSql.Scalar(conn,
                    @"SELECT ISNULL(SUM(CAST(w.OnHandQty AS decimal(19,4)) * CAST(COALESCE(NULLIF(i.LastReceivedCost, 0), i.StandardCost, 0) AS decimal(19,4))), 0)
                    FROM dbo.InventoryWarehouse w JOIN dbo.Inventory i ON i.PartNumber = w.PartNumber
                    WHERE w.OnHandQty > 0 AND ISNULL(i.NonStockItem, 0) = 0 AND ISNULL(i.LabourItem, 0) = 0;", null) ?? 0m);
                // This finding is informational only, with a count of zero. The variance of
                // control minus stock value is carried as its amount.
                findings.Add(Finding("4. Inventory control vs stock on hand", "Info",
                    $"Inventory control ({config.InventoryControl}) {control:N2}; stock on hand at last received cost {onHand:N2}; variance {control - onHand:N2}. The ledger only holds movements since cutover plus the opening balance.",
                    0, control - onHand));

                // An invoice is dated by its closed date, falling back to its invoice date, and
                // the range includes the whole of its last day. A line counts when it has a
                // non-zero quantity but neither a cost price nor a last received cost.
                int noCost = Convert.ToInt32(AccSql.Scalar(conn,
                    @"SELECT COUNT(*) FROM dbo.InvoiceLine l JOIN dbo.InvoiceHeader h ON h.InvoiceNumber = l.InvoiceNumber
                    WHERE COALESCE(h.ClosedDate, h.InvoiceDate) >= @From AND COALESCE(h.ClosedDate, h.InvoiceDate) < DATEADD(day, 1, @To)
                      AND ISNULL(l.CostPrice, 0) = 0 AND ISNULL(l.LastReceivedCost, 0) = 0 AND l.Quantity <> 0;", new {From = from, To = to}));
                findings.Add(Finding("5. Invoice lines with no cost", noCost == 0 ? "OK" : "Warning",
                    noCost == 0 ? "Every invoice line has a cost." : noCost + " invoice line(s) have no cost on the invoice; the item's last received or standard cost was used.", noCost));

                // Inventory groups are counted, not items. Only active groups with a name and no
                // entry in the group account table are included, and an item whose Active flag is
                // null counts as active.
                int noGroupAccounts = Convert.ToInt32(AccSql.Scalar(conn,
                    @"SELECT COUNT(DISTINCT i.InventoryGroup) FROM dbo.Inventory i
                    WHERE ISNULL(i.Active, 1) = 1 AND ISNULL(i.InventoryGroup, '') <> ''
                      AND NOT EXISTS (SELECT 1 FROM dbo.AccInventoryGroupAccount g WHERE g.InventoryGroup = i.InventoryGroup COLLATE DATABASE_DEFAULT);", null));
                findings.Add(Finding("5. Inventory groups without GL accounts", noGroupAccounts == 0 ? "OK" : "Info",
                    noGroupAccounts == 0 ? "Every inventory group has its own GL accounts." : noGroupAccounts + " inventory group(s) use the default sales, cost of sales and inventory accounts.", noGroupAccounts));

                string cashCode = Convert.ToString(AccSql.Scalar(conn, @"SELECT TOP 1 CashCustAccount FROM dbo.Parameters;", null));
                // The check runs only when a cash customer code is configured. The code is trimmed
                // before the lookup and before it is shown.
                if (!string.IsNullOrWhiteSpace(cashCode))
                {
                    decimal cashBalance = Convert.ToDecimal(AccSql.Scalar(conn,
                        @"SELECT ISNULL(SUM(e.Debit - e.Credit), 0) FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId
                        WHERE e.EntityType = 'C' AND e.EntityCode = @Code AND b.TxDate <= @To;", new {Code = cashCode.Trim(), To = to}) ?? 0m);
                    // The count is 1 when any balance remains and 0 otherwise, and the balance
                    // itself is carried as the amount.
                    findings.Add(Finding("3. Cash customer " + cashCode.Trim(), cashBalance == 0 ? "OK" : "Warning",
                        cashBalance == 0 ? "The cash customer's balance is zero."
                            : $"The cash customer has a ledger balance of {cashBalance:N2}: cash sales not fully tendered, or till pay-outs without a Journal row.",
                        cashBalance == 0 ? 0 : 1, cashBalance));
                }
            }

            return findings;
        }

        /// <summary>
        /// A count of zero and a null amount are the defaults, so findings that carry only a
        /// message can omit them.
        /// </summary>
        private static AccIntegrityFinding Finding(string check, string level, string message, int count = 0, decimal? amount = null)
        {
            return new AccIntegrityFinding {Check = check, Level = level, Message = message, Count = count, Amount = amount};
        }

        #endregion

        #region Report models

        // Models are private: they exist only to carry the result of a SQL query within this file.
        private sealed class AccountSum
        {
            /// <summary>
            /// Property names are the column aliases of the Sums query.
            /// </summary>
            public string AccountNumber {get; set;}
            public decimal Debit {get; set;}
            public decimal Credit {get; set;}
        }

        private sealed class AccountInfo
        {
            /// <summary>
            /// AccountNumber is the key used to join the chart to the ledger sums throughout the
            /// reports.
            /// </summary>
            public string AccountNumber {get; set;}
            public string AccountName {get; set;}
            public int AccountTypeId {get; set;}
            public string AccountType {get; set;}
            public string ReportCategory {get; set;}
            public string CategoryCode {get; set;}
            /// <summary>
            /// This is 999 for accounts without a report category, which places them after every
            /// categorised account within a section.
            /// </summary>
            public int CategoryPosition {get; set;}
            public string FinancialCategory {get; set;}
        }

        #endregion
    }
}
