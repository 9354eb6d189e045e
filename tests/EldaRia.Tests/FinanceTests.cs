using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The finance part's jobs (payments, cash-up, customer and supplier ledgers) against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class FinanceTests
    {
        static string U(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        // Each test gets days of its own, far from any other data, so the date-range totals see only its rows.
        static int days = new Random().Next(0, 5000) * 10;
        static DateTime Day() => new DateTime(2041, 1, 1).AddDays(Interlocked.Add(ref days, 10));

        static bool Pay(string branch, DateTime at, string type, double cash = 0, double change = 0, double card = 0,
            double bankTransfer = 0, double due = 0, double loyalty = 0, string user = "clerk", string till = "T1",
            string drawer = "D1", string invoice = null, string receipt = null, string customer = "C1")
            => FinancialDLLinq.InsertCustPayment(invoice ?? U("I"), at, customer, "Customer", "ACC", "", user, due, cash, 0,
                card, 0, bankTransfer, change, receipt ?? U("R"), 0, type, 0, till, drawer, "", loyalty, "", branch);

        [Fact]
        public void InsertCustPayment_WritesThePayment_ARepeatIsRefused()
        {
            string branch = U("B"), invoice = U("I"), receipt = U("R");
            DateTime day = Day();
            Assert.True(Pay(branch, day, "Cash", cash: 100, change: 10, due: 90, invoice: invoice, receipt: receipt));
            Assert.True(FinancialDLLinq.IsCustomerPayments(invoice, "C1", 90, 100, 0, 0, 0, receipt));
            Assert.False(Pay(branch, day, "Cash", cash: 100, change: 10, due: 90, invoice: invoice, receipt: receipt));
            FinancialDLLinq.InsertCustPaymentCon(U("I"), day, "C1", "Customer", "ACC", "", "clerk", 5, 5, 0, 0, 0, 0, 0, U("R"), 0,
                "Cash", 0, "T1", "D1", "", 0, "", DbConfig.MainConnectionString);

            Assert.Equal(new[] { 90.0 }, FinancialDLLinq.GetCashUpPaymentsByDateByBranch(day, day.AddDays(1), new[] { branch }).Select(p => p.AmountDue.Value));
            Assert.Equal(95, FinancialDLLinq.GetCashSales(day, day.AddDays(1)));
        }

        [Fact]
        public void CashUpSummary_TotalsEachTenderOfTheBranchAndDates()
        {
            string branch = U("B");
            DateTime day = Day();
            Pay(branch, day, "Cash", cash: 100, change: 10, due: 90);
            Pay(branch, day.AddHours(1), "Acc Payment", card: 50);
            Pay(branch, day.AddHours(2), "GiftCard Sale", bankTransfer: 25);
            Pay(branch, day.AddHours(3), "REFUND", cash: -20);
            Pay(U("B"), day, "Cash", cash: 7, due: 7);

            var s = FinancialDLLinq.GetCashUpSummaryByDateByBranch(day, day.AddDays(1), new[] { branch });
            Assert.Equal(90, s.CashSalesCash);
            Assert.Equal(90, s.CashSales);
            Assert.Equal(50, s.AccPaymentsCreditCard);
            Assert.Equal(25, s.GiftcardSalesBankTransfer);
            Assert.Equal(-20, s.RefundsCash);
            Assert.Equal(70, s.TotalCash);

            var all = FinancialDLLinq.GetCashUpSummaryByDateExternal(day, day.AddDays(1), DbConfig.MainConnectionString);
            Assert.Equal(97, all.CashSalesCash);
            Assert.Equal(50, FinancialDLLinq.GetAccPaymentsCreditCardExt(day, day.AddDays(1), DbConfig.MainConnectionString));
            Assert.Equal(97, FinancialDLLinq.GetCashSalesCash(day, day.AddDays(1)));
            Assert.Equal(0, FinancialDLLinq.GetCashSalesCash(day.AddDays(2), day.AddDays(3)));
        }

        [Fact]
        public void UpdateReconciledMarksOnePayment_UpdateCashedUpClosesEveryPayment()
        {
            string branch = U("B");
            DateTime day = Day();
            Pay(branch, day, "Cash", cash: 30, due: 30);
            Pay(branch, day, "Cash", cash: 40, due: 40);
            Assert.Equal(70, FinancialDLLinq.GetCashSalesCashByBranch(new[] { branch }));
            var ids = FinancialDLLinq.GetCashUpPaymentsNotCashedUPByBranch(new[] { branch }).Select(p => p.ID).OrderBy(i => i).ToList();
            Assert.Equal(2, ids.Count);

            FinancialDLLinq.UpdateReconciled(ids[0], 1);
            using (var dc = new MelvinixDataContext())
                Assert.Equal(new[] { true, false }, dc.Payments.Where(p => ids.Contains(p.ID)).OrderBy(p => p.ID).Select(p => p.Reconciled));

            FinancialDLLinq.UpdateCashedUp();
            Assert.Equal(0, FinancialDLLinq.GetCashSalesCashByBranch(new[] { branch }));
            Assert.Empty(FinancialDLLinq.GetCashUpPaymentsNotCashedUPByBranch(new[] { branch }));
        }

        [Fact]
        public void CashDrawerAndTillLists_NameTheUsersDrawersAndTills()
        {
            string user = U("U"), branch = U("B");
            DateTime day = Day();
            Pay(branch, day, "Cash", cash: 1, due: 1, user: user, till: "T9", drawer: "D2");
            Pay(branch, day, "Cash", cash: 2, due: 2, user: user, till: "T3", drawer: "D2");
            Assert.Equal(new[] { "D2" }, FinancialDLLinq.GetCashDrawerList(user).Select(d => d.CashDrawer));
            Assert.Equal(new[] { "T3", "T9" }, FinancialDLLinq.GetCashTillList(user).Select(t => t.Till));
            Assert.Contains(FinancialDLLinq.GetCashTillList(), t => t.Till == "T9");
        }
    }
}
