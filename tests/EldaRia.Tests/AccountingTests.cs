/*
 * Integration tests drive the general ledger through its public calls against the database named
 * by DbConfig.MainConnectionString, and check the results both through the ledger's own queries
 * and reports and through raw SQL. The "db" collection puts every test in one xUnit collection, so
 * they do not run in parallel with other tests of that collection. Schema() installs the
 * accounting schema once per run and caches the installer's first answer. NewAccount hands out
 * account numbers from a shared counter, and Manual builds a two-line batch. Insert fills tables
 * owned by the rest of the system (customers, invoices, journals, stock) with only the columns a
 * test names, and the posting runner, bank, migration and setup tests then read those rows through
 * the ledger.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using EldaRia.Accounting;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>
    /// The general ledger (src/Accounting) against the stand-in. Every test first installs the accounting schema
    /// the way a caller does (AccSchemaInstaller.EnsureSchema), which seeds the chart, the tax types and the
    /// financial year 2027/28 with twelve open monthly periods. Each test works on accounts and documents of its
    /// own, so the tests do not depend on one another's data.
    /// </summary>
    [Collection("db")]
    public class AccountingTests
    {
        /// <summary>
        /// Guards firstInstall, so EnsureSchema runs at most once even when tests reach Schema()
        /// from different threads.
        /// </summary>
        static readonly object Sync = new object();
        /// <summary>
        /// Null until the first Schema() call. After that it holds the installer's message, or
        /// "(nothing to do)" when EnsureSchema returned null because the schema was already
        /// current.
        /// </summary>
        static string firstInstall;
        /// <summary>
        /// Shared by all tests and changed only through Interlocked.Increment in NewAccount, so
        /// each call within one run gets a distinct number.
        /// </summary>
        static int seq;

        /// <summary>Runs the installer once for the whole run and returns what its first call said.</summary>
        static string Schema()
        {
            lock (Sync)
            {
                // Later calls return the cached text, so whichever test runs first decides what
                // EnsureSchema_InstallsTheLedgerOnceAndRecordsItsVersion sees.
                if (firstInstall == null) firstInstall = AccSchemaInstaller.EnsureSchema() ?? "(nothing to do)";
                return firstInstall;
            }
        }

        /// <summary>A new ledger account of the given type (1 income, 2 expense, 3 asset, 5 liability).</summary>
        static string NewAccount(int typeId, int categoryId, string name = null)
        {
            // CreateAccount needs the installed chart and report categories, so the schema is
            // ensured before the account is created.
            Schema();
            // Numbers run 4001/001, 4002/001 and so on in call order, and start again at 4001 in a
            // new process. A second run against the same database would therefore meet numbers
            // already taken, which CreateAccount refuses, as
            // Setup_YearsPeriodLocksTaxTypesAndUsers shows.
            string number = (4000 + System.Threading.Interlocked.Increment(ref seq)) + "/001";
            AccSetupDL.CreateAccount(new AccAccountRow
            {
                AccountNumber = number, Name = name ?? "Test " + number, AccountTypeId = typeId, ReportCategoryId = categoryId, Postable = true
            });
            return number;
        }

        /// <summary>
        /// Builds an unposted manual batch with one debit and one credit line of equal amount. The
        /// description is "test " plus the reference, which
        /// PostedLedgerRows_CannotBeChangedAndABatchIsMarkedReversedOnlyOnce reads back from
        /// AccBatch.
        /// </summary>
        static AccBatchRequest Manual(DateTime date, string debit, string credit, decimal amount, string reference = "T")
        {
            var b = new AccBatchRequest { BatchType = AccBatchTypes.Manual, TxDate = date, Reference = reference, Description = "test " + reference };
            b.Lines.Add(AccEntryLine.Dr(debit, amount));
            b.Lines.Add(AccEntryLine.Cr(credit, amount));
            return b;
        }

        static object Scalar(string sql, params object[] args) => TestRows.Scalar(sql, args);

        /// <summary>Inserts a row, giving every other NOT NULL column without a default its zero value.</summary>
        static void Insert(string table, object values, params object[] more)
        {
            // The property names of the anonymous object become column names, matched
            // case-insensitively. That way a required column already given is not zero-filled a
            // second time under another casing.
            var given = values.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(values), StringComparer.OrdinalIgnoreCase);
            // The name/value pairs after the object carry columns whose names are not C#
            // identifiers, such as "Discounted Total". A later pair with the same name overrides
            // the object's value, and a trailing unpaired element is ignored.
            for (int i = 0; i + 1 < more.Length; i += 2) given[(string)more[i]] = more[i + 1]; // names with spaces
            using (var conn = AccTestConnection())
            {
                var zero = new List<Tuple<string, string>>();
                // Finds the NOT NULL, non-identity columns of dbo.<table>. Column defaults are not
                // looked at, so every such column the caller leaves out gets one of the literals
                // chosen below, even if it has a default.
                using (var cmd = new SqlCommand(@"SELECT c.name, TYPE_NAME(c.system_type_id) FROM sys.columns c
                    WHERE c.object_id = OBJECT_ID(@t) AND c.is_nullable = 0 AND c.is_identity = 0;", conn))
                {
                    cmd.Parameters.AddWithValue("@t", "dbo." + table);
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) if (!given.ContainsKey(r.GetString(0))) zero.Add(Tuple.Create(r.GetString(0), r.GetString(1)));
                }
                using (var cmd = new SqlCommand { Connection = conn })
                {
                    var cols = given.Keys.Select(k => "[" + k + "]").Concat(zero.Select(z => "[" + z.Item1 + "]"));
                    // Each left-out column gets a literal chosen by its type name: '' for any char
                    // or text type, '2000-01-01' for any name containing "date", and 0 for
                    // everything else, such as numbers and bit.
                    var vals = given.Keys.Select((k, i) => "@v" + i).Concat(zero.Select(z =>
                        z.Item2.Contains("char") || z.Item2.Contains("text") ? "''" : z.Item2.Contains("date") ? "'2000-01-01'" : "0"));
                    int n = 0;
                    // given is enumerated in the same order as given.Keys was above, so @vN
                    // matches the Nth column in cols. A null value is sent as DBNull.
                    foreach (var g in given) cmd.Parameters.AddWithValue("@v" + n++, g.Value ?? DBNull.Value);
                    // Table and column names are pasted into the SQL text; only the values travel
                    // as parameters.
                    cmd.CommandText = "INSERT dbo." + table + " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", vals) + ");";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void EnsureSchema_InstallsTheLedgerOnceAndRecordsItsVersion()
        {
            // This passes only when the database had no accounting schema at the start of the run.
            // Otherwise the cached first call is "(nothing to do)" and contains no version.
            Assert.Contains("to " + AccSchemaInstaller.CurrentVersion, Schema());
            // A second call returns null because the stored version already equals CurrentVersion.
            Assert.Null(AccSchemaInstaller.EnsureSchema());
            using (var conn = AccTestConnection())
                Assert.Equal(AccSchemaInstaller.CurrentVersion, AccSchemaInstaller.InstalledVersion(conn));
            // The seeds: the control accounts in the configuration and the chart, the tax types, the first year.
            var config = AccSetupDL.GetConfig();
            Assert.Equal("8000/000", config.DebtorsControl);
            Assert.Equal("2050/000", config.InterBranchCost);
            Assert.Equal("VAT", AccSetupDL.GetAccount("9500/000").ControlType);
            Assert.Contains(AccSetupDL.ListTaxTypes(), t => t.Name == "VAT" && t.Rate == 15m && t.VatReportClass == "STANDARD");
            Assert.Equal(12, AccSetupDL.ListPeriods(AccSetupDL.ListYears().Single(y => y.Name == "2027/28").Id).Count);
        }

        /// <summary>
        /// Returned already open, because InstalledVersion, BuildDocumentReversal and
        /// AccEngine.Post are handed a live connection. Each caller disposes it with using.
        /// </summary>
        static SqlConnection AccTestConnection()
        {
            var conn = new SqlConnection(DbConfig.MainConnectionString);
            conn.Open();
            return conn;
        }

        [Fact]
        public void Post_WritesABalancedBatchAndReverse_UndoesIt()
        {
            string bank = NewAccount(3, 25), expense = NewAccount(2, 12);
            var date = new DateTime(2027, 4, 10);
            // PostAll takes the batches, a user name and a flag, and returns the new batch ids,
            // one per batch. The flag is false here. Setup_YearsPeriodLocksTaxTypesAndUsers shows
            // that true lets a batch into a locked period.
            int id = AccEngine.PostAll(new[] { Manual(date, expense, bank, 250.00m, "P1") }, "tester", false).Single();

            var totals = AccQueries.GetAccountTotals(expense, null, date);
            Assert.Equal(250.00m, totals.Debit);
            Assert.Equal(2, AccQueries.ListBatchLines(id).Count);

            // Reverse posts a counter-batch dated ten days later and returns its id. That id is
            // what ReversedByBatchId on the original batch must hold.
            int reversal = AccEngine.Reverse(id, new DateTime(2027, 4, 20), "tester", "wrong account", false);
            // The balance is read at month end so that both the original and the reversal fall
            // inside the range: 250 debit minus 250 credit gives 0.
            Assert.Equal(0m, AccQueries.GetAccountTotals(expense, null, new DateTime(2027, 4, 30)).Balance);
            Assert.Equal(reversal, Convert.ToInt32(Scalar("SELECT ReversedByBatchId FROM dbo.AccBatch WHERE Id = @p0", id)));
            // A second reversal of the same batch is refused. A null date is passed, so the
            // refusal comes from the batch already being reversed, not from the date.
            var again = Assert.Throws<AccPostingException>(() => AccEngine.Reverse(id, null, "tester", null, false));
            Assert.Contains("already reversed", again.Message);
        }

        [Fact]
        public void PostedLedgerRows_CannotBeChangedAndABatchIsMarkedReversedOnlyOnce()
        {
            string bank = NewAccount(3, 25), expense = NewAccount(2, 12);
            var date = new DateTime(2027, 4, 12);
            int id = AccEngine.PostAll(new[] { Manual(date, expense, bank, 30m, "P2") }, "tester", false).Single();

            // The database itself refuses raw UPDATE and DELETE on posted entries. The
            // SqlException text names the table, so it comes from the stored rule and not from the
            // ledger code.
            var entry = Assert.Throws<SqlException>(() => Scalar("UPDATE dbo.AccEntry SET Description = 'x' WHERE BatchId = @p0", id));
            Assert.Contains("AccEntry rows cannot be changed or deleted", entry.Message);
            Assert.Contains("AccEntry rows cannot be changed or deleted", Assert.Throws<SqlException>(() => Scalar("DELETE FROM dbo.AccEntry WHERE BatchId = @p0", id)).Message);
            var batch = Assert.Throws<SqlException>(() => Scalar("UPDATE dbo.AccBatch SET Description = 'changed' WHERE Id = @p0", id));
            Assert.Contains("AccBatch rows cannot be changed or deleted", batch.Message);
            // The refused UPDATE left the description as Manual wrote it.
            Assert.Equal("test P2", Scalar("SELECT Description FROM dbo.AccBatch WHERE Id = @p0", id));
            Assert.Equal(2, AccQueries.ListBatchLines(id).Count);

            int reversal = AccEngine.Reverse(id, date, "tester", null, false);
            // Reverse is the one path that sets ReversedByBatchId. Once set, it cannot be cleared
            // by raw SQL, and the read below shows the link kept its value.
            Assert.Throws<SqlException>(() => Scalar("UPDATE dbo.AccBatch SET ReversedByBatchId = NULL WHERE Id = @p0", id));
            Assert.Equal(reversal, Convert.ToInt32(Scalar("SELECT ReversedByBatchId FROM dbo.AccBatch WHERE Id = @p0", id)));
        }

        [Fact]
        public void Post_RefusesUnbalancedBatchesClosedPeriodsAndUnknownAccounts()
        {
            string bank = NewAccount(3, 25), expense = NewAccount(2, 12);
            var unbalanced = Manual(new DateTime(2027, 5, 3), expense, bank, 10m);
            // Lowering the credit to 9.99 against the 10.00 debit leaves the batch one cent out of
            // balance.
            unbalanced.Lines[1].Credit = 9.99m;
            var ex = Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { unbalanced }, "tester", false));
            // The errors are matched loosely: any error containing "balance" or "equal" passes.
            Assert.Contains(ex.Errors, e => e.Contains("balance") || e.Contains("equal"));

            // 0000/999 is never created, so this batch names an unknown account.
            Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { Manual(new DateTime(2027, 5, 3), expense, "0000/999", 5m) }, "tester", false));
            // Outside every financial year there is no period to post into.
            Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { Manual(new DateTime(2019, 1, 1), expense, bank, 5m) }, "tester", false));
            // All or nothing: the good batch before the bad one is rolled back too.
            Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { Manual(new DateTime(2027, 5, 3), expense, bank, 7m), unbalanced }, "tester", false));
            // The expense debit is still 0 at month end. None of the refused calls left a line,
            // including the valid 7.00 batch that was sent in the same call as the unbalanced one.
            Assert.Equal(0m, AccQueries.GetAccountTotals(expense, null, new DateTime(2027, 5, 31)).Debit);
        }

        [Fact]
        public void Post_RefusesTheSameDocumentTwiceAndBuildDocumentReversal_CancelsIt()
        {
            string bank = NewAccount(3, 25), sales = NewAccount(1, 1);
            // The bank account number is unique within the run, so the key built from it does not
            // clash with other tests' documents.
            string key = "DOC" + bank.Replace("/", "");
            var batch = Manual(new DateTime(2027, 6, 1), bank, sales, 115m);
            batch.DocType = "TestDoc";
            batch.DocKey = key;
            AccEngine.PostAll(new[] { batch }, "tester", false);
            // The same DocType and DocKey pair is refused the second time, although the batch
            // object itself is unchanged.
            var twice = Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { batch }, "tester", false));
            Assert.Contains("already posted", twice.Message);

            using (var conn = AccTestConnection())
            {
                // The reversal is built from what was posted for TestDoc/key. The bank's 115 debit
                // comes back as a 115 credit, it is posted under the new doc type TestDoc.Cancel
                // on the same connection, and it brings the sales account back to 0 by month end.
                var reversal = AccEngine.BuildDocumentReversal(conn, "TestDoc", key, "TestDoc.Cancel", new DateTime(2027, 6, 2), "cancelled");
                Assert.Equal(115m, reversal.Lines.Single(l => l.AccountNumber == bank).Credit);
                AccEngine.Post(conn, reversal, "tester", false);
            }
            Assert.Equal(0m, AccQueries.GetAccountTotals(sales, null, new DateTime(2027, 6, 30)).Balance);
        }

        [Fact]
        public void Validator_ChecksLinesPeriodLocksAndInactiveAccounts()
        {
            // An in-memory chart for Validate, which needs no database: 1 is an ordinary account,
            // 2 is inactive, and 8 is a debtors control account.
            var accounts = new Dictionary<string, AccAccountInfo>
            {
                ["1"] = new AccAccountInfo { AccountNumber = "1", Active = true, Postable = true },
                ["2"] = new AccAccountInfo { AccountNumber = "2", Active = false, Postable = true },
                ["8"] = new AccAccountInfo { AccountNumber = "8", Active = true, Postable = true, ControlType = "DEBTORS" },
            };
            var period = new AccPeriodInfo { Id = 1, StartDate = new DateTime(2027, 3, 1), EndDate = new DateTime(2027, 3, 31), Status = AccPeriodStatus.Open };
            var ok = Manual(new DateTime(2027, 3, 5), "1", "8", 10m);
            // For("C", "CUST1") ties the control-account line to a customer. Even so, a manual
            // batch on a control account gives errors, and only after BatchType is changed to
            // CustomerJournal does the list come back empty.
            ok.Lines[1].For("C", "CUST1");
            Assert.NotEmpty(AccBatchValidator.Validate(ok, period, accounts, false)); // control accounts take no manual journals
            ok.BatchType = AccBatchTypes.CustomerJournal;
            Assert.Empty(AccBatchValidator.Validate(ok, period, accounts, false));

            Assert.NotEmpty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "8", 10m), period, accounts, false)); // control line without its customer
            Assert.NotEmpty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "2", 10m), period, accounts, false));
            // The extra true argument lets the inactive account 2 through. The next line differs
            // only by a third decimal, 10.005, and is refused again.
            Assert.Empty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "2", 10m), period, accounts, false, true));
            Assert.NotEmpty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "2", 10.005m), period, accounts, false, true));

            // With the fourth argument true, a locked period accepts the batch. A closed period
            // refuses it even then.
            period.Status = AccPeriodStatus.Locked;
            Assert.NotEmpty(AccBatchValidator.Validate(ok, period, accounts, false));
            Assert.Empty(AccBatchValidator.Validate(ok, period, accounts, true));
            period.Status = AccPeriodStatus.Closed;
            Assert.NotEmpty(AccBatchValidator.Validate(ok, period, accounts, true));
        }

        [Fact]
        public void Money_RoundsHalvesAwayAndSplitsVatSoThePartsAddBack()
        {
            // Worked numbers: 0.125 rounds half away from zero to 0.13. 100 inclusive at 15% gives
            // 100 / 1.15 = 86.9565…, so 86.96 exclusive and 13.04 VAT, and 86.96 + 13.04 = 100.
            // VAT on 100 exclusive is 15.
            Assert.Equal(0.13m, AccMoney.Round(0.125m));
            AccMoney.SplitInclusive(100m, 15m, out decimal excl, out decimal vat);
            Assert.Equal(86.96m, excl);
            Assert.Equal(13.04m, vat);
            Assert.Equal(15m, AccMoney.VatOnExclusive(100m, 15m));
            Assert.False(AccMoney.HasAtMostTwoDecimals(1.001m));
        }
    
        [Fact]
        public void Reports_TrialBalanceStatementsMonthlyAnalysisAndGLData_ShowAPosting()
        {
            string bank = NewAccount(3, 25), income = NewAccount(1, 1), expense = NewAccount(2, 12);
            // Both batches go in one call: 1000 from income into the bank, then 300 from the bank
            // to expense, which leaves the bank at 1000 − 300 = 700 debit.
            AccEngine.PostAll(new[] { Manual(new DateTime(2027, 7, 5), bank, income, 1000m, "R1"), Manual(new DateTime(2027, 7, 6), expense, bank, 300m, "R2") }, "tester", false);
            var from = new DateTime(2027, 7, 1);
            var to = new DateTime(2027, 7, 31);

            var tb = AccReports.TrialBalance(from, to);
            // Closing is signed with debit positive, so the income account's 1000 credit shows as
            // −1000. ClosingDebit gives the bank's 700 in a debit column.
            Assert.Equal(-1000m, tb.Single(r => r.AccountNumber == income).Closing);
            Assert.Equal(700m, tb.Single(r => r.AccountNumber == bank).ClosingDebit);

            // The current range is July and the comparative range is June. The income statement
            // shows both the income and the expense as positive amounts.
            var income_ = AccReports.IncomeStatement(from, to, new DateTime(2027, 6, 1), new DateTime(2027, 6, 30));
            Assert.Equal(1000m, income_.Single(r => r.AccountNumber == income).Amount);
            Assert.Equal(300m, income_.Single(r => r.AccountNumber == expense).Amount);
            var balance = AccReports.BalanceSheet(to, new DateTime(2027, 6, 30));
            var bankRow = balance.Single(r => r.AccountNumber == bank);
            Assert.Equal(700m, bankRow.Amount);
            // The comparative is 0 because the account was new and had nothing posted by the end
            // of June.
            Assert.Equal(0m, bankRow.Comparative);
            Assert.Contains(balance, r => r.CategoryCode == "PROFIT");

            // The print layout carries the account lines and the totals.
            var layout = AccStatementLayout.IncomeStatement(income_, true, true);
            Assert.Contains(layout, l => l.Kind == AccLineKind.Line && l.AccountNumber == income && l.Amount == 1000m);
            Assert.Contains(layout, l => l.Kind == AccLineKind.GrandTotal);
            Assert.Contains(AccStatementLayout.BalanceSheet(balance, false, true), l => l.Kind == AccLineKind.GrandTotal);

            int year = AccSetupDL.ListYears().Single(y => y.Name == "2027/28").Id;
            // Periods is zero-based, so index 4 is the year's fifth period. It holds the income
            // account's −1000.
            Assert.Equal(-1000m, AccReports.MonthlyAnalysis(year).Single(r => r.AccountNumber == income).Periods[4]); // July is period 5

            // Build gathers expense accounts for the range. Month(0) is the first month of the
            // range, July here, and it holds the whole 300, which comes from a single line.
            var gl = AccGLData.Build(AccGLData.Expense, from, to, null);
            var row = gl.Accounts.Single(a => a.AccountNumber == expense);
            Assert.Equal(300m, row.Total);
            Assert.Equal(300m, row.Month(0));
            Assert.Single(row.Lines);
            // SalesAndGrossProfit always has four rows here, even though this test posted no sales
            // detail.
            Assert.Equal(4, gl.SalesAndGrossProfit.Count);
            var master = AccGLData.MasterRows(gl);
            Assert.Contains(master, m => m.GLAccountNo == expense && m.Amount == 300d);
            // The first element of ExportToMaster's result is the number of rows written.
            // Exporting the same data again writes 0, so rows that have not changed are not
            // written again.
            Assert.Equal(master.Count, AccGLData.ExportToMaster(gl)[0]);
            Assert.Equal(0, AccGLData.ExportToMaster(gl)[0]);
            // From in mid-month still dates the rows on the month's first day.
            Assert.All(AccGLData.MasterRows(AccGLData.Build(AccGLData.Expense, new DateTime(2027, 7, 15), to, null)), m => Assert.Equal(from, m.FirstDayDate));
            // Once the expense is reversed, the next export writes its zero over the stored 300.
            AccEngine.Reverse(Convert.ToInt32(Scalar("SELECT TOP 1 BatchId FROM dbo.AccEntry WHERE AccountNumber = @p0", expense)), new DateTime(2027, 7, 20), "tester", "corrected", false);
            // After the reversal, the rebuilt data gives the expense account 0, and the export
            // writes that 0 over the 300 stored earlier.
            AccGLData.ExportToMaster(AccGLData.Build(AccGLData.Expense, from, to, null));
            Assert.Equal(0d, Convert.ToDouble(Scalar("SELECT Amount FROM dbo.AccFinReport WHERE GLAccountNo = @p0", expense)));
        }

        [Fact]
        public void VatReturn_TakesOutputTaxFromSalesBatches()
        {
            string bank = NewAccount(3, 25), income = NewAccount(1, 1);
            // A receipt of 115: 100 to income, and 15 to the VAT account 9500/000 carrying tax
            // type 1 and a tax base of 100. These tax fields are what the VAT return reads.
            var sale = new AccBatchRequest { BatchType = AccBatchTypes.Receipt, TxDate = new DateTime(2027, 8, 10), Reference = "V1" };
            sale.Lines.Add(AccEntryLine.Dr(bank, 115m));
            sale.Lines.Add(AccEntryLine.Cr(income, 100m));
            sale.Lines.Add(new AccEntryLine { AccountNumber = "9500/000", Credit = 15m, TaxTypeId = 1, TaxBase = 100m });
            AccEngine.PostAll(new[] { sale }, "tester", false);

            var vat = AccReports.VatReturn(new DateTime(2027, 8, 1), new DateTime(2027, 8, 31));
            // Return rows are picked by Order. Row 1 carries the base of 100 and VAT of 15, and
            // row 6 carries the same 15.
            Assert.Equal(100m, vat.Single(r => r.Order == 1).Base);
            Assert.Equal(15m, vat.Single(r => r.Order == 1).Vat);
            Assert.Equal(15m, vat.Single(r => r.Order == 6).Vat);
            Assert.Single(AccReports.VatDetail(new DateTime(2027, 8, 1), new DateTime(2027, 8, 31)));
        }

        [Fact]
        public void IntegrityChecks_FindNoUnbalancedBatches()
        {
            Schema();
            // The range is the whole seeded 2027/28 year, so the checks cover every batch posted
            // in it, including those posted by other tests.
            var findings = AccReports.IntegrityChecks(new DateTime(2027, 3, 1), new DateTime(2028, 2, 29));
            Assert.Equal("OK", findings.Single(f => f.Check == "1. Batches balance").Level);
            Assert.Equal("OK", findings.Single(f => f.Check == "1. Batch periods").Level);
        }

        [Fact]
        public void Setup_YearsPeriodLocksTaxTypesAndUsers()
        {
            string bank = NewAccount(3, 25), expense = NewAccount(2, 12);
            // CreateAccount refuses a number already in use, a malformed number such as 12/3, and
            // an asset account (type 3) placed in income report category 1.
            Assert.Throws<AccSetupException>(() => AccSetupDL.CreateAccount(new AccAccountRow { AccountNumber = bank, Name = "again", AccountTypeId = 3, ReportCategoryId = 25 }));
            Assert.Throws<AccSetupException>(() => AccSetupDL.CreateAccount(new AccAccountRow { AccountNumber = "12/3", Name = "bad", AccountTypeId = 3, ReportCategoryId = 25 }));
            Assert.Throws<AccSetupException>(() => AccSetupDL.CreateAccount(new AccAccountRow { AccountNumber = "4999/001", Name = "wrong category", AccountTypeId = 3, ReportCategoryId = 1 }));

            // The account moves to report category 15. GetAccount gives back that category's name,
            // not its id.
            AccSetupDL.UpdateAccount(expense, "Renamed expense", 15, true, true);
            Assert.Equal("Administrative Expenses", AccSetupDL.GetAccount(expense).ReportCategory);
            string spare = NewAccount(2, 12);
            AccSetupDL.DeleteAccount(spare);
            Assert.Null(AccSetupDL.GetAccount(spare));
            Assert.Throws<AccSetupException>(() => AccSetupDL.DeleteAccount("8000/000")); // set up as debtors control

            // The 2028/29 year may exist from an earlier run, so it is looked up first and created
            // only when missing. A second year starting inside it is refused.
            int year = AccSetupDL.ListYears().SingleOrDefault(y => y.Name == "2028/29")?.Id ?? AccSetupDL.CreateYear(new DateTime(2028, 3, 1));
            Assert.Throws<AccSetupException>(() => AccSetupDL.CreateYear(new DateTime(2028, 6, 1)));
            // The seeded years start in March, so period 11 is January, which ends in the next
            // calendar year.
            var january = AccSetupDL.ListPeriods(year).Single(p => p.PeriodNo == 11);
            Assert.Equal(new DateTime(2029, 1, 31), january.EndDate);

            // With January locked, PostAll refuses the batch unless its last argument is true.
            // Closing from locked is allowed, and reopening a closed period needs the last
            // argument of SetPeriodStatus. The three status changes leave three rows in
            // AccPeriodLog.
            AccSetupDL.SetPeriodStatus(january.Id, AccPeriodStatus.Locked, "tester", "audit", false);
            var batch = Manual(new DateTime(2029, 1, 15), expense, bank, 20m);
            Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { batch }, "tester", false));
            AccEngine.PostAll(new[] { batch }, "tester", true);
            AccSetupDL.SetPeriodStatus(january.Id, AccPeriodStatus.Closed, "tester", null, false);
            Assert.Throws<AccSetupException>(() => AccSetupDL.SetPeriodStatus(january.Id, AccPeriodStatus.Open, "tester", null, false));
            AccSetupDL.SetPeriodStatus(january.Id, AccPeriodStatus.Open, "tester", "reopened", true);
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM dbo.AccPeriodLog WHERE PeriodId = @p0", january.Id)));

            // The bank account number makes the tax type name distinct on each call. A rate of 120
            // is refused.
            int tax = AccSetupDL.SaveTaxType(new AccTaxTypeRow { Name = "VAT 16 " + bank, Rate = 16m, InputAccount = "9500/000", OutputAccount = "9500/000", VatReportClass = "STANDARD" });
            Assert.Equal(16m, AccSetupDL.ListTaxTypes().Single(t => t.Id == tax).Rate);
            Assert.Throws<AccSetupException>(() => AccSetupDL.SaveTaxType(new AccTaxTypeRow { Name = "bad", Rate = 120m, InputAccount = "9500/000", OutputAccount = "9500/000", VatReportClass = "STANDARD" }));

            // The user name is built from the first four characters of the account number, which
            // is unique within the run.
            string name = "clerk" + bank.Substring(0, 4);
            AccSetupDL.SaveUser(new AccUserRightsInfo { UserName = name, IsActive = true, GLView = true }, "secret1");
            Assert.True(AccSetupDL.CheckPassword(name, "secret1"));
            Assert.False(AccSetupDL.CheckPassword(name, "wrong"));
            AccSetupDL.ChangePassword(name, "secret1", "secret2");
            Assert.True(AccSetupDL.CheckPassword(name, "secret2"));
            // Stored hashed; a password an older version stored as plain text still logs in and is then stored hashed.
            Func<object> stored = () => Scalar("SELECT Password FROM dbo.AccUserRights WHERE UserName = @p0", name);
            Assert.NotEqual("secret2", stored());
            // A raw UPDATE puts the password back into the table unhashed. The check after it must
            // still accept that password, and the check after the rehash must accept it too.
            Scalar("UPDATE dbo.AccUserRights SET Password = @p1 WHERE UserName = @p0", name, "secret4");
            Assert.True(AccSetupDL.CheckPassword(name, "secret4"));
            Assert.NotEqual("secret4", stored());
            Assert.True(AccSetupDL.CheckPassword(name, "secret4"));
            Assert.True(AccSetupDL.GetUser(name).GLView);
            // Saving the same user name again is refused.
            Assert.Throws<AccSetupException>(() => AccSetupDL.SaveUser(new AccUserRightsInfo { UserName = name }, "secret3"));
        }

        [Fact]
        public void Setup_ConfigTenderAndGroupAccountsJournalTemplatesAndTheChecklist()
        {
            Schema();
            var config = AccSetupDL.GetConfig();
            Assert.Contains(AccSetupDL.ConfigAccounts(config), c => c.Value == "9500/000");
            // SaveConfig checks the whole configuration. Setting a valid rounding account is not
            // enough while the service cost account is still unset.
            config.Rounding = "3570/000";
            // The installer leaves the service cost account unset, and every account the settings name must exist.
            var unset = Assert.Throws<AccSetupException>(() => AccSetupDL.SaveConfig(config));
            Assert.Contains("Service cost", unset.Message);
            config.ServiceCostAccount = "2010/000";
            config.DebtorsControl = "9000/000";
            Assert.Throws<AccSetupException>(() => AccSetupDL.SaveConfig(config)); // not marked as debtors control
            config.DebtorsControl = "8000/000";
            AccSetupDL.SaveConfig(config);
            Assert.Equal("3570/000", AccSetupDL.GetConfig().Rounding);

            // Tender accounts are keyed by tender and branch. After Cash/B9 is deleted, no B9 row
            // is left.
            AccSetupDL.SaveTenderAccount("Cash", "B9", "8310/000");
            Assert.Contains(AccSetupDL.ListTenderAccounts(), t => t.Tender == "Cash" && t.BranchCode == "B9" && t.AccountNumber == "8310/000");
            AccSetupDL.DeleteTenderAccount("Cash", "B9");
            Assert.DoesNotContain(AccSetupDL.ListTenderAccounts(), t => t.BranchCode == "B9");

            // The saved template comes back in the list with its IncludesVat flag, and it is gone
            // after DeleteJournalTemplate.
            int id = AccSetupDL.SaveJournalTemplate(new AccJournalTemplateRow { JournalType = "CLNT", Description = "Test Fee", Account = "1000/000", IncludesVat = true, CanRemove = true });
            Assert.Contains(AccSetupDL.ListJournalTemplates(), t => t.Id == id && t.IncludesVat);
            AccSetupDL.DeleteJournalTemplate(id);
            Assert.DoesNotContain(AccSetupDL.ListJournalTemplates(), t => t.Id == id);

            // Check reports each setup step with an Ok flag. The chart and tax steps pass from the
            // installer's seeds alone.
            var checks = AccSetupWizard.Check();
            Assert.Contains(checks, c => c.Step == AccSetupStep.Chart && c.Ok);
            Assert.Contains(checks, c => c.Step == AccSetupStep.Tax && c.Ok);
            // This posts a batch dated in March, inside the seeded year, so that at least one
            // batch exists when the cutover date is saved below.
            AccEngine.PostAll(new[] { Manual(new DateTime(2027, 3, 20), "3800/000", "8310/000", 1m) }, "tester", false);
            AccSetupWizard.SaveCutoverDate(new DateTime(2027, 3, 1)); // the date it has: nothing to change
            Assert.Throws<AccSetupException>(() => AccSetupWizard.SaveCutoverDate(new DateTime(2027, 4, 1))); // refused once batches exist
        }

        [Fact]
        public void Queries_DraftsAreKeptPerUserAndType()
        {
            Schema();
            // A draft is identified by its DraftType and CreatedBy. A second save keeps one draft,
            // and another user gets null for the same type.
            var draft = new AccDraftInfo { DraftType = "JOURNAL", CreatedBy = "drafter", Reference = "D1" };
            draft.Lines.Add(new AccDraftLineInfo { AccountNumber = "3800/000", Debit = 12.5m, TxDate = new DateTime(2027, 9, 1) });
            draft.Lines.Add(new AccDraftLineInfo { AccountNumber = "8300/000", Credit = 12.5m });
            AccQueries.SaveDraft(draft);
            AccQueries.SaveDraft(draft); // replaces, not adds
            var back = AccQueries.GetDraft("JOURNAL", "drafter");
            Assert.Equal("D1", back.Reference);
            // The credit-only line reads back with Debit 0, not null.
            Assert.Equal(new[] { 12.5m, 0m }, back.Lines.Select(l => l.Debit));
            Assert.Null(AccQueries.GetDraft("JOURNAL", "someone else"));
            AccQueries.DeleteDraft("JOURNAL", "drafter");
            Assert.Null(AccQueries.GetDraft("JOURNAL", "drafter"));
        }

        [Fact]
        public void PostingRunner_PostsClosedInvoicesAndRecordsTheOnesItCannotPost()
        {
            Schema();
            var rule = AccPostingRules.Standard().Single(r => r.DocType == AccPostingRules.DocTypes.Invoice);
            // Customer RUNC1 exists. RUN-INV2 names NOBODY, which has no Customer row, so it is
            // listed as Refused and fails in the run.
            Insert("Customer", new { CustomerNumber = "RUNC1", CustomerName = "Runner Customer" });
            Insert("InvoiceHeader", new { InvoiceNumber = "RUN-INV1", CustomerNumber = "RUNC1", CustomerName = "Runner Customer", InvoiceDate = new DateTime(2027, 10, 5),
                                          TransactionClosed = true, Cancelled = false, Exclusive = 100d, VAT = 15d, Inclusive = 115d, Warehouse = "W1" });
            // The column "Discounted Total" has a space in its name, so it is passed as an extra
            // name/value pair.
            Insert("InvoiceLine", new { InvoiceNumber = "RUN-INV1", PartNumber = "SERVICE", Quantity = 1d }, "Discounted Total", 100d);
            Insert("InvoiceHeader", new { InvoiceNumber = "RUN-INV2", CustomerNumber = "NOBODY", InvoiceDate = new DateTime(2027, 10, 6),
                                          TransactionClosed = true, Cancelled = false, Exclusive = 50d, VAT = 7.5d, Inclusive = 57.5d });

            var from = new DateTime(2027, 10, 1);
            var to = new DateTime(2027, 10, 31);
            // Lists each invoice of the month with its status before anything is posted.
            var listed = AccDocuments.List(rule, from, to, true);
            Assert.Equal(AccDocumentStatus.Ready, listed.Single(d => d.DocKey == "RUN-INV1").Status);
            Assert.Equal(AccDocumentStatus.Refused, listed.Single(d => d.DocKey == "RUN-INV2").Status);

            // The fourth date is the cutover, and both invoices fall after it. The results are
            // counted per rule name: one invoice posted and one failed.
            var result = AccPostingRunner.Run(new[] { rule }, from, to, new DateTime(2027, 3, 1), "runner", false);
            Assert.Equal(1, result.PostedByRule[rule.Name]);
            Assert.Equal(1, result.FailedByRule[rule.Name]);

            int batch = Convert.ToInt32(Scalar("SELECT BatchId FROM dbo.AccPostedDocument WHERE DocType = 'InvoiceHeader' AND DocKey = 'RUN-INV1'"));
            var lines = AccQueries.ListBatchLines(batch);
            // The invoice's Inclusive 115 is debited to debtors control 8000/000, its VAT of 15 is
            // credited to 9500/000, and its Exclusive 100 is credited to 1000/000.
            Assert.Equal(115m, lines.Single(l => l.AccountNumber == "8000/000").Debit);
            Assert.Equal(15m, lines.Single(l => l.AccountNumber == "9500/000").Credit);
            Assert.Equal(100m, lines.Single(l => l.AccountNumber == "1000/000").Credit);
            // The stored error names the missing customer number, and ListErrors(false) returns
            // it.
            Assert.Contains(AccPostingRunner.ListErrors(false), e => e.DocKey == "RUN-INV2" && e.Message.Contains("NOBODY"));
            Assert.Equal(AccDocumentStatus.Posted, AccDocuments.List(rule, from, to, true).Single(d => d.DocKey == "RUN-INV1").Status);

            // Once the customer exists the document posts on its own, and its error is resolved.
            Insert("Customer", new { CustomerNumber = "NOBODY", CustomerName = "Found" });
            AccDocuments.PostOne(rule, "RUN-INV2", new DateTime(2027, 3, 1), "runner", false);
            Assert.DoesNotContain(AccPostingRunner.ListErrors(false), e => e.DocKey == "RUN-INV2");
        }

        [Fact]
        public void Bank_CashbookStatementImportMappingProcessingAndReconciliation()
        {
            string gl = NewAccount(3, 25);
            // Raw SQL marks the new account as a bank account. SaveBankAccount then links a cash
            // book to it and refuses a second cash book on the same ledger account.
            Scalar("UPDATE dbo.AccAccount SET control_type = 'BANK', sub_type = 'BANK' WHERE account_number = @p0", gl);
            int book = AccBank.SaveBankAccount(new AccBankAccountRow { Name = "Book " + gl, Category = "BANK", AccountNumber = gl, Active = true });
            Assert.Throws<AccSetupException>(() => AccBank.SaveBankAccount(new AccBankAccountRow { Name = "Other " + gl, Category = "BANK", AccountNumber = gl, Active = true }));
            Assert.Contains(AccBank.ListBankAccounts(true), b => b.Id == book);

            // A payment of bank charges written in the cash book.
            var paid = AccBank.PostCashbook(book, new[] { new AccCashbookLine { Date = new DateTime(2027, 9, 3), IsReceipt = false, LineType = AccCashbookLine.Account, Number = "3200/000", AmountIncl = 50m, Reference = "CHG" } }, "banker", false);
            Assert.Single(paid.BatchIds);
            Assert.Equal(-50m, AccQueries.GetAccountTotals(gl, null, new DateTime(2027, 9, 30)).Balance);

            List<string> notes;
            // Of the three data rows, two parse. The row whose date does not parse is skipped and
            // gives one note.
            var lines = AccBank.ParseStatementCsv("Date,Description,Reference,Amount,Balance\n2027-09-04,Bank charges,CHG,-50.00,-50.00\n2027-09-06,Deposit from walk-in,DEP1,200.00,150.00\nnot a date,x,y,1,1\n", out notes);
            Assert.Equal(2, lines.Count);
            Assert.Single(notes);
            // A "Transaction Date" heading is the date column; the description comes from its own column.
            Assert.Equal("Bank charges", AccBank.ParseStatementCsv("Transaction Date,Description,Amount\n2027-09-04,Bank charges,-50.00\n", out notes).Single().Description);
            // OFX amounts are signed, so a TRNAMT of −50.00 becomes MoneyOut 50.
            var ofx = AccBank.ParseOfx("<OFX><BANKTRANLIST><STMTTRN><TRNTYPE>DEBIT<DTPOSTED>20270904<TRNAMT>-50.00<FITID>1<NAME>Bank charges</STMTTRN></BANKTRANLIST></OFX>");
            Assert.Equal(50m, ofx.Single().MoneyOut);

            int duplicates;
            // ImportStatement returns the number of new lines and reports repeats through
            // duplicates. Importing the same two lines again adds none and counts two duplicates.
            Assert.Equal(2, AccBank.ImportStatement(book, lines, out duplicates));
            Assert.Equal(0, AccBank.ImportStatement(book, lines, out duplicates));
            Assert.Equal(2, duplicates);

            // The charge matches the cash-book payment; the deposit is mapped to sales and posted from the statement.
            Assert.Equal(1, AccBank.AutoMatch(gl, new DateTime(2027, 9, 1), new DateTime(2027, 9, 30), "banker"));
            // A mapping of the description with CDG 'G' and EntityNumber 1000/000, inserted
            // directly and then looked up by its description.
            Scalar("INSERT dbo.AccBSMappings (Description, CDG, EntityNumber) VALUES ('Walk-in deposits', 'G', '1000/000')");
            int mapping = AccBank.ListMappings().Single(m => m.Description == "Walk-in deposits").Id;
            var deposit = AccBank.ListStatement(gl, new DateTime(2027, 9, 1), new DateTime(2027, 9, 30)).Single(l => l.MoneyIn == 200m);
            AccBank.MapLine(deposit.Id, mapping, true);
            // Processing posts the mapped deposit as its own batch and returns its id. The bank
            // ledger goes from −50 to −50 + 200 = 150.
            var processed = AccBank.ProcessStatementLines(new[] { deposit.Id }, "banker", false).Single();
            Assert.True(processed.BatchId.HasValue, processed.Message);
            Assert.Equal(150m, AccQueries.GetAccountTotals(gl, null, new DateTime(2027, 9, 30)).Balance);

            // The remembered description maps the next statement's deposit by itself; unmapping undoes it.
            AccBank.ImportStatement(book, AccBank.ParseStatementCsv("Date,Description,Amount\n2027-09-20,Deposit from walk-in 2,80.00\n", out notes), out duplicates);
            // The 80 deposit from the second import is the one line mapped.
            Assert.Equal(1, AccBank.AutoMap(gl));
            var second = AccBank.ListStatement(gl, new DateTime(2027, 9, 20), new DateTime(2027, 9, 20)).Single();
            Assert.Equal(mapping, second.MappingId);
            AccBank.UnmapLine(second.Id);
            Assert.False(AccBank.ListStatement(gl, new DateTime(2027, 9, 20), new DateTime(2027, 9, 20)).Single().Mapped);
            Assert.Throws<AccSetupException>(() => AccBank.DeleteBankAccount(book)); // its statement lines use it

            // The ledger balance is −50 + 200 = 150. The reconciled balance equals it while both
            // the matched charge and the processed deposit count as reconciled.
            var summary = AccBank.GetReconSummary(gl, new DateTime(2027, 9, 30));
            Assert.Equal(150m, summary.LedgerBalance);
            Assert.Equal(150m, summary.ReconciledBalance);
            long charge = AccBank.ListReconLines(gl, new DateTime(2027, 9, 1), new DateTime(2027, 9, 30)).Single(l => l.Payment == 50m).EntryId;
            // Marking the 50 payment unreconciled raises the reconciled balance to 150 + 50 = 200.
            // The next call marks it reconciled again.
            AccBank.SetReconciled(new[] { charge }, false, "banker");
            Assert.Equal(200m, AccBank.GetReconSummary(gl, new DateTime(2027, 9, 30)).ReconciledBalance);
            AccBank.SetReconciled(new[] { charge }, true, "banker");
            // The saved statement balance comes back as LastStatementBalance.
            AccBank.SaveReconStatement(gl, new DateTime(2027, 9, 30), 150m, "banker");
            Assert.Equal(150m, AccBank.GetReconSummary(gl, new DateTime(2027, 9, 30)).LastStatementBalance);
        }

        [Fact]
        public void PostingRunner_EveryStandardRuleRunsAndPostsItsDocuments()
        {
            Schema();
            // One customer and one supplier serve every document below. Each rule then finds
            // exactly one document of its own in December.
            Insert("Customer", new { CustomerNumber = "RULEC1", CustomerName = "Rules Customer" });
            Insert("Supplier", new { SupplierNumber = "RULES1", SupplierName = "Rules Supplier" });
            // A till receipt: 230 in cash against the customer's account.
            Insert("Payment", new { PaymentDate = new DateTime(2027, 12, 3), CustomerNumber = "RULEC1", CustomerName = "Rules Customer", Cash = 250d, Change = 20d, BranchCode = "" },
                   "Payment Type", "Payment", "Receipt Number", "RR1");
            // Goods received from the supplier: 200 plus 30 VAT.
            Insert("GRVHeader", new { GRVNumber = "RULE-GRV1", SupplierNumber = "RULES1", SupplierName = "Rules Supplier", DeliveryDate = new DateTime(2027, 12, 4),
                                      Exclusive = 200d, VAT = 30d, Inclusive = 230d, PreGrv = false, IsConsignment = false });
            // The part number has no inventory row, and the run must still post the GRV without a
            // failure.
            Insert("GRVLine", new { GRVNumber = "RULE-GRV1", PartNumber = "NOSUCHITEM", DiscountedTotal = 200d });
            // An interest journal on the customer, through its own journal template (to 2750/000, no VAT).
            AccSetupDL.SaveJournalTemplate(new AccJournalTemplateRow { JournalType = "CLNT", Description = "Rules Interest", Account = "2750/000", IncludesVat = false, CanRemove = true });
            // The journal's description matches the template saved just above, which is how its
            // posting account is found.
            Insert("Journal", new { Client = "RULEC1", JournalDate = new DateTime(2027, 12, 5), JournalDesc = "Rules Interest", Reference = "INT1", Amount = 12.5d });
            // A credit note of 57.50 for a service, a supplier payment of 100 from the current account, and two
            // stock items found on a count at 15.00 each.
            Insert("CreditNoteHeader", new { CreditNoteNumber = "RULE-CN1", CustomerNumber = "RULEC1", CustomerName = "Rules Customer", CreditNoteDate = new DateTime(2027, 12, 6),
                                             Exclusive = 50d, VAT = 7.5d, Inclusive = 57.5d });
            Insert("CreditNoteLine", new { CreditNoteNumber = "RULE-CN1", PartNumber = "SERVICE", Quantity = 1d, Total = 50d });
            Insert("SupplierJournal", new { Supplier = "RULES1", JournalDate = new DateTime(2027, 12, 7), JournalDesc = "Payment", Reference = "EFT1", Amount = 100d, JournalType = "Current Account" });
            Insert("Inventory", new { PartNumber = "RULE-ITEM", Description = "Counted item", LastReceivedCost = 15d, NonStockItem = false, LabourItem = false });
            Insert("InventoryTransaction", new { Warehouse = "W1", TransactionType = "STOCK ADJUSTMENT", PartNumber = "RULE-ITEM", Quantity = 2d, QtyAfter = 7d,
                                                 UnitCostPrice = 15d, Reason = "count", DateTime = "2027-12-08 10:00:00" });

            var rules = AccPostingRules.Standard();
            // All the standard rules run over December with the same cutover date. Every rule must
            // report 0 failures.
            var result = AccPostingRunner.Run(rules, new DateTime(2027, 12, 1), new DateTime(2027, 12, 31), new DateTime(2027, 3, 1), "runner", false);
            Assert.All(rules, r => Assert.Equal(0, result.FailedByRule[r.Name]));
            Assert.Equal(1, result.PostedByRule["Receipts"]);
            Assert.Equal(1, result.PostedByRule["GRVs"]);
            Assert.Equal(1, result.PostedByRule["Customer journals"]);
            Assert.Equal(1, result.PostedByRule["Credit notes"]);
            Assert.Equal(1, result.PostedByRule["Supplier payments"]);
            Assert.Equal(1, result.PostedByRule["Stock adjustments"]);
            // The GRV's 30 VAT is credited to 2020/000.
            Assert.Equal(30m, AccQueries.GetAccountTotals("2020/000", new DateTime(2027, 12, 1), new DateTime(2027, 12, 31)).Credit);
            // The supplier payment of 100 from the current account leaves 8300/000 at −100 for the
            // month.
            Assert.Equal(-100m, AccQueries.GetAccountTotals("8300/000", new DateTime(2027, 12, 1), new DateTime(2027, 12, 31)).Balance);

            var december = AccQueries.ListAccountLines("8000/000", new DateTime(2027, 12, 1), new DateTime(2027, 12, 31));
            // December's credits on debtors control are 230 from the receipt and then 57.50 from
            // the credit note, in that order. The 12.50 interest journal is its one debit.
            Assert.Equal(new[] { 230m, 57.5m }, december.Where(l => l.Credit > 0).Select(l => l.Credit));
            Assert.Equal(12.5m, december.Single(l => l.Debit > 0).Debit);
            // The 230 received, 250 tendered less 20 change, is debited to 8301/000.
            Assert.Equal(230m, AccQueries.ListAccountLines("8301/000", new DateTime(2027, 12, 1), new DateTime(2027, 12, 31)).Single().Debit);
            // Creditors control is credited with the GRV's 230 inclusive and debited with the 100
            // payment.
            var creditors = AccQueries.GetAccountTotals("9000/000", new DateTime(2027, 12, 1), new DateTime(2027, 12, 31));
            Assert.Equal(230m, creditors.Credit);
            Assert.Equal(100m, creditors.Debit);
            // 230 = the GRV's 200 exclusive plus the count's 2 × 15.00 = 30.
            Assert.Equal(230m, AccQueries.GetAccountTotals("7500/000", new DateTime(2027, 12, 1), new DateTime(2027, 12, 31)).Debit);
            // A second run finds nothing left to post.
            var again = AccPostingRunner.Run(rules, new DateTime(2027, 12, 1), new DateTime(2027, 12, 31), new DateTime(2027, 3, 1), "runner", false);
            // Every document is already recorded as posted, so both counts are 0 for each rule.
            Assert.All(rules, r => Assert.Equal(0, again.PostedByRule[r.Name] + again.FailedByRule[r.Name]));
        }

        [Fact]
        public void PostingRunner_PostsASupplierInvoiceDatedBeforeTheCutoverOnItsCaptureDate()
        {
            Schema();
            Insert("Supplier", new { SupplierNumber = "CAPS1", SupplierName = "Capture Supplier" });
            // Dated before the cut-over of 1 Mar 2027; its journal row says it was captured on 10 Jun 2027.
            Insert("SupplierInvoiceHeader", new { SupplierInvoiceNumber = "CAP-SI1", SupplierNumber = "CAPS1", SupplierName = "Capture Supplier",
                                                  InvoiceDate = new DateTime(2027, 2, 20), Exclusive = 100d, VAT = 15d, Inclusive = 115d, DefaultExpenseAccount = "3200/000" });
            Insert("SupplierJournal", new { Supplier = "CAPS1", JournalDate = new DateTime(2027, 6, 10), JournalDesc = "Non Stock Supplier Invoice", RefInv = "CAP-SI1",
                                            Amount = 115d, JournalType = "SPLR" });

            var rule = AccPostingRules.Standard().Single(r => r.Name == "Supplier invoices");
            // The run covers only June. The invoice itself is dated before the cutover and is
            // found through its supplier journal row dated in June.
            var result = AccPostingRunner.Run(new[] { rule }, new DateTime(2027, 6, 1), new DateTime(2027, 6, 30), new DateTime(2027, 3, 1), "runner", false);
            Assert.Equal(1, result.PostedByRule[rule.Name]);
            // The DocKey of a supplier invoice is the header's ID as text, hence the CAST in the
            // join. The batch is dated with the journal row's capture date, not with the invoice
            // date.
            Assert.Equal(new DateTime(2027, 6, 10), Convert.ToDateTime(Scalar(@"SELECT b.TxDate FROM dbo.AccBatch b JOIN dbo.AccPostedDocument d ON d.BatchId = b.Id
                JOIN dbo.SupplierInvoiceHeader h ON d.DocKey = CAST(h.ID AS nvarchar(20)) WHERE d.DocType = 'SupplierInvoice' AND h.SupplierInvoiceNumber = 'CAP-SI1'")));
        }

        [Fact]
        public void JournalPosting_WritesTheCustomersJournalRowAndRefreshesItsAgeing()
        {
            Schema();
            Insert("Customer", new { CustomerNumber = "JNLC1", CustomerName = "Journal Customer" });
            var batch = new AccBatchRequest { BatchType = AccBatchTypes.Manual, TxDate = new DateTime(2027, 11, 10), Reference = "J1", Description = "Settlement" };
            // The debit on debtors control is tied to customer JNLC1 through For("C", ...). That
            // line becomes the customer's journal row.
            batch.Lines.Add(AccEntryLine.Dr("8000/000", 40m, "Fee charged").For("C", "JNLC1"));
            batch.Lines.Add(AccEntryLine.Cr("1000/000", 40m));
            // Post changes BatchType on the request object it is given to CustomerJournal, and
            // returns one sub-ledger row per customer line.
            var posted = AccJournalPosting.Post(new[] { batch }, "journaler", false);

            var row = posted.SubLedgerRows.Single();
            Assert.Equal(40m, row.Amount);
            Assert.Equal(AccBatchTypes.CustomerJournal, batch.BatchType);
            Assert.Equal(40d, Convert.ToDouble(Scalar("SELECT Amount FROM dbo.Journal WHERE JournalKey = @p0", row.JournalKey)));
            // The Journal row is recorded in AccPostedDocument under DocType 'Journal', keyed by
            // its JournalKey as text, against the first batch id returned.
            Assert.Equal(posted.BatchIds[0], Convert.ToInt32(Scalar("SELECT BatchId FROM dbo.AccPostedDocument WHERE DocType = 'Journal' AND DocKey = @p0", row.JournalKey.ToString())));
            // The journal row is the sub-ledger's side, so the control account and the customer's journals agree.
            Assert.DoesNotContain(AccReports.ControlDifferences("C", null, new DateTime(2027, 11, 30)), d => d.EntityCode == "JNLC1");

            // RefreshMelvinixBalances returns nothing here, and the customer's 40 shows in
            // Ageing01.
            Assert.Empty(AccJournalPosting.RefreshMelvinixBalances(posted.SubLedgerRows));
            Assert.Equal(40d, Convert.ToDouble(Scalar("SELECT Ageing01 FROM dbo.Customer WHERE CustomerNumber = 'JNLC1'")));

            var unknown = new AccBatchRequest { BatchType = AccBatchTypes.Manual, TxDate = new DateTime(2027, 11, 10), Reference = "J2" };
            unknown.Lines.Add(AccEntryLine.Dr("8000/000", 5m).For("C", "NO-SUCH-CUSTOMER"));
            unknown.Lines.Add(AccEntryLine.Cr("1000/000", 5m));
            // A control line for a customer with no Customer row makes the whole post fail.
            Assert.Throws<AccPostingException>(() => AccJournalPosting.Post(new[] { unknown }, "journaler", false));
        }

        [Fact]
        public void MonthEnd_ListsOpenDocumentsUnpostedOnesAndTheDuePeriod()
        {
            Schema();
            Insert("Customer", new { CustomerNumber = "MEC1", CustomerName = "Month End Customer" });
            // TransactionClosed is false, so the invoice is listed as not completed. The closed
            // invoice after it has not been posted, so it is listed under the invoice rule.
            Insert("InvoiceHeader", new { InvoiceNumber = "ME-OPEN1", CustomerNumber = "MEC1", InvoiceDate = new DateTime(2028, 2, 9), TransactionClosed = false, Inclusive = 10d });
            Insert("InvoiceHeader", new { InvoiceNumber = "ME-DONE1", CustomerNumber = "MEC1", InvoiceDate = new DateTime(2028, 2, 10), TransactionClosed = true,
                                          Exclusive = 10d, VAT = 1.5d, Inclusive = 11.5d });
            var items = AccMonthEnd.OpenItems(new DateTime(2028, 2, 1), new DateTime(2028, 2, 29));
            Assert.Contains(items, i => i.Area == "Invoice not completed" && i.Document == "ME-OPEN1" && i.Party == "MEC1");
            Assert.Contains(items, i => i.Area == "Not posted to the GL: Invoices" && i.Document == "ME-DONE1");
            // February is the last period of the 2027/28 year, and earlier periods of that year
            // are still open, so they are flagged.
            Assert.Contains(items, i => i.Area == "Earlier period still open");
            Assert.Contains("Invoice not completed", AccMonthEnd.Summary(items));
            Assert.Equal(items.Count, AccMonthEnd.Count(items));

            // Early in March, the period due for closing is the one just ended: February of a leap
            // year, which ends on the 29th.
            var due = AccMonthEnd.DuePeriod(new DateTime(2028, 3, 5));
            Assert.Equal(new DateTime(2028, 2, 29), due.EndDate);
            Assert.Contains(AccMonthEnd.Periods(), p => p.Id == due.Id);
        }

        [Fact]
        public void GiftCardExpiry_PostsABranchsFileOnceFromLiabilityToIncome()
        {
            Schema();
            // A file name with a new Guid keeps runs from meeting each other's files.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gcexp-" + Guid.NewGuid().ToString("N") + ".csv");
            System.IO.File.WriteAllText(path, "BranchCode,Branch,Period,Date,CardNumber,Customer,LastUsed,Amount\n"
                + "B7,Branch Seven,2028-01,2028-01-31,GC1,,2026-01-05,25.00\nB7,Branch Seven,2028-01,2028-01-31,GC2,Someone,,10.50\n");
            // The file is deleted in finally even when an assertion fails.
            try
            {
                var file = AccGiftCardExpiry.Read(path);
                Assert.True(file.CanPost, string.Join(" ", file.Errors));
                Assert.Equal(35.50m, file.Total);
                int batch = AccGiftCardExpiry.Post(file, "clerk", false);
                var lines = AccQueries.ListBatchLines(batch);
                // The liability 8302/000 is debited once per card (25.00 and 10.50, in file
                // order), and the income account 2760/000 is credited the 35.50 total.
                Assert.Equal(new[] { 25.00m, 10.50m }, lines.Where(l => l.AccountNumber == "8302/000").Select(l => l.Debit)); // one line a card
                Assert.Equal(35.50m, lines.Single(l => l.AccountNumber == "2760/000").Credit);

                // Reading the same file again finds the batch it was posted in and sets CanPost to
                // false.
                var again = AccGiftCardExpiry.Read(path);
                Assert.Equal(batch, again.PostedInBatch);
                Assert.False(again.CanPost);

                System.IO.File.WriteAllText(path, "BranchCode,Period,Date,CardNumber,Amount\nB7,2028-01,2028-02-03,GC3,-1\n");
                var bad = AccGiftCardExpiry.Read(path);
                Assert.Equal(2, bad.Errors.Count); // a date outside the month, an amount below zero
            }
            finally { System.IO.File.Delete(path); }
        }

        /// <summary>
        /// The move from the old package: its general ledger history from a pgAdmin backup (made with Debian's
        /// PostgreSQL: tests/EldaRia.Tests/Data/tormemex.backup, read with pg_restore), period by period up to the day
        /// before the cutover, and then the opening balances from its trial balance. One test, because the history
        /// is refused once opening balances are posted.
        /// </summary>
        [Fact]
        public void Migration_TormemexHistoryThenOpeningBalances()
        {
            Schema();
            string backup = null;
            // Walks up from the test binary's folder until the backup file is found. backup stays
            // null if no folder above has it.
            for (var d = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null && backup == null; d = d.Parent)
            {
                string candidate = System.IO.Path.Combine(d.FullName, "tests", "EldaRia.Tests", "Data", "tormemex.backup");
                if (System.IO.File.Exists(candidate)) backup = candidate;
            }
            Assert.Throws<AccSetupException>(() => AccTormemexImport.ReadBackup(backup, null, null)); // a custom-format backup needs pg_restore
            // With the restore tool's path given, the backup is read into a staging area: 12 lines
            // in 5 traces.
            var read = AccTormemexImport.ReadBackup(backup, "/usr/bin/pg_restore", null);
            Assert.Equal(12, read.Lines);
            Assert.Equal(5, read.Traces);
            Assert.True(AccTormemexImport.HasStage());
            Assert.Contains(read.Notes, n => n.Contains("the code in their description was used"));

            // Prepare plans the history up to the day before the cutover. Four traces are to be
            // imported, one of which is unbalanced, and one earlier year has to be created first.
            var history = AccTormemexImport.Prepare(null, false);
            Assert.False(history.HasErrors, string.Join(" ", history.Checks.Select(c => c.Message)));
            Assert.Equal(new DateTime(2027, 2, 28), history.UpTo);
            Assert.Equal(4, history.TracesToImport);
            Assert.Equal(1, history.UnbalancedTraces);
            Assert.Equal(new[] { new DateTime(2026, 3, 1) }, history.YearsToCreate);

            // Import posts period by period. The 4 batches match TracesToImport, and the
            // unbalanced one gets a single suspense line of −1.
            var periods = AccTormemexImport.Import(history.UpTo, "migrator", false, null);
            Assert.Equal(4, periods.Sum(p => p.Batches));
            Assert.Equal(1, periods.Sum(p => p.SuspenseLines));
            Assert.Equal(-1m, periods.Sum(p => p.SuspenseAmount));
            // Worked: 20.006 and 10.006 round to 20.01 each, 20.02 in all, while 30.012 rounds to
            // 30.01. The cent between them is posted as −0.01 rounding.
            Assert.Equal(-0.01m, periods.Sum(p => p.RoundingAmount));
            var tb = AccTormemexImport.CompareTrialBalance(history.UpTo);
            // Lines are rounded to cents one by one: the receipt's 20.006 + 10.006 against 30.012 leaves a cent on the
            // rounding account, and the unbalanced journal's missing side goes to suspense.
            Assert.Equal(new[] { 84.99m, 84.99m }, tb.Where(r => r.AccountNumber == "8000/000").Select(r => new[] { r.Tormemex, r.MelvinixAccN }).Single());
            Assert.Equal(new[] { 205m, 205m }, tb.Where(r => r.AccountNumber == "3800/000").Select(r => new[] { r.Tormemex, r.MelvinixAccN }).Single());
            // 8300/000 is where that cent shows: 26.01 in the old package against 26.02 here.
            Assert.Equal(new[] { 26.01m, 26.02m }, tb.Where(r => r.AccountNumber == "8300/000").Select(r => new[] { r.Tormemex, r.MelvinixAccN }).Single());
            // 9997/000 carries the suspense amount of −1.
            Assert.Equal(-1m, tb.Single(r => r.AccountNumber == "9997/000").MelvinixAccN);
            Assert.Contains(AccTormemexImport.Prepare(null, false).Checks, c => c.Message.Contains("nothing left to import"));
            // ClearStage empties what ReadBackup staged, so HasStage turns false.
            AccTormemexImport.ClearStage();
            Assert.False(AccTormemexImport.HasStage());

            List<string> notes;
            // An opening trial balance with 1000 debit on 8300/000 and 1000 credit on 5200/000.
            // The Name column is optional, as the parse without it below shows.
            var lines = AccOpeningBalances.ParseTrialBalance("Account,Name,Debit,Credit\n8300/000,Current Account,1000.00,\n5200/000,Retained Income,,1000.00\n", out notes);
            Assert.Equal(2, lines.Count);
            var plan = AccOpeningBalances.Prepare(lines, new DateTime(2027, 3, 1));
            // Customers' and suppliers' journals before the cutover are opened on the control accounts; other tests'
            // journals may be there, so differences go to suspense when posting.
            Assert.DoesNotContain(plan.Checks, c => c.Level == "Error" && !c.Message.StartsWith("Debtors control") && !c.Message.StartsWith("Creditors control"));

            // A 10 debit against a 9 credit does not balance. Prepare reports it as an error, and
            // Post refuses the plan.
            var unbalanced = AccOpeningBalances.Prepare(AccOpeningBalances.ParseTrialBalance("Account,Debit,Credit\n8300/000,10,\n5200/000,,9\n", out notes), new DateTime(2027, 3, 1));
            Assert.Contains(unbalanced.Checks, c => c.Level == "Error" && c.Message.Contains("does not balance"));
            Assert.Throws<AccPostingException>(() => AccOpeningBalances.Post(unbalanced, true, "migrator", false));

            // The posted batch holds the two opening lines. Preparing the same trial balance again
            // reports it as already posted.
            int batch = AccOpeningBalances.Post(plan, true, "migrator", false);
            var posted = AccQueries.ListBatchLines(batch);
            Assert.Equal(1000m, posted.Single(l => l.AccountNumber == "8300/000").Debit);
            Assert.Equal(1000m, posted.Single(l => l.AccountNumber == "5200/000").Credit);
            Assert.Contains(AccOpeningBalances.Prepare(lines, new DateTime(2027, 3, 1)).Checks, c => c.Message.Contains("already posted"));

            decimal amount; string error;
            // Parentheses make the amount negative and the thousands comma is dropped, so
            // (1,234.50) gives −1234.50.
            Assert.True(AccOpeningBalances.TryParseAmount("(1,234.50)", out amount, out error));
            Assert.Equal(-1234.50m, amount);
        }

        [Fact]
        public void Setup_GroupAccountsJournalDescriptionsCompanyDetailsAndTheCurrentYear()
        {
            Schema();
            // The group is first added as a Codes row of type InventoryGroup, and then an account
            // pair is saved for it.
            Insert("Codes", new { CodeType = "InventoryGroup", Code = "GRP-ACC", CodeText = "Accounting group" });
            AccSetupDL.SaveInventoryGroupAccount(new AccInventoryGroupAccountRow { InventoryGroup = "GRP-ACC", SalesAccount = "1010/000", InventoryAccount = "7500/000" });
            var group = AccSetupDL.ListInventoryGroupAccounts().Single(g => g.InventoryGroup == "GRP-ACC");
            Assert.Equal("1010/000", group.SalesAccount);
            // A second save for the same group with only an inventory account of 1000/000 is
            // refused.
            Assert.Throws<AccSetupException>(() => AccSetupDL.SaveInventoryGroupAccount(new AccInventoryGroupAccountRow { InventoryGroup = "GRP-ACC", InventoryAccount = "1000/000" }));

            // A journal description with no template is reported; one a document posts itself is not a problem.
            Insert("Journal", new { Client = "X", JournalDate = new DateTime(2028, 1, 20), JournalDesc = "Odd Adjustment", Amount = 3d });
            // The description "Odd Adjustment" has no journal template, so it is flagged for the
            // range starting in January.
            var check = AccSetupDL.CheckJournalDescriptions(new DateTime(2028, 1, 1));
            Assert.True(check.Single(c => c.Description == "Odd Adjustment").HasProblem);

            // The company row in Parameters is added when the table is empty. Otherwise only a
            // missing TradingName is filled, and Load must give back whatever the first row holds.
            if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM dbo.Parameters")) == 0)
                Insert("Parameters", new { TradingName = "Elda Trading", RegisteredName = "Elda Trading (Pty) Ltd", VATNumber = "4123" });
            else
                Scalar("UPDATE dbo.Parameters SET TradingName = @p0 WHERE TradingName IS NULL", "Elda Trading");
            var company = AccCompanyInfo.Load();
            Assert.Equal(Convert.ToString(Scalar("SELECT TOP 1 TradingName FROM dbo.Parameters")), company.TradingName);

            int year = AccSetupDL.ListYears().Single(y => y.Name == "2027/28").Id;
            // A date outside the year is refused. A date inside it writes the year's period
            // boundaries into Parameters.
            Assert.Throws<AccSetupException>(() => AccSetupDL.MakeCurrentMelvinixYear(year, new DateTime(2030, 1, 1)));
            AccSetupDL.MakeCurrentMelvinixYear(year, new DateTime(2027, 6, 1));
            // The stored boundaries carry times. The year's second period starts one second after
            // midnight, and the previous year's last period ends four seconds before midnight on
            // its last day.
            Assert.Equal(new DateTime(2027, 4, 1, 0, 0, 1), Convert.ToDateTime(Scalar("SELECT TOP 1 PerStartThis02 FROM dbo.Parameters")));
            Assert.Equal(new DateTime(2027, 2, 28, 23, 59, 56), Convert.ToDateTime(Scalar("SELECT TOP 1 PerEndLast12 FROM dbo.Parameters")));

            Insert("Supplier", new { SupplierNumber = "PICK-S1", SupplierName = "Pick List Supplier" });
            // ListSuppliers gives number and name pairs, and the supplier inserted just above must
            // be among them.
            Assert.Contains(AccQueries.ListSuppliers(), p => p.Number == "PICK-S1" && p.Name == "Pick List Supplier");
        }
}
}
