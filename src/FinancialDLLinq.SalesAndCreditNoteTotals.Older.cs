/*
 * Totals AmountDue from the Payments table for five Payment_Type values: "eComm Payment", "Cash",
 * "Account", "Credit Note" and "Acc Credit Note". The methods vary in two ways. They cover all
 * branches or a list of branch codes, and they take either uncashed rows (Cashed_Up false) or an
 * inclusive PaymentDate range; the dated overloads do not test Cashed_Up. Not every type has every
 * form. Every method opens and disposes its own MelvinixDataContext, so no state is shared and
 * calls may come in any order. Each method first loads the matching amounts as doubles, and only
 * when that list has rows does it run a second Sum query with the same filters.
 */
using MelvinixAccount;
using MelvinixData;
using EldaRia.Schemas;
using MelvinixLogging;
using System;
using System.Data;
using System.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        #region Get Total eComm Sales
        /// <summary>
        /// Sums uncashed "eComm Payment" amounts for the given branch codes. An empty array adds no
        /// branch filter and covers every branch. A null array throws inside the try, and the
        /// error reaches the caller.
        /// </summary>
        public static double GetInternetSalesByBranch(string[] SelectedBranches)
        {
            // Zero is returned both when no row matches and when the matching amounts add up to
            // zero.
            double dReturn = 0;
            try
            {
                // The predicate starts as always-true, or always-false when several codes are
                // Or-ed. It is then combined with one BranchCode test per selected code.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                // For {"A","B"} the loop yields false Or BranchCode=="A" Or BranchCode=="B", which
                // matches either branch. A repeated code such as {"A","A"} only repeats a test and
                // matches the same rows as {"A"}.
                foreach (string item in SelectedBranches)
                {
                    // The test must pair with its seed. Or-ing onto the true seed would match
                    // every row, and And-ing onto the false seed would match none. The array
                    // length, not the loop position, picks the branch, so every pass of one call
                    // goes the same way.
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == item.ToString());
                    }
                }
                // The context is opened only after the predicate is built. Both queries must run
                // inside this block, because it is disposed before dReturn is returned.
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Applies the branch predicate, then keeps uncashed eComm rows, and loads just
                    // their AmountDue values as doubles. The list is used only for its Count.
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment")
                              select (double)PMT.AmountDue).ToList();

                    // The total comes from a second query with the same filters, not from p1. The
                    // Count guard keeps Sum from running over an empty set. In SQL, SUM over no
                    // rows yields NULL rather than zero.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Any failure, such as a connection or query error, is passed on to the caller, so
            // zero means only that there are no sales.
            return dReturn;
        }
        /// <summary>
        /// Sums "eComm Payment" amounts across all branches whose PaymentDate lies from FromDate to
        /// ToDate, both ends included. Cashed_Up is not tested, so cashed-up payments count too. A
        /// FromDate after ToDate matches nothing and gives zero.
        /// </summary>
        public static double GetInternetSales(DateTime FromDate, DateTime ToDate)
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // If PaymentDate carries a time of day, a ToDate at midnight leaves out the
                    // rest of that day. To include the day, pass its end.
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment") select (double)PMT.AmountDue).ToList();
                    // Same guard as in the branch totals: the Sum query repeats the filter of p1
                    // and runs only when p1 found rows.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Dated, branch-filtered eComm total. The branch predicate from SelectedBranches is
        /// combined, through chained Where calls, with the inclusive date range and the payment
        /// type. Cashed_Up is not tested. An empty array means all branches. A null array throws at
        /// SelectedBranches.Length inside the try and reaches the caller.
        /// </summary>
        public static double GetInternetSalesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                // The seed is chosen by array size, as in the undated overload: false for two or
                // more codes, true for zero or one.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string item in SelectedBranches)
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

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // The predicate is applied first and the date and type filter second. Both
                    // Where calls must hold, so a row needs a listed branch, a date in range and
                    // the eComm type.
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment") select (double)PMT.AmountDue).ToList();

                    // Both Where calls are repeated here. A change to the filter in one query has
                    // to be copied to the other, or the guard and the total would look at
                    // different rows.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        #endregion

        #region Get Cash Sales
        /// <summary>
        /// Sums every uncashed "Cash" payment across all branches. It returns zero when there are
        /// none; any error reaches the caller.
        /// </summary>
        public static double GetCashSales()
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash")
                              select (double)PMT.AmountDue).ToList();

                    // Same two-step pattern. The Sum query runs only after p1 shows at least one
                    // uncashed Cash row.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Uncashed "Cash" total for the given branch codes. Empty array means all branches, null
        /// throws to the caller.
        /// </summary>
        public static double GetCashSalesByBranch(string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                // Branch predicate built as in GetInternetSalesByBranch. One code is And-ed onto
                // the true seed, several are Or-ed onto a false seed.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                // With {"B"} the loop runs once, and the And branch gives true And
                // BranchCode=="B".
                foreach (string item in SelectedBranches)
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
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Branch predicate first, then uncashed Cash rows. Only p1.Count is read from
                    // this list.
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Sums "Cash" amounts with PaymentDate from FromDate to ToDate inclusive, across all
        /// branches. Cashed_Up is not checked, so for the same rows the result can differ from
        /// GetCashSales().
        /// </summary>
        public static double GetCashSales(DateTime FromDate, DateTime ToDate)
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Cash total for the listed branches within the inclusive date range. Null and empty
        /// arrays behave as in GetCashSalesByBranch(string[]), and Cashed_Up is not tested.
        /// </summary>
        public static double GetCashSalesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string item in SelectedBranches)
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
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Both Where clauses apply together: a listed branch, a date from FromDate to
                    // ToDate, and Payment_Type "Cash".
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        #endregion

        #region Get Account Sales

        /// <summary>
        /// Sums uncashed "Account" payments over all branches. It returns zero when none match.
        /// Errors from opening the context or running either query are rethrown unchanged.
        /// </summary>
        public static double GetAccountSales()
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Account")
                              select (double)PMT.AmountDue).ToList();

                    // The Sum query repeats the p1 filter and is reached only when p1 has rows,
                    // which leaves dReturn at zero otherwise.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Account") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Uncashed "Account" total for the given branch codes. Two or more codes give an Or chain
        /// on a false seed, and one code gives an And on a true seed. No codes leave the true seed,
        /// which covers all branches. A null array throws to the caller.
        /// </summary>
        public static double GetAccountSalesByBranch(string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string item in SelectedBranches)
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
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Branch predicate, then uncashed Account rows. The amounts are loaded only so
                    // their count can guard the Sum below.
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Account")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Account") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Account total over an inclusive PaymentDate range for all branches. Cashed-up rows are
        /// included, because only the date and type are tested.
        /// </summary>
        public static double GetAccountSales(DateTime FromDate, DateTime ToDate)
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Account")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Account") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Account total for the listed branches within the date range. With {"A","B"} a row counts
        /// when its BranchCode is A or B, its PaymentDate falls in the range and its type is
        /// "Account".
        /// </summary>
        public static double GetAccountSalesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string item in SelectedBranches)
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
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Account")
                              select (double)PMT.AmountDue).ToList();

                    // Same guard: the Sum runs only when the list above is nonempty, so an empty
                    // range returns zero.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Account") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        #endregion

        #region Get Total Credit Notes
        /// <summary>
        /// Sums uncashed "Credit Note" payments across all branches. The result is the plain sum of
        /// the stored AmountDue values, and no sign is changed here.
        /// </summary>
        public static double GetCashCreditNotes()
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Credit Note")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Credit Note") select (double)PMT.AmountDue).Sum(); }
                }

            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Uncashed "Credit Note" total for the given branch codes, built with the same Or/And
        /// predicate seeding as the sales totals. An empty array covers all branches, and a null
        /// array throws.
        /// </summary>
        public static double GetCashCreditNotesByBranch(string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string item in SelectedBranches)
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
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Branch predicate, then uncashed Credit Note rows. Payment_Type must equal
                    // "Credit Note" exactly, so "Acc Credit Note" rows are not counted here.
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Credit Note")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Credit Note") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Credit Note total over an inclusive date range for all branches, with no Cashed_Up test.
        /// </summary>
        public static double GetCashCreditNotes(DateTime FromDate, DateTime ToDate)
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Credit Note")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Credit Note") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Credit Note total for the listed branches in the date range. The predicate, the date
        /// bounds and the type must all hold for a row to count.
        /// </summary>
        public static double GetCashCreditNotesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string item in SelectedBranches)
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
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Credit Note")
                              select (double)PMT.AmountDue).ToList();

                    // The total is taken only when the list above has rows, and zero is returned
                    // otherwise.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Credit Note") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        #endregion

        #region  Get Total Account Credit Notes
        /// <summary>
        /// Sums uncashed "Acc Credit Note" payments across all branches. This is a separate
        /// Payment_Type from "Credit Note", so neither total includes the other's rows.
        /// </summary>
        public static double GetAccCreditNotes()
        {
            double dReturn = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Only uncashed rows of this exact type are loaded, and their count decides
                    // whether the Sum below runs.
                    var p1 = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Credit Note")
                              select (double)PMT.AmountDue).ToList();

                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Credit Note") select (double)PMT.AmountDue).Sum(); }
                }

            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        /// <summary>
        /// Uncashed "Acc Credit Note" total for the given branch codes. Empty array means all
        /// branches, null throws to the caller.
        /// </summary>
        public static double GetAccCreditNotesByBranch(string[] SelectedBranches)
        {
            double dReturn = 0;
            try
            {
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Payment>() : PredicateBuilder.True<Payment>();
                foreach (string item in SelectedBranches)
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
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Branch predicate, then uncashed Acc Credit Note rows. Only p1.Count is read.
                    var p1 = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Credit Note")
                              select (double)PMT.AmountDue).ToList();

                    // As in the other totals, Sum is reached only when rows exist. Any error
                    // reaches the caller.
                    if (p1.Count > 0) { dReturn = (from PMT in context.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Credit Note") select (double)PMT.AmountDue).Sum(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dReturn;
        }
        #endregion
    }
}
