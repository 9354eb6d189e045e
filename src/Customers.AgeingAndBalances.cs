using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class Customers
    {
        #region Single Customer Detail
        #endregion
        #region Customer Ageing
        /// <summary>
        /// Rebuilds the period statistics and ageing for every customer listed in
        /// rptCustomerAgeings. Customers absent from that view are skipped. Any error aborts the
        /// remaining customers without notice.
        /// </summary>
        public static void UpdateCustomerAgeing()
        {
            try
            {
                // The boundary is fetched once, before the loop, so every customer in this run is
                // split at the same date even if the run itself crosses midnight.
                DateTime FirstFinPeriodLast = FinancialDLLinq.GetFirstFinancialPeriodLast();
                // Time of day is dropped so the boundary is midnight. The balance brought forward
                // takes journals on or before that instant; the period walk takes journals from it
                // onward.
                FirstFinPeriodLast = new DateTime(FirstFinPeriodLast.Year, FirstFinPeriodLast.Month, FirstFinPeriodLast.Day, 0, 0, 0);
                // The customer list is fully loaded before any customer is touched, so the updates
                // made inside the loop cannot change which customer numbers are visited or the
                // order in which they come.
                List<CustList> Custlist = GetCustList();
                foreach (CustList li in Custlist)
                {
                    string CustNo = li.CustNo;
                    // Both resets must come before the balance brought forward and the period
                    // walk, because those steps add onto the stored values.
                    ResetCustStats(CustNo);
                    ResetCustAgeing(CustNo);
                    // The balance brought forward is rounded to cents before the zero test. A tiny
                    // floating residue such as 0.004 therefore counts as no balance and is not
                    // written.
                    double BalBf = Math.Round(GetCustBalanceBF(CustNo, FirstFinPeriodLast), 2);
                    // Only a nonzero rounded balance needs a write. For a zero, BalanceLast01
                    // already holds the 0 that ResetCustStats stored a moment ago, so no extra
                    // context is opened.
                    if (BalBf != 0)
                    {
                        using (MelvinixDataContext dc = new MelvinixDataContext())
                        {
                            // FirstOrDefault returns null when no Customer row carries this
                            // number. The assignment below then throws, the outer catch ends the
                            // whole run, and every customer after this one keeps its previous
                            // statistics.
                            var CustStat = dc.Customers.Where(x => x.CustomerNumber == CustNo).FirstOrDefault();
                            // The opening balance goes into BalanceLast01, so the period walk
                            // builds on it when journals fall in last year's first period.
                            CustStat.BalanceLast01 = BalBf;
                            // This write is committed before the journal walk. When a journal
                            // falls in period -1, the balance lookup inside UpdateCustBalanceSales
                            // therefore reads BalBf back from the database and adds to it instead
                            // of starting from zero.
                            dc.SubmitChanges();
                        }
                    }
                    // Journals are returned oldest first, so each period's running balance is
                    // built in date order.
                    List<CustJournals> Journals = GetCustJournals(CustNo, FirstFinPeriodLast);
                    // Worked trace for one customer: BalBf is 1000, then journals of 200 and -50
                    // both fall in period -1. The first posting reads 1000 and writes
                    // BalanceLast01 1200 and SalesLast01 200. The second reads 1200, writes 1150
                    // and leaves SalesLast01 at 200.
                    foreach (var j in Journals)
                    {
                        DateTime Dated = j.JournalDate;
                        // Amounts keep the sign they have on the journal. A negative amount
                        // reduces the period balance only, while zero and positive amounts also
                        // add to that period's sales.
                        double Amounted = j.Amount;
                        // Each call opens its own contexts. A customer with many journals makes
                        // several database round trips per journal.
                        UpdateCustBalanceSales(CustNo, Amounted, Dated);
                    }
                    // The ageing is read from the rptCustomerAgeings view and stored column by
                    // column, rounded to cents. A customer missing from the view keeps the zeros
                    // set by the reset.
                    rptCustomerAgeing Ageing = GetCustAgeing(CustNo);
                    if (Ageing != null)
                    {
                        double A_0_30 = Math.Round(Convert.ToDouble(Ageing.Current), 2);
                        double A_30_60 = Math.Round(Convert.ToDouble(Ageing._30Days), 2);
                        double A_60_90 = Math.Round(Convert.ToDouble(Ageing._60Days), 2);
                        double A_90_120 = Math.Round(Convert.ToDouble(Ageing._90Days), 2);
                        double A_120 = Math.Round(Convert.ToDouble(Ageing._120Days), 2);
                        // Indices 0 to 4 are passed in bucket order, Current through 120 days,
                        // each with the "+" mode. They rely on the ageing reset done earlier in
                        // this same iteration, while SetCustomerAgeing is the variant that assigns
                        // the same five values directly.
                        UpdateCustAgeingPeriod(CustNo, A_0_30, "+", 0);
                        UpdateCustAgeingPeriod(CustNo, A_30_60, "+", 1);
                        UpdateCustAgeingPeriod(CustNo, A_60_90, "+", 2);
                        UpdateCustAgeingPeriod(CustNo, A_90_120, "+", 3);
                        UpdateCustAgeingPeriod(CustNo, A_120, "+", 4);
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// This is the single-customer version of the rebuild. It finishes with the day-count
        /// ageing as of now rather than the view-based ageing that the all-customer loop uses.
        /// </summary>
        public static void UpdateCustomerAgeing(string CustomerNumber)
        {
            try
            {
                // The boundary is recomputed and cut to midnight on each call, so a
                // single-customer rebuild splits journals the same way the all-customer loop does
                // on the same day.
                DateTime FirstFinPeriodLast = FinancialDLLinq.GetFirstFinancialPeriodLast();
                FirstFinPeriodLast = new DateTime(FirstFinPeriodLast.Year, FirstFinPeriodLast.Month, FirstFinPeriodLast.Day, 0, 0, 0);
                ResetCustStats(CustomerNumber);
                // As in the loop, both resets must come first. The brought-forward write and each
                // journal posting add onto the stored columns, so without the resets a second
                // rebuild of the same customer would count everything twice.
                ResetCustAgeing(CustomerNumber);
                double BalBf = Math.Round(GetCustBalanceBF(CustomerNumber, FirstFinPeriodLast), 2);
                // Example: a brought-forward of -0.003 rounds to -0.00, which compares equal to 0.
                // No context is opened, and BalanceLast01 stays at the reset zero.
                if (BalBf != 0)
                {
                    using (MelvinixDataContext dc = new MelvinixDataContext())
                    {
                        // A customer number with no row gives null here. The assignment then
                        // throws and the catch returns quietly, leaving the customer with the
                        // columns zeroed by the resets above and nothing rebuilt.
                        var CustStat = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                        CustStat.BalanceLast01 = BalBf;
                        dc.SubmitChanges();
                    }
                }
                // When the journal query fails it yields an empty list. The loop then does
                // nothing, and the period columns hold only the brought-forward balance.
                List<CustJournals> Journals = GetCustJournals(CustomerNumber, FirstFinPeriodLast);
                foreach (var j in Journals)
                {
                    DateTime Dated = j.JournalDate;
                    double Amounted = j.Amount;
                    // Postings go one at a time in date order. Each one reads the stored period
                    // value that the previous posting committed, which is how the running balance
                    // and sales build up.
                    UpdateCustBalanceSales(CustomerNumber, Amounted, Dated);
                }
                // This call resets and rewrites the ageing columns that ResetCustAgeing already
                // zeroed, using the day-count buckets.
                RefreshCustomerAgeing(CustomerNumber);
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Assigns the view's rounded buckets directly instead of adding them, so no reset is
        /// needed first. A customer missing from the view leaves the columns unchanged.
        /// </summary>
        public static void SetCustomerAgeing(string CustomerNumber)
        {
            try
            {
                // The view row is read before any context is opened here. When it is null, the
                // method ends without touching the database again.
                rptCustomerAgeing Ageing = GetCustAgeing(CustomerNumber);
                if (Ageing != null)
                {
                    double A_0_30 = Math.Round(Convert.ToDouble(Ageing.Current), 2);
                    double A_30_60 = Math.Round(Convert.ToDouble(Ageing._30Days), 2);
                    double A_60_90 = Math.Round(Convert.ToDouble(Ageing._60Days), 2);
                    double A_90_120 = Math.Round(Convert.ToDouble(Ageing._90Days), 2);
                    double A_120 = Math.Round(Convert.ToDouble(Ageing._120Days), 2);
                    // The five rounded values are ready before the context opens, so inside it the
                    // context only loads the customer row, sets the columns and submits.
                    using (MelvinixDataContext dc = new MelvinixDataContext())
                    {
                        Customer Stat = new Customer();
                        // The Customer created on the line above is discarded. A missing customer
                        // returns null here and throws on the next line, and the catch hides it.
                        Stat = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                        // Ageing01 to Ageing05 receive Current, 30, 60, 90 and 120 days in that
                        // order, the same order in which the rebuild passes indices 0 to 4.
                        Stat.Ageing01 = A_0_30;
                        Stat.Ageing02 = A_30_60;
                        Stat.Ageing03 = A_60_90;
                        Stat.Ageing04 = A_90_120;
                        Stat.Ageing05 = A_120;
                        // One SubmitChanges sends all five columns as a single update of the row,
                        // so either all of them change or, if it fails, none do.
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Every customer number in the Customer table, in ascending order.
        /// </summary>
        public static List<CustList> GetCustListAll()
        {
            // The list is created before the try, so a failed query returns it empty. A caller
            // cannot tell a failure from a table with no customers.
            List<CustList> lst = new List<CustList>();
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Ordering is on the customer number as text, so numbers sort character by
                    // character. For example, "10" comes before "9", and "A2" comes after "A10".
                    lst = dc.Customers.Select(CList => new CustList { CustNo = CList.CustomerNumber }).OrderBy(x => x.CustNo).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }

        /// <summary>
        /// An empty branch array leaves the predicate as True and returns every customer. A single
        /// branch is combined with And, so only that branch matches. Two or more branches are
        /// joined with Or onto a False start, so a customer of any of them matches.
        /// </summary>
        public static List<CustListWithNames> GetCustListWithNamesByBranch(string[] SelectedBranches)
        {
            // If SelectedBranches is null, reading Length throws inside the try, and this empty
            // list is returned unchanged.
            List<CustListWithNames> lst = new List<CustListWithNames>();
            try
            {
                // Starting the Or chain from False and the And chain from True makes the seed
                // neutral. False Or x is x, and True And x is x, so only the branch comparisons
                // decide which customers match.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<Customer>() : PredicateBuilder.True<Customer>();
                foreach (string B in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        // Since C# 5 each foreach iteration captures its own B, so every Or clause
                        // compares against a different branch.
                        predicate = predicate.Or(I => I.BranchCode == B.ToString());
                    }
                    else
                    {
                        // B is already a string, so B.ToString() yields the same text. The
                        // comparison is therefore on the branch code exactly as passed in.
                        predicate = predicate.And(I => I.BranchCode == B.ToString());
                    }
                }
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The display name joins CustomerName, one space and the trimmed Initial, so
                    // CustomerName "Abc" with Initial " K " gives "Abc K". Sorting is on the
                    // projected customer number, compared as text.
                    lst = dc.Customers.Where(predicate).Select(CList => new CustListWithNames { CustNumber = CList.CustomerNumber, CustName = CList.CustomerName + " " + CList.Initial.Trim() }).OrderBy(x => x.CustNumber).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }

        /// <summary>
        /// The whole view is loaded in one round trip, so the size of the result and the memory
        /// used grow with the number of rows the view returns.
        /// </summary>
        public static List<rptCustomerAgeing> GetFullCustList()
        {
            List<rptCustomerAgeing> lst = new List<rptCustomerAgeing>();
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Every row of the ageing view, with no filter and no ordering.
                    lst = dc.rptCustomerAgeings.Select(CList => CList).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        /// <summary>
        /// Every credit note for the customer, with no cancelled or closed filter, ordered by date.
        /// </summary>
        public static List<CustCredits> GetCustCredits(string CustomerNumber)
        {
            List<CustCredits> lst = new List<CustCredits>();
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The date and the total are cast inside the projection. A null CreditNoteDate
                    // or Inclusive on any matching row makes loading throw, the catch swallows it,
                    // and the caller receives an empty list rather than the valid rows. CustNo is
                    // filled from the parameter, not read from the row.
                    lst = dc.CreditNoteHeaders.Where(CredH => CredH.CustomerNumber == CustomerNumber)
                    .Select(CredH => new CustCredits
                    {
                        CustNo = CustomerNumber,
                        CreditNoteDate = (DateTime)CredH.CreditNoteDate,
                        Total = (double)CredH.Inclusive
                    }).OrderBy(x => x.CreditNoteDate).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        /// <summary>
        /// Only payments with Account equal to 0 are returned.
        /// </summary>
        public static List<CustPayments> GetCustPayments(string CustomerNumber)
        {
            List<CustPayments> lst = new List<CustPayments>();
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The filter runs in SQL. A payment whose Account is null fails the equality
                    // test just as a nonzero one does, so only rows holding exactly 0 come back.
                    // AmountDue is the amount reported, and a null there or in PaymentDate empties
                    // the whole result through the catch.
                    lst = dc
                   .Payments
                   .Where(pmt => pmt.CustomerNumber == CustomerNumber && pmt.Account == 0)
                   .Select(pmt => new CustPayments
                   {
                       CustNo = CustomerNumber,
                       PaymentDate = (DateTime)pmt.PaymentDate,
                       AmountDue = (double)pmt.AmountDue
                   }).OrderBy(x => x.PaymentDate)
                   .ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        /// <summary>
        /// Journals dated on or after the boundary, oldest first. On any error the result is an
        /// empty list, which makes the rebuild skip the period walk.
        /// </summary>
        public static List<CustJournals> GetCustJournals(string CustomerNumber, DateTime FirstFinPeriodLast)
        {
            List<CustJournals> lst = new List<CustJournals>();
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // A journal with a null JournalDate fails the date comparison in SQL and never
                    // reaches the period walk. A null Amount on a matching row makes the cast
                    // throw, and the caller then gets the empty list.
                    lst = dc
                   .Journals
                   .Where(pmt => pmt.Client == CustomerNumber && pmt.JournalDate >= FirstFinPeriodLast)
                   .Select(pmt => new CustJournals
                   {
                       CustNo = CustomerNumber,
                       JournalDate = (DateTime)pmt.JournalDate,
                       Amount = (double)pmt.Amount
                   }).OrderBy(x => x.JournalDate)
                   .ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        public static List<rptCustomerAgeingSub2> GetCustAgeingAllSub2()
        {
            List<rptCustomerAgeingSub2> lst = new List<rptCustomerAgeingSub2>();
            try
            {
                // The cash account is read first so it can be excluded from the list of aged
                // debtors. When no parameter row exists the value is null, and the comparison then
                // excludes nothing on the server side.
                string CashAccount = GetCashAccountCust();
                // Example of the zero test: SumOfCurrent 100 with SumOfPayments -100 sums to 0, so
                // the row is dropped. SumOfCurrent 100 with SumOfPayments -150 sums to -50, so the
                // row stays. If any of the six sums is null in SQL, the whole addition is null,
                // the inequality is not true, and that row is dropped as well.
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Rows whose buckets plus payments net to exactly zero are dropped. Credit
                    // balances are kept.
                    lst = dc.rptCustomerAgeingSub2s.Where(x => (x.SumOf120Days + x.SumOf90Days + x.SumOf60Days + x.SumOf30Days + x.SumOfCurrent + x.SumOfPayments) != 0 && x.CustomerNumber != CashAccount).ToList();
                }
            }
            catch (Exception Ex)
            {
                // On error lst is still the empty list created above, because the assignment only
                // happens after ToList finishes. Both exits therefore return the same kind of
                // value.
                return lst;
            }
            return lst;
        }

        /// <summary>
        /// Zeroes all period balances, sales, current balances and ageing, including the
        /// 13th-period columns. A customer number that matches nothing does nothing.
        /// </summary>
        public static void ResetCustStats(string CustomerNumber)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // ToList loads every row with this number, so duplicates would each be reset
                    // and submitted. A number with no row gives an empty list, no write and no
                    // error.
                    var Ageing = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).ToList();
                    foreach (var j in Ageing)
                    {
                        // The 13th-period columns are cleared with the rest.
                        // UpdateCustBalanceSales and UpdateCustBalances only reach periods -12 to
                        // -1 and 1 to 12, so after a rebuild these columns stay at zero.
                        j.BalanceThis01 = 0;
                        j.BalanceThis02 = 0;
                        j.BalanceThis03 = 0;
                        j.BalanceThis04 = 0;
                        j.BalanceThis05 = 0;
                        j.BalanceThis06 = 0;
                        j.BalanceThis07 = 0;
                        j.BalanceThis08 = 0;
                        j.BalanceThis09 = 0;
                        j.BalanceThis10 = 0;
                        j.BalanceThis11 = 0;
                        j.BalanceThis12 = 0;
                        j.BalanceThis13 = 0;
                        j.BalanceLast01 = 0;
                        j.BalanceLast02 = 0;
                        j.BalanceLast03 = 0;
                        j.BalanceLast04 = 0;
                        j.BalanceLast05 = 0;
                        j.BalanceLast06 = 0;
                        j.BalanceLast07 = 0;
                        j.BalanceLast08 = 0;
                        j.BalanceLast09 = 0;
                        j.BalanceLast10 = 0;
                        j.BalanceLast11 = 0;
                        j.BalanceLast12 = 0;
                        j.BalanceLast13 = 0;
                        j.SalesThis01 = 0;
                        j.SalesThis02 = 0;
                        j.SalesThis03 = 0;
                        j.SalesThis04 = 0;
                        j.SalesThis05 = 0;
                        j.SalesThis06 = 0;
                        j.SalesThis07 = 0;
                        j.SalesThis08 = 0;
                        j.SalesThis09 = 0;
                        j.SalesThis10 = 0;
                        j.SalesThis11 = 0;
                        j.SalesThis12 = 0;
                        j.SalesThis13 = 0;
                        j.SalesLast01 = 0;
                        j.SalesLast02 = 0;
                        j.SalesLast03 = 0;
                        j.SalesLast04 = 0;
                        j.SalesLast05 = 0;
                        j.SalesLast06 = 0;
                        j.SalesLast07 = 0;
                        j.SalesLast08 = 0;
                        j.SalesLast09 = 0;
                        j.SalesLast10 = 0;
                        j.SalesLast11 = 0;
                        j.SalesLast12 = 0;
                        j.SalesLast13 = 0;
                        // These columns are zeroed here, and neither UpdateCustBalanceSales nor
                        // UpdateCustBalances ever writes them. GetCustFinStats reports them as
                        // CurrentBalance.
                        j.CurrBalanceThis01 = 0;
                        j.CurrBalanceThis02 = 0;
                        j.CurrBalanceThis03 = 0;
                        j.CurrBalanceThis04 = 0;
                        j.CurrBalanceThis05 = 0;
                        j.CurrBalanceThis06 = 0;
                        j.CurrBalanceThis07 = 0;
                        j.CurrBalanceThis08 = 0;
                        j.CurrBalanceThis09 = 0;
                        j.CurrBalanceThis10 = 0;
                        j.CurrBalanceThis11 = 0;
                        j.CurrBalanceThis12 = 0;
                        j.CurrBalanceThis13 = 0;
                        // The ageing columns are zeroed as part of the full reset. A caller that
                        // uses only ResetCustStats therefore still starts the bucket additions
                        // from zero.
                        j.Ageing01 = 0;
                        j.Ageing02 = 0;
                        j.Ageing03 = 0;
                        j.Ageing04 = 0;
                        j.Ageing05 = 0;
                        // Submitting inside the loop writes each matching row as it is cleared.
                        // With the usual single match, this is one write.
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Clears the ageing columns for every customer in one statement, with no per-row round
        /// trips.
        /// </summary>
        public static void ResetCustAgeingALL()
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The raw UPDATE has no WHERE clause and runs outside change tracking. Every
                    // customer row is cleared, and Customer objects already loaded by another
                    // context keep their old ageing values until they are reloaded.
                    dc.ExecuteCommand("UPDATE Customer SET Ageing01 = 0, Ageing02 = 0, Ageing03 = 0, Ageing04 = 0, Ageing05 = 0");
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Sums signed amounts per bucket. When statement-date ageing is enabled, journals are
        /// bucketed by month from the statement date; otherwise by day count from now. Payments
        /// reduce the bucket of their own date.
        /// </summary>
        public static void RefreshCustomerAgeingOld(string CustomerNumber)
        {
            try
            {
                // The reset runs in its own context before the journals are read, and the final
                // updates add onto the zeros it left. If anything fails later, the customer is
                // left with all five buckets at zero.
                ResetCustAgeing(CustomerNumber);
                double Per_0 = 0;
                double Per_1 = 0;
                double Per_2 = 0;
                double Per_3 = 0;
                double Per_4 = 0;
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // This setting is read once per refresh, so every journal in this run is
                    // bucketed the same way.
                    bool IsCustByStmtDay = FinancialDLLinq.EnableCustAgeingByStatementDate();
                    // All journals for the client are loaded, with no lower or upper date bound,
                    // so future-dated journals are bucketed too.
                    List<Journal> Journals = dc.Journals.Where(CJ => CJ.Client == CustomerNumber).OrderBy(x => x.JournalDate).ToList();
                    // With no journals the five updates are skipped, and the buckets keep the
                    // zeros from the reset.
                    if (Journals.Count > 0)
                    {
                        foreach (Journal cj in Journals)
                        {
                            int AgeingPeriod = 0;
                            DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                            if (IsCustByStmtDay)
                            {
                                AgeingPeriod = GetCustAgeingPeriodStatementDay(InvDate);
                            }
                            else
                            {
                                AgeingPeriod = GetCustAgeingPeriod(CustomerNumber, InvDate);
                            }
                            // Amount.Value throws on a null amount. The catch then ends the
                            // refresh after the reset, so none of the totals gathered so far are
                            // written.
                            double Amount = cj.Amount.Value;
                            // Worked example: journals of 300 and -100 in bucket 0 and 50 in
                            // bucket 3 give Per_0 = 200, Per_3 = 50 and zero elsewhere. A period
                            // outside 0 to 4 matches no case, and its amount goes into no bucket.
                            switch (AgeingPeriod)
                            {
                                case 0:
                                    Per_0 = Per_0 + Amount;
                                    break;
                                case 1:
                                    Per_1 = Per_1 + Amount;
                                    break;
                                case 2:
                                    Per_2 = Per_2 + Amount;
                                    break;
                                case 3:
                                    Per_3 = Per_3 + Amount;
                                    break;
                                case 4:
                                    Per_4 = Per_4 + Amount;
                                    break;
                            }
                        }
                        // All five updates are sent even when a total is zero, so a fully paid
                        // customer gets explicit zero writes, one database update per bucket.
                        UpdateCustAgeingPeriod(CustomerNumber, Per_0, "+", 0);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_1, "+", 1);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_2, "+", 2);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_3, "+", 3);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_4, "+", 4);
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Same as the day-count branch of the method above, but journals dated after now are
        /// skipped.
        /// </summary>
        public static void RefreshCustomerAgeingNew(string CustomerNumber)
        {
            try
            {
                ResetCustAgeing(CustomerNumber);
                double Per_0 = 0;
                double Per_1 = 0;
                double Per_2 = 0;
                double Per_3 = 0;
                double Per_4 = 0;
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The cut-off includes the time of day. A journal stamped later today than
                    // this moment is left out of every bucket.
                    List<Journal> Journals = dc.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= DateTime.Now).OrderBy(CJ => CJ.JournalDate).ToList();
                    if (Journals.Count > 0)
                    {
                        foreach (Journal cj in Journals)
                        {
                            DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                            // The statement-date setting is never read here, so this method
                            // buckets by day count whatever that setting says.
                            int AgeingPeriod = GetCustAgeingPeriod(CustomerNumber, InvDate);
                            // A null amount throws here, and as in the method above, only the
                            // reset zeros remain.
                            double Amount = cj.Amount.Value;
                            switch (AgeingPeriod)
                            {
                                case 0:
                                    Per_0 = Per_0 + Amount;
                                    break;
                                case 1:
                                    Per_1 = Per_1 + Amount;
                                    break;
                                case 2:
                                    Per_2 = Per_2 + Amount;
                                    break;
                                case 3:
                                    Per_3 = Per_3 + Amount;
                                    break;
                                case 4:
                                    Per_4 = Per_4 + Amount;
                                    break;
                            }
                        }
                        // These updates run only when at least one journal passed the date filter.
                        // Otherwise the buckets keep the reset zeros.
                        UpdateCustAgeingPeriod(CustomerNumber, Per_0, "+", 0);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_1, "+", 1);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_2, "+", 2);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_3, "+", 3);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_4, "+", 4);
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Like the method above, but as at AtDate. The statement-date branch measures from the
        /// statement date derived from AtDate.
        /// </summary>
        public static void RefreshCustomerAgeingAtDateOLD(string CustomerNumber, DateTime AtDate)
        {
            try
            {
                // The reset clears the current buckets before the as-at totals are added, so the
                // stored ageing afterwards describes AtDate, not today.
                ResetCustAgeing(CustomerNumber);
                double Per_0 = 0;
                double Per_1 = 0;
                double Per_2 = 0;
                double Per_3 = 0;
                double Per_4 = 0;
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    bool IsCustByStmtDay = FinancialDLLinq.EnableCustAgeingByStatementDate();
                    // AtDate is compared together with its time of day, so an AtDate at midnight
                    // leaves out journals stamped later on that same day.
                    List<Journal> Journals = dc.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= AtDate).OrderBy(x => x.JournalDate).ToList();
                    if (Journals.Count > 0)
                    {
                        foreach (Journal cj in Journals)
                        {
                            int AgeingPeriod = 0;
                            DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                            if (IsCustByStmtDay)
                            {
                                // The statement day and the statement date are looked up again
                                // inside this call for each journal, so a customer with many
                                // journals repeats those lookups each time.
                                AgeingPeriod = GetCustAgeingPeriodStatementDayByDate(InvDate, AtDate);
                            }
                            else
                            {
                                // This helper returns only 0 to 4, so in the day-count branch each
                                // journal lands in one of the cases below.
                                AgeingPeriod = GetCustAgeingPeriodAtDate(CustomerNumber, InvDate, AtDate);
                            }
                            double Amount = cj.Amount.Value;
                            switch (AgeingPeriod)
                            {
                                case 0:
                                    Per_0 = Per_0 + Amount;
                                    break;
                                case 1:
                                    Per_1 = Per_1 + Amount;
                                    break;
                                case 2:
                                    Per_2 = Per_2 + Amount;
                                    break;
                                case 3:
                                    Per_3 = Per_3 + Amount;
                                    break;
                                case 4:
                                    Per_4 = Per_4 + Amount;
                                    break;
                            }
                        }
                        UpdateCustAgeingPeriod(CustomerNumber, Per_0, "+", 0);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_1, "+", 1);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_2, "+", 2);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_3, "+", 3);
                        UpdateCustAgeingPeriod(CustomerNumber, Per_4, "+", 4);
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Day-count ageing as at AtDate with the thresholds written inline. It uses the same
        /// 30/60/90/120 boundaries as GetCustAgeingPeriod.
        /// </summary>
        public static void RefreshCustomerAgeingAtDateNew(string CustomerNumber, DateTime AtDate)
        {
            try
            {
                // The reset comes first for the same reason as in the other refresh methods: the
                // final calls add onto the stored buckets.
                ResetCustAgeing(CustomerNumber);
                double Per_0 = 0;
                double Per_1 = 0;
                double Per_2 = 0;
                double Per_3 = 0;
                double Per_4 = 0;
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // There is no count check here. With no journals up to AtDate, the five
                    // updates still run, each adding zero.
                    List<Journal> Journals = dc.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= AtDate).OrderBy(x => x.JournalDate).ToList();
                    foreach (Journal cj in Journals)
                    {
                        DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                        // Example: AtDate of 30 June and a journal on 31 May gives 30 days, which
                        // is Current. A journal on 30 May gives 31 days, which is the 30-day
                        // bucket.
                        int days = (AtDate - InvDate).Days;
                        double Amount = cj.Amount.Value;
                        // Upper bounds are inclusive: 60 days is the 30-day bucket, 61 days is the
                        // 60-day bucket, 120 days is the 90-day bucket, and 121 or more falls into
                        // the last. Days drops partial days, so 30 days and 23 hours still counts
                        // as 30 and stays Current.
                        if (days <= 30)
                            Per_0 = Per_0 + Amount;
                        else if (days <= 60)
                            Per_1 = Per_1 + Amount;
                        else if (days <= 90)
                            Per_2 = Per_2 + Amount;
                        else if (days <= 120)
                            Per_3 = Per_3 + Amount;
                        else
                            Per_4 = Per_4 + Amount;
                    }
                    // These five calls sit outside the loop, so each bucket gets exactly one
                    // update per refresh, whatever the number of journals.
                    UpdateCustAgeingPeriod(CustomerNumber, Per_0, "+", 0);
                    UpdateCustAgeingPeriod(CustomerNumber, Per_1, "+", 1);
                    UpdateCustAgeingPeriod(CustomerNumber, Per_2, "+", 2);
                    UpdateCustAgeingPeriod(CustomerNumber, Per_3, "+", 3);
                    UpdateCustAgeingPeriod(CustomerNumber, Per_4, "+", 4);
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Counts whole months between the journal date and now, with years folded into months.
        /// Anything over 4 is held at 4, so 14 months lands in bucket 4.
        /// </summary>
        public static int GetCustAgeingPeriodOld(string CustomerNumber, DateTime InvDate)
        {
            // RtVal starts at 0 and is returned unchanged when anything in the try throws, so a
            // failure ages the journal as current.
            int RtVal = 0;
            try
            {
                DateTime dt = InvDate;
                int Months = 0;
                // The gap is measured from the moment of the call, so the same journal can fall in
                // a different bucket when the refresh runs on a later day.
                var DateDiff = General.DateTimeSpan.CompareDates(DateTime.Now, dt);
                // Example: 1 year and 2 months gives 2 + 12, which is 14 months.
                Months = DateDiff.Years == 0 ? DateDiff.Months : DateDiff.Months + (DateDiff.Years * 12);
                // Only the top is clamped. Values 0 to 4 pass through unchanged, and anything from
                // 5 up becomes 4.
                if (Months > 4)
                {
                    RtVal = 4;
                }
                else
                {
                    RtVal = Months;
                }
            }
            catch (Exception Ex)
            {
            }
            return RtVal;
        }

        /// <summary>
        /// The same month count as the method above, measured to AtDate instead of now.
        /// </summary>
        public static int GetCustAgeingPeriodAtDateOLD(string CustomerNumber, DateTime InvDate, DateTime AtDate)
        {
            int RtVal = 0;
            try
            {
                DateTime dt = InvDate;
                int Months = 0;
                // AtDate takes the place of DateTime.Now, so repeated calls with the same two
                // dates give the same bucket on any day.
                var DateDiff = General.DateTimeSpan.CompareDates(AtDate, dt);
                Months = DateDiff.Years == 0 ? DateDiff.Months : DateDiff.Months + (DateDiff.Years * 12);
                if (Months > 4)
                {
                    RtVal = 4;
                }
                else
                {
                    RtVal = Months;
                }
            }
            catch (Exception Ex)
            {
            }
            return RtVal;
        }
        /// <summary>
        /// Maps the whole-day gap between InvDate and AtDate onto buckets 0 to 4, with inclusive
        /// upper bounds of 30, 60, 90 and 120 days.
        /// </summary>
        public static int GetCustAgeingPeriodAtDate(string CustomerNumber, DateTime InvDate, DateTime AtDate)
        {
            int RtVal = 0;
            try
            {
                // Days truncates toward zero. An InvDate one hour after AtDate gives 0, and one
                // and a half days after gives -1; both land in bucket 0 because any negative count
                // passes the first test.
                var DateDiff = (AtDate - InvDate).Days;
                if (DateDiff <= 30)
                    RtVal = 0;
                else if (DateDiff <= 60)
                    RtVal = 1;
                else if (DateDiff <= 90)
                    RtVal = 2;
                else if (DateDiff <= 120)
                    RtVal = 3;
                else
                    RtVal = 4;
            }
            catch (Exception Ex)
            {
            }
            return RtVal;
        }

        /// <summary>
        /// This ages against atDate and only counts journals dated on or before it.
        /// </summary>
        public static void RefreshCustomerAgeingAtDate(string customerNumber, DateTime atDate)
        {
            // All the work is delegated. This wrapper adds no reset, filtering or error handling
            // of its own.
            RefreshCustomerAgeingInternal(customerNumber, atDate);
        }
        /// <summary>
        /// The same as the method above, but the statement date is built from DateTo, so a report
        /// can be aged as at a past statement.
        /// </summary>
        public static int GetCustAgeingPeriodStatementDayByDate(DateTime InvDate, DateTime DateTo)
        {
            // RtVal starts at 0, and that is what a failure in any of the lookups returns, so a
            // journal that cannot be aged by statement date counts as current.
            int RtVal = 0;
            try
            {
                // DateTo is combined with the configured statement day to give the statement date.
                // Journal ages are then measured against that date instead of against DateTo
                // itself.
                DateTime StmntDate = FinancialDLLinq.GetStatementDate(DateTo, FinancialDLLinq.GetStatementDay());
                DateTime dt = InvDate;
                int Months = 0;
                var DateDiff = General.DateTimeSpan.CompareDates(dt, StmntDate);
                // Example: 0 years and 3 months gives 3. Two years and 1 month gives 25, which the
                // clamp below turns into 4.
                Months = DateDiff.Years == 0 ? DateDiff.Months : DateDiff.Months + (DateDiff.Years * 12);
                if (Months > 4)
                {
                    RtVal = 4;
                }
                else
                {
                    RtVal = Months;
                }
            }
            catch (Exception Ex)
            {
            }
            return RtVal;
        }

        /// <summary>
        /// Maps periods -1 to -12 to the BalanceLast columns and 1 to 12 to the BalanceThis
        /// columns. Period 0, 13 or anything else returns 0.
        /// </summary>
        public static double GetCurrentBalancePeriodValue(string _CustomerNumber, Int32 Period)
        {
            // dblRt stays 0 when the query throws. Single throws when there is no row or more than
            // one, and the cast throws on a null column, so an unknown customer, a duplicated
            // number or a null balance all read as 0.
            double dblRt = 0;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Each case issues its own query for one column. A Period with no case runs no
                    // query and returns 0, and in that case UpdateCustBalanceSales writes nothing.
                    switch (Period)
                    {
                        case -1:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast01)
                                .Single();
                            break;
                        case -2:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast02)
                                .Single();
                            break;
                        case -3:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast03)
                                .Single();
                            break;
                        case -4:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast04)
                                .Single();
                            break;
                        case -5:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast05)
                                .Single();
                            break;
                        case -6:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast06)
                                .Single();
                            break;
                        case -7:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast07)
                                .Single();
                            break;
                        case -8:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast08)
                                .Single();
                            break;
                        case -9:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast09)
                                .Single();
                            break;
                        case -10:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast10)
                                .Single();
                            break;
                        case -11:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast11)
                                .Single();
                            break;
                        case -12:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceLast12)
                                .Single();
                            break;
                        // Positive periods map to this year's columns in the same pattern: Period
                        // 1 reads BalanceThis01, and Period 12 reads BalanceThis12.
                        case 1:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis01)
                                .Single();
                            break;
                        case 2:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis02)
                                .Single();
                            break;
                        case 3:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis03)
                                .Single();
                            break;
                        case 4:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis04)
                                .Single();
                            break;
                        case 5:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis05)
                                .Single();
                            break;
                        case 6:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis06)
                                .Single();
                            break;
                        case 7:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis07)
                                .Single();
                            break;
                        case 8:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis08)
                                .Single();
                            break;
                        case 9:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis09)
                                .Single();
                            break;
                        case 10:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis10)
                                .Single();
                            break;
                        case 11:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis11)
                                .Single();
                            break;
                        case 12:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.BalanceThis12)
                                .Single();
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
            }

            return dblRt;
        }

        /// <summary>
        /// The same period mapping as the balance lookup, over the SalesLast and SalesThis columns.
        /// </summary>
        public static double GetCurrentSalesPeriodValue(string _CustomerNumber, Int32 Period)
        {
            // The same zero fallback applies here: an unmatched Period, a missing or duplicated
            // customer, or a null sales column returns 0.
            double dblRt = 0;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    switch (Period)
                    {
                        case -1:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast01)
                                .Single();
                            break;
                        case -2:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast02)
                                .Single();
                            break;
                        case -3:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast03)
                                .Single();
                            break;
                        case -4:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast04)
                                .Single();
                            break;
                        case -5:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast05)
                                .Single();
                            break;
                        case -6:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast06)
                                .Single();
                            break;
                        case -7:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast07)
                                .Single();
                            break;
                        case -8:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast08)
                                .Single();
                            break;
                        case -9:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast09)
                                .Single();
                            break;
                        case -10:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast10)
                                .Single();
                            break;
                        case -11:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast11)
                                .Single();
                            break;
                        case -12:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesLast12)
                                .Single();
                            break;
                        // Example: Period 3 reads SalesThis03 and Period -3 reads SalesLast03,
                        // mirroring the balance lookup column for column.
                        case 1:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis01)
                                .Single();
                            break;
                        case 2:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis02)
                                .Single();
                            break;
                        case 3:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis03)
                                .Single();
                            break;
                        case 4:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis04)
                                .Single();
                            break;
                        case 5:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis05)
                                .Single();
                            break;
                        case 6:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis06)
                                .Single();
                            break;
                        case 7:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis07)
                                .Single();
                            break;
                        case 8:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis08)
                                .Single();
                            break;
                        case 9:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis09)
                                .Single();
                            break;
                        case 10:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis10)
                                .Single();
                            break;
                        case 11:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis11)
                                .Single();
                            break;
                        case 12:
                            dblRt = dc.Customers
                                .Where(cust => cust.CustomerNumber == _CustomerNumber)
                                .Select(cust => (double)cust.SalesThis12)
                                .Single();
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
            }

            return dblRt;
        }

        /// <summary>
        /// Posts one journal amount into the financial-period columns. Negative periods are last
        /// year's columns and positive periods are this year's. Every amount moves the balance, but
        /// only amounts of zero or more are added to sales.
        /// </summary>
        public static void UpdateCustBalanceSales(string CustomerNumber, double Amount, DateTime InvDate)
        {
            try
            {
                // This context only loads and writes the customer row. The two current values come
                // from the lookups below, each through a context of its own.
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // A period outside -12 to -1 and 1 to 12 (for example 0 or 13) matches no
                    // case, so the amount is silently dropped. Columns 13 are never written here.
                    int FinPeriod = FinancialDLLinq.GetFinancialPeriod(InvDate);
                    double CurrBalance = 0;
                    // Both current values are read through their own contexts before this context
                    // loads the customer. Because each journal triggers a read followed by a
                    // write, journals must be posted one at a time and in order to accumulate.
                    CurrBalance = GetCurrentBalancePeriodValue(CustomerNumber, FinPeriod);
                    double CurrSalesBalance = 0;
                    // The sales value is read for each posting, even a negative one, where only
                    // the balance column is then written.
                    CurrSalesBalance = GetCurrentSalesPeriodValue(CustomerNumber, FinPeriod);
                    // FirstOrDefault gives null for an unknown customer. The first assignment in a
                    // matched case then throws, and the catch drops the posting quietly. For an
                    // unmatched period Customer is never touched, so nothing throws.
                    var Customer = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                    // Each case submits on its own path, so exactly one SubmitChanges runs per
                    // posting in a handled period and none runs otherwise.
                    switch (FinPeriod)
                    {
                        case -1:
                            // Example: a balance of 500 with -200 gives 300 and leaves sales
                            // unchanged. A posting of 150 gives a balance of 650 and adds 150 to
                            // sales.
                            if (Amount < 0)
                            {
                                Customer.BalanceLast01 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast01 = CurrBalance + Amount;
                                Customer.SalesLast01 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        // Period -2 follows the same rule as every period. A posting of exactly 0
                        // takes the else branch, because 0 is not below zero, and still triggers a
                        // write that leaves both columns unchanged.
                        case -2:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast02 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast02 = CurrBalance + Amount;
                                Customer.SalesLast02 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -3:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast03 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast03 = CurrBalance + Amount;
                                Customer.SalesLast03 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -4:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast04 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast04 = CurrBalance + Amount;
                                Customer.SalesLast04 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -5:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast05 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast05 = CurrBalance + Amount;
                                Customer.SalesLast05 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -6:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast06 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast06 = CurrBalance + Amount;
                                Customer.SalesLast06 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -7:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast07 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast07 = CurrBalance + Amount;
                                Customer.SalesLast07 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -8:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast08 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast08 = CurrBalance + Amount;
                                Customer.SalesLast08 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -9:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast09 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast09 = CurrBalance + Amount;
                                Customer.SalesLast09 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -10:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast10 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast10 = CurrBalance + Amount;
                                Customer.SalesLast10 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -11:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast11 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast11 = CurrBalance + Amount;
                                Customer.SalesLast11 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -12:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast12 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast12 = CurrBalance + Amount;
                                Customer.SalesLast12 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        // Period 1 is this year's first period. Example: a BalanceThis01 of 100
                        // with a posting of -100 writes 0 and leaves SalesThis01 alone. A posting
                        // of 40 instead writes 140 and adds 40 to SalesThis01.
                        case 1:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis01 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis01 = CurrBalance + Amount;
                                Customer.SalesThis01 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 2:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis02 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis02 = CurrBalance + Amount;
                                Customer.SalesThis02 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 3:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis03 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis03 = CurrBalance + Amount;
                                Customer.SalesThis03 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 4:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis04 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis04 = CurrBalance + Amount;
                                Customer.SalesThis04 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 5:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis05 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis05 = CurrBalance + Amount;
                                Customer.SalesThis05 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 6:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis06 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis06 = CurrBalance + Amount;
                                Customer.SalesThis06 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 7:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis07 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis07 = CurrBalance + Amount;
                                Customer.SalesThis07 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 8:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis08 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis08 = CurrBalance + Amount;
                                Customer.SalesThis08 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 9:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis09 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis09 = CurrBalance + Amount;
                                Customer.SalesThis09 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 10:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis10 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis10 = CurrBalance + Amount;
                                Customer.SalesThis10 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 11:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis11 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis11 = CurrBalance + Amount;
                                Customer.SalesThis11 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 12:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis12 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis12 = CurrBalance + Amount;
                                Customer.SalesThis12 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Both branches come to CurrBalance minus Amount. Example: a balance of 500 with -50 gives
        /// 550, and with 80 gives 420. The sign is flipped relative to UpdateCustBalanceSales, and
        /// sales are never touched.
        /// </summary>
        public static void UpdateCustBalances(string CustomerNumber, double Amount, DateTime InvDate)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // This uses the same period mapping as UpdateCustBalanceSales, but no sales
                    // value is read or written.
                    int FinPeriod = FinancialDLLinq.GetFinancialPeriod(InvDate);
                    double CurrBalance = 0;
                    // This reads the column for the same period that the switch below writes. A
                    // period with no case leaves the balance as it was.
                    CurrBalance = GetCurrentBalancePeriodValue(CustomerNumber, FinPeriod);
                    // For an unknown customer this is null. A matched case then throws on
                    // assignment and the catch drops the change, while an unmatched period returns
                    // without error.
                    var Customer = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                    switch (FinPeriod)
                    {
                        case -1:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast01 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast01 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -2:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast02 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast02 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -3:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast03 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast03 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -4:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast04 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast04 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -5:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast05 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast05 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -6:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast06 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast06 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -7:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast07 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast07 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -8:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast08 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast08 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -9:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast09 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast09 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -10:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast10 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast10 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -11:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast11 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast11 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -12:
                            if (Amount < 0)
                            {
                                Customer.BalanceLast12 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceLast12 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        // Example for period 1: a BalanceThis01 of 0 with Amount 250 writes -250,
                        // and with Amount -250 it writes 250.
                        case 1:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis01 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis01 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 2:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis02 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis02 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 3:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis03 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis03 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 4:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis04 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis04 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 5:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis05 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis05 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 6:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis06 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis06 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 7:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis07 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis07 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 8:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis08 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis08 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 9:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis09 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis09 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 10:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis10 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis10 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 11:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis11 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis11 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 12:
                            if (Amount < 0)
                            {
                                Customer.BalanceThis12 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Customer.BalanceThis12 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }
        #endregion
        #region Customer Credit
        #endregion
        #region Customer Last Sales Person/Price List
        /// <summary>
        /// The "NONE" default is replaced by FirstOrDefault, so a missing customer returns null,
        /// not "NONE".
        /// </summary>
        public static string GetCustDefaultSalesPerson(string CustNumber)
        {
            string DefSalesPerson = "NONE";
            // Unlike most methods in this class there is no try here, so a database error reaches
            // the caller.
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // An existing customer with a null Salesman also returns null, and one with an
                // empty Salesman returns an empty string. The result is therefore null, empty or
                // the stored text.
                DefSalesPerson = dc.Customers.Where(Cust => Cust.CustomerNumber == CustNumber).Select(Cust => Cust.Salesman).FirstOrDefault();
            }
            return DefSalesPerson;
        }
        /// <summary>
        /// One row of the period grid built by GetCustFinStats. Period holds the period number as
        /// text, "1" to "12", and each amount is copied from the matching numbered column of the
        /// customer row.
        /// </summary>
        public class CustFinancials
        {
            public string Period { get; set; }
            public double SalesLast { get; set; }
            public double BalanceLast { get; set; }
            public double SalesThis { get; set; }
            public double BalanceThis { get; set; }
            public double CurrentBalance { get; set; }
        }
        /// <summary>
        /// Yields 12 rows per matching customer, for periods 1 to 12. The 13th-period columns are
        /// not reported.
        /// </summary>
        public static List<CustFinancials> GetCustFinStats(string CustomerNumber)
        {
            List<CustFinancials> lst = new List<CustFinancials>();
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // ToList loads whole Customer rows. No match yields an empty list, and a
                    // duplicated number would yield 24 rows, 12 for each row.
                    var CustRows = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).ToList();
                    foreach (var j in CustRows)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            CustFinancials B = new CustFinancials();
                            // Period is the loop index plus one, as text, so i = 0 gives "1" and i
                            // = 11 gives "12".
                            B.Period = (i + 1).ToString();
                            switch (i)
                            {
                                case 0:
                                    // Case i reads the columns numbered i + 1 in each group, so
                                    // case 0 takes the 01 columns and case 11 the 12 columns.
                                    // CurrentBalance comes from CurrBalanceThis, not from
                                    // BalanceThis.
                                    B.SalesLast = j.SalesLast01;
                                    B.SalesThis = j.SalesThis01;
                                    B.BalanceLast = j.BalanceLast01;
                                    B.BalanceThis = j.BalanceThis01;
                                    B.CurrentBalance = j.CurrBalanceThis01;
                                    break;
                                case 1:
                                    B.SalesLast = j.SalesLast02;
                                    B.SalesThis = j.SalesThis02;
                                    B.BalanceLast = j.BalanceLast02;
                                    B.BalanceThis = j.BalanceThis02;
                                    B.CurrentBalance = j.CurrBalanceThis02;
                                    break;
                                case 2:
                                    B.SalesLast = j.SalesLast03;
                                    B.SalesThis = j.SalesThis03;
                                    B.BalanceLast = j.BalanceLast03;
                                    B.BalanceThis = j.BalanceThis03;
                                    B.CurrentBalance = j.CurrBalanceThis03;
                                    break;
                                case 3:
                                    B.SalesLast = j.SalesLast04;
                                    B.SalesThis = j.SalesThis04;
                                    B.BalanceLast = j.BalanceLast04;
                                    B.BalanceThis = j.BalanceThis04;
                                    B.CurrentBalance = j.CurrBalanceThis04;
                                    break;
                                case 4:
                                    B.SalesLast = j.SalesLast05;
                                    B.SalesThis = j.SalesThis05;
                                    B.BalanceLast = j.BalanceLast05;
                                    B.BalanceThis = j.BalanceThis05;
                                    B.CurrentBalance = j.CurrBalanceThis05;
                                    break;
                                case 5:
                                    B.SalesLast = j.SalesLast06;
                                    B.SalesThis = j.SalesThis06;
                                    B.BalanceLast = j.BalanceLast06;
                                    B.BalanceThis = j.BalanceThis06;
                                    B.CurrentBalance = j.CurrBalanceThis06;
                                    break;
                                case 6:
                                    B.SalesLast = j.SalesLast07;
                                    B.SalesThis = j.SalesThis07;
                                    B.BalanceLast = j.BalanceLast07;
                                    B.BalanceThis = j.BalanceThis07;
                                    B.CurrentBalance = j.CurrBalanceThis07;
                                    break;
                                case 7:
                                    B.SalesLast = j.SalesLast08;
                                    B.SalesThis = j.SalesThis08;
                                    B.BalanceLast = j.BalanceLast08;
                                    B.BalanceThis = j.BalanceThis08;
                                    B.CurrentBalance = j.CurrBalanceThis08;
                                    break;
                                case 8:
                                    B.SalesLast = j.SalesLast09;
                                    B.SalesThis = j.SalesThis09;
                                    B.BalanceLast = j.BalanceLast09;
                                    B.BalanceThis = j.BalanceThis09;
                                    B.CurrentBalance = j.CurrBalanceThis09;
                                    break;
                                case 9:
                                    B.SalesLast = j.SalesLast10;
                                    B.SalesThis = j.SalesThis10;
                                    B.BalanceLast = j.BalanceLast10;
                                    B.BalanceThis = j.BalanceThis10;
                                    B.CurrentBalance = j.CurrBalanceThis10;
                                    break;
                                case 10:
                                    B.SalesLast = j.SalesLast11;
                                    B.SalesThis = j.SalesThis11;
                                    B.BalanceLast = j.BalanceLast11;
                                    B.BalanceThis = j.BalanceThis11;
                                    B.CurrentBalance = j.CurrBalanceThis11;
                                    break;
                                case 11:
                                    B.SalesLast = j.SalesLast12;
                                    B.SalesThis = j.SalesThis12;
                                    B.BalanceLast = j.BalanceLast12;
                                    B.BalanceThis = j.BalanceThis12;
                                    B.CurrentBalance = j.CurrBalanceThis12;
                                    break;
                            }
                            // Each row is added after its switch, so the list holds the periods in
                            // ascending order for each matching customer.
                            lst.Add(B);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        #endregion
        #region LoyaltyFNBCommunity Requirements
        /// <summary>
        /// The result is compared in C# with ordinal string equality, so "account", or "Account"
        /// with a trailing space, gives false. An unknown invoice gives null from FirstOrDefault,
        /// which also gives false.
        /// </summary>
        public static bool IsLoyaltyInvoiceAccount(string CustNumber, string InvoiceNumber)
        {
            bool Val = false;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // True only when the invoice's PaymentType is exactly "Account". CustNumber is
                    // not used in the query.
                    Val = dc.InvoiceHeaders.Where(C => C.InvoiceNumber == InvoiceNumber).Select(C => C.PaymentType).FirstOrDefault() == "Account" ? true : false;
                }
            }
            catch (Exception Ex)
            {
            }
            return Val;
        }
        #endregion
        #region General Customer
        public static bool IsCustWholesale(string CustNumber)
        {
            // An unknown customer gives default(bool) from FirstOrDefault, which is false. A false
            // result can therefore mean not wholesale, not found or failed.
            bool IsWholesale = false;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // A null IsWholesale fails the cast inside the query, and the catch returns
                    // false.
                    IsWholesale = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (bool)C.IsWholesale).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return IsWholesale;
        }
        #endregion
        #region Customer Statements
        public static List<CustStatementStatus> GetCustStatementStatusList()
        {
            List<CustStatementStatus> lst = new List<CustStatementStatus>();
            try
            {
                // Code1 carries the status text. Inactive codes and codes of other types are left
                // out, and an error returns the empty list.
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Only active codes of type "StatementStatus", sorted by code.
                    lst = dc.Codes.Where(C => C.CodeType == "StatementStatus" && C.Active == true).Select(C => new CustStatementStatus { StatementStatus = C.Code1 }).OrderBy(x=>x.StatementStatus).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        #endregion
        #region Temporary Customer Records
        public static bool CheckIfTransactionsOnTempCust(int ID)
        {
            // There is no try here, so a database error reaches the caller instead of reading as
            // false.
            bool Val = false;
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // True when at least one transaction row exists for the temporary customer and its
                // first reference is not null.
                Val = dc.TemporaryCustTransactions.Where(x => x.TempID == ID).Select(x => x.TransactionReference).FirstOrDefault() != null;
            }
            return Val;
        }

        /// <summary>
        /// Creates a full account with every balance, sales and ageing column at zero and no credit
        /// limit. Credit-limit enforcement is on. The customer is not an account customer and has
        /// no loyalty card set. CustomerName takes the surname; the first name goes to
        /// CustomertFirstName.
        /// </summary>
        public static void InsertNewCust(string Custname, string CustCell, string CustEmail, string CustInit, string CustIdNo, string Address1, string Address2, string NewCustNo, string Address3, string Address4, string AddCode, string CustSurname)
        {
            // Each column below receives an explicit value before the single insert at the end.
            Customer Cust = new Customer();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                Cust.Account = false;
                Cust.AccountNumber = "";
                Cust.Address1 = Address1;
                Cust.Address2 = Address2;
                Cust.Address3 = Address3;
                Cust.Address4 = Address4;
                Cust.AddressCode = AddCode;
                Cust.Ageing01 = 0.00;
                Cust.Ageing02 = 0.00;
                Cust.Ageing03 = 0.00;
                Cust.Ageing04 = 0.00;
                Cust.Ageing05 = 0.00;
                Cust.Alert = false;
                Cust.AlertMessage = "";
                Cust.BalanceLast01 = 0.00;
                Cust.BalanceLast02 = 0.00;
                Cust.BalanceLast03 = 0.00;
                Cust.BalanceLast04 = 0.00;
                Cust.BalanceLast05 = 0.00;
                Cust.BalanceLast06 = 0.00;
                Cust.BalanceLast07 = 0.00;
                Cust.BalanceLast08 = 0.00;
                Cust.BalanceLast09 = 0.00;
                Cust.BalanceLast10 = 0.00;
                Cust.BalanceLast11 = 0.00;
                Cust.BalanceLast12 = 0.00;
                Cust.BalanceLast13 = 0.00;
                Cust.BalanceThis01 = 0.00;
                Cust.BalanceThis02 = 0.00;
                Cust.BalanceThis03 = 0.00;
                Cust.BalanceThis04 = 0.00;
                Cust.BalanceThis05 = 0.00;
                Cust.BalanceThis06 = 0.00;
                Cust.BalanceThis07 = 0.00;
                Cust.BalanceThis08 = 0.00;
                Cust.BalanceThis09 = 0.00;
                Cust.BalanceThis10 = 0.00;
                Cust.BalanceThis11 = 0.00;
                Cust.BalanceThis12 = 0.00;
                Cust.BalanceThis13 = 0.00;
                Cust.BirthCoDate = "";
                Cust.ChargeInterest = false;
                Cust.CompanyRegNumber = "";
                // CreateDate, BirthCoDate and ExpiryDate are string columns and are stored empty,
                // so the moment of creation is not recorded in them.
                Cust.CreateDate = "";
                Cust.CreditBalance = 0.00;
                Cust.CreditLimit = 0;
                Cust.CurrBalanceThis01 = 0.00;
                Cust.CurrBalanceThis02 = 0.00;
                Cust.CurrBalanceThis03 = 0.00;
                Cust.CurrBalanceThis04 = 0.00;
                Cust.CurrBalanceThis05 = 0.00;
                Cust.CurrBalanceThis06 = 0.00;
                Cust.CurrBalanceThis07 = 0.00;
                Cust.CurrBalanceThis08 = 0.00;
                Cust.CurrBalanceThis09 = 0.00;
                Cust.CurrBalanceThis10 = 0.00;
                Cust.CurrBalanceThis11 = 0.00;
                Cust.CurrBalanceThis12 = 0.00;
                Cust.CurrBalanceThis13 = 0.00;
                Cust.Currency = "R";
                Cust.CustomerName = CustSurname;
                Cust.CustomerNumber = NewCustNo;
                Cust.CustomertFirstName = Custname;
                Cust.Discount = 0;
                Cust.EmailAddress = CustEmail;
                Cust.EMNotify = true;
                Cust.EnforceCreditLimit = true;
                Cust.ExpiryDate = "";
                Cust.GeoLocation = "";
                Cust.Hold = false;
                Cust.IdCoNo = CustIdNo;
                Cust.Initial = CustInit;
                // InterestDate, LastCrDate, LegalActionDate and LegalDocExpiryDate are DateTime
                // columns filled with the creation moment. LastCrAmount and LegalActionAmount are
                // 0 and LegalActionTaken is false, so those dates alone do not mark an event.
                Cust.InterestDate = DateTime.Now;
                Cust.IsActive = true;
                Cust.IsInternational = false;
                // IsWholesale is stored as false, so IsCustWholesale answers false for a customer
                // created here.
                Cust.IsWholesale = false;
                Cust.LastCrAmount = 0.00;
                Cust.LastCrDate = DateTime.Now;
                Cust.LegalActionAmount = 0.00;
                Cust.LegalActionDate = DateTime.Now;
                Cust.LegalActionNotes = "";
                Cust.LegalActionStatus = "";
                Cust.LegalActionTaken = false;
                Cust.LegalDocExpiryDate = DateTime.Now;
                Cust.LegalDocNumber = "";
                Cust.LegalDocsRequired = false;
                Cust.Notes = "";
                Cust.PaymentTerms = 0;
                // An empty PINQuestion, like "0", is read by CustomerHasLoyaltyCard as no card.
                Cust.PINQuestion = "";
                // The postal address lines are left empty, while the physical address lines and
                // their code come from the arguments as given.
                Cust.PostalAddress1 = "";
                Cust.PostalAddress2 = "";
                Cust.PostalAddress3 = "";
                Cust.PostalAddress4 = "";
                Cust.PostalAddressCode = "";
                Cust.PriceCategory = "";
                Cust.PrintInvoiceSerials = false;
                Cust.PrintProformaSerials = false;
                Cust.PrintStatement = true;
                Cust.RefNo = "";
                Cust.SalesLast01 = 0.00;
                Cust.SalesLast02 = 0.00;
                Cust.SalesLast03 = 0.00;
                Cust.SalesLast04 = 0.00;
                Cust.SalesLast05 = 0.00;
                Cust.SalesLast06 = 0.00;
                Cust.SalesLast07 = 0.00;
                Cust.SalesLast08 = 0.00;
                Cust.SalesLast09 = 0.00;
                Cust.SalesLast10 = 0.00;
                Cust.SalesLast11 = 0.00;
                Cust.SalesLast12 = 0.00;
                Cust.SalesLast13 = 0.00;
                // Salesman is an empty string, so GetCustDefaultSalesPerson returns an empty
                // string, not null, for a customer created here.
                Cust.Salesman = "";
                Cust.SalesThis01 = 0.00;
                Cust.SalesThis02 = 0.00;
                Cust.SalesThis03 = 0.00;
                Cust.SalesThis04 = 0.00;
                Cust.SalesThis05 = 0.00;
                Cust.SalesThis06 = 0.00;
                Cust.SalesThis07 = 0.00;
                Cust.SalesThis08 = 0.00;
                Cust.SalesThis09 = 0.00;
                Cust.SalesThis10 = 0.00;
                Cust.SalesThis11 = 0.00;
                Cust.SalesThis12 = 0.00;
                Cust.SalesThis13 = 0.00;
                Cust.SettlementTerms = 0;
                // SMSNotify and EMNotify both start true, with the cell number and email address
                // taken from the arguments as given, even when they are empty.
                Cust.SMSNotify = true;
                Cust.StatementStatus = "";
                Cust.TelCellNumber = CustCell;
                Cust.TelFaxCode = "";
                Cust.TelFaxNumber = "";
                Cust.TelHomeCode = "";
                Cust.TelHomeNumber = "";
                Cust.TelWorkCode = "";
                Cust.TelWorkNumber = "";
                Cust.Title = "";
                Cust.Vatable = true;
                Cust.VatNumber = "";
                
                Cust.AccountHolder = "";
                Cust.BankAccountNumber = "";
                Cust.Bank = "";
                Cust.AccountType = "Current";
                // BranchCode "NA" decides how the branch filter sees this customer.
                // GetCustListWithNamesByBranch with a single branch other than "NA" leaves it out,
                // while an empty branch array lists it.
                Cust.BranchCode = "NA";
                Cust.Province = "";
                Cust.City = "";
                Cust.Suburb = "";
                // SignPIN is the column read by GetLoyaltyCommunity.
                Cust.SignPIN = "0";
                dc.Customers.InsertOnSubmit(Cust);
                // InsertOnSubmit only queues the row, and SubmitChanges sends it. If the database
                // rejects the row, for example on a duplicate key, the exception leaves this
                // method because nothing here catches it.
                dc.SubmitChanges();
            }
        }
        #endregion

    }
}
