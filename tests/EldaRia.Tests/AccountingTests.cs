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
        static readonly object Sync = new object();
        static string firstInstall;
        static int seq;

        /// <summary>Runs the installer once for the whole run and returns what its first call said.</summary>
        static string Schema()
        {
            lock (Sync)
            {
                if (firstInstall == null) firstInstall = AccSchemaInstaller.EnsureSchema() ?? "(nothing to do)";
                return firstInstall;
            }
        }

        /// <summary>A new ledger account of the given type (1 income, 2 expense, 3 asset, 5 liability).</summary>
        static string NewAccount(int typeId, int categoryId, string name = null)
        {
            Schema();
            string number = (4000 + System.Threading.Interlocked.Increment(ref seq)) + "/001";
            AccSetupDL.CreateAccount(new AccAccountRow
            {
                AccountNumber = number, Name = name ?? "Test " + number, AccountTypeId = typeId, ReportCategoryId = categoryId, Postable = true
            });
            return number;
        }

        static AccBatchRequest Manual(DateTime date, string debit, string credit, decimal amount, string reference = "T")
        {
            var b = new AccBatchRequest { BatchType = AccBatchTypes.Manual, TxDate = date, Reference = reference, Description = "test " + reference };
            b.Lines.Add(AccEntryLine.Dr(debit, amount));
            b.Lines.Add(AccEntryLine.Cr(credit, amount));
            return b;
        }

        static object Scalar(string sql, params object[] args)
        {
            using (var conn = new SqlConnection(DbConfig.MainConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(sql, conn))
                {
                    for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void EnsureSchema_InstallsTheLedgerOnceAndRecordsItsVersion()
        {
            Assert.Contains("to " + AccSchemaInstaller.CurrentVersion, Schema());
            Assert.Null(AccSchemaInstaller.EnsureSchema());
            using (var conn = AccTestConnection())
                Assert.Equal(AccSchemaInstaller.CurrentVersion, AccSchemaInstaller.InstalledVersion(conn));
            // The seeds: the control accounts in the configuration, the journals with their accounts, the first year.
            var config = AccSetupDL.GetConfig();
            Assert.Equal("8000/000", config.DebtorsControl);
            Assert.Equal("2050/000", config.InterBranchCost);
            Assert.Equal(29, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM dbo.ACCJournals")));
            Assert.Equal(12, AccSetupDL.ListPeriods(AccSetupDL.ListYears().Single(y => y.Name == "2027/28").Id).Count);
        }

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
            int id = AccEngine.PostAll(new[] { Manual(date, expense, bank, 250.00m, "P1") }, "tester", false).Single();

            var totals = AccQueries.GetAccountTotals(expense, null, date);
            Assert.Equal(250.00m, totals.Debit);
            Assert.Equal(2, AccQueries.ListBatchLines(id).Count);

            int reversal = AccEngine.Reverse(id, new DateTime(2027, 4, 20), "tester", "wrong account", false);
            Assert.Equal(0m, AccQueries.GetAccountTotals(expense, null, new DateTime(2027, 4, 30)).Balance);
            Assert.Equal(reversal, Convert.ToInt32(Scalar("SELECT ReversedByBatchId FROM dbo.AccBatch WHERE Id = @p0", id)));
            var again = Assert.Throws<AccPostingException>(() => AccEngine.Reverse(id, null, "tester", null, false));
            Assert.Contains("already reversed", again.Message);
        }

        [Fact]
        public void Post_RefusesUnbalancedBatchesClosedPeriodsAndUnknownAccounts()
        {
            string bank = NewAccount(3, 25), expense = NewAccount(2, 12);
            var unbalanced = Manual(new DateTime(2027, 5, 3), expense, bank, 10m);
            unbalanced.Lines[1].Credit = 9.99m;
            var ex = Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { unbalanced }, "tester", false));
            Assert.Contains(ex.Errors, e => e.Contains("balance") || e.Contains("equal"));

            Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { Manual(new DateTime(2027, 5, 3), expense, "0000/999", 5m) }, "tester", false));
            // Outside every financial year there is no period to post into.
            Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { Manual(new DateTime(2019, 1, 1), expense, bank, 5m) }, "tester", false));
            // All or nothing: the good batch before the bad one is rolled back too.
            Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { Manual(new DateTime(2027, 5, 3), expense, bank, 7m), unbalanced }, "tester", false));
            Assert.Equal(0m, AccQueries.GetAccountTotals(expense, null, new DateTime(2027, 5, 31)).Debit);
        }

        [Fact]
        public void Post_RefusesTheSameDocumentTwiceAndBuildDocumentReversal_CancelsIt()
        {
            string bank = NewAccount(3, 25), sales = NewAccount(1, 1);
            string key = "DOC" + bank.Replace("/", "");
            var batch = Manual(new DateTime(2027, 6, 1), bank, sales, 115m);
            batch.DocType = "TestDoc";
            batch.DocKey = key;
            AccEngine.PostAll(new[] { batch }, "tester", false);
            var twice = Assert.Throws<AccPostingException>(() => AccEngine.PostAll(new[] { batch }, "tester", false));
            Assert.Contains("already posted", twice.Message);

            using (var conn = AccTestConnection())
            {
                var reversal = AccEngine.BuildDocumentReversal(conn, "TestDoc", key, "TestDoc.Cancel", new DateTime(2027, 6, 2), "cancelled");
                Assert.Equal(115m, reversal.Lines.Single(l => l.AccountNumber == bank).Credit);
                AccEngine.Post(conn, reversal, "tester", false);
            }
            Assert.Equal(0m, AccQueries.GetAccountTotals(sales, null, new DateTime(2027, 6, 30)).Balance);
        }

        [Fact]
        public void Validator_ChecksLinesPeriodLocksAndInactiveAccounts()
        {
            var accounts = new Dictionary<string, AccAccountInfo>
            {
                ["1"] = new AccAccountInfo { AccountNumber = "1", Active = true, Postable = true },
                ["2"] = new AccAccountInfo { AccountNumber = "2", Active = false, Postable = true },
                ["8"] = new AccAccountInfo { AccountNumber = "8", Active = true, Postable = true, ControlType = "DEBTORS" },
            };
            var period = new AccPeriodInfo { Id = 1, StartDate = new DateTime(2027, 3, 1), EndDate = new DateTime(2027, 3, 31), Status = AccPeriodStatus.Open };
            var ok = Manual(new DateTime(2027, 3, 5), "1", "8", 10m);
            ok.Lines[1].For("C", "CUST1");
            Assert.Empty(AccBatchValidator.Validate(ok, period, accounts, false));

            Assert.NotEmpty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "8", 10m), period, accounts, false)); // control line without its customer
            Assert.NotEmpty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "2", 10m), period, accounts, false));
            Assert.Empty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "2", 10m), period, accounts, false, true));
            Assert.NotEmpty(AccBatchValidator.Validate(Manual(new DateTime(2027, 3, 5), "1", "2", 10.005m), period, accounts, false, true));

            period.Status = AccPeriodStatus.Locked;
            Assert.NotEmpty(AccBatchValidator.Validate(ok, period, accounts, false));
            Assert.Empty(AccBatchValidator.Validate(ok, period, accounts, true));
            period.Status = AccPeriodStatus.Closed;
            Assert.NotEmpty(AccBatchValidator.Validate(ok, period, accounts, true));
        }

        [Fact]
        public void Money_RoundsHalvesAwayAndSplitsVatSoThePartsAddBack()
        {
            Assert.Equal(0.13m, AccMoney.Round(0.125m));
            AccMoney.SplitInclusive(100m, 15m, out decimal excl, out decimal vat);
            Assert.Equal(86.96m, excl);
            Assert.Equal(13.04m, vat);
            Assert.Equal(15m, AccMoney.VatOnExclusive(100m, 15m));
            Assert.False(AccMoney.HasAtMostTwoDecimals(1.001m));
        }
    }
}
