using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using EldaRia;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Returns every payment not yet cashed up, limited to the given branch codes. An empty
        /// array applies no branch filter, so all branches are returned.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsNotCashedUPListByBranch(string[] SelectedBranches)
        {
            List<CashUpPaymentInfo> CTGetCashUpPaymentsListINFO = new List<CashUpPaymentInfo>();

            try
            {
                // With several branches the filter starts false and each code is ORed in, so a row
                // matches if it has any of the codes. With one branch or none it starts true and
                // the single code is ANDed in, so an empty array leaves the filter true.
                Expression<Func<PaymentTrans, bool>> predicate = SelectedBranches.Length > 1 ? (Expression<Func<PaymentTrans, bool>>)(I => false) : PredicateBuilder.True<PaymentTrans>();

                using (var context = new FeroxDataContext())
                {
                    // Since C# 5 each pass of foreach gets a new item variable, so each lambda
                    // keeps its own branch code and does not pick up the last one.
                    foreach (string item in SelectedBranches)
                    {
                        // This must test the same condition as the seed above. ORing onto a true
                        // seed, or ANDing several codes onto a false one, would match every row or
                        // none.
                        if (SelectedBranches.Length > 1)
                            predicate = predicate.Or(I => I.BranchCode == item.ToString());
                        else
                            predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }

                    // The whole projection is sent to SQL and the list is built before the context
                    // is disposed. Cash is the net amount kept after change is given: 50 tendered
                    // with 12.50 change gives Cash 37.50, while Change still holds the raw 12.50.
                    CTGetCashUpPaymentsListINFO = context.PaymentTrans.Where(predicate).Where(PaymentInfo => PaymentInfo.Cashed_Up == false).
                                                    Select(PaymentInfo => new CashUpPaymentInfo
                                                    {
                                                        InvoiceNumber = (int)PaymentInfo.InvoiceNumber,
                                                        PaymentDate = Convert.ToDateTime(PaymentInfo.PaymentDate),
                                                        CustomerNumber = PaymentInfo.CustomerNumber,
                                                        CustomerName = PaymentInfo.CustomerName,
                                                        User = PaymentInfo.User,
                                                        AmountDue = Convert.ToDouble(PaymentInfo.AmountDue),
                                                        Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change),
                                                        Cheque = Convert.ToDouble(PaymentInfo.Cheque),
                                                        CreditCard = Convert.ToDouble(PaymentInfo.CreditCard),
                                                        Voucher = Convert.ToDouble(PaymentInfo.Voucher),
                                                        BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer),
                                                        Change = Convert.ToDouble(PaymentInfo.Change),
                                                        ReceiptNumber = PaymentInfo.Receipt_Number,
                                                        PaymentType = PaymentInfo.Payment_Type,
                                                        Account = Convert.ToDouble(PaymentInfo.Account),
                                                        TillNo = PaymentInfo.TillNo,
                                                        CashDrawer = PaymentInfo.CashDrawer,
                                                        Loyalty = PaymentInfo.Loyalty
                                                    })
                                                    .ToList();
                }

            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }

            return CTGetCashUpPaymentsListINFO;
        }

        /// <summary>
        /// Lists all payments from FromDate to ToDate, whether or not they are cashed up. Both ends
        /// are inclusive, and any time of day on ToDate is compared as given.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsByDateList(DateTime FromDate, DateTime ToDate)
        {
            List<CashUpPaymentInfo> CTGetCashUpPaymentsListINFO = new List<CashUpPaymentInfo>();

            try
            {
                using (var context = new FeroxDataContext())
                {
                    // Both bounds use inclusive comparisons. A payment stamped exactly at ToDate
                    // is included.
                    CTGetCashUpPaymentsListINFO = context.PaymentTrans.Where(PaymentInfo => PaymentInfo.PaymentDate >= FromDate && PaymentInfo.PaymentDate <= ToDate).
                                                    Select(PaymentInfo => new CashUpPaymentInfo
                                                    {
                                                        InvoiceNumber = (int)PaymentInfo.InvoiceNumber,
                                                        PaymentDate = Convert.ToDateTime(PaymentInfo.PaymentDate),
                                                        CustomerNumber = PaymentInfo.CustomerNumber,
                                                        CustomerName = PaymentInfo.CustomerName,
                                                        User = PaymentInfo.User,
                                                        AmountDue = Convert.ToDouble(PaymentInfo.AmountDue),
                                                        Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change),
                                                        Cheque = Convert.ToDouble(PaymentInfo.Cheque),
                                                        CreditCard = Convert.ToDouble(PaymentInfo.CreditCard),
                                                        Voucher = Convert.ToDouble(PaymentInfo.Voucher),
                                                        BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer),
                                                        Change = Convert.ToDouble(PaymentInfo.Change),
                                                        ReceiptNumber = PaymentInfo.Receipt_Number,
                                                        PaymentType = PaymentInfo.Payment_Type,
                                                        Account = Convert.ToDouble(PaymentInfo.Account),
                                                        TillNo = PaymentInfo.TillNo,
                                                        CashDrawer = PaymentInfo.CashDrawer,
                                                        Loyalty = PaymentInfo.Loyalty
                                                    })
                                                    .ToList();
                }

            }
            catch (Exception)
            {
                throw;
            }

            return CTGetCashUpPaymentsListINFO;
        }

        /// <summary>
        /// Same as the date-range list, but also limited to the selected branches, which are built
        /// the same way as in the not-cashed-up list.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsByDateListByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            List<CashUpPaymentInfo> CTGetCashUpPaymentsListINFO = new List<CashUpPaymentInfo>();

            try
            {
                // Branch filter seed: false for ORing several codes, true for one code or none. An
                // empty array therefore means all branches.
                Expression<Func<PaymentTrans, bool>> predicate = SelectedBranches.Length > 1 ? (Expression<Func<PaymentTrans, bool>>)(I => false) : PredicateBuilder.True<PaymentTrans>();

                using (var context = new FeroxDataContext())
                {
                    foreach (string item in SelectedBranches)
                    {
                        // Keep this test the same as the seed condition above.
                        if (SelectedBranches.Length > 1)
                            predicate = predicate.Or(I => I.BranchCode == item.ToString());
                        else
                            predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }

                    // The branch filter and the date filter are combined with AND. The net-cash
                    // projection is the same as in the other lists.
                    CTGetCashUpPaymentsListINFO = context.PaymentTrans.Where(predicate).Where(PaymentInfo => PaymentInfo.PaymentDate >= FromDate && PaymentInfo.PaymentDate <= ToDate).
                                                    Select(PaymentInfo => new CashUpPaymentInfo
                                                    {
                                                        InvoiceNumber = (int)PaymentInfo.InvoiceNumber,
                                                        PaymentDate = Convert.ToDateTime(PaymentInfo.PaymentDate),
                                                        CustomerNumber = PaymentInfo.CustomerNumber,
                                                        CustomerName = PaymentInfo.CustomerName,
                                                        User = PaymentInfo.User,
                                                        AmountDue = Convert.ToDouble(PaymentInfo.AmountDue),
                                                        Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change),
                                                        Cheque = Convert.ToDouble(PaymentInfo.Cheque),
                                                        CreditCard = Convert.ToDouble(PaymentInfo.CreditCard),
                                                        Voucher = Convert.ToDouble(PaymentInfo.Voucher),
                                                        BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer),
                                                        Change = Convert.ToDouble(PaymentInfo.Change),
                                                        ReceiptNumber = PaymentInfo.Receipt_Number,
                                                        PaymentType = PaymentInfo.Payment_Type,
                                                        Account = Convert.ToDouble(PaymentInfo.Account),
                                                        TillNo = PaymentInfo.TillNo,
                                                        CashDrawer = PaymentInfo.CashDrawer,
                                                        Loyalty = PaymentInfo.Loyalty
                                                    })
                                                    .ToList();
                }

            }
            catch (Exception)
            {
                throw;
            }

            return CTGetCashUpPaymentsListINFO;
        }


        /// <summary>
        /// Sets the Cashed Up flag with one raw SQL statement. This statement has no WHERE clause.
        /// </summary>
        public static void UpdateCashedUp()
        {
            try
            {
                using (var context = new FeroxDataContext())
                {
                    // Raw SQL refers to the table and column names, including the bracketed name
                    // with a space, not the mapped LINQ names.
                    context.ExecuteCommand("UPDATE Payment SET [Cashed Up] = 1 ");
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes IsRconciled into the Reconciled column with raw SQL. The integer is concatenated
        /// into the command text, and the statement has no WHERE clause.
        /// </summary>
        public static void UpdateReconciled(int ID, int IsRconciled)
        {
            try
            {
                using (var context = new FeroxDataContext())
                {
                    context.ExecuteCommand("UPDATE Payment SET Reconciled = " + IsRconciled + " ");
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Net cash from not-yet-cashed-up payments of type "Cash". Returns 0 when nothing matches
        /// and also when any exception is thrown, because the catch is empty.
        /// </summary>
        public static double GetCashSalesCash()
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    // This list is fetched only to test whether any rows match. SQL SUM over no
                    // rows gives NULL, which LINQ to SQL cannot put into a non-nullable double, so
                    // it would throw.
                    List<double> CashSales = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cash).ToList();
                    // This runs a second query with the same filter. The total is Cash minus
                    // Change per row: rows of (20, 0) and (50, 5) sum to 65.
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }

        /// <summary>
        /// Net cash from not-yet-cashed-up "Cash" payments in the selected branches. An empty array
        /// applies no branch filter. Any failure returns 0.
        /// </summary>
        public static double GetCashSalesCashByBranch(string[] SelectedBranches)
        {
            double CurrentCashSales = 0;

            try
            {
                // The seed and combine rule match the list methods: OR from false for several
                // codes, AND from true for one code or none.
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(I => false) : PredicateBuilder.True<Payment>();

                foreach (string item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    else
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                }

                using (var context = new FeroxDataContext())
                {
                    // This runs only as an emptiness check before SUM, so the sum does not hit a
                    // NULL from an empty set.
                    List<double> CashSales = context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cash).ToList();
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }

        /// <summary>
        /// Net cash from "Cash" payments dated FromDate to ToDate inclusive, whether or not they
        /// are cashed up. Any failure returns 0.
        /// </summary>
        public static double GetCashSalesCash(DateTime FromDate, DateTime ToDate)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    // Emptiness check before SUM. The summing query repeats this filter and must
                    // be kept the same as it.
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cash).ToList();
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }

        /// <summary>
        /// Like the date-range cash total, but only for one cash drawer. Drawer names are matched
        /// case-insensitively by upper-casing both sides.
        /// </summary>
        public static double GetCashSalesCash(DateTime FromDate, DateTime ToDate,string CashDrawer)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    // Upper-casing both sides makes "till1" and "TILL1" match. The filter here
                    // must match the summing query below.
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.Cash).ToList();
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }


        /// <summary>
        /// Net cash taken against "PeerFin Settlement" and "Lay-by Payment" rows for one drawer in
        /// the inclusive date range. Any failure returns 0.
        /// </summary>
        public static double GetPeerFinCash(DateTime FromDate, DateTime ToDate,string CashDrawer)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    // The two payment types are ORed together inside parentheses. Without them the
                    // && would bind tighter and break the date and drawer limits.
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                                        (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                                                        && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.Cash).ToList();

                    // Change is subtracted here as with cash sales: 100 tendered with 10 change
                    // counts as 90.
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                            (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                                            && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }

        /// <summary>
        /// Card total for settlement and lay-by rows for one drawer in the date range. Change is
        /// not subtracted; only the cash totals do that.
        /// </summary>
        public static double GetPeerFinCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                                        (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                                                        && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.CreditCard).ToList();

                    // This only runs when rows exist, so SUM never returns NULL into a double.
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                            (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                                            && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.CreditCard).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }

        /// <summary>
        /// Bank transfer total for settlement and lay-by rows for one drawer in the date range,
        /// taken as stored.
        /// </summary>
        public static double GetPeerFinBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                                        (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                                                        && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.BankTransfer).ToList();

                    // The emptiness check above guards this SUM. Both queries must keep the same
                    // filter.
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                            (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                                            && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.BankTransfer).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }


        /// <summary>
        /// Net settlement and lay-by cash in the inclusive date range across all drawers.
        /// </summary>
        public static double GetPeerFinCash(DateTime FromDate, DateTime ToDate)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash).ToList();
                    // Cash minus Change per row, summed only when at least one row matched.
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }

        /// <summary>
        /// Card total for settlement and lay-by rows in the date range across all drawers. Any
        /// failure returns 0.
        /// </summary>
        public static double GetPeerFinCreditCard(DateTime FromDate, DateTime ToDate)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).ToList();
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }

        /// <summary>
        /// Bank transfer total for settlement and lay-by rows in the date range across all drawers.
        /// Any failure returns 0.
        /// </summary>
        public static double GetPeerFinBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    List<double> CashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }


        /// <summary>
        /// Net settlement and lay-by cash from payments not yet cashed up, with no date or drawer
        /// limit.
        /// </summary>
        public static double GetPeerFinCash()
        {
            double CurrentCashSales = 0;
            try
            {
                using (var context = new FeroxDataContext())
                {
                    List<double> CashSales = context.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash).ToList();
                    // The emptiness check avoids a NULL SUM. The total nets change off cash, as in
                    // the other cash totals.
                    if (CashSales.Count > 0)
                        CurrentCashSales = context.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                }

            }
            catch (Exception)
            { }

            return CurrentCashSales;
        }
    }
}
