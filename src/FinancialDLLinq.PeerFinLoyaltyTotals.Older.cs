/*
 * Totals payments from the Payments table of MelvinixDataContext, in two groups. One group sums
 * settlements of type "PeerFin Settlement" or "Lay-by Payment" by tender: cash net of change,
 * credit card, or bank transfer. The other sums the Loyalty column for "Cash" or "Acc Payment"
 * rows. Each method covers either rows not yet cashed up or an inclusive PaymentDate range, and
 * the ByBranch forms narrow that to the given branch codes. Every method opens and disposes its
 * own data context, so no state is shared. Each runs a first query to see whether any row matches
 * and a second to sum, returning 0.00 when nothing matches.
 */
using System;
using System.Data;
using System.Linq;
using EldaRia;
using System.Data.SqlClient;
using System.Data.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {


        /// <summary>
        /// Sums CreditCard over every PeerFin Settlement or Lay-by Payment row whose Cashed_Up flag
        /// is still false, across all branches. The result is not rounded.
        /// </summary>
        public static double GetPeerFinCreditCard()
        {
            double totalAmountCreditcard = 0.00;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The values are pulled into memory only so their count can be read. The total
                    // itself comes from the separate Sum query below, which costs a second round
                    // trip.
                    var PMTS = dc.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).ToList();
                    if (PMTS.Count > 0)
                    {
                        // Sum is only reached once at least one row matched, so an empty set skips
                        // it and the initial 0.00 is returned. The filter here must stay identical
                        // to the one above, or the check and the sum would cover different rows.
                        totalAmountCreditcard = dc.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown with its original stack trace, so a database failure
                // reaches the caller. Most methods in this class return 0.00 on failure instead.
                throw;
            }

            return totalAmountCreditcard;
        }

        /// <summary>
        /// Same filter as the credit card total, but summing BankTransfer. Any exception is
        /// swallowed and 0.00 is returned, so a caller cannot tell a failed query from a period
        /// with no transfers.
        /// </summary>
        public static double GetPeerFinBankTransfer()
        {
            double totalAmountBankTransfer = 0.00;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (PMTS.Count > 0)
                    {
                        totalAmountBankTransfer = dc.Payments.Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }

            return totalAmountBankTransfer;
        }
        /// <summary>
        /// Net cash, meaning Cash minus Change, for PeerFin Settlement and Lay-by Payment rows not
        /// yet cashed up, limited to SelectedBranches. A null array throws inside the try and is
        /// rethrown below.
        /// </summary>
        public static double GetPeerFinCashByBranch(string[] SelectedBranches)
        {
            double totalAmountCash = 0.00;

            try
            {
                // Starts from an always-true filter, or an always-false one when several branches
                // are ORed. With an empty branch array no branch clause
                // is added, so every branch is included.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        // With several branches each code is ORed on. For {"A","B"} the filter
                        // becomes false OR code=="A" OR code=="B", so a row matches any listed
                        // branch.
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        // With exactly one branch the filter is true AND code == that branch,
                        // which restricts it to that single branch.
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash).ToList();
                    if (PMTS.Count > 0)
                    {
                        // Each row contributes what it kept after change. A row with Cash 50.00
                        // and Change 7.50 adds 42.50. The emptiness check above looks only at
                        // Cash, but the sum subtracts Change.
                        totalAmountCash = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrown like the non-branch credit card total, unlike the other ByBranch
                // methods, which return 0.00 on error.
                throw;
            }

            return totalAmountCash;
        }
        /// <summary>
        /// Credit card total for uncashed PeerFin Settlement and Lay-by Payment rows in the
        /// selected branches. Errors, including a null SelectedBranches, leave Total at 0.00.
        /// </summary>
        public static double GetPeerFinCreditCardByBranch(string[] SelectedBranches)
        {
            double Total = 0.00;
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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).ToList();
                    if (PMTS.Count > 0)
                    {
                        Total = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }

            return Total;
        }
        /// <summary>
        /// Bank transfer counterpart of the credit card branch total, with the same branch filter,
        /// cash-up rule and silent 0.00 on error.
        /// </summary>
        public static double GetPeerFinBankTransferByBranch(string[] SelectedBranches)
        {
            double totalAmountBankTransfer = 0.00;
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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (PMTS.Count > 0)
                    {
                        totalAmountBankTransfer = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }

            return totalAmountBankTransfer;
        }

        /// <summary>
        /// Net cash for the branches over a date range. Both FromDate and ToDate are inclusive
        /// bounds on PaymentDate.
        /// </summary>
        public static double GetPeerFinCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double totalAmountCash = 0.00;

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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Only the date range applies, not the cash-up flag, so a past range keeps its
                    // figure after a cash-up.
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash).ToList();
                    if (PMTS.Count > 0)
                    {
                        // Same Cash minus Change per row as the cash-up version. Only the row
                        // selection differs.
                        totalAmountCash = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }

            return totalAmountCash;
        }
        /// <summary>
        /// Credit card total for PeerFin Settlement and Lay-by Payment rows in the selected
        /// branches with PaymentDate inside the inclusive range, regardless of cash-up state.
        /// </summary>
        public static double GetPeerFinCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double Total = 0.00;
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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).ToList();
                    if (PMTS.Count > 0)
                    {
                        Total = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }

            return Total;
        }
        /// <summary>
        /// Bank transfer total over the inclusive date range for the selected branches. Failures
        /// return 0.00.
        /// </summary>
        public static double GetPeerFinBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double totalAmountBankTransfer = 0.00;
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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (PMTS.Count > 0)
                    {
                        totalAmountBankTransfer = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }

            return totalAmountBankTransfer;
        }



        /// <summary>
        /// Loyalty total over "Cash" payments in the inclusive date range, across all branches,
        /// rounded to two decimals.
        /// </summary>
        public static double GetLoyaltyCash(DateTime FromDate, DateTime ToDate)
        {
            double totalLoyalty = 0.00;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // This check only asks whether any Cash row in the range has Loyalty above
                    // zero. If none does, the sum is skipped and the result is 0.00.
                    var PMTS = dc.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList();
                    if (PMTS.Count > 0)
                    {
                        // Once the check passes, the sum covers every Cash row in the range, with
                        // no Loyalty > 0 condition. Rows with zero or negative Loyalty therefore
                        // also enter the total.
                        totalLoyalty = dc.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
            // Math.Round to two places uses the default midpoint-to-even rule, so 12.3456 becomes
            // 12.35. The PeerFin totals in this class are returned unrounded.
            double result = Math.Round(totalLoyalty, 2);
            return result;
        }
        /// <summary>
        /// Branch-limited form of the date-range cash loyalty total. It builds the same branch
        /// predicate as the PeerFin methods.
        /// </summary>
        public static double GetLoyaltyCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double totalLoyalty = 0.00;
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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList();
                    if (PMTS.Count > 0)
                    {
                        // As in the non-branch form, this sum omits the Loyalty > 0 condition that
                        // gated it.
                        totalLoyalty = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
            double result = Math.Round(totalLoyalty, 2);
            return result;
        }


        /// <summary>
        /// Loyalty total over "Cash" payments not yet cashed up, across all branches. It uses the
        /// same positive-loyalty check followed by an unfiltered sum.
        /// </summary>
        public static double GetLoyaltyCash()
        {
            double totalLoyalty = 0.00;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {

                    var PMTS = dc.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList();
                    if (PMTS.Count > 0)
                    {
                        totalLoyalty = dc.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
            // Rounding happens after the try, so a swallowed error still yields Math.Round(0.00,
            // 2), which is 0.
            double result =Math.Round(totalLoyalty,2);
            return result;
        }
        /// <summary>
        /// Cash loyalty total for rows not yet cashed up in the selected branches. An empty array
        /// adds no branch clause, so it gives the same result as GetLoyaltyCash().
        /// </summary>
        public static double GetLoyaltyCashByBranch(string[] SelectedBranches)
        {
            double totalLoyalty = 0.00;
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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {

                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList();
                    if (PMTS.Count > 0)
                    {
                        totalLoyalty = dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
            double result = Math.Round(totalLoyalty, 2);
            return result;
        }




        /// <summary>
        /// Loyalty total over "Acc Payment" rows in the inclusive date range. It follows the same
        /// check-then-sum pattern as the Cash loyalty totals, and likewise omits the Loyalty &gt; 0
        /// condition from the sum.
        /// </summary>
        public static double GetLoyaltyAcc(DateTime FromDate, DateTime ToDate)
        {
            double totalLoyalty = 0.00;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList();
                    if (PMTS.Count > 0)
                    {
                        totalLoyalty = dc.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment").Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
            double result = Math.Round(totalLoyalty, 2);
            return result;
        }
        /// <summary>
        /// Branch-limited Acc Payment loyalty over the date range. Like the other loyalty totals,
        /// it is rounded to two decimals and returns 0 on any error.
        /// </summary>
        public static double GetLoyaltyAccByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double totalLoyalty = 0.00;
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
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    var PMTS = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList();
                    if (PMTS.Count > 0)
                    {
                        // The sum again drops the Loyalty > 0 condition used by the check above,
                        // so every Acc Payment row in range and branch is added.
                        totalLoyalty = dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment").Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
            double result = Math.Round(totalLoyalty, 2);
            return result;
        }
    }
}
