/*
 * Totals payment-reversal amounts from the Payments table for one tender column at a time:
 * CreditCard, Voucher or BankTransfer, each returned as a double. Every method opens its own
 * MelvinixDataContext and keeps rows whose Payment_Type contains "Payment Reversal". It then
 * narrows them by an inclusive date range, by cash drawer, by Cashed_Up being false, or by a set
 * of branch codes, and sums the chosen column. The branch-filtered methods first build a
 * PredicateBuilder expression and apply it ahead of the other filters. No state is shared between
 * calls and no call order is required; each method returns 0 when nothing matches or when any
 * exception is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EldaRia;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        /// <summary>
        /// Sums CreditCard over reversal rows whose PaymentDate lies between FromDate and ToDate,
        /// both ends inclusive. If ToDate holds a midnight time, rows later on that final day fall
        /// outside the range.
        /// </summary>
        public static double GetPaymentReversalCreditCard(DateTime FromDate, DateTime ToDate)
        {
            // Stays 0 unless the Sum below completes, so an empty match and a thrown exception
            // both yield 0.
            double _total = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Materializes the matching values only to test whether any exist; the list
                    // itself is never summed. Contains matches the phrase anywhere in
                    // Payment_Type, so longer labels that include it are counted too.
                    List<double> amount = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.CreditCard).ToList();
                    // Sum runs only when at least one row matched, so an empty result leaves the
                    // total at its initial 0 instead of summing an empty set.
                    if (amount.Count > 0)
                    {
                        // A second round trip with the identical filter produces the total; it is
                        // not computed from the list above.
                        _total = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }


        /// <summary>
        /// Same as the two-date overload but restricted to one cash drawer. Both sides are
        /// upper-cased, so "till1" and "TILL1" select the same rows.
        /// </summary>
        public static double GetPaymentReversalCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double _total = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<double> amount = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.CreditCard).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// Restricts the date-range CreditCard total to the given branch codes. The result is one
        /// combined total across all listed branches, not one total per branch.
        /// </summary>
        public static double GetPaymentReversalCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double _total = 0;
            try
            {
                // The seed depends on the branch count. With several branches it starts from
                // false, so each OR adds a code as an alternative; with one or none it starts from
                // true. An empty array adds no clause and accepts every branch, while a null array
                // throws here and the method returns 0.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string s in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        // For {"A","B"} the predicate becomes false OR BranchCode == "A" OR
                        // BranchCode == "B". Each iteration's s is a fresh variable, so each
                        // clause keeps its own code.
                        predicate = predicate.Or(I => I.BranchCode == s.ToString());
                    }
                    else
                    {
                        // Reached only for a single-element array: true AND BranchCode == code
                        // matches exactly that branch.
                        predicate = predicate.And(I => I.BranchCode == s.ToString());
                    }
                }
                using (MelvinixDataContext db = new MelvinixDataContext())
                {


                    // The branch predicate is applied first and the date and reversal filters
                    // after it; chained Where calls combine as AND.
                    List<double> amount = db.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.CreditCard).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// Sums Voucher over reversal rows whose Cashed_Up is false, with no date bound, so every
        /// such row on record counts however old it is.
        /// </summary>
        public static double GetPaymentReversalGiftCard()
        {
            double _total = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<double> amount = db.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// Branch-restricted form of the method above, built with the same seed-and-combine
        /// predicate as the CreditCard branch overload.
        /// </summary>
        public static double GetPaymentReversalGiftCardByBranch(string[] SelectedBranches)
        {
            double _total = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string s in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == s.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == s.ToString());
                    }
                }
                using (MelvinixDataContext db = new MelvinixDataContext())
                {

                    // Only rows that pass the branch predicate, have Cashed_Up false and carry a
                    // reversal type contribute their Voucher value.
                    List<double> amount = db.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// Voucher total over the inclusive date range. Unlike the parameterless overload it
        /// ignores Cashed_Up, so cashed-up rows inside the range are included.
        /// </summary>
        public static double GetPaymentReversalGiftCard(DateTime FromDate, DateTime ToDate)
        {
            double _total = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<double> amount = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// Voucher counterpart of the CreditCard branch overload. A row that matches one of the
        /// OR-ed codes must still satisfy the date range and reversal type.
        /// </summary>
        public static double GetPaymentReversalGiftCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double _total = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string s in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == s.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == s.ToString());
                    }
                }
                using (MelvinixDataContext db = new MelvinixDataContext())
                {


                    List<double> amount = db.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.Voucher).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// BankTransfer total for reversal rows with Cashed_Up false, with no date limit and no
        /// branch or drawer restriction.
        /// </summary>
        public static double GetPaymentReversalBankTransfer()
        {
            double _total = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<double> amount = db.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// The same BankTransfer total limited to SelectedBranches; an empty array produces the
        /// same result as the parameterless overload.
        /// </summary>
        public static double GetPaymentReversalBankTransferByBranch(string[] SelectedBranches)
        {
            double _total = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string s in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == s.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == s.ToString());
                    }
                }
                using (MelvinixDataContext db = new MelvinixDataContext())
                {

                    List<double> amount = db.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// BankTransfer total for the inclusive date range across every branch and drawer,
        /// regardless of Cashed_Up.
        /// </summary>
        public static double GetPaymentReversalBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            double _total = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<double> amount = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }


        /// <summary>
        /// BankTransfer counterpart of the CreditCard cash-drawer overload; it applies no Cashed_Up
        /// or branch filter.
        /// </summary>
        public static double GetPaymentReversalBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double _total = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The drawer comparison applies the upper-casing to both the column and the
                    // argument, so the match ignores letter case.
                    List<double> amount = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (amount.Count > 0)
                    {
                        _total = db.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }

        /// <summary>
        /// BankTransfer total for a branch set and date range. A single code behaves as an exact
        /// match and several codes as any-of.
        /// </summary>
        public static double GetPaymentReversalBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double _total = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string s in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == s.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == s.ToString());
                    }
                }
                using (MelvinixDataContext db = new MelvinixDataContext())
                {


                    List<double> amount = db.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).ToList();
                    if (amount.Count > 0)
                    {
                        // Assigned only after the count above is positive. If this Sum throws, the
                        // exception is swallowed and 0 is returned even though matching rows
                        // exist.
                        _total = db.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")).Select(PMT => (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return _total;
        }
    }
}
