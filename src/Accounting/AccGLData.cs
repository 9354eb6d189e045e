/*
 * Produces a month-by-month ledger report for one account category and, for expenses, adds sales,
 * cost of sales, gross profit and net profit rows, then writes the result to AccFinReport. Build
 * checks its input, picks the months with MonthsBetween, reads entries through AccSql, and uses
 * Fill to spread each account's Debit minus Credit into monthly columns. AddProfit then reads the
 * configured sales and cost-of-sales accounts and computes the profit and percentage rows.
 * MasterRows flattens an expense result into one row per item per month with report indices.
 * ExportToMaster inserts or updates those rows in a transaction, taking stock, debtor and creditor
 * levels from daily stats.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia.Accounting
{
    /// <summary>
    /// The GL income / expense reports and the master export.
    /// </summary>
    public static class AccGLData
    {
        /// <summary>
        /// These codes are compared with the financial_category column of AccAccountType in every
        /// query here.
        /// </summary>
        public const string Income = "INC";
        public const string Expense = "EXP";
        public const string Asset = "AST";
        public const string Equity = "EQT";
        public const string Liability = "LIA";

        /// <summary>
        /// Build accepts a category only if it is one of these keys, compared case-sensitively; the
        /// second value is the display name.
        /// </summary>
        public static readonly KeyValuePair<string, string>[] Categories =
        {
            new KeyValuePair<string, string>(Income, "Income"),
            new KeyValuePair<string, string>(Expense, "Expense"),
            new KeyValuePair<string, string>(Asset, "Asset"),
            new KeyValuePair<string, string>(Equity, "Equity"),
            new KeyValuePair<string, string>(Liability, "Liability")
        };

        // Graphics parameters - zero placeholder rows of the master export.
        private static readonly string[][] MasterPlaceholders =
        {
            new[] { "Turnover Growth", "TurnoverGrowth", "TOGrowth", "Turnover Growth" },
            new[] { "Turnover Growth Exp", "TurnoverGrowthExp", "TOGrExp", "Turnover Growth Exp" },
            new[] { "Stock Level Start", "StockLevelStart", "SLevelStart", "Stock Level Start" },
            new[] { "Stock Level End", "StockLevelEnd", "SLevelEnd", "Stock Level End" },
            new[] { "Stock Level Var", "StockLevelVar", "SLevelVar", "Stock Level Var" },
            new[] { "Debtors Level Start", "DebtorsLevelStart", "DLevelStart", "Debtors Level Start" },
            new[] { "Debtors Level End", "DebtorsLevelEnd", "DLevelEnd", "Debtors Level End" },
            new[] { "Debtors Level Var", "DebtorsLevelVar", "DLevelVar", "Debtors Level Var" },
            new[] { "Creditors Level Start", "CreditorsLevelStart", "CLevelStart", "Creditors Level Start" },
            new[] { "Creditors Level End", "CreditorsLevelEnd", "CLevelEnd", "Creditors Level End" },
            new[] { "Creditors Level Var", "CreditorsLevelVar", "CLevelVar", "Creditors Level Var" },
            new[] { "Working Capital Balance", "WorkingCapitalBalance", "WCBalance", "Working Capital Balance" },
            new[] { "Bank Balance Start", "BankBalanceStart", "BankBalStart", "Bank Balance Start" },
            new[] { "Bank Balance End", "BankBalanceEnd", "BankBalEnd", "Bank Balance End" },
            new[] { "Nett Cash Flow", "NettCashFlow", "NettCFlow", "Nett Cash Flow" },
            new[] { "Operating Cash Flow", "OperatingCashFlow", "OpCFlow", "Operating Cash Flow" },
            new[] { "Working Capital Perc", "WorkingCapitalPerc", "WCapPerc", "Working Capital Perc" },
            new[] { "Gross Margin Perc", "GrossMarginPerc", "GMPerc", "Gross Margin Perc" },
            new[] { "Budget Allocated", "BudgetAllocated", "BudAll", "Budget Allocated" },
            new[] { "Budget Used Creditors", "BudgetUsedCreditors", "BudUsedCred", "Budget Used Creditors" },
            new[] { "Budget Used IBTs", "BudgetUsedIBTs", "BudUsedIBTs", "Budget Used IBTs" },
            new[] { "Budget Variance", "BudgetVariance", "BudVar", "Budget Variance" },
            new[] { "Sales PY", "SalesPY", "SalesPY", "Sales PY" },
            new[] { "Cost O fSales PY", "CostOfSalesPY", "COSalesPY", "Cost Of Sales PY" },
            new[] { "GRVed PY", "GRVedPY", "GRVedPY", "GRVed PY" },
            new[] { "IBTs PY", "IBTsPY", "IBTsPY", "IBTs PY" },
        };

        /// <summary>
        /// Returns the postable accounts of a category in number order. A null postable flag counts
        /// as postable, and trailing spaces are trimmed so the numbers match the trimmed numbers of
        /// the entry query.
        /// </summary>
        public static List<AccGLDataAccount> ListAccounts(string category)
        {
            return AccSql.Query<AccGLDataAccount>(
@"
                SELECT RTRIM(a.account_number) AS AccountNumber, a.name AS Name FROM dbo.AccAccount a
                JOIN dbo.AccAccountType t ON t.id = a.account_type_id
                WHERE t.financial_category = @Category AND ISNULL(a.postable, 1) = 1
                ORDER BY a.account_number;", new { Category = category });
        }

        /// <summary>Up to 12 months from the first day of the From month to the To date.</summary>
        public static List<DateTime> MonthsBetween(DateTime from, DateTime to)
        {
            var result = new List<DateTime>();
            // Starts at the first of the From month, and a month is included when its first day is
            // not after the To date. Example: From 15 Mar and To 10 May give 1 Mar, 1 Apr and 1
            // May.
            var month = new DateTime(from.Year, from.Month, 1);
            // Stops at 12 columns, so a range of 18 months keeps only its first twelve months.
            while (month <= to.Date && result.Count < 12) { result.Add(month); month = month.AddMonths(1); }
            return result;
        }

        /// <summary>
        /// Only accounts with entries in the range get a row. Accounts named in leaveOut are
        /// removed from the name map, and entries of accounts missing from that map are dropped.
        /// </summary>
        public static AccGLDataResult Build(string category, DateTime from, DateTime to,
            IEnumerable<string> leaveOut)
        {
            // Null or any code not among the Categories keys throws AccSetupException.
            if (!Categories.Any(c => c.Key == category)) throw new AccSetupException("'" + category + "' is not an account category.");
            // Only the date parts are compared, so From and To on the same day with different
            // times pass.
            if (to.Date < from.Date) throw new AccSetupException("The To date is before the From date.");

            // From and To are stored without times and become the BETWEEN bounds of the entry
            // query.
            var result = new AccGLDataResult { Category = category, From = from.Date, To = to.Date };
            result.Months.AddRange(MonthsBetween(from, to));

            // A null leaveOut skips nothing. Numbers are trimmed and compared ignoring case, to
            // match the trimmed numbers from ListAccounts.
            var skip = new HashSet<string>((leaveOut ?? Enumerable.Empty<string>()).Select(a => a.Trim()), StringComparer.OrdinalIgnoreCase);
            // Maps account number to name for the reported accounts. Because the comparer ignores
            // case, ToDictionary throws if two account numbers differ only in letter case.
            var names = ListAccounts(category).Where(a => !skip.Contains(a.AccountNumber)).ToDictionary(a => a.AccountNumber, a => a.Name, StringComparer.OrdinalIgnoreCase);

            // The actual transactions in the category and period.
            var lines = AccSql.Query<AccGLDataLine>(
@"
                SELECT e.BatchId, CAST(e.LineNumber AS INT) AS LineNumber, RTRIM(e.AccountNumber) AS AccountNumber, b.TxDate, b.Reference,
                       ISNULL(e.Description, b.Description) AS Description, e.Debit, e.Credit
                FROM dbo.AccEntry e
                JOIN dbo.AccBatch b ON b.Id = e.BatchId
                JOIN dbo.AccAccount a ON a.account_number = e.AccountNumber
                JOIN dbo.AccAccountType t ON t.id = a.account_type_id
                WHERE t.financial_category = @Category AND b.TxDate BETWEEN @From AND @To
                ORDER BY e.AccountNumber, b.TxDate, e.BatchId, e.LineNumber;",
                new { Category = category, result.From, result.To })
                .Where(l => names.ContainsKey(l.AccountNumber));

            // Entries arrive ordered by account, date, batch and line, so each group keeps that
            // order in row.Lines.
            foreach (var byAccount in lines.GroupBy(l => l.AccountNumber, StringComparer.OrdinalIgnoreCase))
            {
                var row = new AccGLDataRow { AccountNumber = byAccount.Key, AccountName = names[byAccount.Key] };
                foreach (var line in byAccount)
                {
                    // Month and year without padding, e.g. an entry on 5 Mar 2023 gets 3/2023.
                    line.Period = line.TxDate.Month + "/" + line.TxDate.Year;
                    row.Lines.Add(line);
                }
                // Each entry counts as Debit minus Credit, so expense debits are positive. The
                // same amounts feed both the month columns and Total.
                Fill(row, result.Months, byAccount.Select(l => new KeyValuePair<DateTime, decimal>(l.TxDate, l.Debit - l.Credit)));
                result.Accounts.Add(row);
            }

            // Each share is taken of the sum over all reported accounts: totals 300 and 100 give
            // 75 and 25. If that sum is 0, every PercOfTotal is 0.
            decimal totalSum = result.Accounts.Sum(a => a.Total);
            foreach (var row in result.Accounts) row.PercOfTotal = Percent(row.Total, totalSum);

            // Profit rows are added only when IsExpense is true, and MasterRows depends on them.
            if (result.IsExpense) AddProfit(result);
            return result;
        }

        /// <summary>
        /// Must run after the accounts are filled, because monthly and total expenses are summed
        /// from result.Accounts.
        /// </summary>
        private static void AddProfit(AccGLDataResult result)
        {
            var config = AccSetupDL.GetConfig();
            // Without a configuration there are no sales or cost-of-sales account numbers to read,
            // so the report stops.
            if (config == null) throw new AccSetupException("There is no accounting configuration (AccConfig).");

            // Sales and cost of sales by day (credits positive for sales, debits for cost).
            var sales = AccSql.Query<DailyAmount>(
@"
                SELECT RTRIM(e.AccountNumber) AS AccountNumber, b.TxDate, SUM(e.Debit - e.Credit) AS Amount
                FROM dbo.AccEntry e JOIN dbo.AccBatch b ON b.Id = e.BatchId
                WHERE e.AccountNumber IN (@Sales, @Cos) AND b.TxDate BETWEEN @From AND @To
                GROUP BY e.AccountNumber, b.TxDate;",
                new { Sales = config.DefaultSales ?? "", Cos = config.DefaultCOS ?? "", result.From, result.To });

            var salesRow = new AccGLDataAmounts { AccountNumber = "SALES", AccountName = "Sales" };
            // Sales use the negated Debit minus Credit sums, so credits to the sales account show
            // as positive. Same matches numbers ignoring case and surrounding spaces.
            Fill(salesRow, result.Months, sales.Where(m => Same(m.AccountNumber, config.DefaultSales)).Select(m => new KeyValuePair<DateTime, decimal>(m.TxDate, -m.Amount)));
            var cosRow = new AccGLDataAmounts { AccountNumber = "COS", AccountName = "Cost of Sales" };
            // Cost of sales keeps the sign of Debit minus Credit, so debits show as positive.
            Fill(cosRow, result.Months, sales.Where(m => Same(m.AccountNumber, config.DefaultCOS)).Select(m => new KeyValuePair<DateTime, decimal>(m.TxDate, m.Amount)));

            // The four derived rows are written through Set, one column per month plus Total.
            var gp = new AccGLDataAmounts { AccountNumber = "GP", AccountName = "Gross Profit" };
            var gpPerc = new AccGLDataAmounts { AccountNumber = "GP%", AccountName = "Gross Profit %" };
            var expPerc = new AccGLDataAmounts { AccountNumber = "Exp %OT", AccountName = "Exp % of Turnover" };
            var net = new AccGLDataAmounts { AccountNumber = "Net PL", AccountName = "Nett Profit/Loss" };
            var netPerc = new AccGLDataAmounts { AccountNumber = "Nett PL%", AccountName = "Nett Profit/Loss %" };
            // The loop runs one step past the last month: when i equals Months.Count, the Total
            // column is computed from the totals, not from month values.
            for (int i = 0; i <= result.Months.Count; i++)
            {
                bool total = i == result.Months.Count;
                // Example: sales 1000, cost 600 and expenses 300 give gross profit 400, gross
                // profit % 40, expenses 30% of turnover, net profit 100 and net 10%. With sales 0,
                // all three percentages are 0.
                decimal s = total ? salesRow.Total : salesRow.Month(i),
                        cos = total ? cosRow.Total : cosRow.Month(i),
                        expenses = total ? result.Accounts.Sum(a => a.Total) : result.Accounts.Sum(a => a.Month(i));
                Set(gp, i, total, s - cos);
                Set(gpPerc, i, total, Percent(s - cos, s));
                Set(expPerc, i, total, Percent(expenses, s));
                Set(net, i, total, s - cos - expenses);
                Set(netPerc, i, total, Percent(s - cos - expenses, s));
            }
            // This order gives sales, cost of sales, gross profit and gross profit % the report
            // indices 1 to 4 in MasterRows.
            result.SalesAndGrossProfit.Add(salesRow);
            result.SalesAndGrossProfit.Add(cosRow);
            result.SalesAndGrossProfit.Add(gp);
            result.SalesAndGrossProfit.Add(gpPerc);
            result.ExpensePercOfTurnover = expPerc;
            result.NetProfit.Add(net);
            result.NetProfit.Add(netPerc);
            // Each expense account's total as a share of total sales; it is 0 when sales are 0.
            foreach (var row in result.Accounts) row.PercOfRevenue = Percent(row.Total, salesRow.Total);
        }

        /// <summary>
        /// Every amount is added to Total, but into a column only if its year and month match one
        /// of the months. Ranges longer than 12 months therefore make Total larger than the sum of
        /// the columns. Columns with no amounts are set to 0.
        /// </summary>
        private static void Fill(AccGLDataAmounts row, List<DateTime> months, IEnumerable<KeyValuePair<DateTime, decimal>> amounts)
        {
            var columns = new decimal[months.Count];
            decimal total = 0;
            foreach (var amount in amounts)
            {
                total += amount.Value;
                int i = months.FindIndex(m => m.Year == amount.Key.Year && m.Month == amount.Key.Month);
                if (i >= 0) columns[i] += amount.Value;
            }
            for (int i = 0; i < columns.Length; i++) row.SetMonth(i, columns[i]);
            row.Total = total;
        }

        /// <summary>
        /// Lets the AddProfit loop make one call that writes either a month column or, when total
        /// is set, Total.
        /// </summary>
        private static void Set(AccGLDataAmounts row, int index, bool total, decimal value)
        {
            if (total) row.Total = value; else row.SetMonth(index, value);
        }

        /// <summary>
        /// Gives part as a percentage of whole, rounded to two places with halves away from zero,
        /// and 0 when whole is 0 to avoid dividing. Example: 1 of 3 gives 33.33, and 1 of 800 gives
        /// 0.125, rounded to 0.13.
        /// </summary>
        public static decimal Percent(decimal part, decimal whole)
        {
            return whole == 0 ? 0 : Math.Round(part / whole * 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Treats null as empty and ignores surrounding spaces and case, because the configured
        /// numbers are not trimmed the way the query trims entry numbers.
        /// </summary>
        private static bool Same(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Receives the sales query columns by name: one account's Debit minus Credit sum for one
        /// day.
        /// </summary>
        private sealed class DailyAmount
        {
            public string AccountNumber { get; set; }
            public DateTime TxDate { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>One AccFinReport row waiting to be written on master.</summary>
        public sealed class AccFinReportRow
        {
            /// <summary>
            /// For report lines this is INCOME, EXPENSE or NET PL. For placeholders it is the third
            /// column, which ExportToMaster switches on.
            /// </summary>
            public string GLAccountType { get; set; }
            public string GLAccountName { get; set; }
            public string GLAccountNo { get; set; }
            public string ReportDesc { get; set; }
            public int ReportIndex { get; set; }
            /// <summary>
            /// ExportToMaster uses this day, with name, number and type, to find an existing row.
            /// </summary>
            public DateTime FirstDayDate { get; set; }
            /// <summary>
            /// Filled from the decimal month amount cast to double.
            /// </summary>
            public double Amount { get; set; }
        }

        /// <summary>
        /// All the rows the master export writes to AccFinReport for this report: the income and
        /// expense lines, expense as a percentage of turnover and the profit lines, then one zero
        /// row for every graph placeholder.
        /// </summary>
        public static List<AccFinReportRow> MasterRows(AccGLDataResult result)
        {
            // Only an expense result has the sales and profit rows behind indices 1 to 4 and 6 to
            // 8; null also throws.
            if (result == null || !result.IsExpense)
                throw new AccSetupException("Export to master works on the Expense report, which has the sales and profit figures.");

            var rows = new List<AccFinReportRow>();
            // For a result from Build: sales 1, cost of sales 2, gross profit 3, gross profit % 4,
            // every expense account 5, expense % of turnover 6, net profit 7, net % 8, then the 26
            // placeholders 9 to 34.
            int reportIndex = 1;
            // Adds one row per month column, and never exports the Total column. FirstDayDate is
            // the first day of each month column, so with From on 15 Mar the rows are dated 1 Mar,
            // 1 Apr and so on.
            Action<AccGLDataAmounts, string, int> add = (amounts, type, index) =>
            {
                for (int i = 0; i < result.Months.Count; i++)
                {
                    rows.Add(new AccFinReportRow
                    {
                        GLAccountName = amounts.AccountName, GLAccountNo = amounts.AccountNumber, GLAccountType = type,
                        ReportDesc = amounts.AccountName, ReportIndex = index,
                        FirstDayDate = result.Months[i], Amount = (double)amounts.Month(i)
                    });
                }
            };
            foreach (var row in result.SalesAndGrossProfit) add(row, "INCOME", reportIndex++);
            // All expense accounts share one index, which is advanced once after the loop. Expense
            // % of turnover therefore keeps index 6 even when there are no accounts.
            foreach (var row in result.Accounts) add(row, "EXPENSE", reportIndex);
            reportIndex++;
            add(result.ExpensePercOfTurnover, "EXPENSE", reportIndex++);
            foreach (var row in result.NetProfit) add(row, "NET PL", reportIndex++);

            // Each placeholder adds one zero row per month under its own index.
            foreach (var row in MasterPlaceholders)
            {
                for (int i = 0; i < result.Months.Count; i++)
                {
                    rows.Add(new AccFinReportRow
                    {
                        GLAccountName = row[0], GLAccountNo = row[1], GLAccountType = row[2],
                        ReportDesc = row[3], ReportIndex = reportIndex,
                        FirstDayDate = result.Months[i], Amount = 0
                    });
                }
                reportIndex++;
            }
            return rows;
        }

        /// <summary>Report stats column lookup.</summary>
        private sealed class StatsRow
        {
            /// <summary>
            /// Filled by column name from StatsInvSuppCust. The level placeholders read stock
            /// value, customer ageing or supplier ageing from it.
            /// </summary>
            public double InvStockVal { get; set; }
            public double CustAgeing { get; set; }
            public double SuppAgeing { get; set; }
        }

        /// <summary>Writes the report to AccFinReport on master. Returns inserted & updated row counts.</summary>
        public static int[] ExportToMaster(AccGLDataResult result)
        {
            // The rows are built first, so a non-expense result throws before any connection is
            // opened.
            var rows = MasterRows(result);
            int inserted = 0, updated = 0;
            // A new read-committed scope with a five-minute timeout is created only when there is
            // no ambient transaction. Otherwise scope stays null and the caller's transaction
            // decides whether the writes commit.
            using (var scope = new AccSetupDL.OwnScope(System.Transactions.Transaction.Current == null
                ? new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, new System.Transactions.TransactionOptions
                {
                    IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromMinutes(5)
                })
                : null))
            {
                using (var conn = AccSql.Open())
                {
                    // The stats amounts for each day, read once each.
                    var stats = new Dictionary<DateTime, StatsRow>();
                    // Caches the first stats row of each day by Id. A day with no row caches null,
                    // so it is queried only once and its rows keep their built amount.
                    Func<DateTime, StatsRow> statsFor = day =>
                    {
                        StatsRow row;
                        if (!stats.TryGetValue(day, out row))
                        {
                            row = AccSql.Query<StatsRow>(conn,
@"SELECT TOP 1 InvStockVal, CustAgeing, SuppAgeing FROM dbo.StatsInvSuppCust
                                                               WHERE TransDate >= @Day AND TransDate < DATEADD(DAY, 1, @Day) ORDER BY Id;",
                                new { Day = day }).FirstOrDefault();
                            stats[day] = row;
                        }
                        return row;
                    };

                    foreach (var row in rows)
                    {
                        // For FirstDayDate 1 Apr these are 31 Mar and 30 Apr. Start levels read
                        // the previous day's stats and end levels the month's last day.
                        var day = row.FirstDayDate.AddDays(-1).Date;
                        var lastDay = new DateTime(row.FirstDayDate.Year, row.FirstDayDate.Month, 1)
                            .AddMonths(1).AddDays(-1);
                        StatsRow dayStats = null;
                        Func<StatsRow, double> pick = null;
                        // Only the six start and end level placeholders take stats. Every other
                        // row, the Var placeholders included, keeps the amount set by MasterRows.
                        switch (row.GLAccountType)
                        {
                            case "SLevelStart": dayStats = statsFor(day); pick = s => s.InvStockVal; break;
                            case "SLevelEnd": dayStats = statsFor(lastDay); pick = s => s.InvStockVal; break;
                            case "DLevelStart": dayStats = statsFor(day); pick = s => s.CustAgeing; break;
                            case "DLevelEnd": dayStats = statsFor(lastDay); pick = s => s.CustAgeing; break;
                            case "CLevelStart": dayStats = statsFor(day); pick = s => s.SuppAgeing; break;
                            case "CLevelEnd": dayStats = statsFor(lastDay); pick = s => s.SuppAgeing; break;
                        }
                        double amount = dayStats != null ? pick(dayStats) : row.Amount;
                        // NaN or infinite amounts are stored as 0.
                        if (double.IsNaN(amount) || double.IsInfinity(amount)) amount = 0;

                        // Matches on name, number, type and the calendar day of FirstDayDate,
                        // taking the lowest ID when several rows match.
                        var existing = AccSql.Query<ExistingRow>(conn,
@"SELECT TOP 1 ID, Amount FROM dbo.AccFinReport
                        WHERE GLAccountName = @Name AND GLAccountNo = @No AND GLAccountType = @Type AND FirstDayDate >= @Day AND FirstDayDate < DATEADD(DAY, 1, @Day)
                        ORDER BY ID;",
                            new { Name = row.GLAccountName ?? "", No = row.GLAccountNo ?? "", Type = row.GLAccountType, Day = row.FirstDayDate })
                            .FirstOrDefault();
                        // New rows are inserted with any amount, including zero or negative.
                        if (existing == null)
                        {
                            AccSql.Execute(conn,
@"INSERT dbo.AccFinReport (GLAccountType, GLAccountName, GLAccountNo, ReportDesc, ReportIndex, FirstDayDate, Amount)
                                               VALUES (@Type, @Name, @No, @Desc, @Index, @Day, @Amount);",
                                new { Type = row.GLAccountType, Name = row.GLAccountName ?? "", No = row.GLAccountNo ?? "",
                                    Desc = row.ReportDesc ?? "", Index = row.ReportIndex, Day = row.FirstDayDate, Amount = amount });
                            inserted++;
                        }
                        else if (existing.Amount != amount && (amount > 0 || row.GLAccountType == "INCOME"
                            || row.GLAccountType == "EXPENSE" || row.GLAccountType == "NET PL"))
                        {
                            // An existing row is overwritten when the amount differs. For report
                            // lines any amount is written; for placeholders a zero or negative
                            // amount never replaces a stored one.
                            AccSql.Execute(conn, "UPDATE dbo.AccFinReport SET Amount = @Amount WHERE ID = @Id;",
                                new { Amount = amount, Id = existing.ID });
                            updated++;
                        }
                    }
                    // Commits only a scope this method created. If a statement throws, disposing
                    // the scope without Complete rolls back the writes.
                    scope.Complete();
                }
            }
            // Element 0 is the number of inserted rows, element 1 the number of updated rows.
            return new[] { inserted, updated };
        }

        /// <summary>
        /// Holds the ID and Amount of the matched AccFinReport row, read by column name.
        /// </summary>
        private sealed class ExistingRow
        {
            public int ID { get; set; }
            public double Amount { get; set; }
        }
    }

    /// <summary>The monthly ledger report of one account category, as Build returns it.</summary>
    public sealed class AccGLDataResult
    {
        public string Category { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public List<DateTime> Months { get; } = new List<DateTime>();
        public List<AccGLDataRow> Accounts { get; } = new List<AccGLDataRow>();
        public List<AccGLDataAmounts> SalesAndGrossProfit { get; } = new List<AccGLDataAmounts>();
        public AccGLDataAmounts ExpensePercOfTurnover { get; set; }
        public List<AccGLDataAmounts> NetProfit { get; } = new List<AccGLDataAmounts>();
        /// <summary>Only the Expense report carries the sales and profit rows.</summary>
        public bool IsExpense { get { return Category == AccGLData.Expense; } }
    }

    /// <summary>One report row: an amount per month column (up to 12) and the total.</summary>
    public class AccGLDataAmounts
    {
        private readonly decimal[] months = new decimal[12];
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public decimal Total { get; set; }
        public decimal Month(int index) { return months[index]; }
        public void SetMonth(int index, decimal value) { months[index] = value; }
    }

    /// <summary>One account of the report with the entries behind its amounts.</summary>
    public sealed class AccGLDataRow : AccGLDataAmounts
    {
        public List<AccGLDataLine> Lines { get; } = new List<AccGLDataLine>();
        public decimal PercOfTotal { get; set; }
        public decimal PercOfRevenue { get; set; }
    }

    /// <summary>A postable account of a category.</summary>
    public sealed class AccGLDataAccount
    {
        public string AccountNumber { get; set; }
        public string Name { get; set; }
    }

    /// <summary>One ledger entry of a reported account.</summary>
    public sealed class AccGLDataLine
    {
        public int BatchId { get; set; }
        public int LineNumber { get; set; }
        public string AccountNumber { get; set; }
        public DateTime TxDate { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        /// <summary>Month/year of TxDate, e.g. 3/2023.</summary>
        public string Period { get; set; }
    }
}
