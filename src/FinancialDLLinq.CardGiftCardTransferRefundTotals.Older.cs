/*
 * Sums one payment column (credit card, voucher or bank transfer) over Payment rows whose
 * Payment_Type contains "REFUND" or "CASHOUT", and separately sums AmountDue over "eComm Payment"
 * rows. Each method opens its own MelvinixDataContext and filters either by rows not yet cashed up
 * or by an inclusive PaymentDate range. That filter can be narrowed further by a set of branch
 * codes or by one cash drawer, and the method returns the total as a double. The branch variants
 * build a PredicateBuilder expression before opening the context and apply it as a separate Where
 * ahead of the fixed filter. Every method runs its query twice: first into a list to learn whether
 * any row matches, then as a database Sum, so an empty match returns 0. No state is kept between
 * calls, and exceptions are rethrown to the caller.
 */
using EldaRia;
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        #region GetRefundsCreditCardByBranch

        /// <summary>
        /// Totals the credit card part of refunds and cash-outs that are not yet cashed up, limited
        /// by the branch predicate built below. Returns 0 when nothing matches; any error reaches
        /// the caller.
        /// </summary>
        public static double GetRefundsCreditCardByBranch(String[] SelectedBranches)
        {
            // Stays 0 unless the sum below runs, so an empty result gives 0; a failed query
            // throws.
            double dblAmountPaid = 0;

            // The catch only rethrows, so a failure while building the predicate, opening the
            // context or running either query reaches the caller as the original exception.
            try
            {
                // Starts from an always-false predicate for several branches and an always-true
                // one for a single branch, so each branch condition is combined onto it rather
                // than replacing it.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                //Pass in Array of Branches
                foreach (String Branch in SelectedBranches)
                {
                    //If more than branches was selected
                    if (SelectedBranches.Length > 1)
                    {
                        // Each pass ORs one more branch code onto the false seed. For {"A","B"}
                        // the filter becomes false OR BranchCode=="A" OR BranchCode=="B", which
                        // matches rows from either branch. With an empty array the loop body never
                        // runs and the true seed stands, so payments from every branch are summed.
                        // A null array throws at Length before the context is opened.
                        predicate = predicate.Or(I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        //If there is only 1 Branch
                        predicate = predicate.And(I => I.BranchCode == Branch.ToString());
                    }


                }

                // The context is created only after the predicate is complete and is disposed when
                // the using block ends. Both queries below run through this one context, and no
                // entity outlives the call.
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // The branch predicate and the fixed filter are separate Where calls, so a row
                    // must pass both. The fixed filter keeps uncashed rows whose type contains
                    // REFUND or CASHOUT anywhere in the string. Only the Count of this list is
                    // read afterwards.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(predicate)
                                    .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.CreditCard).ToList();

                    // The Sum is issued only when at least one row matched; otherwise
                    // dblAmountPaid keeps its initial 0.
                    if (lstAmountDue.Count > 0)
                    {
                        // Sends the same filtered query to the database a second time and lets it
                        // add up the CreditCard values. For example, two matching rows of 20.50
                        // and 9.50 give 30.
                        dblAmountPaid = context
                                        .Payments
                                        .Where(predicate)
                                        .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                        .Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsCreditCardByBranch

        #region GetRefundsCreditCard With Date

        /// <summary>
        /// Totals the credit card part of REFUND and CASHOUT payments whose PaymentDate lies
        /// between FromDate and ToDate inclusive. It covers all branches and does not check whether
        /// the rows are cashed up. It returns 0 when nothing matches.
        /// </summary>
        public static double GetRefundsCreditCard(DateTime FromDate, DateTime ToDate)
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {


                    // Both bounds are inclusive. If PaymentDate carries a time of day, a ToDate at
                    // midnight leaves out a refund made at 10:00 on that same day. A FromDate
                    // later than ToDate matches no row.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.CreditCard).ToList();

                    // With no matching row in the range, the Sum is skipped and the method returns
                    // 0.
                    if (lstAmountDue.Count > 0)
                    {
                        // Repeats the filter from the list query so the database computes the
                        // total over exactly the rows just counted.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.CreditCard).Sum();

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsCreditCard With Date

        #region GetRefundsCreditCard With Date

        /// <summary>
        /// Returns the same date-range credit card total, further limited to one cash drawer. The
        /// cashed-up state is not checked.
        /// </summary>
        public static double GetRefundsCreditCard(DateTime FromDate, DateTime ToDate, String CashDrawer)
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // Drawer names are compared after upper-casing both sides, so "till1" and
                    // "TILL1" select the same drawer. The date bounds are inclusive as in the
                    // overload without a drawer.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                                    .Select(PMT => (double)PMT.CreditCard).ToList();

                    // Guards the server-side Sum against an empty match, which would otherwise
                    // throw and reach the caller through the catch.
                    if (lstAmountDue.Count > 0)
                    {
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                                       .Select(PMT => (double)PMT.CreditCard).Sum();

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsCreditCard With Date

        #region GetRefundsCreditCardByBranch With Date

        /// <summary>
        /// Combines the branch filter of the branch-only credit card total with the inclusive date
        /// range. Cashed-up state is not checked here, and the method returns 0 when no row passes
        /// both filters.
        /// </summary>
        public static double GetRefundsCreditCardByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            double dblAmountPaid = 0;

            try
            {
                // A single code starts from true and ANDs that code, so only that branch is kept.
                // Two or more codes start from false and OR each one in. Zero codes keep the true
                // seed, so every branch in the date range is summed.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                //Pass in Array of Branches
                foreach (String Branch in SelectedBranches)
                {
                    //If more than branches was selected
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        //If there is only 1 Branch
                        predicate = predicate.And(I => I.BranchCode == Branch.ToString());
                    }


                }

                using (MelvinixDataContext context = new MelvinixDataContext())
                {


                    // A row must pass both the branch predicate and the date/type filter. This
                    // list only decides whether the Sum below runs.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(predicate)
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.CreditCard).ToList();

                    if (lstAmountDue.Count > 0)
                    {
                        // Sums CreditCard over the same rows in the database.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(predicate)
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsCreditCardByBranch With Date

        #region GetRefundsGiftCard

        /// <summary>
        /// Totals the Voucher column of REFUND and CASHOUT payments not yet cashed up, across all
        /// branches. It returns 0 when none match.
        /// </summary>
        public static double GetRefundsGiftCard()
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {


                    // Only the Count of this list is read. The values are fetched again through
                    // the Sum below.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.Voucher).ToList();

                    // If no uncashed refund or cash-out exists, the Sum is skipped and the result
                    // stays 0.
                    if (lstAmountDue.Count > 0)
                    {
                        // The database adds up Voucher over the matching rows. Rows with no
                        // voucher part still match but add nothing.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.Voucher).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsGiftCard

        #region GetRefundsGiftCardByBranch

        /// <summary>
        /// Returns the voucher total for uncashed refunds and cash-outs, limited to the given
        /// branch codes. The branch filter is built the same way as for the credit card branch
        /// total.
        /// </summary>
        public static double GetRefundsGiftCardByBranch(String[] SelectedBranches)
        {
            double dblAmountPaid = 0;

            try
            {
                // The seed depends on the number of codes, so one code is ANDed onto true and
                // several are ORed onto false. An empty array keeps true and applies no branch
                // limit.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                //Pass in Array of Branches
                foreach (String Branch in SelectedBranches)
                {
                    //If more than branches was selected
                    if (SelectedBranches.Length > 1)
                    {
                        // For three codes this yields false OR A OR B OR C, so a payment from any
                        // of the three is counted once.
                        predicate = predicate.Or(I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        //If there is only 1 Branch
                        predicate = predicate.And(I => I.BranchCode == Branch.ToString());
                    }


                }

                using (MelvinixDataContext context = new MelvinixDataContext())
                {


                    // The branch predicate and the uncashed refund/cash-out filter are ANDed by
                    // being chained as two Where calls.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(predicate)
                                    .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.Voucher).ToList();

                    // The Sum runs only after at least one voucher row matched.
                    if (lstAmountDue.Count > 0)
                    {
                        dblAmountPaid = context
                                       .Payments
                                       .Where(predicate)
                                       .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.Voucher).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsGiftCardByBranch

        #region GetRefundsGiftCard With Dates

        /// <summary>
        /// Totals Voucher for refunds and cash-outs with PaymentDate inside the inclusive range. It
        /// includes rows whether or not they are cashed up, across all branches.
        /// </summary>
        public static double GetRefundsGiftCard(DateTime FromDate, DateTime ToDate)
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {


                    // A FromDate later than ToDate matches no row, so the method returns 0 without
                    // running the Sum.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.Voucher).ToList();

                    if (lstAmountDue.Count > 0)
                    {
                        // Sums Voucher in the database over the same date-range rows.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.Voucher).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsGiftCard With Dates

        #region GetRefundsGiftCardByBranch With Dates

        /// <summary>
        /// Returns the voucher total, combining the branch filter with the inclusive date range.
        /// Cashed-up state is ignored.
        /// </summary>
        public static double GetRefundsGiftCardByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            double dblAmountPaid = 0;

            try
            {

                // More than one code starts from false so that the ORs below widen the match. One
                // code starts from true so that the AND narrows it to that branch.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                //Pass in Array of Branches
                foreach (String Branch in SelectedBranches)
                {
                    //If more than branches was selected
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        //If there is only 1 Branch
                        predicate = predicate.And(I => I.BranchCode == Branch.ToString());
                    }


                }


                using (MelvinixDataContext context = new MelvinixDataContext())
                {


                    // Both Where clauses must hold. This list only tells whether the Sum below
                    // should run.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(predicate)
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.Voucher).ToList();

                    if (lstAmountDue.Count > 0)
                    {
                        // Sums Voucher over rows that pass both the branch and date filters.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(predicate)
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.Voucher).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsGiftCardByBranch With Dates

        #region GetRefundsBankTransfer

        /// <summary>
        /// Totals the bank transfer part of refunds and cash-outs not yet cashed up, over all
        /// branches. It returns 0 when none match.
        /// </summary>
        public static double GetRefundsBankTransfer()
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // Uses the same uncashed REFUND/CASHOUT filter as the credit card and voucher
                    // totals, reading BankTransfer instead.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.BankTransfer).ToList();

                    // With no uncashed refund or cash-out rows, the result stays 0.
                    if (lstAmountDue.Count > 0)
                    {
                        // The database sums BankTransfer. Rows whose bank transfer part is zero
                        // still match and add nothing.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsBankTransfer

        #region GetRefundsBankTransferByBranch

        /// <summary>
        /// Returns the bank transfer total for uncashed refunds and cash-outs in the given
        /// branches. An empty array means all branches.
        /// </summary>
        public static double GetRefundsBankTransferByBranch(String[] SelectedBranches)
        {
            double dblAmountPaid = 0;

            try
            {
                // One code gives true AND that code; several give false OR each code. A null array
                // throws here, and the exception is rethrown.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                //Pass in Array of Branches
                foreach (String Branch in SelectedBranches)
                {
                    //If more than branches was selected
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        //If there is only 1 Branch
                        predicate = predicate.And(I => I.BranchCode == Branch.ToString());
                    }


                }
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // The branch predicate comes first and the uncashed refund/cash-out filter
                    // second; a row must satisfy both.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(predicate)
                                    .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.BankTransfer).ToList();

                    // The Sum is issued only when the list shows at least one match.
                    if (lstAmountDue.Count > 0)
                    {

                        dblAmountPaid = context
                                       .Payments
                                       .Where(predicate)
                                       .Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsBankTransferByBranch

        #region GetRefundsBankTransfer with dates

        /// <summary>
        /// Totals BankTransfer for refunds and cash-outs within the inclusive date range. It covers
        /// all branches and ignores cashed-up state.
        /// </summary>
        public static double GetRefundsBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // Both dates are inclusive bounds on PaymentDate. Only the Count of this list
                    // is used.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.BankTransfer).ToList();

                    if (lstAmountDue.Count > 0)
                    {
                        // Repeats the date-range filter so the database sums exactly the rows just
                        // counted.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsBankTransfer with dates

        #region GetRefundsBankTransfer with dates

        /// <summary>
        /// Returns the date-range bank transfer total for a single cash drawer.
        /// </summary>
        public static double GetRefundsBankTransfer(DateTime FromDate, DateTime ToDate, String CashDrawer)
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // The drawer is matched after upper-casing both the column and the argument,
                    // so differences in letter case do not split one drawer's total.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                                    .Select(PMT => (double)PMT.BankTransfer).ToList();

                    // If the drawer had no refunds or cash-outs in the range, the method returns
                    // 0.
                    if (lstAmountDue.Count > 0)
                    {
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper())
                                       .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsBankTransfer with dates

        #region GetRefundsBankTransferByBranch with dates

        /// <summary>
        /// Returns the bank transfer total, combining the branch filter with the inclusive date
        /// range.
        /// </summary>
        public static double GetRefundsBankTransferByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            double dblAmountPaid = 0;

            try
            {
                // An empty branch array leaves the true seed, so this overload then behaves like
                // the date-only bank transfer total.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                //Pass in Array of Branches
                foreach (String Branch in SelectedBranches)
                {
                    //If more than branches was selected
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        //If there is only 1 Branch
                        predicate = predicate.And(I => I.BranchCode == Branch.ToString());
                    }


                }

                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // The branch and date/type conditions are separate Where calls and are
                    // therefore ANDed.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(predicate)
                                    .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                    .Select(PMT => (double)PMT.BankTransfer).ToList();

                    if (lstAmountDue.Count > 0)
                    {
                        // Sums BankTransfer in the database over rows passing both filters.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(predicate)
                                       .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")))
                                       .Select(PMT => (double)PMT.BankTransfer).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetRefundsBankTransferByBranch with dates

        #region GetInternetSales

        /// <summary>
        /// Totals AmountDue over payments not yet cashed up whose Payment_Type equals "eComm
        /// Payment", across all branches. It returns 0 when none match.
        /// </summary>
        public static double GetInternetSales()
        {
            double dblAmountPaid = 0;

            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // This test is exact equality rather than a substring check, so a type with
                    // extra words is not counted. The column summed is AmountDue rather than a
                    // tender column.
                    List<double> lstAmountDue = context
                                    .Payments
                                    .Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment")
                                    .Select(PMT => (double)PMT.AmountDue).ToList();

                    // With no uncashed eComm payments, the Sum is skipped and 0 is returned.
                    if (lstAmountDue.Count > 0)
                    {
                        // The database adds up AmountDue over the same uncashed eComm rows that
                        // were counted above.
                        dblAmountPaid = context
                                       .Payments
                                       .Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment")
                                       .Select(PMT => (double)PMT.AmountDue).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return dblAmountPaid;
        }

        #endregion GetInternetSales
    }
}
