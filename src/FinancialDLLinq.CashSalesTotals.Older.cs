/*
 * Computes payment totals for cash-up style reports by querying the Payments table through a new
 * MelvinixDataContext on each call and returning a double. Each method first loads the matching
 * values into a list and runs the summing query only when that list has entries, so no matching
 * rows gives 0. Variants without dates keep only rows whose Cashed_Up flag is false. Dated
 * variants instead take PaymentDate between FromDate and ToDate, inclusive, and ignore that flag.
 * ByBranch variants build a branch predicate with PredicateBuilder and apply it before the other
 * filters, one overload narrows by cash drawer, and only the two loyalty methods round their
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Returns the total loyalty on "Acc Payment" rows not yet cashed up, across all branches.
        /// It returns 0 when no row has positive loyalty; any exception reaches the caller.
        /// </summary>
        public static double GetLoyaltyAcc()
        {
            double retValue = 0.0;
            try
            {
                // The context is created per call and disposed by the using block, and both the
                // check query and the summing query use it; nothing carries over between calls.
                using (var db = new MelvinixDataContext())
                {
                    // This list only tests whether any unsettled account payment has positive
                    // loyalty; its values are used for nothing but the Count check.
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0
                                         select (double)(PMT.Loyalty)).ToList<double>();
                    // The summing query drops the Loyalty > 0 filter, so once one positive row
                    // exists every matching row counts, including zero or negative ones. Example:
                    // loyalties 5 and -2 give a one-item list and a sum of 3, while loyalties 0
                    // and -2 give an empty list and a result of 0.
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment" select (double)(PMT.Loyalty)).Sum();
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace, so this
                // catch leaves what the caller sees unchanged.
                throw;
            }
            // Math.Round to two places uses the default midpoint-to-even mode; for example,
            // 12.3456 becomes 12.35.
            return Math.Round(retValue, 2);
        }

        /// <summary>
        /// Branch-filtered form of the loyalty total: the same unsettled "Acc Payment" rows,
        /// limited to BranchCode values in SelectedBranches and rounded the same way.
        /// </summary>
        public static double GetLoyaltyAccByBranch(string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                // The predicate starts as true, or as false when several branches are ORed. With an
                // empty SelectedBranches array no clause is
                // added, so every branch is counted. A null array throws inside the try, and
                // the error reaches the caller.
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                // With one code, the loop ANDs it onto true, giving BranchCode == code. With
                // several, it ORs each one onto false; for example, {"A","B"} yields false OR
                // BranchCode=="A" OR BranchCode=="B". Each lambda captures its own branchcode,
                // because C# gives a foreach variable a fresh binding on each pass.
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                // The predicate is only an expression tree at this point; it is applied when
                // ToList and Sum enumerate the queries below.
                using (var db = new MelvinixDataContext())
                {
                    // Where(predicatePayment) is applied to the table first and the query-syntax
                    // filters are combined with it, so a row must match a selected branch and also
                    // the payment conditions.
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0
                                         select (double)(PMT.Loyalty)).ToList<double>();
                    // As in GetLoyaltyAcc, the second query omits Loyalty > 0 and, once the check
                    // passes, sums every unsettled account payment in the selected branches.
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment" select (double)(PMT.Loyalty)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // Rounded like GetLoyaltyAcc; the cash, cheque, card, voucher and bank transfer totals
            // below are returned unrounded.
            return Math.Round(retValue, 2);
        }

        /// <summary>
        /// Net cash taken in the date range for the selected branches: the sum of Cash minus Change
        /// over "Cash" type payments, whether cashed up or not.
        /// </summary>
        public static double GetCashSalesCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                // The predicate is built the same way as in GetLoyaltyAccByBranch, including the
                // empty-array case that leaves it as plain true.
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                using (var db = new MelvinixDataContext())
                {
                    // The existence check reads only the Cash column. Both date bounds are
                    // inclusive and compare the full DateTime, so a ToDate set to midnight leaves
                    // out payments stamped later that day if PaymentDate carries a time.
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Cash)).ToList<double>();
                    // Each row contributes Cash minus Change. Example: Cash 50 with Change 7.5,
                    // plus Cash 20 with Change 0, gives 42.5 + 20 = 62.5.
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)(PMT.Cash) - (double)(PMT.Change)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Cheque portion of all unsettled "Cash" type payments across every branch; the cheque,
        /// card, voucher and bank transfer methods each read a different column of these same
        /// "Cash" type rows.
        /// </summary>
        public static double GetCashSalesCheque()
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // With no unsettled "Cash" rows the list is empty, and the method returns the
                    // initial 0 without running the Sum query.
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Cheque)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.Cheque)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Cheque total over unsettled "Cash" payments limited to the branches in SelectedBranches;
        /// a one-element array filters on that single branch code.
        /// </summary>
        public static double GetCashSalesChequeByBranch(string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                // The seed matters: an OR chain started from true would let every row through, and
                // an AND chain started from false would let none through.
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                using (var db = new MelvinixDataContext())
                {
                    // Rows must pass both the branch predicate and the unsettled, "Cash" type
                    // conditions before their Cheque values are read.
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Cheque)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.Cheque)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Cheque total for "Cash" payments dated FromDate through ToDate in every branch; settled
        /// and unsettled rows are both counted because Cashed_Up is not tested.
        /// </summary>
        public static double GetCashSalesCheque(DateTime FromDate, DateTime ToDate)
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // If FromDate is later than ToDate, no row can satisfy both bounds, so the
                    // list is empty and 0 is returned.
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Cheque)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)(PMT.Cheque)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Date-ranged, branch-limited cheque total that combines the predicate loop with the
        /// inclusive date filter.
        /// </summary>
        public static double GetCashSalesChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                // One code in SelectedBranches gives true AND BranchCode==code; three codes give
                // false OR each of the three comparisons.
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                using (var db = new MelvinixDataContext())
                {
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Cheque)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)(PMT.Cheque)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Card amount on "Cash" type payments not yet cashed up, all branches. It returns 0 on no
        /// rows; any exception reaches the caller.
        /// </summary>
        public static double GetCashSalesCreditCard()
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // The existence test and the Sum use the same filter here, so the Count check
                    // serves only to skip summing an empty set.
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.CreditCard)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.CreditCard)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Card total over unsettled "Cash" payments in the selected branches.
        /// </summary>
        public static double GetCashSalesCreditCardByBranch(string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                using (var db = new MelvinixDataContext())
                {
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.CreditCard)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.CreditCard)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Card total for "Cash" payments in the inclusive date range across all branches, counted
        /// whatever their Cashed_Up value.
        /// </summary>
        public static double GetCashSalesCreditCard(DateTime FromDate, DateTime ToDate)
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.CreditCard)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)(PMT.CreditCard)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Card total for one cash drawer within the date range, across all branches.
        /// </summary>
        public static double GetCashSalesCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // The drawer match upper-cases both sides, so "till1" and "TILL1" select the
                    // same rows.
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()
                                         select (double)(PMT.CreditCard)).ToList<double>();
                    // The drawer condition is repeated in the summing query; changing one copy
                    // without the other would make the Count check and the Sum disagree.
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper() select (double)(PMT.CreditCard)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Card total for the selected branches over the inclusive date range.
        /// </summary>
        public static double GetCashSalesCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                using (var db = new MelvinixDataContext())
                {
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.CreditCard)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)(PMT.CreditCard)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Sums the Voucher column of unsettled "Cash" payments in every branch.
        /// </summary>
        public static double GetCashSalesGiftCard()
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // Only Cashed_Up and Payment_Type are tested, so rows with a zero voucher
                    // amount still make the list non-empty and add 0 to the sum.
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Voucher)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.Voucher)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Voucher total over unsettled "Cash" payments in the selected branches.
        /// </summary>
        public static double GetCashSalesGiftCardByBranch(string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                using (var db = new MelvinixDataContext())
                {
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Voucher)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.Voucher)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Voucher total for "Cash" payments dated FromDate through ToDate across every branch.
        /// </summary>
        public static double GetCashSalesGiftCard(DateTime FromDate, DateTime ToDate)
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    List<double> list = (from PMT in (db.Payments)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Voucher)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)(PMT.Voucher)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Voucher total restricted by both the branch predicate and the inclusive date range.
        /// </summary>
        public static double GetCashSalesGiftCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double retValue = 0.0;
            try
            {
                Expression<Func<Payment, bool>> predicatePayment = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicatePayment = PredicateBuilder.Or(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                    else
                    {
                        predicatePayment = PredicateBuilder.And(predicatePayment, I => I.BranchCode == branchcode.ToString());
                    }
                }

                using (var db = new MelvinixDataContext())
                {
                    // Example: with branches {"A","B"}, a payment in A with Voucher 30 and one in
                    // C with Voucher 10, both in range, give 30, since C fails the OR predicate.
                    List<double> list = (from PMT in (db.Payments).Where(predicatePayment)
                                         where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash"
                                         select (double)(PMT.Voucher)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments).Where(predicatePayment)
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)(PMT.Voucher)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return retValue;
        }

        /// <summary>
        /// Bank transfer amount on "Cash" type payments not yet cashed up, all branches. It returns
        /// 0 on no rows; any exception reaches the caller.
        /// </summary>
        public static double GetCashSalesBankTransfer()
        {
            double retValue = 0.0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // The list reads the BankTransfer column only to test whether rows exist; the
                    // sum reruns the same filter.
                    List<double> list = (from PMT in (db.Payments) where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.BankTransfer)).ToList<double>();
                    if (list.Count > 0)
                        retValue = (from PMT in (db.Payments)
                                where PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" select (double)(PMT.BankTransfer)).Sum();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // Returned unrounded, like the other tender totals.
            return retValue;
        }
    }
}
