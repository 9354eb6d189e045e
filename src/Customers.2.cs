using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Windows.Forms;

namespace EldaRia
{
    public static class Customers
    {
        #region Single Customer Detail
        /// <summary>
        /// Returns null when no customer has this number. Errors are rethrown to the caller.
        /// </summary>
        public static Customer GetCustomer(string CustNumber)
        {
            //Purpose: to get the customer

            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    var CustomerDetail = dc.Customers.Where(Cust => Cust.CustomerNumber == CustNumber).FirstOrDefault();
                    return CustomerDetail;
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns null when no customer has this ID.
        /// </summary>
        public static Customer GetCustomerByID(int ID)
        {
            //Purpose: to get the customer

            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    var CustomerDetail = dc.Customers.Where(Cust => Cust.CustID == ID).FirstOrDefault();
                    return CustomerDetail;
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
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
                DateTime FirstFinPeriodLast = FinancialDLLinq.GetFirstFinancialPeriodLast();
                // Time of day is dropped so the boundary is midnight. The balance brought forward
                // takes journals on or before that instant; the period walk takes journals from it
                // onward.
                FirstFinPeriodLast = new DateTime(FirstFinPeriodLast.Year, FirstFinPeriodLast.Month, FirstFinPeriodLast.Day, 0, 0, 0);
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
                    if (BalBf != 0)
                    {
                        using (FeroxDataContext dc = new FeroxDataContext())
                        {
                            var SuppStat = dc.Customers.Where(x => x.CustomerNumber == CustNo).FirstOrDefault();
                            // The opening balance goes into BalanceLast01, so the period walk
                            // builds on it when journals fall in last year's first period.
                            SuppStat.BalanceLast01 = BalBf;
                            dc.SubmitChanges();
                        }
                    }
                    // Journals are returned oldest first, so each period's running balance is
                    // built in date order.
                    List<CustJournals> Journals = GetCustJournals(CustNo, FirstFinPeriodLast);
                    foreach (var j in Journals)
                    {
                        DateTime Dated = j.JournalDate;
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
                DateTime FirstFinPeriodLast = FinancialDLLinq.GetFirstFinancialPeriodLast();
                FirstFinPeriodLast = new DateTime(FirstFinPeriodLast.Year, FirstFinPeriodLast.Month, FirstFinPeriodLast.Day, 0, 0, 0);
                ResetCustStats(CustomerNumber);
                ResetCustAgeing(CustomerNumber);
                double BalBf = Math.Round(GetCustBalanceBF(CustomerNumber, FirstFinPeriodLast), 2);
                if (BalBf != 0)
                {
                    using (FeroxDataContext dc = new FeroxDataContext())
                    {
                        var SuppStat = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                        SuppStat.BalanceLast01 = BalBf;
                        dc.SubmitChanges();
                    }
                }
                List<CustJournals> Journals = GetCustJournals(CustomerNumber, FirstFinPeriodLast);
                foreach (var j in Journals)
                {
                    DateTime Dated = j.JournalDate;
                    double Amounted = j.Amount;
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
        /// Only the ageing columns are refreshed here, from the rptCustomerAgeings view. The period
        /// balances and sales stay as they are.
        /// </summary>
        public static void UpdateCustomerAgeingNoJournals(string CustomerNumber)
        {
            try
            {
                ResetCustAgeing(CustomerNumber);
                rptCustomerAgeing Ageing = GetCustAgeing(CustomerNumber);
                if (Ageing != null)
                {
                    double A_0_30 = Math.Round(Convert.ToDouble(Ageing.Current), 2);
                    double A_30_60 = Math.Round(Convert.ToDouble(Ageing._30Days), 2);
                    double A_60_90 = Math.Round(Convert.ToDouble(Ageing._60Days), 2);
                    double A_90_120 = Math.Round(Convert.ToDouble(Ageing._90Days), 2);
                    double A_120 = Math.Round(Convert.ToDouble(Ageing._120Days), 2);
                    UpdateCustAgeingPeriod(CustomerNumber, A_0_30, "+", 0);
                    UpdateCustAgeingPeriod(CustomerNumber, A_30_60, "+", 1);
                    UpdateCustAgeingPeriod(CustomerNumber, A_60_90, "+", 2);
                    UpdateCustAgeingPeriod(CustomerNumber, A_90_120, "+", 3);
                    UpdateCustAgeingPeriod(CustomerNumber, A_120, "+", 4);
                }
            }
            catch (Exception Ex)
            {
            }
        }

        public static void RefreshCustomerAgeingBySTDay(string CustomerNumber)
        {
            try
            {
                // The five ageing columns are zeroed first because UpdateCustAgeingPeriod adds to
                // the stored value. Without the reset, each refresh would pile onto the previous
                // result.
                ResetCustAgeing(CustomerNumber);
                using (FeroxDataContext dbLinq2 = new FeroxDataContext())
                {
                    List<Journal> Journals = dbLinq2.Journals.Where(CJ => CJ.Client == CustomerNumber).OrderBy(x => x.JournalDate).ToList();
                    List<CustomerAgeingSub1> lst = new List<CustomerAgeingSub1>();
                    // A customer with no journals keeps the zeroed ageing from ResetCustAgeing,
                    // and nothing more is written.
                    if (Journals.Count > 0)
                    {
                        foreach (Journal cj in Journals)
                        {
                            CustomerAgeingSub1 ob = new CustomerAgeingSub1();
                            int AgeingPeriod = 0;
                            DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                            AgeingPeriod = GetCustAgeingPeriodStatementDay(InvDate);
                            double Amount = (double)cj.Amount.Value;
                            // Only positive amounts (charges) go into an age bucket. Negative
                            // amounts collect in AgeingPayments and are applied in the cascade
                            // below, oldest bucket first.
                            ob.AgeingBal120 = AgeingPeriod == 4 && Amount > 0 ? Amount : 0;
                            ob.AgeingBal90 = AgeingPeriod == 3 && Amount > 0 ? Amount : 0;
                            ob.AgeingBal60 = AgeingPeriod == 2 && Amount > 0 ? Amount : 0;
                            ob.AgeingBal30 = AgeingPeriod == 1 && Amount > 0 ? Amount : 0;
                            ob.AgeingBalC = AgeingPeriod == 0 && Amount > 0 ? Amount : 0;
                            // Every payment counts regardless of its date. A payment is never aged
                            // itself; it only reduces charges.
                            ob.AgeingPayments = Amount < 0 ? Amount : 0;
                            lst.Add(ob);
                        }

                        CustomerAgeingSub2 obs = new CustomerAgeingSub2();
                        obs.SumOf120Days = lst.Sum(x => x.AgeingBal120);
                        obs.SumOf90Days = lst.Sum(x => x.AgeingBal90);
                        obs.SumOf60Days = lst.Sum(x => x.AgeingBal60);
                        obs.SumOf30Days = lst.Sum(x => x.AgeingBal30);
                        obs.SumOfCurrent = lst.Sum(x => x.AgeingBalC);
                        obs.SumOfPayments = lst.Sum(x => x.AgeingPayments);

                        CustomerAgeing obsx = new CustomerAgeing();
                        // Payments are set against the oldest debt first. Each bucket holds at
                        // most its own gross charges, and only what remains of the running total
                        // from the oldest bucket down to it. Example: 120-day 100, 90-day 50,
                        // current 80, payments -120. Then S120 is 0 because 100-120 is below zero,
                        // S90 is 30, S60 and S30 are 0, and SCurrent is 80. The buckets add up to
                        // 110, the net balance.
                        obsx.S120Days = obs.SumOf120Days + obs.SumOfPayments < 0 ? 0 : Math.Round(obs.SumOf120Days + obs.SumOfPayments, 2);
                        // The running total covers the 120- and 90-day charges plus all payments.
                        // A negative total gives 0. A total larger than the 90-day charges gives
                        // those charges in full, because the surplus belongs to older buckets.
                        // Otherwise the bucket gets the total itself.
                        obsx.S90Days = obs.SumOf120Days + obs.SumOf90Days + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOfPayments > obs.SumOf90Days ? Math.Round(obs.SumOf90Days, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOfPayments, 2);
                        // This follows the same rule as the 90-day bucket, with the 60-day charges
                        // added to the running total.
                        obsx.S60Days = obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOfPayments > obs.SumOf60Days ? Math.Round(obs.SumOf60Days, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOfPayments, 2);
                        // This follows the same rule again, with the 30-day charges added to the
                        // running total.
                        obsx.S30Days = obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfPayments > obs.SumOf30Days ? Math.Round(obs.SumOf30Days, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfPayments, 2);
                        // Current is the last bucket in the cascade. Its running total is the full
                        // net balance, so the buckets together add up to the net balance whenever
                        // that balance is positive.
                        obsx.SCurrent = obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfCurrent + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfCurrent + obs.SumOfPayments > obs.SumOfCurrent ? Math.Round(obs.SumOfCurrent, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfCurrent + obs.SumOfPayments, 2);
                        // obsx is always non-null at this point, so the five bucket writes always
                        // run once there is at least one journal.
                        if (obsx != null)
                        {
                            // Each call adds to a column that was zeroed above, so the net effect
                            // is to set the bucket.
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.SCurrent, "+", 0);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S30Days, "+", 1);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S60Days, "+", 2);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S90Days, "+", 3);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S120Days, "+", 4);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// This is the statement-day cascade cut off at DateTo. It returns the computed buckets as
        /// well as storing them. It returns all zeros when there are no journals or when an error
        /// is swallowed.
        /// </summary>
        public static CustomerAgeing RefreshCustomerAgeingBySTDayByDate(string CustomerNumber, DateTime DateTo)
        {
            CustomerAgeing obsx = new CustomerAgeing();
            try
            {
                ResetCustAgeing(CustomerNumber);
                using (FeroxDataContext dbLinq2 = new FeroxDataContext())
                {
                    // The cut-off is DateTo plus 23:59, so when DateTo is a midnight date,
                    // journals from most of that day are included.
                    List<Journal> Journals = dbLinq2.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= DateTo.AddHours(23).AddMinutes(59)).OrderBy(x => x.JournalDate).ToList();
                    List<CustomerAgeingSub1> lst = new List<CustomerAgeingSub1>();
                    if (Journals.Count > 0)
                    {
                        foreach (Journal cj in Journals)
                        {
                            CustomerAgeingSub1 ob = new CustomerAgeingSub1();
                            int AgeingPeriod = 0;
                            DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                            DateTime YearEnd = new DateTime(InvDate.Year, InvDate.Month, DateTime.DaysInMonth(InvDate.Year, InvDate.Month));
                            // This call passes DateTo as asOfDate, so the buckets count days back
                            // from DateTo rather than from now. 30 days or fewer is Current, 31 to
                            // 60 is the 30-day bucket, and so on.
                            AgeingPeriod = GetCustAgeingPeriod(CustomerNumber, InvDate, DateTo);
                            double Amount = (double)cj.Amount.Value;
                            ob.AgeingBal120 = AgeingPeriod == 4 && Amount > 0 ? Amount : 0;
                            ob.AgeingBal90 = AgeingPeriod == 3 && Amount > 0 ? Amount : 0;
                            ob.AgeingBal60 = AgeingPeriod == 2 && Amount > 0 ? Amount : 0;
                            ob.AgeingBal30 = AgeingPeriod == 1 && Amount > 0 ? Amount : 0;
                            ob.AgeingBalC = AgeingPeriod == 0 && Amount > 0 ? Amount : 0;
                            ob.AgeingPayments = Amount < 0 ? Amount : 0;
                            lst.Add(ob);
                        }

                        CustomerAgeingSub2 obs = new CustomerAgeingSub2();
                        obs.SumOf120Days = lst.Sum(x => x.AgeingBal120);
                        obs.SumOf90Days = lst.Sum(x => x.AgeingBal90);
                        obs.SumOf60Days = lst.Sum(x => x.AgeingBal60);
                        obs.SumOf30Days = lst.Sum(x => x.AgeingBal30);
                        obs.SumOfCurrent = lst.Sum(x => x.AgeingBalC);
                        obs.SumOfPayments = lst.Sum(x => x.AgeingPayments);

                        obsx.S120Days = obs.SumOf120Days + obs.SumOfPayments < 0 ? 0 : Math.Round(obs.SumOf120Days + obs.SumOfPayments, 2);
                        obsx.S90Days = obs.SumOf120Days + obs.SumOf90Days + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOfPayments > obs.SumOf90Days ? Math.Round(obs.SumOf90Days, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOfPayments, 2);
                        obsx.S60Days = obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOfPayments > obs.SumOf60Days ? Math.Round(obs.SumOf60Days, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOfPayments, 2);
                        obsx.S30Days = obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfPayments > obs.SumOf30Days ? Math.Round(obs.SumOf30Days, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfPayments, 2);
                        obsx.SCurrent = obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfCurrent + obs.SumOfPayments < 0 ? 0 : obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfCurrent + obs.SumOfPayments > obs.SumOfCurrent ? Math.Round(obs.SumOfCurrent, 2) : Math.Round(obs.SumOf120Days + obs.SumOf90Days + obs.SumOf60Days + obs.SumOf30Days + obs.SumOfCurrent + obs.SumOfPayments, 2);
                        if (obsx != null)
                        {
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.SCurrent, "+", 0);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S30Days, "+", 1);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S60Days, "+", 2);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S90Days, "+", 3);
                            UpdateCustAgeingPeriod(CustomerNumber, obsx.S120Days, "+", 4);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return obsx;
        }

        /// <summary>
        /// Assigns the view's rounded buckets directly instead of adding them, so no reset is
        /// needed first. A customer missing from the view leaves the columns unchanged.
        /// </summary>
        public static void SetCustomerAgeing(string CustomerNumber)
        {
            try
            {
                rptCustomerAgeing Ageing = GetCustAgeing(CustomerNumber);
                if (Ageing != null)
                {
                    double A_0_30 = Math.Round(Convert.ToDouble(Ageing.Current), 2);
                    double A_30_60 = Math.Round(Convert.ToDouble(Ageing._30Days), 2);
                    double A_60_90 = Math.Round(Convert.ToDouble(Ageing._60Days), 2);
                    double A_90_120 = Math.Round(Convert.ToDouble(Ageing._90Days), 2);
                    double A_120 = Math.Round(Convert.ToDouble(Ageing._120Days), 2);
                    using (FeroxDataContext dc = new FeroxDataContext())
                    {
                        Customer Stat = new Customer();
                        // The Customer created on the line above is discarded. A missing customer
                        // returns null here and throws on the next line, and the catch hides it.
                        Stat = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                        Stat.Ageing01 = A_0_30;
                        Stat.Ageing02 = A_30_60;
                        Stat.Ageing03 = A_60_90;
                        Stat.Ageing04 = A_90_120;
                        Stat.Ageing05 = A_120;
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// The list is taken from the ageing report view, not from the Customer table, so it
        /// contains only the customers the view returns.
        /// </summary>
        public static List<CustList> GetCustList()
        {
            List<CustList> lst = new List<CustList>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    lst = dc.rptCustomerAgeings.Select(CList => new CustList { CustNo = CList.CustomerNumber }).OrderBy(x => x.CustNo).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        /// <summary>
        /// Every customer number in the Customer table, in ascending order.
        /// </summary>
        public static List<CustList> GetCustListAll()
        {
            List<CustList> lst = new List<CustList>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    lst = dc.Customers.Select(CList => new CustList { CustNo = CList.CustomerNumber }).OrderBy(x => x.CustNo).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }
        public static List<CustListWithNames> GetCustListWithNames()
        {
            List<CustListWithNames> lst = new List<CustListWithNames>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // Initial is trimmed but CustomerName is not, and a space is always inserted.
                    // A null Initial on the server side yields a null name under SQL
                    // concatenation.
                    lst = dc.Customers.Select(CList => new CustListWithNames { CustNumber = CList.CustomerNumber, CustName = CList.CustomerName + " " + CList.Initial.Trim() }).OrderBy(x => x.CustNumber).ToList();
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
        /// joined with Or onto the True start.
        /// </summary>
        public static List<CustListWithNames> GetCustListWithNamesByBranch(string[] SelectedBranches)
        {
            List<CustListWithNames> lst = new List<CustListWithNames>();
            try
            {
                var predicate = PredicateBuilder.True<Customer>();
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
                        predicate = predicate.And(I => I.BranchCode == B.ToString());
                    }
                }
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    lst = dc.Customers.Where(predicate).Select(CList => new CustListWithNames { CustNumber = CList.CustomerNumber, CustName = CList.CustomerName + " " + CList.Initial.Trim() }).OrderBy(x => x.CustNumber).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return lst;
        }

        public static List<rptCustomerAgeing> GetFullCustList()
        {
            List<rptCustomerAgeing> lst = new List<rptCustomerAgeing>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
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
        /// These are per-journal rows for the statement-day cascade. Exactly one of the five bucket
        /// fields, or AgeingPayments, is non-zero per row.
        /// </summary>
        public class CustomerAgeingSub1
        {
            public double AgeingBal120 { get; set; }
            public double AgeingBal90 { get; set; }
            public double AgeingBal60 { get; set; }
            public double AgeingBal30 { get; set; }
            public double AgeingBalC { get; set; }
            public double AgeingPayments { get; set; }
        }

        /// <summary>
        /// These are the column totals of the per-journal rows, before payments are allocated.
        /// </summary>
        public class CustomerAgeingSub2
        {
            public double SumOf120Days { get; set; }
            public double SumOf90Days { get; set; }
            public double SumOf60Days { get; set; }
            public double SumOf30Days { get; set; }
            public double SumOfCurrent { get; set; }
            public double SumOfPayments { get; set; }
        }

        /// <summary>
        /// This holds the final bucket amounts after allocation. Each is at least 0 and never more
        /// than its own gross charges.
        /// </summary>
        public class CustomerAgeing
        {
            public double S120Days { get; set; }
            public double S90Days { get; set; }
            public double S60Days { get; set; }
            public double S30Days { get; set; }
            public double SCurrent { get; set; }
        }

        public class CustSales
        {
            public string CustNo { get; set; }
            public DateTime ClosedDate { get; set; }
            public double Inclusive { get; set; }

        }
        public class CustCredits
        {
            public string CustNo { get; set; }
            public DateTime CreditNoteDate { get; set; }
            public double Total { get; set; }

        }
        public class CustPayments
        {
            public string CustNo { get; set; }
            public DateTime PaymentDate { get; set; }
            public double AmountDue { get; set; }
        }
        public class CustJournals
        {
            public string CustNo { get; set; }
            public DateTime JournalDate { get; set; }
            public double Amount { get; set; }
        }

        public class CustList
        {
            public string CustNo { get; set; }
        }

        public class CustListWithNames
        {
            public string CustNumber { get; set; }
            public string CustName { get; set; }
        }

        /// <summary>
        /// Only invoices that are closed and not cancelled count as sales, ordered by ClosedDate. A
        /// null ClosedDate or Inclusive makes the cast fail, and the whole result comes back empty.
        /// </summary>
        public static List<CustSales> GetCustSales(string CustomerNumber)
        {
            List<CustSales> CustLst = new List<CustSales>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CustLst = dc.InvoiceHeaders.Where(InvH => InvH.CustomerNumber == CustomerNumber && InvH.Cancelled == false && InvH.TransactionClosed == true)
                    .Select(InvH => new CustSales
                    {
                        CustNo = CustomerNumber,
                        ClosedDate = (DateTime)InvH.ClosedDate,
                        Inclusive = (double)InvH.Inclusive
                    }).OrderBy(x => x.ClosedDate).ToList();
                }
            }
            catch (Exception Ex)
            {
            }
            return CustLst;
        }
        /// <summary>
        /// Every credit note for the customer, with no cancelled or closed filter, ordered by date.
        /// </summary>
        public static List<CustCredits> GetCustCredits(string CustomerNumber)
        {
            List<CustCredits> lst = new List<CustCredits>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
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
                using (FeroxDataContext dc = new FeroxDataContext())
                {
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
                using (FeroxDataContext dc = new FeroxDataContext())
                {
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

        /// <summary>
        /// Sums the journals dated on or before the boundary. With no rows, SQL SUM returns null
        /// and .Value throws. The catch then returns 0, so an empty history and a failed query look
        /// the same.
        /// </summary>
        public static double GetCustBalanceBF(string CustomerNumber, DateTime FirstFinPeriodLast)
        {
            double BalBF = 0;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    BalBF = dc.Journals.Where(x => x.Client == CustomerNumber && x.JournalDate <= FirstFinPeriodLast).Sum(x => x.Amount).Value;
                }
            }
            catch (Exception Ex)
            {
                return BalBF;
            }
            return BalBF;
        }

        /// <summary>
        /// A balance as at ToDate. With ExcludeLBBonusses set, journals described exactly "LBBonus"
        /// are left out. ToDate is compared as given, including its time of day.
        /// </summary>
        public static double GetBalanceBFByDate(string CustNumber, DateTime ToDate, bool ExcludeLBBonusses)
        {
            double BalBF = 0;
            try
            {
                DateTime CalcDate = ToDate;
                using (FeroxDataContext dbLinq2 = new FeroxDataContext())
                {
                    if (ExcludeLBBonusses)
                    {
                        BalBF = dbLinq2.Journals.Where(J => J.JournalDate <= CalcDate && J.Client == CustNumber && J.JournalDesc != "LBBonus").Select(J => (double)J.Amount).Sum();
                    }
                    else
                    {
                        BalBF = dbLinq2.Journals.Where(J => J.JournalDate <= CalcDate && J.Client == CustNumber).Select(J => (double)J.Amount).Sum();
                    }
                }
            }
            catch (Exception Ex)
            {
            }

            return BalBF;

        }

        /// <summary>
        /// The net of all journals for the customer regardless of date, so a future-dated posting
        /// counts too.
        /// </summary>
        public static double GetCurrentBalance(string CustNumber)
        {
            double Bal = 0;
            try
            {
                using (FeroxDataContext dbLinq2 = new FeroxDataContext())
                {
                    Bal = dbLinq2.Journals.Where(J => J.Client == CustNumber).Select(J => (double)J.Amount).Sum();
                }
            }
            catch (Exception Ex)
            {
            }

            return Bal;
        }

        /// <summary>
        /// The same net balance, summed over IntAmount instead of Amount.
        /// </summary>
        public static double GetCurrentBalanceCons(string CustNumber)
        {
            double Bal = 0;
            try
            {
                using (FeroxDataContext dbLinq2 = new FeroxDataContext())
                {
                    Bal = dbLinq2.Journals.Where(J => J.Client == CustNumber).Select(J => (double)J.IntAmount).Sum();
                }
            }
            catch (Exception Ex)
            {
            }

            return Bal;
        }

        /// <summary>
        /// Single throws when there is no match or more than one match. Both cases return 0, so 0
        /// means "not found or ambiguous".
        /// </summary>
        public static int GetCustID(string CustomerNumber)
        {
            int CustID = 0;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CustID = (from x in dc.Customers
                              where x.CustomerNumber == CustomerNumber
                              select x.CustID).Single();
                }
            }
            catch (Exception Ex)
            {
                return CustID;
            }
            return CustID;
        }

        /// <summary>
        /// Returns the customer's RefNo column. When there is no match or more than one match, the
        /// result is an empty string.
        /// </summary>
        public static string GetCustBranchCode(string CustomerNumber)
        {
            string CustBranchCode = string.Empty;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CustBranchCode = (from x in dc.Customers
                                      where x.CustomerNumber == CustomerNumber
                                      select x.RefNo).Single();
                }
            }
            catch (Exception Ex)
            {
                return CustBranchCode;
            }
            return CustBranchCode;
        }

        public static List<rptCustomerAgeing> GetCustAgeingAll()
        {
            List<rptCustomerAgeing> lst = new List<rptCustomerAgeing>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // Only customers whose five ageing buckets add up to more than 1 are returned,
                    // so balances of one unit or less, and credit balances, are left out.
                    lst = dc.rptCustomerAgeings.Where(x => (x.Current + x._90Days + x._60Days + x._30Days + x._120Days) > 1).ToList();
                }
            }
            catch (Exception Ex)
            {
                return lst;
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
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // Rows whose buckets plus payments net to exactly zero are dropped. Credit
                    // balances are kept.
                    lst = dc.rptCustomerAgeingSub2s.Where(x => (x.SumOf120Days + x.SumOf90Days + x.SumOf60Days + x.SumOf30Days + x.SumOfCurrent + x.SumOfPayments) != 0 && x.CustomerNumber != CashAccount).ToList();
                }
            }
            catch (Exception Ex)
            {
                return lst;
            }
            return lst;
        }

        public static rptCustomerAgeing GetCustAgeing(string CustomerNumber)
        {
            // The placeholder object is replaced. Callers get null when the customer is not in the
            // view and must test for it, as the ageing routines do.
            rptCustomerAgeing Ageing = new rptCustomerAgeing();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    Ageing = dc.rptCustomerAgeings.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {
            }
            return Ageing;
        }

        /// <summary>
        /// Zeroes all period balances, sales, current balances and ageing, including the
        /// 13th-period columns. A customer number that matches nothing does nothing.
        /// </summary>
        public static void ResetCustStats(string CustomerNumber)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    var Ageing = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).ToList();
                    foreach (var j in Ageing)
                    {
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
        /// Zeroes only the five ageing columns. Every ageing refresh calls this first because the
        /// bucket writes add to the stored values.
        /// </summary>
        public static void ResetCustAgeing(string CustomerNumber)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    var Ageing = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).ToList();
                    foreach (var j in Ageing)
                    {
                        j.Ageing01 = 0;
                        j.Ageing02 = 0;
                        j.Ageing03 = 0;
                        j.Ageing04 = 0;
                        j.Ageing05 = 0;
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
                using (FeroxDataContext dc = new FeroxDataContext())
                {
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
                ResetCustAgeing(CustomerNumber);
                double Per_0 = 0;
                double Per_1 = 0;
                double Per_2 = 0;
                double Per_3 = 0;
                double Per_4 = 0;
                using (FeroxDataContext dbLinq2 = new FeroxDataContext())
                {
                    // This setting is read once per refresh, so every journal in this run is
                    // bucketed the same way.
                    bool IsCustByStmtDay = FinancialDLLinq.EnableCustAgeingByStatementDate();
                    List<Journal> Journals = dbLinq2.Journals.Where(CJ => CJ.Client == CustomerNumber).OrderBy(x => x.JournalDate).ToList();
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
                            double Amount = (double)cj.Amount.Value;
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
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    List<Journal> Journals = dc.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= DateTime.Now).OrderBy(CJ => CJ.JournalDate).ToList();
                    if (Journals.Count > 0)
                    {
                        foreach (Journal cj in Journals)
                        {
                            DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                            int AgeingPeriod = GetCustAgeingPeriod(CustomerNumber, InvDate);
                            double Amount = (double)cj.Amount.Value;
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
        /// Like the method above, but as at AtDate. The statement-date branch measures from the
        /// statement date derived from AtDate.
        /// </summary>
        public static void RefreshCustomerAgeingAtDateOLD(string CustomerNumber, DateTime AtDate)
        {
            try
            {
                ResetCustAgeing(CustomerNumber);
                double Per_0 = 0;
                double Per_1 = 0;
                double Per_2 = 0;
                double Per_3 = 0;
                double Per_4 = 0;
                using (FeroxDataContext dbLinq2 = new FeroxDataContext())
                {
                    bool IsCustByStmtDay = FinancialDLLinq.EnableCustAgeingByStatementDate();
                    List<Journal> Journals = dbLinq2.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= AtDate).OrderBy(x => x.JournalDate).ToList();
                    if (Journals.Count > 0)
                    {
                        foreach (Journal cj in Journals)
                        {
                            int AgeingPeriod = 0;
                            DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                            if (IsCustByStmtDay)
                            {
                                AgeingPeriod = GetCustAgeingPeriodStatementDayByDate(InvDate, AtDate);
                            }
                            else
                            {
                                AgeingPeriod = GetCustAgeingPeriodAtDate(CustomerNumber, InvDate, AtDate);
                            }
                            double Amount = (double)cj.Amount.Value;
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
                ResetCustAgeing(CustomerNumber);
                double Per_0 = 0;
                double Per_1 = 0;
                double Per_2 = 0;
                double Per_3 = 0;
                double Per_4 = 0;
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    List<Journal> Journals = dc.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= AtDate).OrderBy(x => x.JournalDate).ToList();
                    foreach (Journal cj in Journals)
                    {
                        DateTime InvDate = Convert.ToDateTime(cj.JournalDate);
                        // Example: AtDate of 30 June and a journal on 31 May gives 30 days, which
                        // is Current. A journal on 30 May gives 31 days, which is the 30-day
                        // bucket.
                        int days = (AtDate - InvDate).Days;
                        double Amount = (double)cj.Amount.Value;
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
        /// Reads one ageing column, with period 0 to 4 mapping to Ageing01 to Ageing05. Any other
        /// period, a missing customer or a null column returns 0.
        /// </summary>
        public static double GetCurrentAgeingPeriodValue(string _CustomerNumber, int AgeingPeriod)
        {
            double dblRt = 0;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    switch (AgeingPeriod)
                    {

                        case 0:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.Ageing01)
                                .Single();
                            break;
                        case 1:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.Ageing02)
                                .Single();
                            break;
                        case 2:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.Ageing03)
                                .Single();
                            break;
                        case 3:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.Ageing04)
                                .Single();
                            break;
                        case 4:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.Ageing05)
                                .Single();
                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                return dblRt;
            }

            return dblRt;
        }
        /// <summary>
        /// Counts whole months between the journal date and now, with years folded into months.
        /// Anything over 4 is held at 4, so 14 months lands in bucket 4.
        /// </summary>
        public static int GetCustAgeingPeriodOld(string CustomerNumber, DateTime InvDate)
        {
            int RtVal = 0;
            try
            {
                DateTime dt = InvDate;
                int Months = 0;
                var DateDiff = General.DateTimeSpan.CompareDates(DateTime.Now, dt);
                // Example: 1 year and 2 months gives 2 + 12, which is 14 months.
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
        public static int GetCustAgeingPeriod(string CustomerNumber, DateTime InvDate)
        {
            int RtVal = 0;
            try
            {
                var DateDiff = (DateTime.Now - InvDate).Days;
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
        /// The same month count as the method above, measured to AtDate instead of now.
        /// </summary>
        public static int GetCustAgeingPeriodAtDateOLD(string CustomerNumber, DateTime InvDate, DateTime AtDate)
        {
            int RtVal = 0;
            try
            {
                DateTime dt = InvDate;
                int Months = 0;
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
        public static int GetCustAgeingPeriodAtDate(string CustomerNumber, DateTime InvDate, DateTime AtDate)
        {
            int RtVal = 0;
            try
            {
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

        public static int GetCustAgeingPeriod(string customerNumber, DateTime invDate, DateTime? asOfDate = null)
        {
            int returnValue = 0;
            try
            {
                // When asOfDate is omitted, the comparison date is the clock at the moment of the
                // call. Two calls in one refresh can therefore straddle midnight and age
                // differently.
                var comparisonDate = asOfDate ?? DateTime.Now;
                var daysDiff = (comparisonDate - invDate).Days;

                // TimeSpan.Days truncates toward zero. 30 days and 23 hours is still 30, which is
                // Current; 31 days is bucket 1; 121 days and more is bucket 4. A journal dated
                // after the comparison date gives a negative count, which lands in Current.
                returnValue = daysDiff <= 30 ? 0 : daysDiff <= 60 ? 1 : daysDiff <= 90 ? 2 : daysDiff <= 120 ? 3 : 4;
            }
            catch (Exception Ex)
            {
            }
            return returnValue;
        }

        /// <summary>
        /// This ages against the current clock.
        /// </summary>
        public static void RefreshCustomerAgeing(string customerNumber)
        {
            RefreshCustomerAgeingInternal(customerNumber, DateTime.Now);
        }

        /// <summary>
        /// This ages against atDate and only counts journals dated on or before it.
        /// </summary>
        public static void RefreshCustomerAgeingAtDate(string customerNumber, DateTime atDate)
        {
            RefreshCustomerAgeingInternal(customerNumber, atDate);
        }

        /// <summary>
        /// This is the shared ageing used by RefreshCustomerAgeing and RefreshCustomerAgeingAtDate.
        /// It sums signed amounts per day-count bucket, so payments reduce the bucket they are
        /// dated in, not the oldest debt.
        /// </summary>
        private static void RefreshCustomerAgeingInternal(string customerNumber, DateTime asOfDate)
        {
            try
            {
                ResetCustAgeing(customerNumber);
                // Slot i maps to ageing column i+1, so slot 0 is Ageing01 (Current) and slot 4 is
                // Ageing05 (120 days and over).
                var agingPeriods = new double[5];

                using (var dc = new FeroxDataContext())
                {
                    var journals = dc.Journals
                        .Where(j => j.Client == customerNumber && j.JournalDate <= asOfDate)
                        .OrderBy(j => j.JournalDate)
                        .ToList();

                    foreach (var j in journals)
                    {
                        var invDate = Convert.ToDateTime(j.JournalDate);
                        var agingPeriod = GetCustAgeingPeriod(customerNumber, invDate, asOfDate);
                        // Amount.Value throws on a null amount. The catch below then abandons the
                        // whole refresh after the reset, leaving every bucket at zero.
                        var amount = (double)j.Amount.Value;

                        // The five-slot array can only be indexed with 0 to 4. The period function
                        // never returns anything outside that range, but the bound keeps the array
                        // write from throwing if it ever did.
                        if (agingPeriod >= 0 && agingPeriod <= 4)
                            agingPeriods[agingPeriod] += amount;
                    }

                    // Buckets are written whether or not there were journals, so a customer with
                    // no postings ends with five explicit zeros.
                    for (int i = 0; i < agingPeriods.Length; i++)
                        UpdateCustAgeingPeriod(customerNumber, agingPeriods[i], "+", i);
                }
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Months are counted from the journal date to the current statement date, which is built
        /// from today and the configured statement day. The result is held at 4.
        /// </summary>
        public static int GetCustAgeingPeriodStatementDay(DateTime InvDate)
        {
            int RtVal = 0;
            try
            {
                DateTime StmntDate = FinancialDLLinq.GetStatementDate(DateTime.Now, FinancialDLLinq.GetStatementDay());
                DateTime dt = InvDate;
                int Months = 0;
                var DateDiff = General.DateTimeSpan.CompareDates(dt, StmntDate);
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
        /// The same as the method above, but the statement date is built from DateTo, so a report
        /// can be aged as at a past statement.
        /// </summary>
        public static int GetCustAgeingPeriodStatementDayByDate(DateTime InvDate, DateTime DateTo)
        {
            int RtVal = 0;
            try
            {
                DateTime StmntDate = FinancialDLLinq.GetStatementDate(DateTo, FinancialDLLinq.GetStatementDay());
                DateTime dt = InvDate;
                int Months = 0;
                var DateDiff = General.DateTimeSpan.CompareDates(dt, StmntDate);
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
            double dblRt = 0;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    switch (Period)
                    {
                        case -1:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast01)
                                .Single();
                            break;
                        case -2:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast02)
                                .Single();
                            break;
                        case -3:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast03)
                                .Single();
                            break;
                        case -4:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast04)
                                .Single();
                            break;
                        case -5:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast05)
                                .Single();
                            break;
                        case -6:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast06)
                                .Single();
                            break;
                        case -7:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast07)
                                .Single();
                            break;
                        case -8:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast08)
                                .Single();
                            break;
                        case -9:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast09)
                                .Single();
                            break;
                        case -10:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast10)
                                .Single();
                            break;
                        case -11:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast11)
                                .Single();
                            break;
                        case -12:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceLast12)
                                .Single();
                            break;
                        case 1:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis01)
                                .Single();
                            break;
                        case 2:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis02)
                                .Single();
                            break;
                        case 3:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis03)
                                .Single();
                            break;
                        case 4:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis04)
                                .Single();
                            break;
                        case 5:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis05)
                                .Single();
                            break;
                        case 6:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis06)
                                .Single();
                            break;
                        case 7:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis07)
                                .Single();
                            break;
                        case 8:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis08)
                                .Single();
                            break;
                        case 9:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis09)
                                .Single();
                            break;
                        case 10:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis10)
                                .Single();
                            break;
                        case 11:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis11)
                                .Single();
                            break;
                        case 12:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.BalanceThis12)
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
            double dblRt = 0;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    switch (Period)
                    {
                        case -1:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast01)
                                .Single();
                            break;
                        case -2:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast02)
                                .Single();
                            break;
                        case -3:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast03)
                                .Single();
                            break;
                        case -4:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast04)
                                .Single();
                            break;
                        case -5:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast05)
                                .Single();
                            break;
                        case -6:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast06)
                                .Single();
                            break;
                        case -7:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast07)
                                .Single();
                            break;
                        case -8:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast08)
                                .Single();
                            break;
                        case -9:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast09)
                                .Single();
                            break;
                        case -10:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast10)
                                .Single();
                            break;
                        case -11:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast11)
                                .Single();
                            break;
                        case -12:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesLast12)
                                .Single();
                            break;
                        case 1:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis01)
                                .Single();
                            break;
                        case 2:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis02)
                                .Single();
                            break;
                        case 3:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis03)
                                .Single();
                            break;
                        case 4:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis04)
                                .Single();
                            break;
                        case 5:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis05)
                                .Single();
                            break;
                        case 6:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis06)
                                .Single();
                            break;
                        case 7:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis07)
                                .Single();
                            break;
                        case 8:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis08)
                                .Single();
                            break;
                        case 9:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis09)
                                .Single();
                            break;
                        case 10:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis10)
                                .Single();
                            break;
                        case 11:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis11)
                                .Single();
                            break;
                        case 12:
                            dblRt = dc.Customers
                                .Where(supp => supp.CustomerNumber == _CustomerNumber)
                                .Select(supp => (double)supp.SalesThis12)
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
                using (FeroxDataContext dc = new FeroxDataContext())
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
                    CurrSalesBalance = GetCurrentSalesPeriodValue(CustomerNumber, FinPeriod);
                    var Supplier = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                    switch (FinPeriod)
                    {
                        case -1:
                            // Example: a balance of 500 with -200 gives 300 and leaves sales
                            // unchanged. A posting of 150 gives a balance of 650 and adds 150 to
                            // sales.
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast01 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast01 = CurrBalance + Amount;
                                Supplier.SalesLast01 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -2:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast02 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast02 = CurrBalance + Amount;
                                Supplier.SalesLast02 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -3:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast03 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast03 = CurrBalance + Amount;
                                Supplier.SalesLast03 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -4:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast04 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast04 = CurrBalance + Amount;
                                Supplier.SalesLast04 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -5:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast05 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast05 = CurrBalance + Amount;
                                Supplier.SalesLast05 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -6:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast06 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast06 = CurrBalance + Amount;
                                Supplier.SalesLast06 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -7:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast07 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast07 = CurrBalance + Amount;
                                Supplier.SalesLast07 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -8:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast08 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast08 = CurrBalance + Amount;
                                Supplier.SalesLast08 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -9:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast09 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast09 = CurrBalance + Amount;
                                Supplier.SalesLast09 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -10:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast10 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast10 = CurrBalance + Amount;
                                Supplier.SalesLast10 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -11:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast11 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast11 = CurrBalance + Amount;
                                Supplier.SalesLast11 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -12:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast12 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast12 = CurrBalance + Amount;
                                Supplier.SalesLast12 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 1:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis01 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis01 = CurrBalance + Amount;
                                Supplier.SalesThis01 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 2:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis02 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis02 = CurrBalance + Amount;
                                Supplier.SalesThis02 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 3:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis03 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis03 = CurrBalance + Amount;
                                Supplier.SalesThis03 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 4:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis04 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis04 = CurrBalance + Amount;
                                Supplier.SalesThis04 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 5:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis05 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis05 = CurrBalance + Amount;
                                Supplier.SalesThis05 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 6:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis06 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis06 = CurrBalance + Amount;
                                Supplier.SalesThis06 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 7:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis07 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis07 = CurrBalance + Amount;
                                Supplier.SalesThis07 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 8:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis08 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis08 = CurrBalance + Amount;
                                Supplier.SalesThis08 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 9:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis09 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis09 = CurrBalance + Amount;
                                Supplier.SalesThis09 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 10:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis10 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis10 = CurrBalance + Amount;
                                Supplier.SalesThis10 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 11:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis11 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis11 = CurrBalance + Amount;
                                Supplier.SalesThis11 = CurrSalesBalance + Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 12:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis12 = CurrBalance + Amount;
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis12 = CurrBalance + Amount;
                                Supplier.SalesThis12 = CurrSalesBalance + Amount;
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
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    int FinPeriod = FinancialDLLinq.GetFinancialPeriod(InvDate);
                    double CurrBalance = 0;
                    // This reads the column for the same period that the switch below writes. A
                    // period with no case leaves the balance as it was.
                    CurrBalance = GetCurrentBalancePeriodValue(CustomerNumber, FinPeriod);
                    var Supplier = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                    switch (FinPeriod)
                    {
                        case -1:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast01 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast01 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -2:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast02 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast02 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -3:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast03 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast03 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -4:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast04 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast04 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -5:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast05 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast05 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -6:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast06 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast06 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -7:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast07 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast07 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -8:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast08 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast08 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -9:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast09 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast09 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -10:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast10 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast10 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -11:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast11 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast11 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -12:
                            if (Amount < 0)
                            {
                                Supplier.BalanceLast12 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceLast12 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 1:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis01 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis01 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 2:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis02 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis02 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 3:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis03 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis03 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 4:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis04 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis04 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 5:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis05 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis05 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 6:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis06 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis06 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 7:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis07 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis07 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 8:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis08 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis08 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 9:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis09 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis09 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 10:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis10 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis10 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 11:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis11 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis11 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 12:
                            if (Amount < 0)
                            {
                                Supplier.BalanceThis12 = CurrBalance + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                Supplier.BalanceThis12 = CurrBalance - Amount;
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
        /// Reads the stored column and writes back the stored value plus or minus Amount. Callers
        /// get set semantics only after ResetCustAgeing. A sign other than "+" or "-", or a period
        /// outside 0 to 4, leaves the record untouched.
        /// </summary>
        public static void UpdateCustAgeingPeriod(string CustomerNumber, double Amount, string AddOrMinus, Int32 Period)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    double CurrBalance = 0;

                    // The current value is read through a separate context via Single. If the
                    // customer is missing or duplicated, that read returns 0 and the new value is
                    // computed from 0.
                    CurrBalance = GetCurrentAgeingPeriodValue(CustomerNumber, Period);

                    // When the customer does not exist, Supplier is null, the first assignment
                    // throws, and the catch hides it.
                    var Supplier = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                    switch (Period)
                    {
                        // Period 0 maps to Ageing01, and each following period maps to the next
                        // column up to period 4 on Ageing05.
                        case 0:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    Supplier.Ageing01 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    Supplier.Ageing01 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }

                            break;
                        case 1:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    Supplier.Ageing02 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    Supplier.Ageing02 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 2:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    Supplier.Ageing03 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    Supplier.Ageing03 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 3:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    Supplier.Ageing04 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    Supplier.Ageing04 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 4:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    Supplier.Ageing05 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    Supplier.Ageing05 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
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
        /// <summary>
        /// Overwrites both the credit balance and the limit. A missing customer throws on the
        /// assignment, the catch hides it, and nothing is saved.
        /// </summary>
        public static void UpdateCustCreditBalance(string CustNumber, double CreditBalance, double CreditLimit)
        {
            //Purpose: Update customer Credit Balances
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    Customer Cust = dc.Customers.Where(x => x.CustomerNumber == CustNumber).Select(C => C).FirstOrDefault();
                    Cust.CreditBalance = CreditBalance;
                    Cust.CreditLimit = CreditLimit;
                    dc.SubmitChanges();
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Available credit is the limit minus the net journal balance, never below zero. Example:
        /// with a limit of 1000, a balance of 300 leaves 700, and a balance of 1200 leaves 0.
        /// </summary>
        public static void CalculateCustCreditBalance(string CustNumber, double CreditLimit)
        {
            //Purpose: Update customer Credit Balances
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // With no journals, SUM is null and .Value throws. The catch then skips the
                    // update, so a customer with no postings keeps its old credit balance.
                    double BalBF = dc.Journals.Where(x => x.Client == CustNumber).Sum(x => x.Amount).Value;
                    double CurrentBalance = (CreditLimit - BalBF) > 0 ? (CreditLimit - BalBF) : 0;
                    UpdateCustCreditBalance(CustNumber, CurrentBalance, CreditLimit);
                }
            }
            catch (Exception Ex)
            {
            }
        }
        /// <summary>
        /// Returns 0 when the customer is missing, duplicated or has a null limit.
        /// </summary>
        public static double GetCustCreditLimit(string CustNumber)
        {
            double CredBalance = 0;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CredBalance = (double)dc.Customers.Where(x => x.CustomerNumber == CustNumber).Select(x => x.CreditLimit).Single().Value;
                }
            }
            catch(Exception Ex)
            {

            }
            return CredBalance;
        }
        public static double GetCustCreditBalance(string CustNumber)
        {
            //Purpose: Get customer Credit Balance
            double CredBalance = 0;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CredBalance = (double)dc.Customers.Where(x => x.CustomerNumber == CustNumber).Select(x => x.CreditBalance).Single();
                }
            }
            catch(Exception Ex)
            {

            }
            return CredBalance;
        }
        #endregion

        #region Customer Last Sales Person/Price List
        /// <summary>
        /// Takes the salesman on the most recent closed, uncancelled invoice, in upper case. It
        /// returns "None" when there is none. A null Salesman on that invoice throws to the caller,
        /// because this method has no catch.
        /// </summary>
        public static string GetLastInvoiceSalesPerson(string CustNumber)
        {
            string retVal = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                List<InvoiceHeader> lst = new List<InvoiceHeader>();
                lst = dc.InvoiceHeaders.Where(x => x.Cancelled == false && x.TransactionClosed == true && x.CustomerNumber == CustNumber).OrderByDescending(x => x.ClosedDate).Select(I => I).ToList();
                if (lst.Count > 0)
                {
                    retVal = lst[0].Salesman.ToUpper();
                }
                else
                {
                    retVal = "None";
                }
            }
            return retVal;
        }
        /// <summary>
        /// The wholesale flag of the most recent closed, uncancelled invoice. It is false when the
        /// customer has none.
        /// </summary>
        public static bool GetLastInvoiceWholesale(string CustNumber)
        {
            bool retVal = false;
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                List<InvoiceHeader> lst = new List<InvoiceHeader>();
                lst = dc.InvoiceHeaders.Where(x => x.Cancelled == false && x.TransactionClosed == true && x.CustomerNumber == CustNumber).OrderByDescending(x => x.ClosedDate).Select(I => I).ToList();
                if (lst.Count > 0)
                {
                    retVal = lst[0].IsWholesale;
                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }
        /// <summary>
        /// The "NONE" default is replaced by FirstOrDefault, so a missing customer returns null,
        /// not "NONE".
        /// </summary>
        public static string GetCustDefaultSalesPerson(string CustNumber)
        {
            string DefSalesPerson = "NONE";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                DefSalesPerson = dc.Customers.Where(Cust => Cust.CustomerNumber == CustNumber).Select(Cust => Cust.Salesman).FirstOrDefault();
            }
            return DefSalesPerson;
        }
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
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    var Supplier = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).ToList();
                    foreach (var j in Supplier)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            CustFinancials B = new CustFinancials();
                            B.Period = (i + 1).ToString();
                            switch (i)
                            {
                                case 0:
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
        /// Null card numbers are normalised to "0", which CustomerHasLoyaltyCard treats as "no
        /// card". Errors are rethrown to the caller.
        /// </summary>
        public static void CleanupCustLoyaltyCardNumber()
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    dc.ExecuteCommand("UPDATE Customer SET PINQuestion = '0'  WHERE PINQuestion IS NULL");
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        public static bool CustomerHasLoyaltyCard(string CustomerNumber)
        {
            bool HasCard = false;
            string CardNo;
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                CardNo = dc.Customers.Where(C => C.CustomerNumber == CustomerNumber).Select(C => C.PINQuestion).FirstOrDefault();
                // Only the exact value "0" means no card. Null, including the null returned for an
                // unknown customer, and an empty string both count as having a card.
                HasCard = CardNo == "0" ? false : true;
            }
            return HasCard;
        }
        public static void UpdateCustLoyaltyCardNumber(string CustNumber, string CardNumber)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // The {0} and {1} placeholders are sent as SQL parameters, not spliced into
                    // the text.
                    dc.ExecuteCommand("UPDATE Customer SET PINQuestion = {0}  WHERE CustomerNumber = {1}", CardNumber, CustNumber);
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        public static void UpdateCustLoyaltyRegistered(string CustNumber)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // Registration is stored in the LegalDocsRequired column, which
                    // LoyaltyCustomerRegistered reads back.
                    dc.ExecuteCommand("UPDATE Customer SET LegalDocsRequired = 1  WHERE CustomerNumber = {0}", CustNumber);
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        public static string GetLoyaltyCardNumber(string CustNumber)
        {
            string CardNumber = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CardNumber = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.PINQuestion).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return CardNumber;
        }
        public static string GetLoyaltyCommunity(string CustNumber)
        {
            string Loyaltycommunity = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    Loyaltycommunity = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.SignPIN).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return Loyaltycommunity;
        }
        public static bool LoyaltyCustomerRegistered(string CustNumber)
        {
            bool Val = false;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    Val = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.LegalDocsRequired).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return Val;
        }
        public static bool IsLoyaltyInvoiceAccount(string CustNumber, string InvoiceNumber)
        {
            bool Val = false;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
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
        public static void UpdateCustNotes(string CustNumber, string Notes)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    Customer CustNotes = new Customer();
                    CustNotes = dc.Customers.Where(x => x.CustomerNumber == CustNumber).FirstOrDefault();
                    // Appends to the existing notes without a separator. When the stored notes are
                    // null, the result is just the new text.
                    CustNotes.Notes = CustNotes.Notes + Notes;
                    dc.SubmitChanges();
                }
            }
            catch (Exception Ex)
            {
            }
        }
        public static string GetCustNotes(string CustNumber)
        {
            string Notes = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    Notes = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.Notes).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return Notes;
        }
        public static string GetCustName(string CustNumber)
        {
            string CustName = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CustName = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.CustomerName).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {
            }
            return CustName;
        }
        public static string GetCustEmail(string CustNumber)
        {
            string CustEmail = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CustEmail = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.EmailAddress).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return CustEmail;
        }
        public static DateTime GetCustLastContactDate(string CustNumber)
        {
            // The default of now is replaced by FirstOrDefault. A missing customer returns
            // DateTime.MinValue, while a null LastCrDate fails the cast and the default of now is
            // returned.
            DateTime LastContactDate = DateTime.Now;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    LastContactDate = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (DateTime)C.LastCrDate).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return LastContactDate;
        }
        public static string GetCustFirstName(string CustNumber)
        {
            string CustFirstname = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CustFirstname = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.CustomertFirstName).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return CustFirstname;
        }

        public static string GetCustIDNumber(string CustNumber)
        {
            string IdCoNo = "0";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    IdCoNo = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.IdCoNo).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return IdCoNo;
        }

        public static string GetCustCELLNumber(string CustNumber)
        {
            string CellPhone = "0";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CellPhone = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.TelCellNumber).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return CellPhone;
        }

        public static string GetCustCompregNumber(string CustNumber)
        {
            string CompRegNumber = "NA";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CompRegNumber = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.CompanyRegNumber).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return CompRegNumber;
        }
        public static bool IsCustAccount(string CustNumber)
        {
            bool IsAccount = false;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    IsAccount = dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => C.Account).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return IsAccount;
        }
        public static bool IsCustWholesale(string CustNumber)
        {
            bool IsWholesale = false;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // A null IsWholesale fails the cast inside the query, and the catch returns
                    // false.
                    IsWholesale = (bool)dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (bool)C.IsWholesale).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return IsWholesale;
        }

        public static bool IsCustConsignment(string CustNumber)
        {
            bool IsConsignment = false;
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    IsConsignment = (bool)dc.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (bool)C.AllowConsignment).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return IsConsignment;
        }

        /// <summary>
        /// Reads the first Parameters row. An empty table gives null.
        /// </summary>
        public static string GetCashAccountCust()
        {
            string CashCustAccount = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CashCustAccount = dc.Parameters.Select(C => C.CashCustAccount).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {
            }
            return CashCustAccount;
        }

        public static string GetCashAccountCustAddr2()
        {
            string CashCustAccount = "";
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    CashCustAccount = dc.Parameters.Select(C => C.SalesAcc).FirstOrDefault();
                }
            }
            catch (Exception Ex)
            {

            }
            return CashCustAccount;
        }

        public static void UpdateCustAlert(string CustNumber, bool Alert)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // Convert.ToInt32 turns the flag into 1 or 0 for the bit column.
                    dc.ExecuteCommand("UPDATE Customer SET Alert = {0}   WHERE CustomerNumber = {1}", Convert.ToInt32(Alert), CustNumber);
                }
            }
            catch (Exception Ex)
            {
            }
        }

        public static void UpdateCustAccount(string CustNumber, bool Alert)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // The parameter is named Alert but it sets the Account flag.
                    dc.ExecuteCommand("UPDATE Customer SET Account = {0}   WHERE CustomerNumber = {1}", Convert.ToInt32(Alert), CustNumber);
                }
            }
            catch (Exception Ex)
            {
            }
        }

        public static void UpdateCustOnHold(string CustNumber, bool Alert)
        {
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
                {
                    // The parameter is named Alert but it sets the Hold flag.
                    dc.ExecuteCommand("UPDATE Customer SET Hold = {0}   WHERE CustomerNumber = {1}", Convert.ToInt32(Alert), CustNumber);
                }
            }
            catch (Exception Ex)
            {
            }
        }
        #endregion

        #region Customer Statements
        public class CustStatementStatus
        {
            public string StatementStatus { get; set; }
        }
        public static List<CustStatementStatus> GetCustStatementStatusList()
        {
            List<CustStatementStatus> lst = new List<CustStatementStatus>();
            try
            {
                using (FeroxDataContext dc = new FeroxDataContext())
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
        public class ReceiptNumbers
        {
            public string ReceiptNumber { get; set; }
        }

        public static List<ReceiptNumbers> GetCustomerReceiptNumbers(string CustomerNumber)
        {
            List<ReceiptNumbers> Recs = new List<ReceiptNumbers>();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // Receipt numbers come from the references on journals described exactly
                // "Payment".
                Recs = dc.Journals
                .Where(T => T.Client == CustomerNumber && T.JournalDesc == "Payment")
                .Select(T => new ReceiptNumbers
                {
                    ReceiptNumber = T.Reference
                }).OrderBy(x => x.ReceiptNumber).ToList();
            }
            return Recs;
        }
        #endregion

        #region Temporary Customer Records
        public class TempCustList
        {
            public string RefComp { get; set; }
        }
        public static List<TempCustList> GetTempCustRef()
        {
            List<TempCustList> lst = new List<TempCustList>();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // The distinct reference values across all temporary customers, with no ordering.
                var Recs = dc.TemporaryCustomers.Select(x => x.ReferenceComp).Distinct().ToList();
                foreach (string II in Recs)
                {
                    TempCustList Jj = new TempCustList();
                    Jj.RefComp = II;
                    lst.Add(Jj);
                }
            }
            return lst;
        }
        public static void InsertTempCustomers(string RefComp, string Mail, string IDNo, string Surname, string Firstname, string CellNo, DateTime CreationDate)
        {
            TemporaryCustomer TempCust = new TemporaryCustomer();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                TempCust.CreationDate = CreationDate;
                TempCust.CustIDNo = IDNo;
                TempCust.CustMail = Mail;
                TempCust.CustName = Firstname;
                TempCust.CustSurname = Surname;
                TempCust.CustCellNo = CellNo;
                TempCust.ReferenceComp = RefComp;
                // New walk-in records start as not yet being customers. UpdateTempCustCustNo later
                // sets this flag with the account number.
                TempCust.IsCustomer = false;
                dc.TemporaryCustomers.InsertOnSubmit(TempCust);
                dc.SubmitChanges();
            }
        }
        public static bool CheckIfCustomerExist(string IDNo)
        {
            bool Val = false;
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // Trimming on both sides means stored values with extra spaces still match. Any
                // match returns true, even when several customers share the ID.
                var RetVal = dc.Customers.Where(C => C.IdCoNo.Trim() == IDNo.Trim()).FirstOrDefault();
                if (RetVal != null)
                {
                    Val = true;
                }
            }
            return Val;
        }
        public static bool CheckIfCustomerExisteMail(string email)
        {
            bool Val = false;
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                var RetVal = dc.Customers.Where(C => C.EmailAddress.Trim() == email.Trim()).FirstOrDefault();
                if (RetVal != null)
                {
                    Val = true;
                }
            }
            return Val;
        }
        public static string GetCustomerNumberByID(string IdCoNo)
        {
            string CustNumber = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // The first match wins when several customers share the ID. The result is an empty
                // string when none match.
                Customer Rec = dc.Customers.Where(x => x.IdCoNo.Trim() == IdCoNo.Trim()).FirstOrDefault();
                if (Rec != null)
                {
                    CustNumber = Rec.CustomerNumber;
                }
            }
            return CustNumber;
        }

        public static string GetCustomerCellNumberByID(string IdCoNo)
        {
            string _TelNo = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                Customer Rec = dc.Customers.Where(x => x.IdCoNo.Trim() == IdCoNo.Trim()).FirstOrDefault();
                if (Rec != null)
                {
                    _TelNo = Rec.TelCellNumber;
                }
            }
            return _TelNo;
        }

        public static string GetCustomereMailByID(string IdCoNo)
        {
            string _eMMail = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                Customer Rec = dc.Customers.Where(x => x.IdCoNo.Trim() == IdCoNo.Trim()).FirstOrDefault();
                if (Rec != null)
                {
                    _eMMail = Rec.EmailAddress;
                }
            }
            return _eMMail;
        }
        public static string GetCustomerNumberByeMail(string email)
        {
            string CustNumber = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                Customer Rec = dc.Customers.Where(x => x.EmailAddress.Trim() == email.Trim()).FirstOrDefault();
                if (Rec != null)
                {
                    CustNumber = Rec.CustomerNumber;
                }
            }
            return CustNumber;
        }
        /// <summary>
        /// Used when the walk-in person already has an account, so the link to CustNo and the
        /// IsCust flag are stored at creation.
        /// </summary>
        public static void InsertTempCustIfExistInCustomers(string RefComp, string Mail, string IDNo, string Surname, string Firstname, DateTime CreationDate, string CustNo, string CellNo, bool IsCust)
        {
          TemporaryCustomer TempCust = new TemporaryCustomer();
          using (FeroxDataContext dc = new FeroxDataContext())
          {
            TempCust.CreationDate = CreationDate;
            TempCust.CustIDNo = IDNo;
            TempCust.CustMail = Mail;
            TempCust.CustName = Firstname;
            TempCust.CustSurname = Surname;
            TempCust.ReferenceComp = RefComp;
            TempCust.IsCustomer = IsCust;
            TempCust.CustNo = CustNo;
            TempCust.CustCellNo = CellNo;
            dc.TemporaryCustomers.InsertOnSubmit(TempCust);
            dc.SubmitChanges();
          }
        }
        public static void UpdateTempCustCustNo(int TempID, string CustNo)
        {
            TemporaryCustomer TempCust = new TemporaryCustomer();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // An unknown TempID returns null and throws on the next line to the caller.
                TempCust = dc.TemporaryCustomers.Where(T => T.ID == TempID).FirstOrDefault();
                TempCust.IsCustomer = true;
                TempCust.CustNo = CustNo;
                dc.SubmitChanges();
            }
        }
        public static bool CheckIfTempCustIsCustomer(int ID)
        {
            bool Val = false;
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // An unknown ID returns false, the same as a walk-in who is not yet a customer.
                Val = dc.TemporaryCustomers.Where(T => T.ID == ID).Select(T => (bool)T.IsCustomer).FirstOrDefault();
            }
            return Val;
        }
        public static bool CheckIfTransactionsOnTempCust(int ID)
        {
            bool Val = false;
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // True when at least one transaction row exists for the temporary customer and its
                // first reference is not null.
                Val = dc.TemporaryCustTransactions.Where(x => x.TempID == ID).Select(x => x.TransactionReference).FirstOrDefault() != null;
            }
            return Val;
        }
        public static void InsertTempCustTransaction(int TempID, string CustSurname, string CustName, string TransNumber, string CustIDNo, TempTransactionType TType)
        {
            TemporaryCustTransaction TempCustTrans = new TemporaryCustTransaction();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                TempCustTrans.CustIDNo = CustIDNo;
                TempCustTrans.CustName = CustName;
                TempCustTrans.CustSurname = CustSurname;
                TempCustTrans.TempID = TempID;
                TempCustTrans.TransactionReference = TransNumber;
                // The enum name (INVOICE or QUOTATION) is stored as text, not its number.
                TempCustTrans.TransactionType = TType.ToString();
                dc.TemporaryCustTransactions.InsertOnSubmit(TempCustTrans);
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Creates a full account with every balance, sales and ageing column at zero and no credit
        /// limit. Credit-limit enforcement is on. The customer is not an account customer and has
        /// no loyalty card set. CustomerName takes the surname; the first name goes to
        /// CustomertFirstName.
        /// </summary>
        public static void InsertNewCust(string Custname, string CustCell, string CustEmail, string CustInit, string CustIdNo, string Address1, string Address2, string NewCustNo, string Address3, string Address4, string AddCode, string CustSurname)
        {
            Customer Cust = new Customer();
            using (FeroxDataContext dc = new FeroxDataContext())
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
                Cust.InterestDate = DateTime.Now;
                Cust.IsActive = true;
                Cust.IsInternational = false;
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
                // An empty PINQuestion is not "0", so CustomerHasLoyaltyCard reports a card until
                // the clean-up sets it to "0".
                Cust.PINQuestion = "";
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
                Cust.BranchCode = "NA";
                // SignPIN is the column read by GetLoyaltyCommunity.
                Cust.SignPIN = "0";
                dc.Customers.InsertOnSubmit(Cust);
                dc.SubmitChanges();
            }
        }

        public class TempCustTransactions
        {
            public string CustSurname { get; set; }
            public string TransRef { get; set; }
            public string TransType { get; set; }
        }
        public static List<TempCustTransactions> GetTempCustTransactions(int TempID)
        {
            List<TempCustTransactions> lst = new List<TempCustTransactions>();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                lst = dc.TemporaryCustTransactions.Where(T => T.TempID == TempID).Select(T => new TempCustTransactions {
                  CustSurname = T.CustSurname,
                  TransRef=T.TransactionReference,
                  TransType=T.TransactionType
                }).ToList();
            }
            return lst;
        }
        public enum TempTransactionType
        {
            INVOICE = 1,
            QUOTATION = 2
        }

        public static void UpdateTempCustQuotes(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string QuoteNo)
        {
            QuoteHeader QHead = new QuoteHeader();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // Re-points the quote to the new account and copies its address. An unknown quote
                // number throws to the caller.
                QHead = dc.QuoteHeaders.Where(T => T.QuoteNumber == QuoteNo).FirstOrDefault();
                QHead.CustomerNumber = CustNo;
                QHead.CustomerName = CustName;
                QHead.Address1 = Add1;
                QHead.Address2 = Add2;
                QHead.Address3 = Add3;
                QHead.Address4 = Add4;
                QHead.AddressCode = AddCode;
                dc.SubmitChanges();   
            }
        }
        public static void UpdateTempCustInvoice(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string InvoiceNo)
        {
            InvoiceHeader Invs = new InvoiceHeader();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                Invs = dc.InvoiceHeaders.Where(T => T.InvoiceNumber == InvoiceNo).FirstOrDefault();
                Invs.CustomerNumber = CustNo;
                Invs.CustomerName = CustName;
                Invs.Address1 = Add1;
                Invs.Address2 = Add2;
                Invs.Address3 = Add3;
                Invs.Address4 = Add4;
                Invs.AddressCode = AddCode;
                dc.SubmitChanges();
            }
        }
        public static void UpdateTempCustCreditNote(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string InvoiceNo)
        {
            CreditNoteHeader Creds = new CreditNoteHeader();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // The credit note is found by its original invoice number, not by its own number.
                Creds = dc.CreditNoteHeaders.Where(T => T.InvoiceNumber == InvoiceNo).FirstOrDefault();
                Creds.CustomerNumber = CustNo;
                Creds.CustomerName = CustName;
                Creds.Address1 = Add1;
                Creds.Address2 = Add2;
                Creds.Address3 = Add3;
                Creds.Address4 = Add4;
                Creds.AddressCode = AddCode;
                dc.SubmitChanges();
            }
        }
        public static void UpdateTempCustCredExch(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string InvoiceNo)
        {
            CreditExchangeHeader Creds = new CreditExchangeHeader();
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // The credit exchange is also found by the original invoice number.
                Creds = dc.CreditExchangeHeaders.Where(T => T.InvoiceNumber == InvoiceNo).FirstOrDefault();
                Creds.CustomerNumber = CustNo;
                Creds.CustomerName = CustName;
                Creds.Address1 = Add1;
                Creds.Address2 = Add2;
                Creds.Address3 = Add3;
                Creds.Address4 = Add4;
                Creds.AddressCode = AddCode;
                dc.SubmitChanges();
            }
        }
        public static string GetTempCredExchNewInvoiceNo(string InvoiceNo)
        {
            string val = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                val = dc.CreditExchangeHeaders.Where(T => T.InvoiceNumber == InvoiceNo).Select(T => T.NewInvoiceNumber).FirstOrDefault();
            }
            return val;
        }
        public static string GetCredExchNoByInvNo(string InvNo)
        {
            string val = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                val = dc.CreditExchangeHeaders.Where(T => T.InvoiceNumber == InvNo).Select(T => T.CreditExchangeNumber).FirstOrDefault();
            }
            return val;
        }
        public static string GetCredNoteNoByInvNo(string InvNo)
        {
            string val = "";
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                val = dc.CreditNoteHeaders.Where(T => T.InvoiceNumber == InvNo).Select(T => T.CreditNoteNumber).FirstOrDefault();
            }
            return val;
        }
        /// <summary>
        /// Moves the journals and payments of a walk-in transaction to the new account. This should
        /// run before any ageing or balance refresh for that account, which only sees postings
        /// under its number.
        /// </summary>
        public static void UpdateTempCustPaymAndJrnl(string NewCustNumber, string TransNumber)
        {
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                // The two statements run without a shared transaction, so a failure on the second
                // leaves the journals moved and the payments not.
                dc.ExecuteCommand("Update Journal set Client = {0} WHERE RefInv = {1}", NewCustNumber, TransNumber);
                dc.ExecuteCommand("Update Payment set CustomerNumber = {0} WHERE InvoiceNumber = {1}", NewCustNumber, TransNumber);
            }
        }

        /// <summary>
        /// For each customer number held by more than one row, keeps the row with the lowest CustID
        /// and deletes the rest in one submit.
        /// </summary>
        public static void RemoveDuplicateCustomers()
        {
            using (FeroxDataContext dc = new FeroxDataContext())
            {
                var duplicates = dc.Customers
                  .GroupBy(c => c.CustomerNumber)
                  .Where(g => g.Count() > 1)
                  .ToList();

                foreach (var group in duplicates)
                {
                    // Keep the first one ordered by CustID
                    var keep = group.OrderBy(c => c.CustID).First();
                    // Rows that share the kept CustID are never deleted, so only distinct IDs are
                    // removed.
                    var toDelete = group.Where(c => c.CustID != keep.CustID).ToList();

                    // Delete the duplicates
                    foreach (var record in toDelete)
                    {
                        dc.Customers.DeleteOnSubmit(record);
                    }
                }

                // Apply the changes to the database
                dc.SubmitChanges();
            }
        }
        #endregion

    }
}
