/*
 * Checks the finance data layer against a live database: each test writes its own rows through the
 * helpers or a data context, calls the layer, then reads results back through the layer or the
 * data context. Rows are kept apart by unique keys from U and by the interlocked Day counter, so
 * branch-filtered and date-range totals see only the test's own payments. Some tests change rows
 * that every test shares: the parameters row through Settings, and every open payment through
 * UpdateCashedUp. Several tests also set the static AppSession.ThisPeriod that the FinancialDL
 * calls read. The "db" collection keeps xUnit from running these tests in parallel with one
 * another, so these shared changes cannot collide mid-test.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The finance part's jobs (payments, cash-up, customer and supplier ledgers) against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class FinanceTests
    {
        /// <summary>
        /// Appends the first 8 hex digits of a new GUID to the prefix, so U("B") gives "B" plus 8
        /// hex characters. Branch, invoice, receipt, supplier and GRV numbers from one run
        /// therefore do not match rows left by other tests or earlier runs.
        /// </summary>
        static string U(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        // Each test gets days of its own, far from any other data, so the date-range totals see only its rows.
        static int days = new Random().Next(0, 5000) * 10;
        /// <summary>
        /// Interlocked.Add returns the new total, so concurrent callers still get distinct dates.
        /// If the random start is 120, the first call gives the base date plus 130 days and the
        /// next plus 140. The 10-day gap keeps a window of day to day.AddDays(1), or the
        /// two-day-later window in the cash-up test, clear of every other call's payments.
        /// </summary>
        static DateTime Day() => new DateTime(2041, 1, 1).AddDays(Interlocked.Add(ref days, 10));

        /// <summary>
        /// Wraps InsertCustPayment with defaults so each test names only the tenders it uses.
        /// Invoice and receipt get fresh numbers unless passed, so a payment counts as a repeat
        /// only when a test reuses both on purpose. The insert's bool is returned: it is true for a
        /// written payment and false for a refused repeat.
        /// </summary>
        static bool Pay(string branch, DateTime at, string type, double cash = 0, double change = 0, double card = 0,
            double bankTransfer = 0, double due = 0, double loyalty = 0, string user = "clerk", string till = "T1",
            string drawer = "D1", string invoice = null, string receipt = null, string customer = "C1")
            => FinancialDLLinq.InsertCustPayment(invoice ?? U("I"), at, customer, "Customer", "ACC", "", user, due, cash, 0,
                card, 0, bankTransfer, change, receipt ?? U("R"), 0, type, 0, till, drawer, "", loyalty, "", branch);

        /// <summary>
        /// Inserts a supplier with a fresh number, passing the row through TestRows.Filled before
        /// submit. Payment terms, month end and the international flag are the values the pick-list
        /// and ageing tests vary. The number is returned for later lookups.
        /// </summary>
        static string NewSupplier(string terms = "INVOICE", int monthEnd = 25, bool international = false)
        {
            string no = U("S");
            // The context is disposed after SubmitChanges, so the row is committed before the
            // layer reads it on its own connection.
            using (var dc = new MelvinixDataContext())
            {
                dc.Suppliers.InsertOnSubmit(TestRows.Filled(new Supplier { SupplierNumber = no, SupplierName = "supplier " + no, PaymentTerms2 = terms, MonthEnd = monthEnd, IsInternational = international }));
                dc.SubmitChanges();
            }
            return no;
        }

        /// <summary>
        /// Inserts an active customer with a fresh number. The wholesale flag decides which
        /// GetCustomerList call lists it.
        /// </summary>
        static string NewCustomer(bool wholesale = false)
        {
            string no = U("C");
            using (var dc = new MelvinixDataContext())
            {
                dc.Customers.InsertOnSubmit(TestRows.Filled(new Customer { CustomerNumber = no, CustomerName = "customer " + no, Initial = "a", IsActive = true, IsWholesale = wholesale }));
                dc.SubmitChanges();
            }
            return no;
        }

        /// <summary>
        /// Edits the first parameters row, creating one when the table is empty, then submits. The
        /// layer reads its settings from this row, so a change here lasts for every later test, and
        /// each test that relies on a setting sets it itself.
        /// </summary>
        static void Settings(Action<Parameter> set)
        {
            using (var dc = new MelvinixDataContext())
            {
                var p = dc.Parameters.FirstOrDefault();
                // The assignment inside InsertOnSubmit lets set act on the new row just as it
                // would on an existing one.
                if (p == null) dc.Parameters.InsertOnSubmit(p = TestRows.Filled(new Parameter()));
                set(p);
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Writes two payments for one fresh branch and day and checks the cash-up lists against
        /// them. The cash payment of 50 with 5 change is expected to appear as 45, which is the
        /// cash net of change.
        /// </summary>
        [Fact]
        public void PaymentTransLists_GiveEachPaymentAndEachUserAndTillTotal()
        {
            string branch = U("B");
            DateTime day = Day();
            Pay(branch, day, "Cash", cash: 50, change: 5, due: 45, user: "ann", till: "T1");
            Pay(branch, day, "Card", card: 20, due: 20, user: "bob", till: "T2");
            // One row for each of the two payments.
            Assert.Equal(2, FinancialDLLinq.GetCashUpPaymentsByDateListByBranch(day, day.AddDays(1), new[] { branch }).Count);
            Assert.Contains(FinancialDLLinq.GetCashUpPaymentsNotCashedUPListByBranch(new[] { branch }), p => p.User == "ann" && p.Cash == 45);
            // Sorted by user so the order of the expected arrays does not depend on query order.
            var users = FinancialDLLinq.GetCashUpUserInfoByDateByBranch(day, day.AddDays(1), new[] { branch }).OrderBy(u => u.User).ToList();
            Assert.Equal(new[] { "ann", "bob" }, users.Select(u => u.User));
            Assert.Equal(new[] { 45.0, 20.0 }, users.Select(u => u.Total));
            Assert.Contains(FinancialDLLinq.GetCashUpUserInfoNotCashedUpByBranch(new[] { branch }), u => u.User == "bob" && u.Till == "T2" && u.Total == 20);
            // The call has no branch filter, yet still returns only two rows because no other test
            // writes payments on this day.
            Assert.Equal(2, FinancialDLLinq.GetCashUpUserInfoByDate(day, day.AddDays(1)).Count);
        }

        /// <summary>
        /// A journal that matches an existing row on client, reference, amount, invoice and type is
        /// not written twice. Each insert variant, including the legal, settlement and lay-by
        /// payments, stores its row, and every insert the database rejects surfaces as an
        /// exception.
        /// </summary>
        [Fact]
        public void CustomerJournals_ArePostedOnce_LegalJournalsAndInstalmentsAreWritten()
        {
            string cust = NewCustomer(), reference = U("J");
            DateTime day = Day();
            FinancialDLLinq.InsertCustJournal(cust, day, "Credit", reference, 12.5, "INV1", "why", 0, "clerk", true);
            Assert.True(FinancialDLLinq.IsCustomerJournal(cust, reference, 12.5, "INV1", "Credit"));
            // This is the same call as the first one, and the final count shows that only one 12.5
            // row exists.
            FinancialDLLinq.InsertCustJournal(cust, day, "Credit", reference, 12.5, "INV1", "why", 0, "clerk", true);
            // The posted variant stores its row with Posted set, which is checked below for the
            // row of 3.
            FinancialDLLinq.InsertCustJournalPosted(cust, day, "Debit", reference, 3, "INV2", "why", 0, "clerk", true);
            FinancialDLLinq.InsertCustJournalLegal(cust, day, "Legal Fee", reference, 7, "INV3", "why", "clerk", true);
            // A legal entry matching a regular journal row is written; a repeated legal entry is not.
            FinancialDLLinq.InsertCustJournalLegal(cust, day, "Credit", reference, 12.5, "INV1", "why", "clerk", true);
            FinancialDLLinq.InsertCustJournalLegal(cust, day, "Legal Fee", reference, 7, "INV3", "why", "clerk", true);
            FinancialDLLinq.InsertPeerFinPayment(cust, day, "R1", 40, 9, "clerk", "PeerFin Settlement");
            FinancialDLLinq.InsertLayByPayment(cust, day, "R2", 30, 8, "clerk", "Lay-by Payment");
            // A row the database refuses (here: no user, no customer, a date before 1753) is reported to the caller.
            Assert.Throws<SqlException>(() => FinancialDLLinq.InsertCustJournal(cust, day, "Debit", reference, 4, "INV4", "why", 0, DbConfig.MainConnectionString, null, true));
            Assert.Throws<SqlException>(() => FinancialDLLinq.InsertCustJournalPosted(cust, day, "Debit", reference, 5, "INV5", "why", 0, null, true));
            Assert.Throws<SqlException>(() => FinancialDLLinq.InsertCustJournalLegal(cust, day, "Debit", reference, 6, "INV6", "why", null, true));
            Assert.Throws<SqlException>(() => FinancialDLLinq.InsertPeerFinPayment(null, day, "R3", 41, 9, "clerk", "PeerFin Settlement"));
            // A date of DateTime.MinValue fails in SqlDateTime conversion before reaching the
            // server, hence SqlTypeException rather than SqlException.
            Assert.Throws<SqlTypeException>(() => FinancialDLLinq.InsertLayByPayment(cust, DateTime.MinValue, "R4", 31, 8, "clerk", "Lay-by Payment"));
            using (var dc = new MelvinixDataContext())
            {
                // Only 3 and 12.5 remain: the repeated 12.5 was skipped and the failing Debit of 4
                // left nothing behind. ToList comes before OrderBy so the sort runs in memory.
                Assert.Equal(new double?[] { 3.0, 12.5 }, dc.Journals.Where(j => j.Client == cust).Select(j => j.Amount).ToList().OrderBy(a => a));
                Assert.True(dc.Journals.Single(j => j.Client == cust && j.Amount == 3).Posted);
                // Two legal rows exist. The 12.5 entry matching the regular journal was written,
                // and the second Legal Fee of 7 was not.
                Assert.Equal(new double?[] { 7.0, 12.5 }, dc.JournalLegals.Where(j => j.Client == cust).Select(j => j.Amount).ToList().OrderBy(a => a));
                Assert.Equal(40, dc.PFPayments.Single(p => p.Client == cust).Amount);
                // 8 is the argument passed after the amount of 30 in InsertLayByPayment.
                Assert.Equal(8, dc.LBPayments.Single(p => p.Client == cust).LayByID);
            }
        }

        /// <summary>
        /// The customer list splits on the wholesale flag and the interest check reads the
        /// customer's ChargeInterest flag. The supplier list leaves out international suppliers,
        /// while the open-order list picks one up once it has an open order.
        /// </summary>
        [Fact]
        public void PickLists_NameCustomersSuppliersAndOpenOrders()
        {
            string cust = NewCustomer(wholesale: true), local = NewSupplier(), intl = NewSupplier(international: true);
            Assert.Contains(FinancialDLLinq.GetCustomerList(true), c => c.CustomerNumber == cust);
            Assert.DoesNotContain(FinancialDLLinq.GetCustomerList(false), c => c.CustomerNumber == cust);
            // A new customer starts with ChargeInterest false. The flag is set directly below and
            // then read back as true.
            Assert.False(FinancialDLLinq.ChargeCustInterest(cust));
            using (var dc = new MelvinixDataContext())
            {
                dc.Customers.Single(c => c.CustomerNumber == cust).ChargeInterest = true;
                dc.SubmitChanges();
            }
            Assert.True(FinancialDLLinq.ChargeCustInterest(cust));
            // Supplier names come back in upper case, so the expected name is upper-cased too.
            Assert.Contains(FinancialDLLinq.GetSupplierList(false), s => s.SupplierNumber == local && s.Name == ("supplier " + local).ToUpper());
            Assert.DoesNotContain(FinancialDLLinq.GetSupplierList(false), s => s.SupplierNumber == intl);
            using (var dc = new MelvinixDataContext())
            {
                // Closed is left unset, so this order counts as open for the international
                // supplier.
                dc.OrderHeaders.InsertOnSubmit(new OrderHeader { OrderNumber = U("PO"), SupplierNumber = intl, SupplierName = "open order", OrderDate = DateTime.Now, EDDate = DateTime.Now, IsInternational = true });
                dc.SubmitChanges();
            }
            Assert.Contains(FinancialDLLinq.GetSupplierListOpenPurchaseOrder(true), s => s.SupplierNumber == intl);
        }

        /// <summary>
        /// One GRV goes through every step: its invoice journal is written, its payable is written,
        /// both are amended, the purchase order is closed, and then payment updates are made by
        /// payable ID.
        /// </summary>
        [Fact]
        public void SupplierInvoicePosting_WritesJournalPayableAndOrderLinks_PaymentsUpdateThePayable()
        {
            string supp = NewSupplier(), po = U("PO"), grv = U("G");
            DateTime now = DateTime.Now.Date;
            FinancialDLLinq.InsertSupplierJournal(supp, "Invoice", grv, 115, "SI1", now, false, "", "SPLR", 115, "clerk", true);
            // The payable amounts are 100, 15 and 115, with a due date 30 days on. The GRV number
            // links this row to the journal above.
            FinancialDLLinq.InsertAccPayable(supp, po, now, grv, now, "SI1", now, 100, 15, 115, now.AddDays(30), now, now, "", false, false, false,
                0, 115m, false, 0m, 0m, false, 0, 1, 0, 0, false);
            // A payable with an unset invoice date, which the database cannot hold, is reported to the caller.
            Assert.Throws<SqlTypeException>(() => FinancialDLLinq.InsertAccPayable(supp, po, now, U("G"), now, "SI1", default(DateTime), 100, 15, 115,
                now, now, now, "", false, false, false, 0, 115m, false, 0m, 0m, false, 0, 1, 0, 0, false));
            FinancialDLLinq.InsertPOPORef(po, grv, "SI1");
            // Changes the journal whose reference is the GRV from 115 to 120, which is checked
            // below.
            FinancialDLLinq.UpdateSupplierJournalAmount(grv, 120);
            FinancialDLLinq.InsertSupplierJournalPosted(supp, "Credit", po, -5, "SI1", now, false, "", "SPLR", 110, "clerk", true);
            // The JD variant stores its own journal date, here three days back, in place of the
            // date passed before it.
            FinancialDLLinq.InsertSupplierJournalJD(supp, "Debit", po, 2, "SI1", now, false, "", "SPLR", 112, now.AddDays(-3), "clerk", true);
            FinancialDLLinq.UpdateSupplierJournalPaidInFullGRV(grv, true);
            // Replaces the supplier invoice number SI1 with SI2 on the payable, which is checked
            // below.
            FinancialDLLinq.UpdateAccPayableGRV(grv, "SI2", now, 100, 15, 115, now.AddDays(60), now);
            FinancialDLLinq.UpdateACCPayableBalance(grv, 115);
            using (var dc = new MelvinixDataContext())
            {
                // The order header is inserted just before UpdateOrderClosed so that the call has
                // a row to close.
                dc.OrderHeaders.InsertOnSubmit(new OrderHeader { OrderNumber = po, SupplierNumber = supp, OrderDate = now, EDDate = now });
                dc.SubmitChanges();
            }
            FinancialDLLinq.UpdateOrderClosed(po);
            int id;
            using (var dc = new MelvinixDataContext())
            {
                // The payable's ID is read here because the payment updates below look rows up by
                // ID rather than by GRV.
                id = dc.AccountsPayables.Single(a => a.GRVNumber == grv).ID;
                Assert.Equal(120, dc.SupplierJournals.Single(j => j.Reference == grv).Amount);
                Assert.True(dc.SupplierJournals.Single(j => j.Reference == grv).PaidInFull);
                Assert.True(dc.SupplierJournals.Single(j => j.Reference == po && j.Amount == -5).Posted);
                Assert.Equal(now.AddDays(-3), dc.SupplierJournals.Single(j => j.Reference == po && j.Amount == 2).JournalDate);
                Assert.Equal("SI2", dc.AccountsPayables.Single(a => a.GRVNumber == grv).SupInvNo);
                Assert.Equal("SI1", dc.POPORefs.Single(r => r.PONumber == po).SupInvNo);
                Assert.True(dc.OrderHeaders.Single(o => o.OrderNumber == po).Closed);
            }
            // Records a payment of 40 leaving a balance of 75, which is 115 less 40, with a
            // payment reference and date. The asserts below show that the EFT flag is set.
            FinancialDLLinq.UpdateAccPayablePayments(new DateTime(2026, 3, 25), "EFT1", 40, 0, 0, 0, 1, 75, id);
            FinancialDLLinq.UpdateAccPayableOtherDebit(id, 5);
            FinancialDLLinq.UpdateAccPayablePaidInFull(id);
            using (var dc = new MelvinixDataContext())
            {
                var ap = dc.AccountsPayables.Single(a => a.ID == id);
                // Comparing object arrays reports every field in one assert. The literals match
                // the column types, 40.0 as double and 75m as decimal, because boxed values of
                // different types are never equal.
                Assert.Equal(new object[] { 40.0, 75m, 5m, true, true, "EFT1", new DateTime(2026, 3, 25) },
                    new object[] { ap.AmountPaid, ap.Balance, ap.OtherDebit, ap.EFT, ap.PaidInFull, ap.PaymentRef, ap.DatePaid });
            }
        }

        /// <summary>
        /// The payable and the invoice journal each hold their own copy of the invoice date, so
        /// both update calls are needed to move it.
        /// </summary>
        [Fact]
        public void SupplierInvoiceDate_ChangesOnThePayableAndTheInvoiceJournal()
        {
            string supp = NewSupplier(), grv = U("G");
            DateTime was = new DateTime(2026, 1, 10), now = new DateTime(2026, 2, 20);
            FinancialDLLinq.InsertSupplierJournal(supp, "Invoice", grv, 10, "SI9", was, false, "", "SPLR", 10, "clerk", true);
            FinancialDLLinq.InsertAccPayable(supp, "", was, grv, was, "SI9", was, 10, 0, 10, was, was, was, "", false, false, false,
                0, 10m, false, 0m, 0m, false, 0, 1, 0, 0, false);
            // Reads the date from the payable matched on supplier and invoice number.
            Assert.Equal(was, FinancialDLLinq.GetCurrentSupInvDate(supp, "SI9"));
            FinancialDLLinq.UpdateAccPayableSuppInvDate(supp, "SI9", now);
            FinancialDLLinq.UpdateSuppJournalSuppInvDate(supp, "SI9", now);
            Assert.Equal(now, FinancialDLLinq.GetCurrentSupInvDate(supp, "SI9"));
            using (var dc = new MelvinixDataContext())
                Assert.Equal(now, dc.SupplierJournals.Single(j => j.Supplier == supp).InvDate);
            // A date before 1753, which the database cannot hold, is reported to the caller.
            Assert.Throws<SqlTypeException>(() => FinancialDLLinq.UpdateAccPayableSuppInvDate(supp, "SI9", DateTime.MinValue));
            Assert.Throws<SqlTypeException>(() => FinancialDLLinq.UpdateSuppJournalSuppInvDate(supp, "SI9", DateTime.MinValue));
        }

        /// <summary>
        /// Unpaid payables are spread into five ageing buckets by age. Manual bucket changes and a
        /// reset then act on those buckets, and the balance, purchase and period lookups follow the
        /// financial year start set through Settings.
        /// </summary>
        [Fact]
        public void RefreshSupplierAgeing_PutsEachUnpaidInvoiceInTheBucketOfItsAge()
        {
            string supp = NewSupplier();
            DateTime now = DateTime.Now;
            // The four payables are today's 100, 40 from two months and a day ago, 25 from nine
            // months ago, and a paid 999 from today.
            foreach (var (grv, date, total, paid) in new[] { (U("G"), now, 100m, false), (U("G"), now.AddMonths(-2).AddDays(-1), 40m, false), (U("G"), now.AddMonths(-9), 25m, false), (U("G"), now, 999m, true) })
                FinancialDLLinq.InsertAccPayable(supp, "", date, grv, date, "SI", date, 0, 0, (double)total, date, date, date, "", false, false, false,
                    0, total, paid, 0m, 0m, false, 0, 1, 0, 0, false);
            // Puts 500 into bucket 1. After the refresh that bucket reads 0, so the refresh
            // rebuilds every bucket from the payables alone.
            FinancialDLLinq.UpdateSupplierAgeingPeriod(supp, 500, "+", 1);
            FinancialDLLinq.RefreshSupplierAgeing(supp);
            // Today's 100 lands in bucket 0, the 40 in bucket 2 and the nine-month 25 in bucket 4.
            // The paid 999 is left out.
            Assert.Equal(new[] { 100.0, 0, 40, 0, 25 }, Enumerable.Range(0, 5).Select(p => FinancialDLLinq.GetCurrentAgeingPeriodValue(supp, p)));
            // Subtracting 30 dated today takes bucket 0 from 100 to 70.
            FinancialDLLinq.UpdateSupplierAgeing(supp, 30, "-", now);
            Assert.Equal(70, FinancialDLLinq.GetCurrentAgeingPeriodValue(supp, 0));
            // The reset clears every bucket, including the 25 in bucket 4.
            FinancialDLLinq.ResetSupplierAgeing(supp);
            Assert.Equal(0, FinancialDLLinq.GetCurrentAgeingPeriodValue(supp, 4));

            string other = NewSupplier(monthEnd: 31);
            // Moves the year start to the first of the month two months back, which makes the
            // current month period 3.
            Settings(p => p.PerStartThis01 = new DateTime(now.Year, now.Month, 1).AddMonths(-2));
            FinancialDLLinq.UpdateSupplierBalancePurchases(other, -100, now);
            FinancialDLLinq.UpdateSupplierBalancePurchases(other, 40, now);
            // After calls of −100 and 40, period 1 is expected to show a balance of 60 and
            // purchases of 100.
            Assert.Equal(60, FinancialDLLinq.GetCurrentBalancePeriodValue(other, 1));
            Assert.Equal(100, FinancialDLLinq.GetCurrentPurchasePeriodValue(other, 1));
            // The first row of the supplier's statistics is expected to carry the same period 1
            // figures, with purchases reported as SalesThis.
            var first = FinancialDLLinq.GetSuppFinStats(other).First();
            Assert.Equal(("1", 60.0, 100.0), (first.Period, first.BalanceThis, first.SalesThis));
            // With the year begun five months ago, an invoice 13 months old has its own last-year period, not -1.
            Settings(p => p.PerStartThis01 = new DateTime(now.Year, now.Month, 1).AddMonths(-5));
            DateTime lastYear = new DateTime(now.Year, now.Month, 1).AddMonths(-13);
            // Both data layers must give the same period for the same supplier and date.
            Assert.Equal((-4, -4), (FinancialDLLinq.GetSupplierBalPurchPeriodDays(supp, lastYear), SupplierLINQ.GetSupplierBalPurchPeriodDays(supp, lastYear)));
        }

        /// <summary>
        /// Payment terms and month end come from the supplier row, and the statement date and
        /// ageing bucket follow from them and the invoice or due date.
        /// </summary>
        [Fact]
        public void SupplierTermsAndStatementDates_DecideTheAgeingPeriod()
        {
            string invoiceTerms = NewSupplier("INVOICE"), statement = NewSupplier("STATEMENT", monthEnd: 31);
            Assert.Equal(FinancialDLLinq.PaymentTerms.INVOICE, FinancialDLLinq.GetSupplierPaymentTerms(invoiceTerms));
            Assert.Equal(FinancialDLLinq.PaymentTerms.STATEMENT, FinancialDLLinq.GetSupplierPaymentTerms(statement));
            Assert.Equal(31, FinancialDLLinq.GetSupplierMonthEnd(statement));
            // A month end of 31 on the 10th of February gives the last day of February, the 28th
            // in a non-leap year.
            Assert.Equal(new DateTime(2026, 2, 28), FinancialDLLinq.GetStatementDate(new DateTime(2026, 2, 10), 31));
            // A date that falls on the month-end day of 25 rolls to the 25th of the next month.
            Assert.Equal(new DateTime(2026, 3, 25), FinancialDLLinq.GetStatementDate(new DateTime(2026, 2, 25), 25));
            // A date three months and one day old lands in bucket 3, and one two years old in
            // bucket 4, the highest bucket these calls give.
            Assert.Equal(3, FinancialDLLinq.GetSupplierAgeingPeriodDays(invoiceTerms, DateTime.Now.AddMonths(-3).AddDays(-1)));
            Assert.Equal(4, FinancialDLLinq.GetSupplierAgeingPeriodDays(invoiceTerms, DateTime.Now.AddYears(-2)));
            // The FinancialDL version gives the same top bucket for a statement-terms supplier 14
            // months back.
            Assert.Equal(4, FinancialDL.GetSupplierAgeingPeriodDays(statement, DateTime.Now.AddMonths(-14)));
            DateTime due = DateTime.Now.AddMonths(-1).AddDays(-15);
            // Due a month and 15 days ago, with the invoice 30 days before that and 30-day terms,
            // lands in bucket 2.
            Assert.Equal(2, FinancialDLLinq.GetSupplierAgeingPeriodDueDays(invoiceTerms, due.AddDays(-30), due, 30));
        }

        /// <summary>
        /// Each getter returns the value just written to the parameters or deposit tables. Both
        /// period overloads, with and without a connection string, give the same results.
        /// </summary>
        [Fact]
        public void ShopSettings_AreReadFromParametersAndTheDepositTables()
        {
            // The first of the month two months back, so today falls in financial period 3.
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            Settings(p => { p.VATPercentage = 15; p.TradingName = "Shop"; p.StatementDay = 25; p.CreditNumberPrefix = "CN"; p.Rounding = 0.05;
                p.InterestRate = 2.5; p.InvoiceNumberPrefix = "IN"; p.PerStartThis01 = start; p.PerStartLast01 = start.AddYears(-1); p.NotifyInterval = 7; p.EnableNotify = true; });
            Assert.Equal(15m, FinancialDLLinq.GetVatPercentage());
            Assert.Equal("Shop", FinancialDLLinq.GetTradingName());
            Assert.Equal(25, FinancialDLLinq.GetStatementDay());
            Assert.Equal("CN", FinancialDLLinq.GetCreditNotePrefix());
            Assert.Equal("IN", FinancialDLLinq.GetInvoicePrefix());
            Assert.Equal(0.05, FinancialDLLinq.GetRounding());
            Assert.Equal(2.5, FinancialDLLinq.GetInterest());
            Assert.Equal(2.5, FinancialDL.GetInterest());
            Assert.Equal(25, FinancialDL.GetStatementDay());
            Assert.Equal(start, FinancialDLLinq.GetFirstFinancialPeriodThis());
            Assert.Equal(start.AddYears(-1), FinancialDLLinq.GetFirstFinancialPeriodLast());
            Assert.Equal(start, FinancialDL.GetFirstFinancialPeriodThis());
            Assert.Equal(7, FinancialDLLinq.GetNotifyInterval());
            Assert.True(FinancialDLLinq.GetNotifyEnable());
            Assert.Equal(3, FinancialDLLinq.GetFinancialPeriod(DateTime.Today));
            Assert.Equal(3, FinancialDLLinq.GetFinancialPeriod(DateTime.Today, DbConfig.MainConnectionString));
            // Eleven months after the start is period 12. Eleven months before it falls in last
            // year and comes back negative, here −2.
            Assert.Equal(12, FinancialDLLinq.GetFinancialPeriod(start.AddMonths(11)));
            Assert.Equal(12, FinancialDLLinq.GetFinancialPeriod(start.AddMonths(11), DbConfig.MainConnectionString));
            Assert.Equal((-2, -2), (FinancialDLLinq.GetFinancialPeriod(start.AddMonths(-11)), FinancialDLLinq.GetFinancialPeriod(start.AddMonths(-11), DbConfig.MainConnectionString)));

            using (var dc = new MelvinixDataContext())
            {
                // Uses the first deposit parameters row, or creates one when the table is empty,
                // just as Settings does.
                var d = dc.DepositParametersInvs.FirstOrDefault();
                if (d == null) dc.DepositParametersInvs.InsertOnSubmit(d = TestRows.Filled(new DepositParametersInv()));
                d.EnableMinimumDeposit = true; d.MinimumDepositPerc = 20; d.AllAccInvoices = false; d.EnableAccInvoiceEmail = true;
                // The GTB group row is added only when missing, so repeated runs do not add
                // copies.
                if (!dc.DepositInvConfigs.Any(c => c.DepositGroup == "GTB"))
                    dc.DepositInvConfigs.InsertOnSubmit(TestRows.Filled(new DepositInvConfig { DepositGroup = "GTB", DepositType = "*", DepositBrand = "*", PercDeposit = 10 }));
                dc.SubmitChanges();
            }
            Assert.True(FinancialDLLinq.GetMinimumInvoiceDepositEnable());
            Assert.Equal(20, FinancialDLLinq.GetMinimumInvoiceDeposit());
            Assert.False(FinancialDLLinq.GetMinimumInvoiceDepositAllEnable());
            Assert.True(FinancialDLLinq.IsAccInvoiceMialEnabled());
            // An unknown part needs no deposit and the out percentage comes back 0.
            Assert.False(FinancialDLLinq.IsItemInGTBDepositRequired(U("P"), out double perc));
            Assert.Equal(0, perc);
            string part = U("P");
            using (var dc = new MelvinixDataContext())
            {
                // The group is stored in lower case with a trailing space, yet the lookup below
                // still matches it to the "GTB" config with its 10 percent.
                dc.Inventories.InsertOnSubmit(TestRows.Filled(new Inventory { PartNumber = part, InventoryGroup = "gtb " }));
                dc.SubmitChanges();
            }
            Assert.True(FinancialDLLinq.IsItemInGTBDepositRequired(part, out perc));
            Assert.Equal(10, perc);
        }

        /// <summary>
        /// Calling the seeding twice still leaves 16 customer and 13 supplier journal types, so a
        /// second run adds no rows. None of the seeded types can be removed.
        /// </summary>
        [Fact]
        public void SetUpAccJournals_SeedsTheCustomerAndSupplierJournalTypes()
        {
            FinancialDLLinq.SetUpAccJournals();
            FinancialDLLinq.SetUpAccJournals();
            using (var dc = new MelvinixDataContext())
            {
                Assert.Equal(16, dc.ExecuteQuery<int>("SELECT COUNT(*) FROM ACCJournals WHERE JournalType = 'CLNT'").Single());
                Assert.Equal(13, dc.ExecuteQuery<int>("SELECT COUNT(*) FROM ACCJournals WHERE JournalType = 'SPLR'").Single());
                Assert.Equal(new[] { false }, dc.ExecuteQuery<bool>("SELECT DISTINCT CanRemove FROM ACCJournals").ToArray());
            }
        }

        /// <summary>
        /// The FinancialDL calls write to columns whose names end in a period number, so each
        /// update lands in its own period or bucket column. A payment taken against the oldest
        /// balances clears them in order.
        /// </summary>
        [Fact]
        public void CustomerLedger_JournalsBalancesAndAgeingMoveByPeriod()
        {
            string cust = NewCustomer();
            // The FinancialDL calls take the period from this static, so these updates go to the
            // columns ending in 03.
            AppSession.ThisPeriod = "3";
            FinancialDL.InsertJournal(cust, DateTime.Today, "Invoice", "REF1", 100, "INV1", "", 0);
            FinancialDL.InsertJournalLegal(cust, DateTime.Today, "Legal", "REF2", 9, "INV1", "");
            int key, legalKey;
            using (var dc = new MelvinixDataContext())
            {
                key = dc.Journals.Single(j => j.Client == cust).JournalKey;
                legalKey = dc.JournalLegals.Single(j => j.Client == cust).JournalKey;
            }
            FinancialDL.UpdateCustomerJournalBalance(key, 100);
            FinancialDL.UpdateCustomerLegalJournalBalance(legalKey, 9);
            // 100 added then 30 taken off leaves 70 in BalanceThis03.
            FinancialDL.UpdateCustBalance(cust, 100, "+");
            FinancialDL.UpdateCustBalance(cust, 30, "-");
            // Writes 20 to period 12 directly, bypassing the session period.
            FinancialDL.UpdateCustBalancePeriod(cust, 20, "+", "12");
            FinancialDL.UpdateCustAgeingPeriod(cust, 45, "+", "02");
            FinancialDL.UpdateCustSales(cust, 80);
            // CurrBalanceThis03 is expected to be 90, which is the 70 in period 3 plus the 20 in
            // period 12.
            FinancialDL.UpdateCustCurrentBalance(cust);
            Assert.Equal(70, FinancialDL.GetCustBalancePeriod(cust, "BalanceThis03"));
            Assert.Equal(90, FinancialDL.GetCustBalancePeriod(cust, "CurrBalanceThis03"));
            Assert.Equal(45, FinancialDL.GetAgeingPeriodAmount(cust, "Ageing02"));
            Assert.Equal(80, FinancialDL.GetCustBalancePeriod(cust, "SalesThis03"));
            // A column that is not there is reported, not read as a balance of 0.
            Assert.Throws<System.Data.SqlClient.SqlException>(() => FinancialDL.GetCustBalancePeriod(cust, "BalanceThis99"));
            Assert.Throws<System.Data.SqlClient.SqlException>(() => FinancialDL.GetAgeingPeriodAmount(cust, "Ageing99"));

            // A payment settles the oldest balances first: last year's period 2, then this year's.
            using (var dc = new MelvinixDataContext())
            {
                dc.Customers.Single(c => c.CustomerNumber == cust).BalanceLast02 = 30;
                dc.SubmitChanges();
            }
            // 30 clears BalanceLast02 and the other 30 takes BalanceThis03 from 70 to 40, leaving
            // period 12 at 20.
            FinancialDL.UpdateCustBalanceOldest(cust, 60, "-");
            Assert.Equal(0, FinancialDL.GetCustBalancePeriod(cust, "BalanceLast02"));
            Assert.Equal(40, FinancialDL.GetCustBalancePeriod(cust, "BalanceThis03"));
            Assert.Equal(20, FinancialDL.GetCustBalancePeriod(cust, "BalanceThis12"));
            using (var dc = new MelvinixDataContext())
            {
                // The journal balances set earlier, 100 and 9, are unchanged by the customer
                // balance updates.
                Assert.Equal(100, dc.Journals.Single(j => j.JournalKey == key).Balance);
                Assert.Equal(9, dc.JournalLegals.Single(j => j.JournalKey == legalKey).Balance);
            }
        }

        /// <summary>
        /// A local purchase order's payable takes credits, debits, an invoice number and a payment.
        /// It feeds cash disbursements and supplier balances, and its rows are then deleted by GRV.
        /// </summary>
        [Fact]
        public void SupplierLedger_PayablesJournalsDisbursementsAndBalances()
        {
            string supp = NewSupplier(), po = U("PO"), grv = U("G"), disb = U("D");
            AppSession.ThisPeriod = "3";
            FinancialDL.InsertPOPOAccPayableLocal(supp, po, DateTime.Today, DateTime.Today, 100, 15, 115, 115, false, 0, 1, 0, grv);
            FinancialDL.UpdateAccPayableOtherCreditGRV(grv, 10);
            FinancialDL.UpdateAccPayableOtherDebit(grv, po, 4);
            Assert.Equal(10, FinancialDL.GetOtherCreditAccPayable(grv));
            // With other credit 10 and other debit 4 the balance reads −6, which is 4 − 10.
            Assert.Equal(-6, FinancialDL.GetAccPayableBalance(grv));
            // Unknown GRV and PO numbers give a balance of 0 rather than an error.
            Assert.Equal(0, FinancialDL.GetAccPayableBalance(U("G")));
            Assert.Equal(0, FinancialDL.GetAccPayableBalanceCCV(U("PO")));
            FinancialDL.UpdateAccPayableGRV(grv, "SI1", DateTime.Today, 100, 15, 115, DateTime.Today.AddDays(30), DateTime.Today);
            Assert.Equal("SI1", FinancialDL.GetSupInvNoAccPayableGRV(grv));
            // A cheque payment of 50 leaves a balance of 65, which is 115 less 50. The row is
            // checked below.
            FinancialDL.UpdateAccPayablePaymentsLocal(DateTime.Today, "CHQ1", 50, 0, 1, 0, 0, 65, grv, po, "SI1", supp);
            FinancialDL.InsertCashDisb(disb, "CHQ1", supp, 50, DateTime.Today);
            FinancialDL.InsertCashDisbPaysLocal(disb, "SI1", 50);
            FinancialDL.InsertSupplierJournalEntry(supp, "Payment", grv, -50, "SI1", "", "SPLR");
            FinancialDL.UpdateSuppBalance(supp, 115, "+");
            FinancialDL.UpdateSuppAgeingPeriod(supp, 65, "+", "01");
            FinancialDL.UpdateSuppPurchases(supp, 115);
            FinancialDL.UpdateSuppCurrentBalance(supp);
            // 115 lands in period 03 because ThisPeriod is "3".
            Assert.Equal(115, FinancialDL.GetSuppBalancePeriod(supp, "BalanceThis03"));
            Assert.Equal(65, FinancialDL.GetSuppAgeingPeriodAmount(supp, "Ageing01"));
            Assert.Throws<System.Data.SqlClient.SqlException>(() => FinancialDL.GetSuppBalancePeriod(supp, "BalanceThis99"));
            Assert.Throws<System.Data.SqlClient.SqlException>(() => FinancialDL.GetSuppAgeingPeriodAmount(supp, "Ageing99"));
            using (var dc = new MelvinixDataContext())
            {
                var ap = dc.AccountsPayables.Single(a => a.GRVNumber == grv);
                Assert.Equal(new object[] { 50.0, 65m, true, "CHQ1" }, new object[] { ap.AmountPaid, ap.Balance, ap.Cheque, ap.PaymentRef });
                Assert.Equal(50, dc.ExecuteQuery<double>("SELECT DisbAmount FROM CashDisb WHERE DisbursementNo = {0}", disb).Single());
                Assert.Equal(50, dc.ExecuteQuery<double>("SELECT RemitAmount FROM CashDisbPays WHERE DisbursementNo = {0}", disb).Single());
                Assert.Equal(-50, dc.SupplierJournals.Single(j => j.Supplier == supp).Amount);
            }
            string imp = U("G");
            FinancialDL.InsertAccPayableImpCost(supp, po, DateTime.Today, imp, DateTime.Today, "IMP1", DateTime.Today, 10, 0, 10, DateTime.Today, DateTime.Today);
            // A reconciliation row with amount 7 and reference RECON1 reads back as a balance of
            // −7 when looked up by that reference.
            FinancialDL.InsertAccPayableJournalRecon(supp, 0, 7, "RECON1");
            Assert.Equal("IMP1", FinancialDL.GetSupInvNoAccPayableGRV(imp));
            Assert.Equal(-7, FinancialDL.GetAccPayableBalance("RECON1"));
            // The supplier's only journal is the payment referenced by this GRV, so after both
            // deletes the supplier has no journal or payable left.
            FinancialDL.DeleteSupplierJournal(grv);
            FinancialDL.DeleteAccPayable(grv);
            using (var dc = new MelvinixDataContext())
                Assert.False(dc.AccountsPayables.Any(a => a.GRVNumber == grv) || dc.SupplierJournals.Any(j => j.Supplier == supp));
        }

        /// <summary>
        /// The ageing bucket depends on how many periods lie between the invoice date's period and
        /// AppSession.ThisPeriod. With the year starting two months back and the session in period
        /// 3, today is "01", last month "02" and the start month "03".
        /// </summary>
        [Fact]
        public void SupplierAgeingBucket_FollowsTheInvoiceAge()
        {
            string supp = NewSupplier(monthEnd: 31);
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            Settings(p => p.PerStartThis01 = start);
            AppSession.ThisPeriod = "3";
            Assert.Equal("01", FinancialDL.GetSupplierAgeingPeriod(supp, DateTime.Today));
            Assert.Equal("02", FinancialDL.GetSupplierAgeingPeriod(supp, start.AddMonths(1)));
            Assert.Equal("03", FinancialDL.GetSupplierAgeingPeriod(supp, start));
            AppSession.ThisPeriod = "7";
            // With the session in period 7, last month's invoice is much older and lands in bucket
            // "05".
            Assert.Equal("05", FinancialDL.GetSupplierAgeingPeriod(supp, start.AddMonths(1)));
            // Restores period 3, which the later tests in this method and the ledger tests also
            // set for themselves.
            AppSession.ThisPeriod = "3";
            Assert.Equal(31, FinancialDL.GetSupplierMonthEnd(supp));
            // A month end of 31 on a date in April gives the 30th, the last day of that month.
            Assert.Equal(new DateTime(2026, 4, 30), FinancialDL.GetStatementDate(new DateTime(2026, 4, 3), 31));
        }

        /// <summary>
        /// A payment whose invoice and receipt are already stored is refused and leaves one
        /// PaymentError audit row. Account payments are exempt from that check.
        /// </summary>
        [Fact]
        public void InsertCustPayment_WritesThePayment_ARepeatIsRefused()
        {
            string branch = U("B"), invoice = U("I"), receipt = U("R");
            DateTime day = Day();
            // Cash of 100 with 10 change against 90 due.
            Assert.True(Pay(branch, day, "Cash", cash: 100, change: 10, due: 90, invoice: invoice, receipt: receipt));
            Assert.True(FinancialDLLinq.IsCustomerPayments(invoice, "C1", 90, 100, 0, 0, 0, receipt));
            Assert.False(Pay(branch, day, "Cash", cash: 100, change: 10, due: 90, invoice: invoice, receipt: receipt));
            using (var dc = new MelvinixDataContext())
                Assert.Equal(1, dc.ExecuteQuery<int>("SELECT COUNT(*) FROM AuditTrail WHERE ObjectID = {0} AND ActionType = 'PaymentError'", invoice).Single());
            // Account payments (invoice "Acc") are never taken for repeats.
            Assert.True(Pay(branch, day, "Acc Payment", card: 20, invoice: "Acc", receipt: receipt));
            Assert.True(Pay(branch, day, "Acc Payment", card: 20, invoice: "Acc", receipt: receipt));
            // The overload with a connection string takes no branch, so this 5 shows up in the
            // date-only totals below but not in the branch list.
            FinancialDLLinq.InsertCustPaymentCon(U("I"), day, "C1", "Customer", "ACC", "", "clerk", 5, 5, 0, 0, 0, 0, 0, U("R"), 0,
                "Cash", 0, "T1", "D1", "", 0, "", DbConfig.MainConnectionString);

            // The branch holds the two account payments and the cash sale. The refused repeat
            // added nothing.
            Assert.Equal(new[] { "Acc", "Acc", invoice }, FinancialDLLinq.GetCashUpPaymentsByDateByBranch(day, day.AddDays(1), new[] { branch }).Select(p => p.InvoiceNumber).OrderBy(i => i));
            // 95 is the branch's 90 plus the 5 from the overload without a branch, since this
            // total has no branch filter.
            Assert.Equal(95, FinancialDLLinq.GetCashSales(day, day.AddDays(1)));
            // 40 is the two card account payments of 20 each.
            Assert.Equal(40, FinancialDLLinq.GetAccPaymentsCreditCard(day, day.AddDays(1)));
        }

        /// <summary>
        /// The drawer number is fresh, so the drawer total of 45 comes from this payment alone.
        /// </summary>
        [Fact]
        public void InsertPaymentLegal_WritesThePayment_TheCashUpCountsIt()
        {
            string drawer = U("D");
            FinancialDL.InsertPaymentLegal(U("I"), DateTime.Now, "C1", "Customer", "ACC", "", "clerk", 45, 45, 0, 0, 0, 0, 0, U("R"), 0, "Acc Payment", 0, "T1", drawer, "");
            Assert.Equal(45, FinancialDLLinq.GetAccPaymentsCash(DateTime.Today, DateTime.Today.AddDays(1), drawer));
        }

        /// <summary>
        /// Each tender and payment type lands in its own summary field. Another branch on the same
        /// day is left out by the branch filter and counted by the date-only calls.
        /// </summary>
        [Fact]
        public void CashUpSummary_TotalsEachTenderOfTheBranchAndDates()
        {
            string branch = U("B");
            DateTime day = Day();
            // Cash of 100 less 10 change makes cash sales 90, and the loyalty amount of 3 is
            // reported on its own.
            Pay(branch, day, "Cash", cash: 100, change: 10, due: 90, loyalty: 3);
            Pay(branch, day.AddHours(1), "Acc Payment", card: 50);
            Pay(branch, day.AddHours(1), "Payment Reversal", cash: 15);
            Pay(branch, day.AddHours(1), "PeerFin Settlement", card: 12);
            Pay(branch, day.AddHours(1), "eComm Payment", bankTransfer: 60, due: 60);
            Pay(branch, day.AddHours(2), "Credit Note", due: -8);
            Pay(branch, day.AddHours(2), "GiftCard Sale", bankTransfer: 25);
            Pay(branch, day.AddHours(3), "REFUND", cash: -20);
            // A different branch on the same day, which only the date-only totals include.
            Pay(U("B"), day, "Cash", cash: 7, due: 7);

            var s = FinancialDLLinq.GetCashUpSummaryByDateByBranch(day, day.AddDays(1), new[] { branch });
            Assert.Equal(90, s.CashSalesCash);
            Assert.Equal(90, s.CashSales);
            Assert.Equal(50, s.AccPaymentsCreditCard);
            Assert.Equal(25, s.GiftcardSalesBankTransfer);
            Assert.Equal(-20, s.RefundsCash);
            Assert.Equal(15, s.PaymentReversalCash);
            Assert.Equal(12, s.PFPaymentsCreditCard);
            Assert.Equal(60, s.InternetSales);
            Assert.Equal(60, s.WebPaymentsBankTransfer);
            Assert.Equal(3, s.LoyaltyPaymentCash);
            Assert.Equal(-8, s.CashCreditNotes);
            // 85 is the 90 cash sale plus the 15 reversal less the 20 refund. Loyalty and the −8
            // credit note are not part of it.
            Assert.Equal(85, s.TotalCash);

            var all = FinancialDLLinq.GetCashUpSummaryByDateExternal(day, day.AddDays(1), DbConfig.MainConnectionString);
            // 97 is this branch's 90 plus the other branch's 7.
            Assert.Equal(97, all.CashSalesCash);
            Assert.Equal(50, FinancialDLLinq.GetAccPaymentsCreditCardExt(day, day.AddDays(1), DbConfig.MainConnectionString));
            Assert.Equal(97, FinancialDLLinq.GetCashSalesCash(day, day.AddDays(1)));
            // Two days later holds no payment, thanks to the 10-day gap between Day calls.
            Assert.Equal(0, FinancialDLLinq.GetCashSalesCash(day.AddDays(2), day.AddDays(3)));

            // A database it cannot reach gives an error, not totals of zero.
            string unreachable = "Data Source=127.0.0.1,1;Initial Catalog=NewDataSQL;Connect Timeout=2";
            Assert.ThrowsAny<Exception>(() => FinancialDLLinq.GetAccPaymentsCreditCardExt(day, day.AddDays(1), unreachable));
            Assert.ThrowsAny<Exception>(() => FinancialDLLinq.GetCashUpSummaryByDateExternal(day, day.AddDays(1), unreachable));

            // A cash-up does not take the branch's PeerFin payments out of its past totals.
            FinancialDLLinq.UpdateCashedUp();
            // UpdateCashedUp marks every open payment, yet the date-filtered summary still shows
            // 12.
            Assert.Equal(12, FinancialDLLinq.GetCashUpSummaryByDateByBranch(day, day.AddDays(1), new[] { branch }).PFPaymentsCreditCard);
        }

        /// <summary>
        /// Open totals drop to zero once every payment is cashed up. Reconciling touches only the
        /// payment given.
        /// </summary>
        [Fact]
        public void UpdateReconciledMarksOnePayment_UpdateCashedUpClosesEveryPayment()
        {
            string branch = U("B");
            DateTime day = Day();
            Pay(branch, day, "Cash", cash: 30, due: 30);
            Pay(branch, day, "Cash", cash: 40, due: 40);
            string second = U("B");
            Pay(second, day, "Cash", cash: 5, due: 5);
            Pay(U("B"), day, "Cash", cash: 1, due: 1);
            // 70 is this branch's 30 plus 40.
            Assert.Equal(70, FinancialDLLinq.GetCashSalesCashByBranch(new[] { branch }));
            // 75 adds the second branch's 5. The third branch's 1 is left out.
            Assert.Equal(75, FinancialDLLinq.GetCashUpSummaryNotCasshedUPByBranch(new[] { branch, second }).CashSalesCash);
            Assert.Equal(3, FinancialDLLinq.GetCashUpPaymentsByDateByBranch(day, day.AddDays(1), new[] { branch, second }).Count);
            var ids = FinancialDLLinq.GetCashUpPaymentsNotCashedUPByBranch(new[] { branch }).Select(p => p.ID).OrderBy(i => i).ToList();
            Assert.Equal(2, ids.Count);

            // Only the first of the two payments is reconciled, as the next check shows.
            FinancialDLLinq.UpdateReconciled(ids[0], 1);
            using (var dc = new MelvinixDataContext())
                Assert.Equal(new[] { true, false }, dc.Payments.Where(p => ids.Contains(p.ID)).OrderBy(p => p.ID).Select(p => p.Reconciled));

            // Cashes up every open payment in the table, so even the unfiltered open summary reads
            // 0.
            FinancialDLLinq.UpdateCashedUp();
            Assert.Equal(0, FinancialDLLinq.GetCashSalesCashByBranch(new[] { branch }));
            Assert.Equal(0, FinancialDLLinq.GetCashUpSummaryNotCasshedUP().CashSalesCash);
            Assert.Empty(FinancialDLLinq.GetCashUpPaymentsNotCashedUPByBranch(new[] { branch }));
        }

        /// <summary>
        /// Lists are keyed by user, so a fresh user name keeps out drawers and tills from other
        /// tests.
        /// </summary>
        [Fact]
        public void CashDrawerAndTillLists_NameTheUsersDrawersAndTills()
        {
            string user = U("U"), branch = U("B");
            DateTime day = Day();
            Pay(branch, day, "Cash", cash: 1, due: 1, user: user, till: "T9", drawer: "D2");
            Pay(branch, day, "Cash", cash: 2, due: 2, user: user, till: "T3", drawer: "D2");
            // Two payments share drawer D2 and it is listed once.
            Assert.Equal(new[] { "D2" }, FinancialDLLinq.GetCashDrawerList(user).Select(d => d.CashDrawer));
            // The tills come back in the order T3 then T9, not the order they were written.
            Assert.Equal(new[] { "T3", "T9" }, FinancialDLLinq.GetCashTillList(user).Select(t => t.Till));
            // The overload without a user lists tills across all users.
            Assert.Contains(FinancialDLLinq.GetCashTillList(), t => t.Till == "T9");
        }
    }
}
