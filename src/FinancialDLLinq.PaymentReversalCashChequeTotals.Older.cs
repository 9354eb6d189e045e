/*
 * Computes tender totals from the Payments table: the bank-transfer part of gift-card sales, and
 * the cash, cheque and credit-card parts of payment reversals. Each method opens its own
 * MelvinixDataContext, filters rows, sums one amount column and returns a double. Rows are picked
 * either by not-yet-cashed-up state or by an inclusive PaymentDate range, and some overloads also
 * narrow to one cash drawer or a set of branch codes. Branch overloads first build a predicate
 * expression from the branch array and apply it before the other filters. The methods share no
 * state, so they can be called in any order.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        #region GetGiftcardSalesBankTransferByBranch
        /// <summary>
        /// Totals the bank-transfer part of gift-card sales that are not yet cashed up, for the
        /// selected branches. Any exception reaches the caller, so 0 means only that there are no
        /// sales.
        /// </summary>
        public static double GetGiftcardSalesBankTransferByBranch(string[] SelectedBranches)
        {
            // Starting value, returned unchanged when no row passes the filters.
            double BankTransfer = 0;
            try
            {
                // A null SelectedBranches throws here, before any database work. An empty array
                // skips the loop, so the starting predicate is used with no branch condition
                // added.
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string i in SelectedBranches)
                {
                    // With more than one branch, each branch is joined with Or onto a starting
                    // False predicate. With exactly one branch, it is joined with And, so only that
                    // branch's rows are kept.
                    if (SelectedBranches.Length > 1) { predicate = predicate.Or(I => I.BranchCode == i.ToString()); }
                    else { predicate = predicate.And(I => I.BranchCode == i.ToString()); }
                }
                // The context is disposed when this block ends, so both queries must run to
                // completion inside it; ToList and Sum each execute at once.
                using (var context = new MelvinixDataContext())
                {

                    // This first query only tells whether any row matches. In LINQ to SQL, Sum
                    // over no rows makes SQL SUM return NULL, which cannot become a plain double,
                    // so the total is asked for only when rows exist.
                    var Results = context.Payments.Where(predicate).
                                        Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale").
                                        Select(PMT => (double)PMT.BankTransfer).
                                        ToList();
                    if (Results.Count > 0)
                    {
                        // Second round trip with the same filters, now summed in SQL. Rows added
                        // between the two queries are included in the total.
                        BankTransfer = context.Payments.
                                    Where(predicate).
                                    Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale").
                                    Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }

            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace kept, so the
                // caller sees the original database or query error.
                throw;
            }
            return BankTransfer;
        }
        #endregion
        #region GetGiftcardSalesBankTransfer
        /// <summary>
        /// Totals the bank-transfer part of gift-card sales whose PaymentDate falls within FromDate
        /// to ToDate. Both ends are inclusive, and cash-up state is ignored. Any exception reaches
        /// the caller.
        /// </summary>
        public static double GetGiftcardSalesBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            // Stays 0 when no gift-card sale falls in the range.
            double BankTransfer = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    // Both ends use >= and <=. If ToDate holds midnight of the last wanted day,
                    // payments made later that day fall outside the range.
                    var Results = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (Results.Count > 0)
                    {
                        // Same filter as the check query above, so the sum covers exactly the rows
                        // that were counted.
                        BankTransfer = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return BankTransfer;
        }
        #endregion
        #region GetGiftcardSalesBankTransfer By CashDrawer
        /// <summary>
        /// Gift-card bank-transfer total over an inclusive PaymentDate range for one cash drawer,
        /// ignoring cash-up state. Any exception reaches the caller.
        /// </summary>
        public static double GetGiftcardSalesBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double BankTransfer = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    // Both sides are upper-cased so the drawer name matches regardless of letter
                    // case. A null CashDrawer argument throws before the query runs, and the
                    // error reaches the caller.
                    var Results = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (Results.Count > 0)
                    {
                        // Repeats the drawer filter exactly; changing one query without the other
                        // would let the count and the sum disagree.
                        BankTransfer = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return BankTransfer;
        }
        #endregion
        #region GetGiftcardSalesBankTransferByBranch
        /// <summary>
        /// Gift-card bank-transfer total over an inclusive PaymentDate range, limited to the given
        /// branch codes, ignoring cash-up state. Any exception reaches the caller, and 0 means no
        /// matching rows.
        /// </summary>
        public static double GetGiftcardSalesBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double BankTransfer = 0;
            try
            {
                // Same branch predicate as the undated overload. For example, with two branches
                // the result is False Or branch one Or branch two, so a row passes if it matches
                // either code.
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string i in SelectedBranches)
                {
                    // From C# 5 on, each foreach pass has its own i, so each lambda keeps its own
                    // branch code rather than the last one.
                    if (SelectedBranches.Length > 1) { predicate = predicate.Or(I => I.BranchCode == i.ToString()); }
                    else { predicate = predicate.And(I => I.BranchCode == i.ToString()); }
                }
                using (var context = new MelvinixDataContext())
                {

                    // The branch predicate comes first and the date and type filter after it. Both
                    // Where calls are combined with And in the generated SQL.
                    var Results = context.Payments.Where(predicate).
                                        Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").
                                        Select(PMT => (double)PMT.BankTransfer).
                                        ToList();
                    if (Results.Count > 0)
                    {
                        BankTransfer = context.Payments.
                                    Where(predicate).
                                    Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").
                                    Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return BankTransfer;
        }
        #endregion
        #region GetPaymentReversalCash
        /// <summary>
        /// Totals net cash on reversal payments that are not yet cashed up, across all branches.
        /// Any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCash()
        {
            // Net cash is returned, so the total can be negative when change exceeds cash on the
            // matched rows.
            double Cash = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    // Contains becomes a SQL LIKE with wildcards on both sides, so any
                    // Payment_Type holding the text Payment Reversal anywhere matches, not only an
                    // exact value.
                    var Results = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cash).ToList();
                    if (Results.Count > 0)
                    {
                        // Each row adds Cash minus Change. For example, Cash 50 with Change 20
                        // adds 30, and two such rows give 60.
                        Cash = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cash;
        }
        #endregion
        #region GetPaymentReversalCashByBranch
        /// <summary>
        /// Net cash on payment reversals not yet cashed up, limited to the given branch codes. Any
        /// exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCashByBranch(string[] SelectedBranches)
        {
            double Cash = 0;
            try
            {
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string i in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1) { predicate = predicate.Or(I => I.BranchCode == i.ToString()); }
                    else { predicate = predicate.And(I => I.BranchCode == i.ToString()); }
                }
                using (var context = new MelvinixDataContext())
                {
                    // The check projects only Cash while the total below uses Cash minus Change.
                    // The check only counts rows, so its projection does not change the result.
                    var Results = context.Payments.Where(predicate).
                                        Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).
                                        Select(PMT => (double)PMT.Cash).
                                        ToList();
                    if (Results.Count > 0)
                    {
                        // The branch predicate is reused unchanged for the sum, so both queries
                        // cover the same branches.
                        Cash = context.Payments.
                                    Where(predicate).
                                    Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).
                                    Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cash;
        }
        #endregion
        #region GetPaymentReversalCash
        /// <summary>
        /// Net cash on payment reversals in an inclusive PaymentDate range, across all branches and
        /// ignoring cash-up state. Any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCash(DateTime FromDate, DateTime ToDate)
        {
            double Cash = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    var Results = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cash).ToList();
                    if (Results.Count > 0)
                    {
                        // The net is worked out per row before summing. For example, rows of 100
                        // minus 0 and 40 minus 15 give 125.
                        Cash = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cash;
        }
        #endregion
        #region GetPaymentReversalCash By CashDrawer
        /// <summary>
        /// Net cash on payment reversals in an inclusive date range for one cash drawer. Cash-up
        /// state is ignored, and any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double Cash = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    // The drawer is matched by upper-casing both sides, so differently cased
                    // drawer names still match. A null CashDrawer fails before the query runs.
                    var Results = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.Cash).ToList();
                    if (Results.Count > 0)
                    {
                        Cash = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cash;
        }
        #endregion
        #region GetPaymentReversalCashByBranch
        /// <summary>
        /// Net cash on payment reversals in an inclusive date range, limited to the given branch
        /// codes. Cash-up state is ignored, and any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double Cash = 0;
            try
            {
                // A single branch starts from True and is added with And, so only that code
                // passes; two or more start from False and are added with Or.
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string i in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1) { predicate = predicate.Or(I => I.BranchCode == i.ToString()); }
                    else { predicate = predicate.And(I => I.BranchCode == i.ToString()); }
                }
                using (var context = new MelvinixDataContext())
                {

                    var Results = context.Payments.Where(predicate).
                                        Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).
                                        Select(PMT => (double)PMT.Cash).
                                        ToList();
                    if (Results.Count > 0)
                    {
                        // Cash minus Change is summed per row in SQL, as in the other
                        // reversal-cash methods.
                        Cash = context.Payments.
                                    Where(predicate).
                                    Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).
                                    Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cash;
        }
        #endregion
        #region GetPaymentReversalCheque
        /// <summary>
        /// Cheque total on payment reversals not yet cashed up, across all branches. Any exception
        /// reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCheque()
        {
            double Cheque = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    // Uses the same reversal filter as the cash and credit-card methods, so only
                    // the summed column differs among them.
                    var Results = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cheque).ToList();
                    if (Results.Count > 0)
                    {
                        // The cheque amount is summed as stored, with no change taken away, unlike
                        // the cash totals.
                        Cheque = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cheque;
        }
        #endregion
        #region GetPaymentReversalChequeByBranch
        /// <summary>
        /// Cheque total on payment reversals not yet cashed up, limited to the given branch codes.
        /// Any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalChequeByBranch(string[] SelectedBranches)
        {
            double Cheque = 0;
            try
            {
                // A null array throws here. An empty array adds no branch condition at all.
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string i in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1) { predicate = predicate.Or(I => I.BranchCode == i.ToString()); }
                    else { predicate = predicate.And(I => I.BranchCode == i.ToString()); }
                }
                using (var context = new MelvinixDataContext())
                {
                    var Results = context.Payments.Where(predicate).
                                        Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).
                                        Select(PMT => (double)PMT.Cheque).
                                        ToList();
                    if (Results.Count > 0)
                    {
                        // The check and the sum must keep the same filters so that a non-empty
                        // check always leads to a sum over rows.
                        Cheque = context.Payments.
                                    Where(predicate).
                                    Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).
                                    Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cheque;
        }
        #endregion
        #region GetPaymentReversalCheque
        /// <summary>
        /// Cheque total on payment reversals in an inclusive PaymentDate range, across all
        /// branches, ignoring cash-up state. Any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCheque(DateTime FromDate, DateTime ToDate)
        {
            double Cheque = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    // An empty result leaves Cheque at 0 and skips the Sum query.
                    var Results = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cheque).ToList();
                    if (Results.Count > 0)
                    {
                        Cheque = context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cheque;
        }
        #endregion
        #region GetPaymentReversalChequeByBranch
        /// <summary>
        /// Cheque total on payment reversals in an inclusive date range, limited to the given
        /// branch codes. Cash-up state is ignored, and any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double Cheque = 0;
            try
            {
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string i in SelectedBranches)
                {
                    // Each pass adds one branch code to the predicate. For example, an array of
                    // three codes gives False Or A Or B Or C.
                    if (SelectedBranches.Length > 1) { predicate = predicate.Or(I => I.BranchCode == i.ToString()); }
                    else { predicate = predicate.And(I => I.BranchCode == i.ToString()); }
                }
                using (var context = new MelvinixDataContext())
                {

                    // The date bounds are inclusive at both ends, as in the other dated overloads.
                    var Results = context.Payments.Where(predicate).
                                        Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).
                                        Select(PMT => (double)PMT.Cheque).
                                        ToList();
                    if (Results.Count > 0)
                    {
                        Cheque = context.Payments.
                                    Where(predicate).
                                    Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).
                                    Select(PMT => (double)PMT.Cheque).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return Cheque;
        }
        #endregion
        #region GetPaymentReversalCreditCard
        /// <summary>
        /// Totals the credit-card amounts on reversal payments that are not yet cashed up, across
        /// all branches. Any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCreditCard()
        {
            double CreditCard = 0;
            try
            {
                using (var context = new MelvinixDataContext())
                {
                    // Same row filter as the undated reversal cash and cheque methods. Only the
                    // CreditCard column is read.
                    var Results = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.CreditCard).ToList();
                    if (Results.Count > 0)
                    {
                        // The credit-card amount is summed as stored, with no change taken away.
                        CreditCard = context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
            return CreditCard;
        }
        #endregion
        #region GetPaymentReversalCreditCardByBranch
        /// <summary>
        /// Credit-card total on payment reversals not yet cashed up, limited to the given branch
        /// codes. Any exception reaches the caller.
        /// </summary>
        public static double GetPaymentReversalCreditCardByBranch(string[] SelectedBranches)
        {
            double CreditCard = 0;
            try
            {
                // With one branch the predicate becomes True And the branch test. With several it
                // becomes an Or chain that starts from False.
                Expression<Func<Payment, bool>> predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string i in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1) { predicate = predicate.Or(I => I.BranchCode == i.ToString()); }
                    else { predicate = predicate.And(I => I.BranchCode == i.ToString()); }
                }
                using (var context = new MelvinixDataContext())
                {
                    // This check exists only to avoid calling Sum on no rows, where SQL SUM would
                    // yield NULL.
                    var Results = context.Payments.Where(predicate).
                                        Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).
                                        Select(PMT => (double)PMT.CreditCard).
                                        ToList();
                    if (Results.Count > 0)
                    {
                        // The total is computed in SQL over the branch, cash-up and reversal
                        // filters together.
                        CreditCard = context.Payments.
                                    Where(predicate).
                                    Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).
                                    Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }

            catch (Exception)
            {
                // Rethrows the original exception unchanged. Nothing is logged or wrapped here.
                throw;
            }
            // When there are no matching rows, the initial 0 is returned; an error reaches the caller.
            return CreditCard;
        }
        #endregion
    }
}
