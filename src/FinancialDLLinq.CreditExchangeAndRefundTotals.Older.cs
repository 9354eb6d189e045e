/*
 * Totals the AmountDue values of Payments rows for credit notes, credit exchanges and the three
 * kinds of refund, each returned as a double. Every method opens its own MelvinixDataContext and
 * disposes it on exit. Each method filters by payment type and then either by a Cashed_Up flag of
 * false or by an inclusive PaymentDate range, and returns 0 when no row matches. The ByBranch
 * variants first build a BranchCode expression from the given codes and apply it ahead of those
 * filters. The methods share no state and need no call order, and any exception is rethrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data.Odbc;
using EldaRia;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using BarcodeLib;
using MelvinixAccount;
using MelvinixGeneral;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {


        /// <summary>
        /// Sums "Acc Credit Note" amounts for payments whose PaymentDate lies between FromDate and
        /// ToDate, with both ends included. It does not look at Cashed_Up, so payments in the range
        /// count whether or not they are cashed up.
        /// </summary>
        public static double GetAccCreditNotes(DateTime FromDate, DateTime ToDate)
        {
            // Stays 0 unless the sum below runs, so a range with no matching payments returns 0.
            double ReturnValue = 0;
            List<double> TestForValue;


            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    
                    
                        // Loads the matching amounts only to learn whether any row exists. These
                        // values are not read again, and the returned total comes from the second
                        // query below.
                        TestForValue = (from PMT in dc.Payments
                                        where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                        PMT.Payment_Type == "Acc Credit Note"
                                        select (double)PMT.AmountDue).ToList();
                        // The sum runs only after at least one row has matched, so an empty range
                        // gives 0 without asking the provider to sum no rows. For example, amounts
                        // 10.50 and 4.25 give 14.75.
                        if (TestForValue.Count > 0)
                        { ReturnValue = (

                             from PMT in dc.Payments
                             where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Credit Note"
                             select (double)PMT.AmountDue
                            ).Sum(); }

                    
                        // Any exception, including a failed connection, is caught below and passed
                        // on to the caller.
                        return ReturnValue;
                     
                    
                  
                 
                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Same total as GetAccCreditNotes, limited to the branch codes in SelectedBranches. A null
        /// array throws on Length inside the try, and the exception reaches the caller.
        /// </summary>
        public static double GetAccCreditNotesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double ReturnValue = 0;
            List<double> TestForValue;


            try
            {

                // The seed depends on how many codes are passed. With two or more codes it starts
                // as false and each code is ORed on, so {"A","B"} becomes false || BranchCode=="A"
                // || BranchCode=="B". With one code it starts as true and that code is ANDed on.
                // With an empty array it stays true, so no branch limit applies.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                // foreach gives each pass its own I, so each captured clause compares against its
                // own branch code and not the last one in the array.
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        // Reached only when the array holds exactly one code, which gives true &&
                        // BranchCode == that code.
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {

                    // The branch expression and the date and type filters are applied as two Where
                    // calls on the same query. Only rows that pass all of them are returned.
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(
                                    PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                        PMT.Payment_Type == "Acc Credit Note")
                                    select (double)PMT.AmountDue).ToList();
                    // The second query repeats the branch, date and type filters, so the sum
                    // covers the same selection that the emptiness check looked at.
                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                         from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Credit Note")

                         select (double)PMT.AmountDue
                        ).Sum();
                    }


                    // ReturnValue is set only after Sum finishes, and any exception caught below
                    // is passed on, so a partial total is never returned.
                    return ReturnValue;




                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Undated overload: totals "Crd Exch" amounts on payments whose Cashed_Up flag is false,
        /// with no date limit on which rows count.
        /// </summary>
        public static double GetCreditExchNotes()
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Used only as the emptiness test that guards the sum.
                    TestForValue = (from PMT in dc.Payments
                                    where PMT.Cashed_Up == false &&
                                    PMT.Payment_Type == "Crd Exch"
                                    select (double)PMT.AmountDue).ToList();

                    // An empty result leaves ReturnValue at 0 and skips the second query.
                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (
                            from PMT in dc.Payments
                            where PMT.Cashed_Up == false && PMT.Payment_Type == "Crd Exch"
                            select (double)PMT.AmountDue
                            ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Branch-limited form of the undated credit exchange total. An empty array leaves the
        /// branch filter always true, so the result matches GetCreditExchNotes().
        /// </summary>
        public static double GetCreditExchNotesByBranch(string[] SelectedBranches)
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {
                // Uses the same seed as the other ByBranch methods: false plus ORs for several
                // codes, or true plus one AND for a single code.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The Cashed_Up and type filters follow the branch expression, so only "Crd
                    // Exch" payments that are not yet cashed up, in the chosen branches, are kept.
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false &&
                                    PMT.Payment_Type == "Crd Exch")
                                    select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (
                            from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Crd Exch")
                            select (double)PMT.AmountDue
                            ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Dated overload: selects "Crd Exch" payments by PaymentDate alone, whether or not they
        /// are cashed up. Both bounds are inclusive, so a ToDate at midnight leaves out payments
        /// made later that same day.
        /// </summary>
        public static double GetCreditExchNotes(DateTime FromDate, DateTime ToDate)
        {
            double ReturnValue = 0; ;
            List<double> TestForValue;


            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                  
                    
                        // The date bounds and the type test all sit in one where clause joined by
                        // &&.
                        TestForValue = (from PMT in dc.Payments
                                        where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&  PMT.Payment_Type == "Crd Exch"
                                        select (double)PMT.AmountDue).ToList();

                    // The same condition is repeated in the summing query so that both queries
                    // select the same rows.
                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                            from PMT in dc.Payments
                            where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Crd Exch"
                            select (double)PMT.AmountDue
                            ).Sum();
                    }




                }
            }
            catch (Exception Ex)
            { throw; }
            return ReturnValue;
        }

        /// <summary>
        /// Applies the branch expression together with the inclusive date range. With {"B"}, only
        /// rows with BranchCode "B" whose PaymentDate falls in the range are summed.
        /// </summary>
        public static double GetCreditExchNotesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double ReturnValue = 0; ;
            List<double> TestForValue;


            try
            {
                // With several codes this builds an OR chain, so a payment in any listed branch
                // counts once toward the total.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }


                using (MelvinixDataContext dc = new MelvinixDataContext())
                {


                    // Branch, date and type filters are applied in that order as chained Where
                    // calls on one query.
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Crd Exch")
                                    select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                            from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Crd Exch")
                            select (double)PMT.AmountDue
                            ).Sum();
                    }




                }
            }
            catch (Exception Ex)
            { throw; }
            return ReturnValue;
        }

        /// <summary>
        /// Totals "EXCH REFUND" payments that are not yet cashed up. Only rows whose Payment_Type
        /// equals this string count, so the "REFUND" and "CREDIT REFUND" totals do not overlap with
        /// it.
        /// </summary>
        public static double GetCreditExchangeRefundTotal()
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Serves only as the check for whether any such refund exists.
                    TestForValue = (from PMT in dc.Payments
                                   where PMT.Cashed_Up == false && PMT.Payment_Type == "EXCH REFUND"
                                   select (double)PMT.AmountDue).ToList();

                    // When no row matches, the method returns 0 without running the sum.
                    if (TestForValue.Count > 0)
                    {

                        ReturnValue = (
                           from PMT in dc.Payments
                           where PMT.Cashed_Up == false && PMT.Payment_Type == "EXCH REFUND"
                           select (double)PMT.AmountDue
                           ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Branch-limited form of the undated exchange refund total. An empty array applies no
        /// branch limit.
        /// </summary>
        public static double GetCreditExchangeRefundTotalByBranch(string[] SelectedBranches)
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {

                // Seeding with false before ORing means only the listed branches can match.
                // Seeding with true would let every row through regardless of the ORs.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The branch filter comes first, followed by the check for unsettled "EXCH
                    // REFUND" rows.
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "EXCH REFUND")
                                   select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {

                        ReturnValue = (
                           from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "EXCH REFUND")
                           select (double)PMT.AmountDue
                           ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Dated overload of the exchange refund total: selects by inclusive PaymentDate and type,
        /// and ignores Cashed_Up.
        /// </summary>
        public static double GetCreditExchangeRefundTotal(DateTime FromDate, DateTime ToDate)
        {
            double ReturnValue = 0;
            List<double> TestForValue;


            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                  
                    
                        // For example, FromDate and ToDate on the same day at midnight match only
                        // payments stamped exactly at that moment.
                        TestForValue = (from PMT in dc.Payments
                                       where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "EXCH REFUND"
                                       select (double)PMT.AmountDue).ToList();

                    // The sum is taken only when the list above is not empty.
                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                           from PMT in dc.Payments
                           where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "EXCH REFUND"
                           select (double)PMT.AmountDue
                           ).Sum();
                    }




                }
            }
            catch (Exception Ex)
            { throw; }
            return ReturnValue;
        }

        /// <summary>
        /// Combines the branch expression with the inclusive date range for "EXCH REFUND" payments.
        /// </summary>
        public static double GetCreditExchangeRefundTotalByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double ReturnValue = 0;
            List<double> TestForValue;


            try
            {
                // A single code produces true && BranchCode == code. Two or more produce false ||
                // one equality per code.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {


                    // All three conditions are applied before any amount is read.
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "EXCH REFUND")
                                    select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                           from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "EXCH REFUND")
                           select (double)PMT.AmountDue
                           ).Sum();
                    }




                }
            }
            catch (Exception Ex)
            { throw; }
            return ReturnValue;
        }



        /// <summary>
        /// Credit note refunds cover two payment types, "CREDIT REFUND" and "CASHOUT", and add both
        /// into one total of payments that are not yet cashed up.
        /// </summary>
        public static double GetCreditNoteRefundTotal()
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                 
                    
                        // The parentheses keep the OR inside the Cashed_Up test. Without them &&
                        // binds first, and every "CASHOUT" row would count whether cashed up or
                        // not.
                        TestForValue = (from PMT in dc.Payments
                                        where PMT.Cashed_Up == false && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT")
                                        select (double)PMT.AmountDue).ToList();

                    // Row amounts of 20 for a credit refund and 5 for a cashout would sum to 25.
                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                            from PMT in dc.Payments
                            where PMT.Cashed_Up == false && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT")
                            select (double)PMT.AmountDue
                            ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Branch-limited form of the undated credit note refund total. An empty array applies no
        /// branch limit.
        /// </summary>
        public static double GetCreditNoteRefundTotalByBranch(string[] SelectedBranches)
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {

                // Builds the branch expression once before the context opens. It is then reused by
                // both queries.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The OR over the two types is bracketed, so the Cashed_Up condition applies
                    // to both types.
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"))
                                   select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                            from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"))
                            select (double)PMT.AmountDue
                            ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Dated overload: selects "CREDIT REFUND" and "CASHOUT" payments by inclusive PaymentDate,
        /// whether or not they are cashed up.
        /// </summary>
        public static double GetCreditNoteRefundTotal(DateTime FromDate, DateTime ToDate)
        {
            double ReturnValue = 0;
            List<double> TestForValue;


            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                   
                    
                        // The bracketed OR keeps the date bounds applied to both payment types.
                        // Without the brackets, "CASHOUT" rows from any date would count.
                        TestForValue = (from PMT in dc.Payments
                                       where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT")
                                       select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {
                        // This query repeats the bracketed condition exactly, so the sum covers
                        // the same rows that were checked above.
                        ReturnValue = (

                            from PMT in dc.Payments
                            where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT")
                            select (double)PMT.AmountDue
                            ).Sum();
                    }




                }
            }
            catch (Exception Ex)
            { throw; }
            return ReturnValue;
        }

        /// <summary>
        /// Adds the branch expression to the dated credit note refund total.
        /// </summary>
        public static double GetCreditNoteRefundTotalByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {
                // The branch seed and its combining rule follow the same scheme as every other
                // ByBranch method here.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {


                    // Branch filter first, then the inclusive date bounds, then the bracketed pair
                    // of payment types.
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"))
                                   select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                            from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"))
                            select (double)PMT.AmountDue
                            ).Sum();
                    }




                }
            }
            catch (Exception Ex)
            { throw; }
            return ReturnValue;
        }


        /// <summary>
        /// Statement refunds use the plain "REFUND" type. The filter compares the whole string, so
        /// "EXCH REFUND" and "CREDIT REFUND" rows are not included.
        /// </summary>
        public static double GetStatementRefundTotal()
        {
            double ReturnValue = 0; 
            List<double> TestForValue;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                  
                    
                        // Selects "REFUND" payments that are not yet cashed up, with no date
                        // limit.
                        TestForValue = (from PMT in dc.Payments
                                              where PMT.Cashed_Up == false && PMT.Payment_Type == "REFUND"
                                              select (double)PMT.AmountDue).ToList();

                    // No matching row means a result of 0 and no second query.
                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                           from PMT in dc.Payments
                           where PMT.Cashed_Up == false && PMT.Payment_Type == "REFUND"
                           select (double)PMT.AmountDue
                           ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Branch-limited form of the undated statement refund total. An empty array applies no
        /// branch limit.
        /// </summary>
        public static double GetStatementRefundTotalByBranch(string[] SelectedBranches)
        {
            double ReturnValue = 0;
            List<double> TestForValue;

            try
            {

                // With one code the true seed is ANDed with that code's equality. With several
                // codes the false seed is ORed with each code's equality.
                var predicate = SelectedBranches.Length > 1 ? (Expression<Func<Payment, bool>>)(p => false) : PredicateBuilder.True<Payment>();
                foreach (string I in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(p => p.BranchCode == I.ToString());
                    }

                    else
                    {
                        predicate = predicate.And(p => p.BranchCode == I.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Rows must pass the branch expression, have Cashed_Up false and have type
                    // "REFUND".
                    TestForValue = (from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "REFUND")
                                   select (double)PMT.AmountDue).ToList();

                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                           from PMT in dc.Payments.Where(predicate).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "REFUND")
                           select (double)PMT.AmountDue
                           ).Sum();
                    }


                }
            }
            catch (Exception Ex) { throw; }

            return ReturnValue;
        }

        /// <summary>
        /// Dated overload of the statement refund total: selects by inclusive PaymentDate and
        /// "REFUND" type, and ignores Cashed_Up.
        /// </summary>
        public static double GetStatementRefundTotal(DateTime FromDate, DateTime ToDate)
        {
            double ReturnValue = 0;
            List<double> TestForValue;


            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // If FromDate is later than ToDate, no row can satisfy both bounds, so the
                    // method returns 0.
                    TestForValue = (from PMT in dc.Payments
                                   where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "REFUND"
                                   select (double)PMT.AmountDue).ToList();

                    // The sum runs only when the date range held at least one "REFUND" payment.
                    if (TestForValue.Count > 0)
                    {
                        ReturnValue = (

                            from PMT in dc.Payments
                            where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "REFUND"
                            select (double)PMT.AmountDue
                            ).Sum();
                    }




                }
            }
            catch (Exception Ex)
            { throw; }
            return ReturnValue;
        }
    }
}
