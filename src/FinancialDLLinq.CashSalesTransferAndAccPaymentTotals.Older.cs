/*
 * Totals parts of the Payments table for cash-up figures: bank transfers on cash sales, and the
 * net cash, cheque and card amounts on account payments and deposits. Each method opens its own
 * MelvinixDataContext, applies an optional branch predicate built with PredicateBuilder plus row
 * filters, queries once to see whether any row matches, and only then runs a second query to Sum,
 * so an empty match returns 0. Overloads without dates take only rows not yet cashed up, while the
 * date overloads use an inclusive range and ignore that flag. The methods share no state and need
 * no call order; some rethrow failures and others swallow them and return 0.
 */
using System;
using System.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        #region Payments
        /// <summary>
        /// Sums BankTransfer on "Cash" payments not yet cashed up, limited to the given branches. A
        /// null array throws at the Length test, and the exception reaches the caller.
        /// </summary>
        public static double GetCashSalesBankTransferByBranch(string[] SelectedBranches)
        {
            // Stays 0 unless the existence check below finds at least one matching row.
            double CashSalesBankTransfer = 0;
            try
            {
                // The filter starts as always-true, or always-false when several branches are given.
                // With exactly one branch it is ANDed with that branch code. With several branches
                // each is ORed onto the always-false start. With
                // an empty array nothing is added and every branch is counted.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                // Each foreach pass captures its own item, so every added clause compares against
                // a different code; for ["A","B"] the filter becomes false OR code=="A" OR
                // code=="B".
                foreach (var item in SelectedBranches)
                {
                    // SelectedBranches.Length is the same on every pass, so one call only ever
                    // uses Or or only And, never a mix of the two.
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    { predicate = predicate.And(I => I.BranchCode == item.ToString()); }
                }

                // The context is created for this call and disposed when the block ends, so
                // nothing from the query carries over to the next call.
                using (var cont = new MelvinixDataContext())
                {
                    // The first query loads every matching value just to test that at least one
                    // exists; Sum runs as a separate second query only when it does, so an empty
                    // match leaves the result at 0 rather than summing nothing.
                    if (cont.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash")
                        .Select(PMT => (double)PMT.BankTransfer).ToList().Count > 0)
                    {
                        CashSalesBankTransfer = cont.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash")
                            .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            { throw; }

            // Any failure, such as a lost connection, is passed on to the caller by the catch
            // above, so 0 here means no payments.
            return CashSalesBankTransfer;
        }

        /// <summary>
        /// Date-range overload: both bounds are inclusive and Cashed_Up is not tested, so cash
        /// payments that are already cashed up but fall in the range are counted too. Failures are
        /// rethrown.
        /// </summary>
        public static double GetCashSalesBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            double CashSalesBankTransfer = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    if (cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                         .Select(PMT => (double)PMT.BankTransfer).ToList().Count > 0)
                    {
                        CashSalesBankTransfer = cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                            .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            { throw; }

            return CashSalesBankTransfer;
        }
        /// <summary>
        /// Adds a cash-drawer filter to the date-range total; both sides are upper-cased before
        /// comparing, so "a" and "A" select the same rows.
        /// </summary>
        public static double GetCashSalesBankTransfer(DateTime FromDate, DateTime ToDate, String CashDrawer)
        {
            double CashSalesBankTransfer = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    if (cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                         .Select(PMT => (double)PMT.BankTransfer).ToList().Count > 0)
                    {
                        CashSalesBankTransfer = cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                            .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            // Unlike the two overloads above, this method swallows any exception, so 0 comes back
            // both when nothing matches and when the query fails.
            return CashSalesBankTransfer;
        }
        /// <summary>
        /// Branch filter combined with the inclusive date range; like the other date overloads it
        /// ignores Cashed_Up, and failures are rethrown.
        /// </summary>
        public static double GetCashSalesBankTransferByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            double CashSalesBankTransfer = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    { predicate = predicate.And(I => I.BranchCode == item.ToString()); }
                }

                using (var cont = new MelvinixDataContext())
                {
                    // The branch predicate and the date and type filter sit in separate Where
                    // calls, so a row must pass both.
                    if (cont.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                        .Select(PMT => (double)PMT.BankTransfer).ToList().Count > 0)
                    {
                        CashSalesBankTransfer = cont.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                            .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            { throw; }

            return CashSalesBankTransfer;
        }

        /// <summary>
        /// Net cash on account payments and deposits not yet cashed up: each row adds Cash minus
        /// Change, so a row with Cash 50 and Change 7.5 adds 42.5.
        /// </summary>
        public static double GetAccPaymentsCash()
        {
            double AccPaymentsCash = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    // The existence check selects only Cash, while the total below subtracts
                    // Change; both use the same row filter, so the check only decides whether Sum
                    // runs.
                    var accpay1c = cont.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCash = (double)cont.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            // Any exception is swallowed above, so a failed query also yields 0 here.
            return AccPaymentsCash;
        }

        /// <summary>
        /// Branch-limited form of the net cash total, using the same Cash minus Change rule and the
        /// same branch filter rules as the first method; a null array ends in the swallowed catch
        /// and returns 0.
        /// </summary>
        public static double GetAccPaymentsCashByBranch(string[] SelectedBranches)
        {
            double AccPaymentsCash = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    { predicate = predicate.And(I => I.BranchCode == item.ToString()); }
                }

                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash).ToList();
                    if (accpay1c.Count > 0)
                    {
                        // The predicate is applied again here because the existence check and the
                        // sum are two separate database queries.
                        AccPaymentsCash = (double)cont.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCash;
        }

        /// <summary>
        /// Net cash for account payments and deposits with PaymentDate inside the inclusive range,
        /// whatever their Cashed_Up state.
        /// </summary>
        public static double GetAccPaymentsCash(DateTime FromDate, DateTime ToDate)
        {
            double AccPaymentsCash = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCash = (double)cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCash;
        }
        /// <summary>
        /// Date-range net cash limited to one drawer, matched case-insensitively by upper-casing
        /// both sides.
        /// </summary>
        public static double GetAccPaymentsCash(DateTime FromDate, DateTime ToDate, String CashDrawer)
        {
            double AccPaymentsCash = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                            .Select(PMT => (double)PMT.Cash).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCash = (double)cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                            .Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCash;
        }

        /// <summary>
        /// Net cash for the chosen branches within the date range; a failure while building the
        /// predicate or running either query returns 0.
        /// </summary>
        public static double GetAccPaymentsCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double AccPaymentsCash = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    { predicate = predicate.And(I => I.BranchCode == item.ToString()); }
                }

                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCash = (double)cont.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCash;
        }
        /// <summary>
        /// Sums Cheque on account payments and deposits not yet cashed up. No change is deducted,
        /// unlike the cash totals, and this overload rethrows failures while the other cheque
        /// overloads return 0.
        /// </summary>
        public static double GetAccPaymentsCheque()
        {
            double AccPaymentsCheque = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCheque = (double)cont.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            { throw; }

            return AccPaymentsCheque;
        }

        /// <summary>
        /// Branch-limited cheque total for rows not yet cashed up; exceptions, including a null
        /// array, are swallowed and give 0.
        /// </summary>
        public static double GetAccPaymentsChequeByBranch(string[] SelectedBranches)
        {
            double AccPaymentsCheque = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    { predicate = predicate.And(I => I.BranchCode == item.ToString()); }
                }
                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCheque = (double)cont.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCheque;
        }

        /// <summary>
        /// Cheque total over the inclusive date range, without the Cashed_Up test.
        /// </summary>
        public static double GetAccPaymentsCheque(DateTime FromDate, DateTime ToDate)
        {
            double AccPaymentsCheque = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCheque = (double)cont.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCheque;
        }

        /// <summary>
        /// Cheque total for the chosen branches within the date range; an empty array counts every
        /// branch.
        /// </summary>
        public static double GetAccPaymentsChequeByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            double AccPaymentsCheque = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    { predicate = predicate.And(I => I.BranchCode == item.ToString()); }
                }
                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).ToList();
                    if (accpay1c.Count > 0)
                    {
                        AccPaymentsCheque = (double)cont.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCheque;
        }
        /// <summary>
        /// Totals card amounts on account payments and deposits not yet cashed up. It
        /// returns 0 both on failure and when no rows match.
        /// </summary>
        public static double GetAccPaymentsCreditCard()
        {
            double AccPaymentsCreditCard = 0;
            try
            {
                using (var cont = new MelvinixDataContext())
                {
                    var accpay1c = cont.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.CreditCard).ToList();
                    if (accpay1c.Count > 0)
                    {
                        // Card amounts are summed as stored, with no Change deducted.
                        AccPaymentsCreditCard = (double)cont.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                            .Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception)
            { }

            return AccPaymentsCreditCard;
        }
        #endregion
    }
}
