/*
 * Reads payment rows for cash-up screens, each method opening its own MelvinixDataContext and
 * returning a detached List of Payment. Filters combine a Cashed_Up flag, an inclusive PaymentDate
 * range, a branch list turned into a PredicateBuilder expression, and, in the Recon variants,
 * exclusion of the "Account" and "Acc Credit Note" payment types. Every method runs its query once
 * to see whether any rows match, and only then runs it again for the returned list. Any exception
 * inside the try, including a null branch array, is caught and leaves the empty list to be
 * returned, so callers cannot tell a failure from no matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {


        /// <summary>
        /// Returns every payment whose Cashed_Up flag is false, across all branches, or an empty
        /// list when there are none or the query throws.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsNotCashedUP()
        {
            // Starts empty so the method never returns null, even when no rows match or an
            // exception is caught.
            List<Payment> lPayments = new List<Payment>();

            try 
            { 

                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {
                    List<Payment> TMP = (from PMT in FDC.Payments where PMT.Cashed_Up == false select PMT).ToList();
                    // The second query below runs only when this first one found rows, and its
                    // result is the list returned.
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments where PMT.Cashed_Up == false select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Same as the unfiltered not-cashed-up lookup, but limited to the branch codes given.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsNotCashedUPByBranch(string[] SelectedBranches)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {
                // A lone branch is Anded onto a True seed; two or more are Ored onto a False seed,
                // so only their rows match. An empty array leaves True and returns every branch.
                System.Linq.Expressions.Expression<Func<Payment, bool>> branchPredicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    // The choice between Or and And rests on the array's length, not on the loop
                    // position. For example, with {"A","B"} the result is False Or A Or B, while
                    // with {"A"} it is True And A.
                    if (SelectedBranches.Length > 1)
                    {
                        branchPredicate = branchPredicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        branchPredicate = branchPredicate.And(I => I.BranchCode == item.ToString());
                    }
                }

                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {

                    // The branch predicate is applied first through Where, then Cashed_Up is
                    // checked, so both conditions must hold.
                    List<Payment> TMP = (from PMT in FDC.Payments.Where(branchPredicate) where PMT.Cashed_Up == false select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments.Where(branchPredicate) where PMT.Cashed_Up == false select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Returns payments of any type, cashed up or not, whose PaymentDate lies between FromDate
        /// and ToDate.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDate(DateTime FromDate, DateTime ToDate)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {

                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {
                    // Both bounds are inclusive. A payment stamped exactly at FromDate or exactly
                    // at ToDate is included.
                    List<Payment> TMP = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Same date window as the plain date lookup, but for reconciliation it drops the two
        /// account-based payment types.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDateRecon(DateTime FromDate, DateTime ToDate)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {

                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {
                    // Payment_Type is matched against the exact strings "Account" and "Acc Credit
                    // Note". Any other spelling or casing of those types stays in the result.
                    List<Payment> TMP = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Combines the inclusive date window with the branch filter. Cashed_Up is not checked, so
        /// both cashed-up and open payments are returned.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDateByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {
                // Same predicate rule as the not-cashed-up lookup: one branch narrows with And,
                // two or more are Ored onto a False seed, and an empty array applies no branch
                // filter.
                System.Linq.Expressions.Expression<Func<Payment, bool>> branchPredicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        branchPredicate = branchPredicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        branchPredicate = branchPredicate.And(I => I.BranchCode == item.ToString());
                    }
                }


                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {
                    // With SelectedBranches {"A","B"} and a one-day window, only A or B payments
                    // dated inside that window are returned.
                    List<Payment> TMP = (from PMT in FDC.Payments.Where(branchPredicate) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments.Where(branchPredicate) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }


        /// <summary>
        /// Reconciliation form of the branch-and-date lookup. It applies the same branch predicate,
        /// the inclusive dates and the two payment-type exclusions together.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDateByBranchRecon(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {
                // Built exactly as in the other branch lookups. A null array throws here on
                // Length, and the catch then returns the empty list.
                System.Linq.Expressions.Expression<Func<Payment, bool>> branchPredicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        branchPredicate = branchPredicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        branchPredicate = branchPredicate.And(I => I.BranchCode == item.ToString());
                    }
                }


                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {
                    // All four conditions must hold: one of the chosen branches, PaymentDate
                    // inside the window, and neither excluded payment type.
                    List<Payment> TMP = (from PMT in FDC.Payments.Where(branchPredicate) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments.Where(branchPredicate) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            // Empty when nothing matched, when SelectedBranches was null, or when the data context
            // or query threw.
            return lPayments;
        }



    }

}
