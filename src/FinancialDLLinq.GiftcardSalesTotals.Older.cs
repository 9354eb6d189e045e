/*
 * Computes money totals from the Payments table through LINQ to SQL: refunds for selected branches
 * over a date range, and gift-card sale takings split by tender (cash net of change, cheque,
 * credit card, bank transfer). Every method follows one pattern. It may first build a branch
 * filter expression from the selected branch codes, then opens a fresh MelvinixDataContext and
 * fetches the matching values. Only if any exist does it run a second query that sums them, so an
 * empty match returns 0. Overloads without dates select payments not yet cashed up, while dated
 * overloads select by an inclusive PaymentDate range instead, and some narrow further by branch or
 * cash drawer. Calls share no state: each opens and disposes its own context, and exceptions reach
 * the caller unchanged.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;

using MelvinixDataClasses;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Totals refunds in the inclusive date range for the given branches. Any exception is
        /// passed on to the caller.
        /// </summary>
        public static double GetStatementRefundTotalByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double result = 0;

            try
            {
                // The filter starts from an always-false seed when several branches are Or-ed, and
                // from PredicateBuilder.True otherwise, so the first branch condition has
                // something to combine with.
                System.Linq.Expressions.Expression<Func<MelvinixDataClasses.Payment, bool>> predicateBuilder = SelectedBranches.Length > 1 ? PredicateBuilder.False<MelvinixDataClasses.Payment>() : PredicateBuilder.True<MelvinixDataClasses.Payment>();

                // The foreach has no braces; its body is the whole if/else below. Since C# 5 each
                // iteration gets its own Branch variable, so every lambda added to the filter
                // captures its own branch code rather than the last one. Example: {"A","B"} gives
                // the False seed Or-ed with BranchCode == "A", then Or-ed with BranchCode == "B".
                foreach (string Branch in SelectedBranches)

                    if (SelectedBranches.Length > 1)
                    {
                        // With several branches a row passes if its BranchCode equals any one of
                        // them.
                        predicateBuilder = PredicateBuilder.Or(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        // Reached only for a one-element array, so the filter narrows to that
                        // single branch code. An empty array skips the loop entirely and leaves
                        // the seed as the whole filter.
                        predicateBuilder = PredicateBuilder.And(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }

                // The context is created after the filter is built and is disposed when the block
                // ends, so both queries below run on the same context.
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Materializes every matching amount just to learn whether any row matches;
                    // the list's values are not used further. The date test is inclusive at both
                    // ends, so a ToDate at midnight leaves out payments later on that day.
                    var Count = (from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "REFUND" select (double)PMT.AmountDue).ToList();

                    // The sum runs only when rows exist, because LINQ to SQL turns an empty SUM
                    // into NULL, which cannot be read back as a double. Without this check an
                    // empty range would throw instead of returning 0. The same filter expression
                    // and conditions are applied again here.
                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "REFUND" select (double)PMT.AmountDue).Sum();
                }
            }
            catch (Exception err)
            {
                // A bare throw rethrows with the original stack trace intact, so the try/catch
                // adds no handling of its own.
                throw;
            }

            // Returns 0 only when no rows match; a failure reaches the caller.
            return result;
        }

        /// <summary>
        /// Sums gift-card sale cash, net of change, over payments whose Cashed_Up flag is false,
        /// across all branches and dates.
        /// </summary>
        public static double GetGiftcardSalesCash()
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The existence check selects Cash alone, while the sum below selects Cash
                    // minus Change; only the number of rows in this list matters.
                    var Count = (from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0)).ToList();

                    // A Cash or Change value that is null in the database counts as 0.
                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0) - (double)(PMT.Change ?? 0)).Sum();
                }
            }
            catch (Exception err)
            {
                // Any database or query failure is rethrown unchanged to the caller.
                throw;
            }

            // Example: two uncashed gift-card rows, Cash 50 with Change 5 and Cash 20 with Change
            // null, give 45 + 20 = 65. With no such rows the value stays 0.
            return result;
        }

        /// <summary>
        /// Same net-cash total as the parameterless overload, restricted to the selected branches.
        /// The branch filter is applied with Where before the query's own conditions.
        /// </summary>
        public static double GetGiftcardSalesCashByBranch(string[] SelectedBranches)
        {
            double result = 0;

            try
            {
                // The seed choice mirrors the refund total: a False seed for several branches to
                // Or onto, a True seed for one branch to And onto.
                System.Linq.Expressions.Expression<Func<MelvinixDataClasses.Payment, bool>> predicateBuilder = SelectedBranches.Length > 1 ? PredicateBuilder.False<MelvinixDataClasses.Payment>() : PredicateBuilder.True<MelvinixDataClasses.Payment>();

                foreach (string Branch in SelectedBranches)

                    if (SelectedBranches.Length > 1)
                    {
                        predicateBuilder = PredicateBuilder.Or(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        predicateBuilder = PredicateBuilder.And(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Cashed_Up is the only state filter here; no date bounds apply, so every
                    // uncashed gift-card sale in the chosen branches counts.
                    var Count = (from PMT in db.Payments.Where(predicateBuilder) where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0)).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments.Where(predicateBuilder) where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0) - (double)(PMT.Change ?? 0)).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Net gift-card cash over an inclusive PaymentDate range. It ignores whether payments are
        /// cashed up and ignores branch.
        /// </summary>
        public static double GetGiftcardSalesCash(DateTime FromDate, DateTime ToDate)
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Example: with ToDate at midnight of the last wanted day, a payment at 09:30
                    // on that day falls outside the range because PaymentDate exceeds ToDate.
                    var Count = (from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0)).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0) - (double)(PMT.Change ?? 0)).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Net gift-card cash over the date range for one cash drawer, across all branches.
        /// </summary>
        public static double GetGiftcardSalesCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Both sides are upper-cased, so the drawer match ignores case. A null
                    // CashDrawer argument throws here, and the error reaches the caller.
                    var Count = (from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper() select (double)(PMT.Cash ?? 0)).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper() select (double)(PMT.Cash ?? 0) - (double)(PMT.Change ?? 0)).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Combines the branch filter with the inclusive date range; a row must satisfy both, and
        /// Cashed_Up is not checked.
        /// </summary>
        public static double GetGiftcardSalesCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double result = 0;

            try
            {
                // A null SelectedBranches array throws at Length before any database work. An
                // empty array leaves the filter at its True seed.
                System.Linq.Expressions.Expression<Func<MelvinixDataClasses.Payment, bool>> predicateBuilder = SelectedBranches.Length > 1 ? PredicateBuilder.False<MelvinixDataClasses.Payment>() : PredicateBuilder.True<MelvinixDataClasses.Payment>();

                foreach (string Branch in SelectedBranches)

                    if (SelectedBranches.Length > 1)
                    {
                        predicateBuilder = PredicateBuilder.Or(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        predicateBuilder = PredicateBuilder.And(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0)).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)(PMT.Cash ?? 0) - (double)(PMT.Change ?? 0)).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Sums the Cheque column of uncashed gift-card sales. Unlike the cash totals, nothing is
        /// subtracted and no null fallback is written for the column.
        /// </summary>
        public static double GetGiftcardSalesCheque()
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // As in the other totals, this list only decides whether the Sum query below
                    // runs.
                    var Count = (from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Branch-restricted version of the uncashed cheque total, built with the same False/Or or
        /// True/And filter.
        /// </summary>
        public static double GetGiftcardSalesChequeByBranch(string[] SelectedBranches)
        {
            double result = 0;

            try
            {
                System.Linq.Expressions.Expression<Func<MelvinixDataClasses.Payment, bool>> predicateBuilder = SelectedBranches.Length > 1 ? PredicateBuilder.False<MelvinixDataClasses.Payment>() : PredicateBuilder.True<MelvinixDataClasses.Payment>();

                foreach (string Branch in SelectedBranches)

                    if (SelectedBranches.Length > 1)
                    {
                        predicateBuilder = PredicateBuilder.Or(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        predicateBuilder = PredicateBuilder.And(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments.Where(predicateBuilder) where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments.Where(predicateBuilder) where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Cheque total for gift-card sales dated within the inclusive range, for all branches,
        /// whether cashed up or not.
        /// </summary>
        public static double GetGiftcardSalesCheque(DateTime FromDate, DateTime ToDate)
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Cheque total over the inclusive range, limited to the selected branches.
        /// </summary>
        public static double GetGiftcardSalesChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double result = 0;

            try
            {
                System.Linq.Expressions.Expression<Func<MelvinixDataClasses.Payment, bool>> predicateBuilder = SelectedBranches.Length > 1 ? PredicateBuilder.False<MelvinixDataClasses.Payment>() : PredicateBuilder.True<MelvinixDataClasses.Payment>();

                foreach (string Branch in SelectedBranches)

                    if (SelectedBranches.Length > 1)
                    {
                        predicateBuilder = PredicateBuilder.Or(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        predicateBuilder = PredicateBuilder.And(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The branch filter goes through Where first, and the date and payment-type
                    // conditions are added after it; the Sum query repeats all of them.
                    var Count = (from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.Cheque).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Credit-card takings of uncashed gift-card sales across all branches, summed as stored
        /// with no change deducted.
        /// </summary>
        public static double GetGiftcardSalesCreditCard()
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Branch-restricted credit-card total for uncashed gift-card sales.
        /// </summary>
        public static double GetGiftcardSalesCreditCardByBranch(string[] SelectedBranches)
        {
            double result = 0;

            try
            {
                System.Linq.Expressions.Expression<Func<MelvinixDataClasses.Payment, bool>> predicateBuilder = SelectedBranches.Length > 1 ? PredicateBuilder.False<MelvinixDataClasses.Payment>() : PredicateBuilder.True<MelvinixDataClasses.Payment>();

                foreach (string Branch in SelectedBranches)

                    if (SelectedBranches.Length > 1)
                    {
                        predicateBuilder = PredicateBuilder.Or(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        predicateBuilder = PredicateBuilder.And(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments.Where(predicateBuilder) where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments.Where(predicateBuilder) where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Credit-card total for gift-card sales in the inclusive date range, for all branches.
        /// </summary>
        public static double GetGiftcardSalesCreditCard(DateTime FromDate, DateTime ToDate)
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Credit-card total over the date range for one cash drawer; branch is not considered.
        /// </summary>
        public static double GetGiftcardSalesCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Drawer names are upper-cased on both sides before comparing, the same as in
                    // the drawer overload of the cash total.
                    var Count = (from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper() select (double)PMT.CreditCard).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper() select (double)PMT.CreditCard).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Credit-card total over the inclusive range for the selected branches.
        /// </summary>
        public static double GetGiftcardSalesCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double result = 0;

            try
            {
                System.Linq.Expressions.Expression<Func<MelvinixDataClasses.Payment, bool>> predicateBuilder = SelectedBranches.Length > 1 ? PredicateBuilder.False<MelvinixDataClasses.Payment>() : PredicateBuilder.True<MelvinixDataClasses.Payment>();

                foreach (string Branch in SelectedBranches)

                    if (SelectedBranches.Length > 1)
                    {
                        predicateBuilder = PredicateBuilder.Or(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }
                    else
                    {
                        predicateBuilder = PredicateBuilder.And(predicateBuilder, I => I.BranchCode == Branch.ToString());
                    }

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments.Where(predicateBuilder) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.CreditCard).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Bank-transfer total of uncashed gift-card sales across all branches.
        /// </summary>
        public static double GetGiftcardSalesBankTransfer()
        {
            double result = 0;

            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var Count = (from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.BankTransfer).ToList();

                    if (Count.Count > 0)
                        result = (double)(from PMT in db.Payments where PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale" select (double)PMT.BankTransfer).Sum();
                }
            }
            catch (Exception err)
            {
                throw;
            }

            // 0 when no uncashed gift-card sale exists; otherwise the sum of their BankTransfer
            // values.
            return result;
        }
    }
}
