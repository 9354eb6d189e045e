/*
 * Adds up one payment column, the credit card, voucher or bank transfer amount, over payments
 * whose type is "Acc Payment" or "Deposit". Every method opens its own MelvinixDataContext and
 * narrows the Payment rows one of two ways: rows not yet cashed up, or rows in an inclusive date
 * range. Some methods also narrow by a branch list or by one cash drawer. Each method first loads
 * the matching amounts as a list, and only when that list has entries runs a second query that
 * sums the same rows. The methods share no state, and every exception is rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Totals the credit card part of account payments and deposits that are not yet cashed up,
        /// for the given branches. An empty array applies no branch condition, so every branch is
        /// counted. A null array throws in the loop, and the catch passes it on.
        /// </summary>
        public static double GetAccPaymentsCreditCardByBranch(string[] SelectedBranches)
        {
            // Stays 0 unless at least one row matches, so no rows and a true total of zero give
            // the same result.
            double PaymentAmount = 0;

            try
            {

                // With several branches the filter starts from an always-false predicate so the ORed
                // branch conditions decide; otherwise it starts always-true.
                Expression<Func<Payment, bool>> Filter = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                // The foreach gives each iteration its own ST, so every lambda built here keeps
                // its own branch code rather than the last one in the array.
                foreach (string ST in SelectedBranches)
                {
                    // The array length is the same on every pass, so all terms are joined the same
                    // way: all with Or or all with And, never mixed.
                    if (SelectedBranches.Length > 1)
                    {
                        // For {"A","B"} the filter becomes false OR BranchCode == "A" OR
                        // BranchCode == "B"; the starting false adds nothing, so only the listed
                        // branches match.
                        Filter = Filter.Or(I => I.BranchCode == ST.ToString());
                    }
                    else
                    {
                        // Reached only for a one-element array: true AND BranchCode == "A" leaves
                        // exactly that branch.
                        Filter = Filter.And(I => I.BranchCode == ST.ToString());
                    }
                }

                // The using disposes the context only after both queries have run, since each
                // query runs against this open context.
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // The branch filter is applied through Where before the query's own
                    // conditions, and all conditions must hold. ToList brings every matching
                    // amount into memory only so it can be counted.
                    List<double> Payments = (from PMT in DB.Payments.Where(Filter) where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.CreditCard).ToList();
                    if (Payments.Count > 0)
                    {
                        // The sum runs only when at least one amount matched, so an empty set
                        // never reaches the summing query. Its conditions must stay identical to
                        // the counting query above, or the count check and the total will describe
                        // different rows.
                        PaymentAmount = (from PMT in DB.Payments.Where(Filter) where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.CreditCard).Sum();
                    }

                }

            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace; ex is
                // not read.
                throw;
            }

            // Any exception, such as a lost connection or a null argument, is passed on to the
            // caller, so this 0 means only that no rows matched.
            return PaymentAmount;
        }

        /// <summary>
        /// Credit card total over an inclusive date range for all branches. Cashed_Up is not
        /// checked here, so payments already cashed up are counted too.
        /// </summary>
        public static double GetAccPaymentsCreditCard(DateTime FromDate, DateTime ToDate)
        {
            double PaymentAmount = 0;

            try
            {

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Both bounds are inclusive and compare the full DateTime. A ToDate of 2 at
                    // midnight keeps a row stamped exactly at midnight but drops one stamped later
                    // that day.
                    List<double> Payments = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.CreditCard).ToList();
                    if (Payments.Count > 0)
                    {
                        // Repeats the counting query's conditions with Sum in place of ToList, so
                        // the database is queried twice for one total.
                        PaymentAmount = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.CreditCard).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }

        /// <summary>
        /// The same as the date-range total, but limited to one cash drawer. A null CashDrawer
        /// throws on ToUpper, and the error reaches the caller.
        /// </summary>
        public static double GetAccPaymentsCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double PaymentAmount = 0;

            try
            {

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Both sides are upper-cased before comparing, so a drawer stored as "front"
                    // matches an argument of "FRONT".
                    List<double> Payments = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && (PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()) select (double)PMT.CreditCard).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && (PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()) select (double)PMT.CreditCard).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }

        /// <summary>
        /// Combines the branch filter with the inclusive date range. As with the other date
        /// versions, cashed-up state is ignored.
        /// </summary>
        public static double GetAccPaymentsCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double PaymentAmount = 0;
            try
            {
                // Built the same way as in the branch-only credit card total: an empty array means
                // every branch, one element means AND, several mean OR.
                Expression<Func<Payment, bool>> Filter = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string ST in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        Filter = Filter.Or(I => I.BranchCode == ST.ToString());
                    }
                    else
                    {
                        Filter = Filter.And(I => I.BranchCode == ST.ToString());
                    }
                }

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Where(Filter) and the date and type conditions all apply together, so a row
                    // must be in a selected branch, inside the range and of a counted type.
                    List<double> Payments = (from PMT in DB.Payments.Where(Filter) where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.CreditCard).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments.Where(Filter) where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.CreditCard).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }


        /// <summary>
        /// Gift card total for every branch, taken from the Voucher column of rows not yet cashed
        /// up.
        /// </summary>
        public static double GetAccPaymentsGiftCard()
        {
            double PaymentAmount = 0;

            try
            {

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Voucher is converted to double for each row before the total is taken.
                    List<double> Payments = (from PMT in DB.Payments where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }

        /// <summary>
        /// Voucher total of rows not yet cashed up, limited to the selected branches. An empty
        /// array counts all branches, and a null array throws to the caller.
        /// </summary>
        public static double GetAccPaymentsGiftCardByBranch(string[] SelectedBranches)
        {
            double PaymentAmount = 0;

            try
            {

                // False starts an OR chain for several branches; True starts an AND for one branch
                // or none.
                Expression<Func<Payment, bool>> Filter = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string ST in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        Filter = Filter.Or(I => I.BranchCode == ST.ToString());
                    }
                    else
                    {
                        Filter = Filter.And(I => I.BranchCode == ST.ToString());
                    }
                }

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    List<double> Payments = (from PMT in DB.Payments.Where(Filter) where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments.Where(Filter) where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }

        /// <summary>
        /// Voucher total over an inclusive date range, with no branch or cashed-up condition.
        /// </summary>
        public static double GetAccPaymentsGiftCard(DateTime FromDate, DateTime ToDate)
        {
            double PaymentAmount = 0;

            try
            {

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    List<double> Payments = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }


        /// <summary>
        /// Voucher total for the selected branches inside an inclusive date range. The branch
        /// filter is built exactly as in the other branch overloads.
        /// </summary>
        public static double GetAccPaymentsGiftCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double PaymentAmount = 0;

            try
            {

                Expression<Func<Payment, bool>> Filter = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string ST in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        Filter = Filter.Or(I => I.BranchCode == ST.ToString());
                    }
                    else
                    {
                        Filter = Filter.And(I => I.BranchCode == ST.ToString());
                    }
                }

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // All conditions must hold: the selected branch, the date range and one of the
                    // two payment types.
                    List<double> Payments = (from PMT in DB.Payments.Where(Filter) where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments.Where(Filter) where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.Voucher).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }


        /// <summary>
        /// Bank transfer total for every branch over rows not yet cashed up, read from the
        /// BankTransfer column.
        /// </summary>
        public static double GetAccPaymentsBankTransfer()
        {
            double PaymentAmount = 0;

            try
            {

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Only rows with Cashed_Up false and type "Acc Payment" or "Deposit"
                    // contribute.
                    List<double> Payments = (from PMT in DB.Payments where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.BankTransfer).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.BankTransfer).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }

        /// <summary>
        /// Bank transfer total of rows not yet cashed up, limited to the selected branches. An
        /// empty array adds no branch condition.
        /// </summary>
        public static double GetAccPaymentsBankTransferByBranch(string[] SelectedBranches)
        {
            double PaymentAmount = 0;

            try
            {

                // One branch yields true AND its code; several yield false OR each code in turn.
                Expression<Func<Payment, bool>> Filter = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string ST in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        Filter = Filter.Or(I => I.BranchCode == ST.ToString());
                    }
                    else
                    {
                        Filter = Filter.And(I => I.BranchCode == ST.ToString());
                    }
                }

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    List<double> Payments = (from PMT in DB.Payments.Where(Filter) where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.BankTransfer).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments.Where(Filter) where PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.BankTransfer).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }


        /// <summary>
        /// Bank transfer total over an inclusive date range across all branches, whether or not the
        /// rows are cashed up.
        /// </summary>
        public static double GetAccPaymentsBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            double PaymentAmount = 0;

            try
            {

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Rows stamped exactly at FromDate or ToDate are included.
                    List<double> Payments = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.BankTransfer).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit")  select (double)PMT.BankTransfer).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }

        /// <summary>
        /// Bank transfer total over an inclusive date range for one cash drawer, matched without
        /// regard to case. A null drawer throws to the caller.
        /// </summary>
        public static double GetAccPaymentsBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double PaymentAmount = 0;

            try
            {

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Cash drawer names are matched case-insensitively by upper-casing both sides,
                    // on top of the date and type conditions.
                    List<double> Payments = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && (PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()) select (double)PMT.BankTransfer).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && (PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()) select (double)PMT.BankTransfer).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            return PaymentAmount;
        }

        /// <summary>
        /// Bank transfer total for the selected branches inside an inclusive date range; cashed-up
        /// state is not checked.
        /// </summary>
        public static double GetAccPaymentsBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double PaymentAmount = 0;

            try
            {

                Expression<Func<Payment, bool>> Filter = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string ST in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        Filter = Filter.Or(I => I.BranchCode == ST.ToString());
                    }
                    else
                    {
                        Filter = Filter.And(I => I.BranchCode == ST.ToString());
                    }
                }

                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // The branch filter and the date and type conditions all apply together.
                    List<double> Payments = (from PMT in DB.Payments.Where(Filter) where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.BankTransfer).ToList();
                    if (Payments.Count > 0)
                    {
                        PaymentAmount = (from PMT in DB.Payments.Where(Filter) where (PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate) && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") select (double)PMT.BankTransfer).Sum();
                    }

                }


            }
            catch (Exception ex)
            {
                throw;
            }

            // Returns 0 when nothing matched; any failure before this point has already been
            // rethrown.
            return PaymentAmount;
        }

    }
}
