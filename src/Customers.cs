/*
 * Reads and updates customer rows, plus the journal, invoice, quote, credit and payment rows tied
 * to them. Each method opens its own short-lived data context, and most swallow errors and return
 * a default. Balances come from summing the customer's signed journal amounts. Ageing methods
 * first zero the five Ageing01 to Ageing05 columns, then add band totals back one band at a time
 * through UpdateCustAgeingPeriod, which reads the stored value and writes that value plus or minus
 * the amount. There are three ageing routes: copying a precomputed rptCustomerAgeings row, banding
 * journals by days since their date, or banding them by months to a statement date and setting
 * payments against the oldest band first. The temporary-customer methods record walk-in details
 * and their transactions, then let a caller create a real customer and move quotes, invoices,
 * credit notes, credit exchanges, journals and payments onto the new number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EldaRia
{
    /// <summary>
    /// Holds no state between calls, so each method sees the database as it is when called. Order
    /// matters only where one call's write feeds another's read, as with the ageing reset followed
    /// by the band additions.
    /// </summary>
    public static partial class Customers
    {

        #region General

        /// <summary>
        /// Returns null when no row has the number. With duplicate numbers the row returned is
        /// whichever the database yields first, because the query has no ordering.
        /// </summary>
        public static Customer GetCustomer(string CustNumber)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    return DC.Customers.Where(Cust => Cust.CustomerNumber == CustNumber).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged, so callers see the original error and stack
                // instead of a default value, unlike most methods here.
                throw;
            }
        }

        /// <summary>
        /// Looks up by the numeric key rather than the customer number; returns null when no row
        /// has that key.
        /// </summary>
        public static Customer GetCustomerByID(int ID)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    return DC.Customers.Where(Cust => Cust.CustID == ID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Resets the columns, then copies the customer's rptCustomerAgeings row into them without
        /// scanning journals. A customer with no row there is left at zero, because the reset has
        /// already run.
        /// </summary>
        public static void UpdateCustomerAgeingNoJournals(string CustomerNumber)
        {
            try
            {
                ResetCustAgeing(CustomerNumber);

                rptCustomerAgeing custAgeing = GetCustAgeing(CustomerNumber);

                // Null means there is no report row; the columns then stay at the zeros just
                // written.
                if (custAgeing != null)
                {
                    double current = Math.Round(Convert.ToDouble(custAgeing.Current), 2);
                    double _30 = Math.Round(Convert.ToDouble(custAgeing._30Days), 2);
                    double _60 = Math.Round(Convert.ToDouble(custAgeing._60Days), 2);
                    double _90 = Math.Round(Convert.ToDouble(custAgeing._90Days), 2);
                    double _120 = Math.Round(Convert.ToDouble(custAgeing._120Days), 2);

                    UpdateCustAgeingPeriod(CustomerNumber, current, "+", 0);
                    UpdateCustAgeingPeriod(CustomerNumber, _30, "+", 1);
                    UpdateCustAgeingPeriod(CustomerNumber, _60, "+", 2);
                    UpdateCustAgeingPeriod(CustomerNumber, _90, "+", 3);
                    UpdateCustAgeingPeriod(CustomerNumber, _120, "+", 4);
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Ages all of one customer's journals by whole months to the current statement date. It
        /// then sets every negative amount against the oldest band first. A net credit shows as
        /// zero in every band, never as a negative figure.
        /// </summary>
        public static void RefreshCustomerAgeingBySTDay(string CustomerNumber)
        {
            try
            {
                // The reset runs before the query, so a customer with no journals ends with all
                // five columns at zero, since nothing below writes in that case.
                ResetCustAgeing(CustomerNumber);
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    // Every journal for the customer is read, with no date cut-off.
                    List<Journal> CJournals = DC.Journals.Where(CJ => CJ.Client == CustomerNumber).OrderBy(x => x.JournalDate).ToList();
                    List<CustomerAgeingSub1> CustomerAgeingSub1Collection = new List<CustomerAgeingSub1>();
                    if (CJournals.Count > 0)
                    {

                        foreach (Journal CJ in CJournals)
                        {
                            CustomerAgeingSub1 CustomerAgeingSub1 = new CustomerAgeingSub1();

                            int CustomerAgeingPeriod = 0;
                            // Band index from whole months between the journal date and the
                            // statement date, capped at 4 (see GetCustAgeingPeriodStatementDay).
                            CustomerAgeingPeriod = GetCustAgeingPeriodStatementDay(Convert.ToDateTime(CJ.JournalDate));


                            // A null Amount makes .Value throw. The catch swallows it before any
                            // write, so the columns keep the zeros written by the reset.
                            double AmountToAgeing = CJ.Amount.Value;

                            // A positive amount lands in exactly one band field, chosen by its
                            // period. Any negative amount goes only to AgeingPayments, whatever
                            // its date, and a zero lands nowhere. For example, +300 in period 2
                            // gives AgeingBal60 = 300 and the other fields 0, while -120 gives
                            // AgeingPayments = -120.
                            CustomerAgeingSub1.AgeingBal120 = ((CustomerAgeingPeriod == 4) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBal90 = ((CustomerAgeingPeriod == 3) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBal60 = ((CustomerAgeingPeriod == 2) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBal30 = ((CustomerAgeingPeriod == 1) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBalC = ((CustomerAgeingPeriod == 0) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingPayments = ((AmountToAgeing < 0)) ? AmountToAgeing : 0;

                            CustomerAgeingSub1Collection.Add(CustomerAgeingSub1);

                        }

                        CustomerAgeingSub2 CustomerAgeingSub2 = new CustomerAgeingSub2();

                        // Band totals plus the total of negatives; SumOfPayments is always zero or
                        // below.
                        CustomerAgeingSub2.SumOf120Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal120);
                        CustomerAgeingSub2.SumOf90Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal90);
                        CustomerAgeingSub2.SumOf60Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal60);
                        CustomerAgeingSub2.SumOf30Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal30);
                        CustomerAgeingSub2.SumOfCurrent = CustomerAgeingSub1Collection.Sum(x => x.AgeingBalC);
                        CustomerAgeingSub2.SumOfPayments = CustomerAgeingSub1Collection.Sum(x => x.AgeingPayments);


                        CustomerAgeing CustomerAgeing = new CustomerAgeing();

                        // Payments are applied oldest band first. S120Days is what is left of the
                        // 120-day total after all payments, floored at 0. Each younger band uses
                        // the running total from 120 days down to itself: negative gives 0, larger
                        // than the band's own sum leaves the band whole, and otherwise the band
                        // keeps only that remainder.
                        CustomerAgeing.S120Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOfPayments, 2);
                        // Worked example with 120 = 100, 90 = 200, 60 = 50, 30 = 0, current = 0
                        // and payments = -250. S120 = max(0, -150) = 0. S90 has running total 50,
                        // not above 200, so it is 50. S60 has running total 100, above 50, so it
                        // is 50. S30 and current have running total 100, above 0, so they are 0.
                        // The bands total 100, matching 350 - 250.
                        CustomerAgeing.S90Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOf90Days) ? Math.Round(CustomerAgeingSub2.SumOf90Days, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOfPayments, 2);
                        CustomerAgeing.S60Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOf60Days) ? Math.Round(CustomerAgeingSub2.SumOf60Days, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOfPayments, 2);
                        CustomerAgeing.S30Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOf30Days) ? Math.Round(CustomerAgeingSub2.SumOf30Days, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfPayments, 2);
                        // Here the running total is the whole net balance. Since each older
                        // running total can be no larger, a net balance of zero or less makes
                        // every band 0.
                        CustomerAgeing.SCurrent = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfCurrent + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfCurrent + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOfCurrent) ? Math.Round(CustomerAgeingSub2.SumOfCurrent, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfCurrent + CustomerAgeingSub2.SumOfPayments, 2);


                        if (CustomerAgeing != null)
                        {
                            // The reset left the columns at zero, so "+" makes each column equal
                            // its band. These values are already rounded to cents.
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.SCurrent, "+", 0);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S30Days, "+", 1);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S60Days, "+", 2);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S90Days, "+", 3);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S120Days, "+", 4);


                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Ages one customer as at DateTo. Journals up to the cut-off are banded by whole days
        /// before DateTo, not by statement month. Payments are then applied oldest band first, as
        /// in RefreshCustomerAgeingBySTDay. The result is written to the customer's columns and
        /// also returned.
        /// </summary>
        public static CustomerAgeing RefreshCustomerAgeingBySTDayByDate(string CustomerNumber, DateTime DateTo)
        {
            // Created before the try, so the method never returns null. It holds all zeros when
            // there are no journals or when the query or banding throws.
            CustomerAgeing CustomerAgeing = new CustomerAgeing();
            try
            {
                // The live columns are zeroed and then rewritten even though the figures are for
                // DateTo. After this call they hold ageing as at that date, not as at today.
                ResetCustAgeing(CustomerNumber);
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    // Adding 23h59m lets a midnight DateTo take in that whole day up to 23:59:00.
                    // If DateTo already carries a time of day, the cut-off moves into the next
                    // day; for example, 14:00 gives a cut-off of 13:59 the following day.
                    List<Journal> CJournals = DC.Journals.Where(CJ => CJ.Client == CustomerNumber && CJ.JournalDate <= DateTo.AddHours(23).AddMinutes(59)).OrderBy(x => x.JournalDate).ToList();
                    List<CustomerAgeingSub1> CustomerAgeingSub1Collection = new List<CustomerAgeingSub1>();
                    if (CJournals.Count > 0)
                    {

                        foreach (Journal CJ in CJournals)
                        {
                            CustomerAgeingSub1 CustomerAgeingSub1 = new CustomerAgeingSub1();

                            int CustomerAgeingPeriod = 0;

                            DateTime JournalDate = Convert.ToDateTime(CJ.JournalDate);

                            DateTime CurrentMonthStatementDate = new DateTime(JournalDate.Year, JournalDate.Month, DateTime.DaysInMonth(JournalDate.Year, JournalDate.Month));

                            // Day band measured back from DateTo. A journal 45 days before DateTo
                            // gives period 1 (AgeingBal30). A journal later than DateTo's own time
                            // gives a zero or negative day count, which falls into period 0.
                            CustomerAgeingPeriod = GetCustAgeingPeriod(CustomerNumber, JournalDate, DateTo);


                            // A null Amount throws here. The catch returns the all-zero result,
                            // and the columns keep the reset zeros.
                            double AmountToAgeing = CJ.Amount.Value;

                            CustomerAgeingSub1.AgeingBal120 = ((CustomerAgeingPeriod == 4) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBal90 = ((CustomerAgeingPeriod == 3) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBal60 = ((CustomerAgeingPeriod == 2) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBal30 = ((CustomerAgeingPeriod == 1) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingBalC = ((CustomerAgeingPeriod == 0) && (AmountToAgeing > 0)) ? AmountToAgeing : 0;
                            CustomerAgeingSub1.AgeingPayments = ((AmountToAgeing < 0)) ? AmountToAgeing : 0;

                            CustomerAgeingSub1Collection.Add(CustomerAgeingSub1);

                        }

                        CustomerAgeingSub2 CustomerAgeingSub2 = new CustomerAgeingSub2();

                        CustomerAgeingSub2.SumOf120Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal120);
                        CustomerAgeingSub2.SumOf90Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal90);
                        CustomerAgeingSub2.SumOf60Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal60);
                        CustomerAgeingSub2.SumOf30Days = CustomerAgeingSub1Collection.Sum(x => x.AgeingBal30);
                        CustomerAgeingSub2.SumOfCurrent = CustomerAgeingSub1Collection.Sum(x => x.AgeingBalC);
                        CustomerAgeingSub2.SumOfPayments = CustomerAgeingSub1Collection.Sum(x => x.AgeingPayments);


                        // Same oldest-first allocation and worked example as in
                        // RefreshCustomerAgeingBySTDay.
                        CustomerAgeing.S120Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOfPayments, 2);
                        CustomerAgeing.S90Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOf90Days) ? Math.Round(CustomerAgeingSub2.SumOf90Days, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOfPayments, 2);
                        CustomerAgeing.S60Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOf60Days) ? Math.Round(CustomerAgeingSub2.SumOf60Days, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOfPayments, 2);
                        CustomerAgeing.S30Days = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOf30Days) ? Math.Round(CustomerAgeingSub2.SumOf30Days, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfPayments, 2);
                        CustomerAgeing.SCurrent = ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfCurrent + CustomerAgeingSub2.SumOfPayments) < 0) ? 0 : ((CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfCurrent + CustomerAgeingSub2.SumOfPayments) > CustomerAgeingSub2.SumOfCurrent) ? Math.Round(CustomerAgeingSub2.SumOfCurrent, 2) : Math.Round(CustomerAgeingSub2.SumOf120Days + CustomerAgeingSub2.SumOf90Days + CustomerAgeingSub2.SumOf60Days + CustomerAgeingSub2.SumOf30Days + CustomerAgeingSub2.SumOfCurrent + CustomerAgeingSub2.SumOfPayments, 2);


                        if (CustomerAgeing != null)
                        {
                            // Copies the as-at-date bands onto the zeroed live columns, one "+"
                            // per band.
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.SCurrent, "+", 0);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S30Days, "+", 1);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S60Days, "+", 2);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S90Days, "+", 3);
                            UpdateCustAgeingPeriod(CustomerNumber, CustomerAgeing.S120Days, "+", 4);


                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CustomerAgeing;
        }
        /// <summary>
        /// Customer numbers come from rptCustomerAgeings, sorted as text; the list is empty on
        /// error.
        /// </summary>
        public static List<CustList> GetCustList()
        {
            List<CustList> CustList = new List<CustList>();
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CustList = DC.rptCustomerAgeings.Select(CList => new CustList { CustNo = CList.CustomerNumber }).OrderBy(x => x.CustNo).ToList();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CustList;
        }
        /// <summary>
        /// The display name is CustomerName, a space and the trimmed Initial; the list is sorted by
        /// customer number.
        /// </summary>
        public static List<CustListWithNames> GetCustListWithNames()
        {
            List<CustListWithNames> CustList = new List<CustListWithNames>();
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CustList = DC.Customers.Select(CList => new CustListWithNames { CustNumber = CList.CustomerNumber, CustName = CList.CustomerName + " " + CList.Initial.Trim() }).OrderBy(x => x.CustNumber).ToList();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CustList;
        }
        /// <summary>
        /// Only closed, uncancelled invoices count. The casts of ClosedDate and Inclusive throw on
        /// a null value. Like any other failure, that yields the empty list created above, because
        /// the assignment happens only after the whole query succeeds.
        /// </summary>
        public static List<CustSales> GetCustSales(string CustomerNumber)
        {
            List<CustSales> CustSales = new List<CustSales>();
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CustSales = DC.InvoiceHeaders
                                .Where(InvH => InvH.CustomerNumber == CustomerNumber && InvH.Cancelled == false && InvH.TransactionClosed == true)
                                .Select(InvH => new CustSales
                                {
                                    CustNo = CustomerNumber,
                                    ClosedDate = (DateTime)InvH.ClosedDate,
                                    Inclusive = (double)InvH.Inclusive
                                })
                                .OrderBy(x => x.ClosedDate)
                                .ToList();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CustSales;
        }
        /// <summary>
        /// Brought-forward balance: the signed sum of the customer's journals dated on or before
        /// FirstFinPeriodLast, including its time of day.
        /// </summary>
        public static double GetCustBalanceBF(string CustomerNumber, DateTime FirstFinPeriodLast)
        {
            double CustBal = new Double();
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    // When no journal qualifies, the SQL sum is null and the cast to double
                    // throws. The catch then returns 0.
                    return CustBal = (double)DC.Journals.Where(x => x.Client == CustomerNumber && x.JournalDate <= FirstFinPeriodLast).Sum(x => x.Amount);
                }
            }
            catch (Exception ex)
            {
                // ignored
                return CustBal;
            }
        }
        /// <summary>
        /// Balance as at ToDate, including its time of day. With ExcludeLBBonusses set, journals
        /// whose description is exactly "LBBonus" are left out. An empty set or any failure leaves
        /// Bal at 0.
        /// </summary>
        public static double GetBalanceBFByDate(string CustNumber, DateTime ToDate, bool ExcludeLBBonusses)
        {
            DateTime CalcDate;
            double Bal = 0;

            try
            {
                CalcDate = ToDate;
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    if (ExcludeLBBonusses)
                    {
                        Bal = DC.Journals.Where(J => J.JournalDate <= CalcDate && J.Client == CustNumber && J.JournalDesc != "LBBonus").Select(J => (double)J.Amount).Sum();
                    }
                    else
                    {
                        Bal = DC.Journals.Where(J => J.JournalDate <= CalcDate && J.Client == CustNumber).Select(J => (double)J.Amount).Sum();
                    }

                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Bal;
        }
        /// <summary>
        /// Net of all the customer's journals with no date limit: positive amounts raise it and
        /// negative ones lower it. The result is 0 when there are no journals or on error.
        /// </summary>
        public static double GetCurrentBalance(string CustNumber)
        {
            double Bal = 0;

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Bal = DC.Journals.Where(J => J.Client == CustNumber).Select(J => (double)J.Amount).Sum();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Bal;
        }
        /// <summary>
        /// Same as GetCurrentBalance but sums IntAmount instead of Amount.
        /// </summary>
        public static double GetCurrentBalanceCons(string CustNumber)
        {
            double Bal = 0;

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Bal = DC.Journals.Where(J => J.Client == CustNumber).Select(J => (double)J.IntAmount).Sum();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Bal;
        }
        /// <summary>
        /// Single throws when no row or more than one row has the number, so both cases return 0.
        /// </summary>
        public static int GetCustID(string CustomerNumber)
        {
            int CustID = 0;

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    return CustID = DC.Customers.Where(x => x.CustomerNumber == CustomerNumber).Select(x => x.CustID).Single();
                }
            }
            catch (Exception ex)
            {
                // ignored
                return CustID;
            }
        }
        /// <summary>
        /// Returns the RefNo column. The result is an empty string when the number is absent or
        /// duplicated, since Single throws in both cases.
        /// </summary>
        public static string GetCustBranchCode(string CustomerNumber)
        {
            string BranchCode = string.Empty;

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    return BranchCode = DC.Customers.Where(x => x.CustomerNumber == CustomerNumber).Select(x => x.RefNo).Single();
                }
            }
            catch (Exception ex)
            {
                // ignored
                return BranchCode;
            }
        }
        /// <summary>
        /// Returns only rows whose five buckets add up to more than 1, so a total of 1 or less,
        /// including any credit total, is left out. The sum is computed by the database, where a
        /// null in any bucket makes the sum null and drops the row.
        /// </summary>
        public static List<rptCustomerAgeing> GetCustAgeingAll()
        {
            List<rptCustomerAgeing> CustomerAgeing = new List<rptCustomerAgeing>();

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CustomerAgeing = DC.rptCustomerAgeings.Where(x => (x.Current + x._90Days + x._60Days + x._30Days + x._120Days) > 1).ToList();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CustomerAgeing;
        }
        /// <summary>
        /// Returns null when the report has no row for the number, but a new empty instance when
        /// the query throws. Callers that test only for null treat the second case as all-zero
        /// buckets.
        /// </summary>
        public static rptCustomerAgeing GetCustAgeing(string CustomerNumber)
        {
            rptCustomerAgeing CustomerAgeing = new rptCustomerAgeing();

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CustomerAgeing = DC.rptCustomerAgeings.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CustomerAgeing;
        }
        /// <summary>
        /// Zeroes Ageing01 to Ageing05 on every row carrying the number, so duplicate rows are all
        /// cleared, with a submit after each row. If no row matches, nothing happens.
        /// </summary>
        public static void ResetCustAgeing(string CustomerNumber)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    foreach (Customer c in DC.Customers.Where(x => x.CustomerNumber == CustomerNumber).ToList())
                    {
                        c.Ageing01 = 0;
                        c.Ageing02 = 0;
                        c.Ageing03 = 0;
                        c.Ageing04 = 0;
                        c.Ageing05 = 0;
                        DC.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // ignored
            }

        }
        /// <summary>
        /// Reads one stored ageing column: period 0 reads Ageing01, up to period 4, which reads
        /// Ageing05. Any other period returns 0. So does a missing or duplicated customer (Single
        /// throws) or a null column.
        /// </summary>
        public static double GetCurrentAgeingPeriodValue(string _CustomerNumber, int AgeingPeriod)
        {
            double CurrAgeing = 0;

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    switch (AgeingPeriod)
                    {
                        case 0:
                            {
                                CurrAgeing = DC.Customers.Where(supp => supp.CustomerNumber == _CustomerNumber).Select(supp => (double)supp.Ageing01).Single();
                                break;
                            }
                        case 1:
                            {
                                CurrAgeing = DC.Customers.Where(supp => supp.CustomerNumber == _CustomerNumber).Select(supp => (double)supp.Ageing02).Single();
                                break;
                            }
                        case 2:
                            {
                                CurrAgeing = DC.Customers.Where(supp => supp.CustomerNumber == _CustomerNumber).Select(supp => (double)supp.Ageing03).Single();
                                break;
                            }
                        case 3:
                            {
                                CurrAgeing = DC.Customers.Where(supp => supp.CustomerNumber == _CustomerNumber).Select(supp => (double)supp.Ageing04).Single();
                                break;
                            }
                        case 4:
                            {
                                CurrAgeing = DC.Customers.Where(supp => supp.CustomerNumber == _CustomerNumber).Select(supp => (double)supp.Ageing05).Single();
                                break;
                            }

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // ignored
            }

            return CurrAgeing;
        }
        /// <summary>
        /// Days since InvDate, measured against the clock at call time, so the same journal moves
        /// to older bands as days pass. Bands are 0 to 30 days as 0, 31 to 60 as 1, 61 to 90 as 2,
        /// 91 to 120 as 3, and over 120 as 4.
        /// </summary>
        public static int GetCustAgeingPeriod(string CustomerNumber, DateTime InvDate)
        {
            int AgeingPeriod = 0;

            try
            {
                // TimeSpan.Days counts whole days and drops the remainder. So 30 days and 23 hours
                // counts as 30 and stays in band 0. A future date gives zero or a negative count,
                // which also gives band 0.
                int Days = (DateTime.Now - InvDate).Days; //number of days from the invoice

                if (Days <= 30)
                {
                    AgeingPeriod = 0;
                }
                else if (Days <= 60)
                {
                    AgeingPeriod = 1;
                }
                else if (Days <= 90)
                {
                    AgeingPeriod = 2;
                }
                else if (Days <= 120)
                {
                    AgeingPeriod = 3;
                }
                else if (Days > 120)
                {
                    AgeingPeriod = 4;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }

            return AgeingPeriod;
        }
        /// <summary>
        /// Same bands as the overload above, but with an optional reference date in place of now. A
        /// two-argument call binds to the earlier overload, because C# prefers a candidate that
        /// needs no default arguments; both give the same result.
        /// </summary>
        public static int GetCustAgeingPeriod(string customerNumber, DateTime invDate, DateTime? asOfDate = null)
        {
            int ageingPeriod = 0;

            try
            {
                // An asOfDate 45 days after invDate gives band 1. Exactly 120 days gives band 3,
                // and 121 days gives band 4.
                int daysDifference = ((asOfDate ?? DateTime.Now) - invDate).Days;

                if (daysDifference <= 30)
                {
                    ageingPeriod = 0;
                }
                else if (daysDifference <= 60)
                {
                    ageingPeriod = 1;
                }
                else if (daysDifference <= 90)
                {
                    ageingPeriod = 2;
                }
                else if (daysDifference <= 120)
                {
                    ageingPeriod = 3;
                }
                else
                {
                    ageingPeriod = 4;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }

            return ageingPeriod;
        }
        /// <summary>
        /// Ages by day bands against the moment of the call.
        /// </summary>
        public static void RefreshCustomerAgeing(string customerNumber)
        {
            RefreshCustomerAgeingInternal(customerNumber, DateTime.Now);
        }
        /// <summary>
        /// Unlike the statement-day methods, each journal's signed amount is added to its own band.
        /// A payment therefore lowers the band it is dated in rather than the oldest debt, and a
        /// band can end negative. For example, an invoice of 500 dated 45 days ago and a payment of
        /// -200 dated 10 days ago give band 1 = 500 and band 0 = -200.
        /// </summary>
        private static void RefreshCustomerAgeingInternal(string customerNumber, DateTime asOfDate)
        {
            try
            {
                // Zeroing first is needed because the writes below add onto the stored values.
                ResetCustAgeing(customerNumber);

                // Totals are gathered in memory so the customer is updated only five times, once
                // per band.
                double[] buckets = new double[5] { 0, 0, 0, 0, 0 };

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Single-pass: loop once over the customer's journals
                    var custJournals = dc.Journals
                                        .Where(j => j.Client == customerNumber && j.JournalDate <= asOfDate)
                                        .OrderBy(j => j.JournalDate)
                                        .ToList();

                    // Only journals up to asOfDate, time included, are read. With now as the
                    // reference, future-dated entries are left out until their date passes.
                    foreach (Journal cj in custJournals)
                    {
                        DateTime journalDate = Convert.ToDateTime(cj.JournalDate);

                        // Calculate the age band
                        int ageingPeriod = GetCustAgeingPeriod(customerNumber, journalDate, asOfDate);

                        // A null Amount throws here. The catch then skips all writes, so the
                        // columns stay at the reset zeros.
                        double amountToAge = cj.Amount.Value;
                        // Guards the array index; GetCustAgeingPeriod returns a value from 0 to 4.
                        if (ageingPeriod >= 0 && ageingPeriod <= 4)
                        {
                            buckets[ageingPeriod] += amountToAge;
                        }
                    }

                    // Write out final totals once
                    for (int i = 0; i < buckets.Length; i++)
                    {
                        // Buckets are written unrounded, unlike the report-copy paths. Each write
                        // adds onto a zeroed column, so each column ends equal to its bucket.
                        UpdateCustAgeingPeriod(customerNumber, buckets[i], "+", i);
                    }
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// Band by whole months between InvDate and the statement date that FinancialDLLinq gives
        /// for today and the configured statement day.
        /// </summary>
        public static int GetCustAgeingPeriodStatementDay(DateTime InvDate)
        {
            int AgeingPeriod = 0;

            try
            {
                DateTime StatementDate = FinancialDLLinq.GetStatementDate(DateTime.Now, FinancialDLLinq.GetStatementDay());

                int MonthsDiff = 0;

                // CompareDates splits the span into years and months. The month count used is
                // Months plus twelve per year, so 1 year 2 months gives 14.
                var DateDiff = General.DateTimeSpan.CompareDates(InvDate,StatementDate);

                if (DateDiff.Years == 0)
                {
                    MonthsDiff = DateDiff.Months;
                }
                else
                {
                    MonthsDiff = DateDiff.Months + (DateDiff.Years * 12);
                }

                // Anything past four months goes to the oldest band, so 14 becomes 4; 0 to 4
                // months map straight to bands 0 to 4. A failure in either helper returns 0, the
                // current band.
                if (MonthsDiff > 4)
                {
                    AgeingPeriod = 4;
                }
                else
                {
                    AgeingPeriod = MonthsDiff;
                }    
            }
            catch (Exception ex)
            {
                // ignored
            }

            return AgeingPeriod;
        }
        /// <summary>
        /// Read-modify-write on one ageing column. The stored value is read through
        /// GetCurrentAgeingPeriodValue in its own context, then set to that value plus or minus
        /// Amount. For example, Ageing02 at 100 with Amount 40 and "-" becomes 60. An AddOrMinus
        /// other than "+" or "-", or a Period outside 0 to 4, writes nothing.
        /// </summary>
        public static void UpdateCustAgeingPeriod(string CustomerNumber, double Amount, string AddOrMinus, int Period)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    double CurrentAgeing = 0;

                    // A missing or duplicated customer reads as 0 here. With duplicate rows, the
                    // first row is therefore set to plus or minus Amount alone, not its old value
                    // plus or minus Amount.
                    CurrentAgeing = GetCurrentAgeingPeriodValue(CustomerNumber, Period);

                    // With no matching customer this stays null; the assignment below then throws,
                    // the catch swallows it, and nothing is written.
                    Customer Customer = DC.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();

                    switch (Period)
                    {
                        // Period 0 maps to Ageing01, 1 to Ageing02, and so on up to 4 as Ageing05,
                        // matching GetCurrentAgeingPeriodValue. The two switches must stay in
                        // step, or reads and writes would hit different columns.
                        case 0: //current 
                            {
                                switch (AddOrMinus)
                                {
                                    case "+":
                                        Customer.Ageing01 = CurrentAgeing + Amount;
                                        DC.SubmitChanges();
                                        break;
                                    case "-":
                                        Customer.Ageing01 = CurrentAgeing - Amount;
                                        DC.SubmitChanges();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        case 1: // 30 days
                            {
                                switch (AddOrMinus)
                                {
                                    case "+":
                                        Customer.Ageing02 = CurrentAgeing + Amount;
                                        DC.SubmitChanges();
                                        break;
                                    case "-":
                                        Customer.Ageing02 = CurrentAgeing - Amount;
                                        DC.SubmitChanges();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        case 2: //60 days
                            {
                                switch (AddOrMinus)
                                {
                                    case "+":
                                        Customer.Ageing03 = CurrentAgeing + Amount;
                                        DC.SubmitChanges();
                                        break;
                                    case "-":
                                        Customer.Ageing03 = CurrentAgeing - Amount;
                                        DC.SubmitChanges();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        case 3: // 90 days
                            {
                                switch (AddOrMinus)
                                {
                                    case "+":
                                        Customer.Ageing04 = CurrentAgeing + Amount;
                                        DC.SubmitChanges();
                                        break;
                                    case "-":
                                        Customer.Ageing04 = CurrentAgeing - Amount;
                                        DC.SubmitChanges();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        case 4: // 120 days
                            {
                                switch (AddOrMinus)
                                {
                                    case "+":
                                        Customer.Ageing05 = CurrentAgeing + Amount;
                                        DC.SubmitChanges();
                                        break;
                                    case "-":
                                        Customer.Ageing05 = CurrentAgeing - Amount;
                                        DC.SubmitChanges();
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// Overwrites both figures on the first row with the number. A missing customer throws on
        /// the null, and the catch swallows it.
        /// </summary>
        public static void UpdateCustCreditBalance(string CustNumber, double CreditBalance, double CreditLimit)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Customer Customer = DC.Customers.Where(x => x.CustomerNumber == CustNumber).Select(C => C).FirstOrDefault();
                    Customer.CreditBalance = CreditBalance;
                    Customer.CreditLimit = CreditLimit;
                    DC.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// Available credit is the limit minus the net journal balance, floored at 0. A limit of
        /// 5000 with a balance of 3200 gives 1800, and a balance of 6000 gives 0. The given limit
        /// is stored alongside it.
        /// </summary>
        public static void CalculateCustCreditBalance(string CustNumber, double CreditLimit)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    // With no journals the SQL sum is null, which counts as a balance of 0.
                    double newBalance = DC.Journals.Where(x => x.Client == CustNumber).Sum(x => x.Amount) ?? 0;

                    double newCreditBalance = 0;

                    if (((CreditLimit - newBalance) > 0))
                    {
                        newCreditBalance = CreditLimit - newBalance;
                    }

                    // Writes through a second context; the one opened here is used only for the
                    // sum.
                    UpdateCustCreditBalance(CustNumber, newCreditBalance, CreditLimit);
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// Returns 0 when the customer is absent or duplicated (Single throws) or the limit is null
        /// (.Value throws).
        /// </summary>
        public static double GetCustCreditLimit(string CustNumber)
        {
            double CreditLimit = 0.0;

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CreditLimit = DC.Customers.Where(x => x.CustomerNumber == CustNumber).Select(x => x.CreditLimit).Single().Value;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }

            return CreditLimit;
        }
        /// <summary>
        /// Same failure rules as GetCustCreditLimit: an absent, duplicated or null value gives 0.
        /// </summary>
        public static double GetCustCreditBalance(string CustNumber)
        {
            double CreditBalance = 0;

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CreditBalance = DC.Customers.Where(x => x.CustomerNumber == CustNumber).Select(x => (double)x.CreditBalance).Single();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }

            return CreditBalance;
        }
        /// <summary>
        /// Returns the salesman on the most recent closed, uncancelled invoice by ClosedDate,
        /// upper-cased, or "None" when there is no such invoice. There is no catch, so a null
        /// Salesman or a query failure reaches the caller as an exception.
        /// </summary>
        public static string GetLastInvoiceSalesPerson(string CustNumber)
        {
            string LastSalesPerson = "";

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                List<InvoiceHeader> InvoiceHeader = new List<InvoiceHeader>();

                InvoiceHeader = DC.InvoiceHeaders.Where(x => x.Cancelled == false && x.TransactionClosed == true && x.CustomerNumber == CustNumber).OrderByDescending(x => x.ClosedDate).Select(I => I).ToList();
                if (InvoiceHeader.Count > 0)
                {
                    LastSalesPerson = InvoiceHeader[0].Salesman.ToUpper();
                }
                else
                {
                    LastSalesPerson = "None";
                }
            }

            return LastSalesPerson;
        }
        /// <summary>
        /// Returns the wholesale flag of the latest closed, uncancelled invoice, or false when
        /// there is none. A null IsWholesale makes the cast throw, and with no catch that reaches
        /// the caller.
        /// </summary>
        public static bool GetLastInvoiceWholesale(string CustNumber)
        {
            bool WholesaleFlag = false;

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                List<InvoiceHeader> InvoiceHeader = new List<InvoiceHeader>();

                InvoiceHeader = DC.InvoiceHeaders.Where(x => x.Cancelled == false && x.TransactionClosed == true && x.CustomerNumber == CustNumber).OrderByDescending(x => x.ClosedDate).Select(I => I).ToList();
                if (InvoiceHeader.Count > 0)
                {
                    WholesaleFlag = InvoiceHeader[0].IsWholesale;
                }
                else
                {
                    WholesaleFlag = false;
                }
            }

            return WholesaleFlag;
        }

        #endregion General

        #region Loyalty

        /// <summary>
        /// Sets every NULL PINQuestion to the text "0", the value CustomerHasLoyaltyCard reads as
        /// no card. Empty strings are left as they are. It affects all customers in one statement.
        /// </summary>
        public static void CleanupCustLoyaltyCardNumber()
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    DC.ExecuteCommand("UPDATE Customer SET PINQuestion = '" + "0" + "'  WHERE PINQuestion IS NULL");
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// PINQuestion holds the loyalty card number, and "0" means no card. So do null, for an
        /// absent customer or a NULL column, and the empty string that InsertNewCust stores. There
        /// is no catch, so query errors propagate.
        /// </summary>
        public static bool CustomerHasLoyaltyCard(string CustomerNumber)
        {
            string LoyaltyCardNumber = "";
            bool HasCard = false;

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                LoyaltyCardNumber = DC.Customers.Where(C => C.CustomerNumber == CustomerNumber).Select(C => (string)C.PINQuestion).FirstOrDefault();

                HasCard = (string.IsNullOrEmpty(LoyaltyCardNumber) || LoyaltyCardNumber == "0") ? false : true;
            }
            return HasCard;
        }
        /// <summary>
        /// Stores the card number in PINQuestion. Both values go in as SQL parameters through the
        /// {0} and {1} placeholders. Every row with the number is updated, or none if it is absent.
        /// </summary>
        public static void UpdateCustLoyaltyCardNumber(string CustNumber, string CardNumber)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    DC.ExecuteCommand("UPDATE Customer SET PINQuestion = {0}  WHERE CustomerNumber = {1}", CardNumber, CustNumber);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Marks loyalty registration by setting LegalDocsRequired to 1, the flag
        /// LoyaltyCustomerRegistered reads back.
        /// </summary>
        public static void UpdateCustLoyaltyRegistered(string CustNumber)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    DC.ExecuteCommand("UPDATE Customer SET LegalDocsRequired = 1  WHERE CustomerNumber = {0}", CustNumber);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the raw PINQuestion: null for an absent customer, "0" when there is no card, and
        /// "" only on error.
        /// </summary>
        public static string GetLoyaltyCardNumber(string CustNumber)
        {
            string CardNumber = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CardNumber = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.PINQuestion).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CardNumber;
        }
        /// <summary>
        /// The community is read from SignPIN, which InsertNewCust sets to "0".
        /// </summary>
        public static string GetLoyaltyCommunity(string CustNumber)
        {
            string Community = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Community = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.SignPIN).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Community;
        }
        /// <summary>
        /// Returns false for an absent customer, for a null LegalDocsRequired (the cast throws), or
        /// on any error.
        /// </summary>
        public static bool LoyaltyCustomerRegistered(string CustNumber)
        {
            bool CardNumber = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CardNumber = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (bool)C.LegalDocsRequired).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CardNumber;
        }
        /// <summary>
        /// Appends Notes to the existing text with no separator, so the stored value grows with
        /// each call. A null existing value acts as empty in the concatenation. An absent customer
        /// throws on the null, and the catch swallows it.
        /// </summary>
        public static void UpdateCustNotes(string CustNumber, string Notes)
        {
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Customer Cust = new Customer();
                    Cust = DC.Customers.Where(x => x.CustomerNumber == CustNumber).FirstOrDefault();
                    Cust.Notes += Notes;
                    DC.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// Returns null when the customer is absent, and "" only on error.
        /// </summary>
        public static string GetCustNotes(string CustNumber)
        {
            string Notes = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Notes = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.Notes).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Notes;
        }
        /// <summary>
        /// Returns CustomerName, which InsertNewCust fills with the surname. It is null for an
        /// absent customer and "" on error.
        /// </summary>
        public static string GetCustName(string CustNumber)
        {
            string Name = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Name = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.CustomerName).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Name;
        }
        /// <summary>
        /// Returns null when the customer is absent, and "" only on error.
        /// </summary>
        public static string GetCustEmail(string CustNumber)
        {
            string Email = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Email = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.EmailAddress).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Email;
        }
        /// <summary>
        /// Reads LastCrDate. The default of now survives only an error. An absent customer gives
        /// DateTime.MinValue, which is what FirstOrDefault yields for a DateTime.
        /// </summary>
        public static DateTime GetCustLastContactDate(string CustNumber)
        {
            DateTime DateTime = DateTime.Now;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    DateTime = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (DateTime)C.LastCrDate).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return DateTime;
        }
        /// <summary>
        /// Reads CustomertFirstName, which InsertNewCust fills from its Custname argument.
        /// </summary>
        public static string GetCustFirstName(string CustNumber)
        {
            string FirstNames = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    FirstNames = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.CustomertFirstName).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return FirstNames;
        }
        /// <summary>
        /// Reads IdCoNo. The default "0" is returned only on error, since an absent customer
        /// replaces it with null.
        /// </summary>
        public static string GetCustIDNumber(string CustNumber)
        {
            string IDNumber = "0";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    IDNumber = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.IdCoNo).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return IDNumber;
        }
        /// <summary>
        /// Reads TelCellNumber. The default "0" is returned only on error; an absent customer gives
        /// null.
        /// </summary>
        public static string GetCustCELLNumber(string CustNumber)
        {
            string CELLNumber = "0";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CELLNumber = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.TelCellNumber).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CELLNumber;
        }
        /// <summary>
        /// Reads CompanyRegNumber. The default "NA" is returned only on error; an absent customer
        /// gives null.
        /// </summary>
        public static string GetCustCompregNumber(string CustNumber)
        {
            string CompanyReg = "NA";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CompanyReg = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (string)C.CompanyRegNumber).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CompanyReg;
        }
        /// <summary>
        /// Returns false for an absent customer, a null Account or any error.
        /// </summary>
        public static bool IsCustAccount(string CustNumber)
        {
            bool IsAccount = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    IsAccount = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (bool)C.Account).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return IsAccount;
        }
        /// <summary>
        /// Reads AllowConsignment. It returns false for an absent customer, a null value or any
        /// error.
        /// </summary>
        public static bool IsCustConsignment(string CustNumber)
        {
            bool IsConsignment = false;
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    IsConsignment = DC.Customers.Where(C => C.CustomerNumber == CustNumber).Select(C => (bool)C.AllowConsignment).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return IsConsignment;
        }
        /// <summary>
        /// Reads the cash-sale customer number from the first Parameters row. The query has no
        /// ordering, so with several rows the database picks which one.
        /// </summary>
        public static string GetCashAccountCust()
        {
            string CustNo = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    CustNo = DC.Parameters.Select(C => C.CashCustAccount).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return CustNo;
        }
        /// <summary>
        /// Returns the SalesAcc column of the first Parameters row.
        /// </summary>
        public static string GetCashAccountCustAddr2()
        {
            string Addr = "";
            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    Addr = DC.Parameters.Select(C => C.SalesAcc).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
            return Addr;
        }

        #endregion Loyalty

        #region Updates

        /// <summary>
        /// The flag becomes 0 or 1 and is placed in the SQL text as a number. The customer number
        /// goes in as a parameter. Errors are swallowed, so a failed update goes unnoticed.
        /// </summary>
        public static void UpdateCustAlert(string CustNumber, bool Alert)
        {
            #region Description
            #endregion Description

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    DC.ExecuteCommand("UPDATE Customer SET Alert = " + Convert.ToInt32(Alert) + "   WHERE CustomerNumber = {0}", CustNumber);
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// Sets the Account flag from the bool argument named Alert.
        /// </summary>
        public static void UpdateCustAccount(string CustNumber, bool Alert)
        {
            #region Description
            #endregion Description

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    DC.ExecuteCommand("UPDATE Customer SET Account = " + Convert.ToInt32(Alert) + "   WHERE CustomerNumber = {0}", CustNumber);
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }
        /// <summary>
        /// Sets the Hold flag from the bool argument named Alert.
        /// </summary>
        public static void UpdateCustOnHold(string CustNumber, bool Alert)
        {
            #region Description
            #endregion Description

            try
            {
                using (MelvinixDataContext DC = new MelvinixDataContext())
                {
                    DC.ExecuteCommand("UPDATE Customer SET Hold = " + Convert.ToInt32(Alert) + "   WHERE CustomerNumber = {0}", CustNumber);
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        #endregion Updates

        #region Receipts

        /// <summary>
        /// Returns the references of the customer's journals whose description is exactly
        /// "Payment". They are sorted as text, so "10" comes before "9", and a repeated reference
        /// appears once per journal. There is no catch.
        /// </summary>
        public static List<ReceiptNumbers> GetCustomerReceiptNumbers(string CustomerNumber)
        {
            List<ReceiptNumbers> ReceiptNumber = new List<ReceiptNumbers>();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                ReceiptNumber = DC.Journals.Where(T => T.Client == CustomerNumber && T.JournalDesc == "Payment").Select(T => new ReceiptNumbers { ReceiptNumber = T.Reference }).OrderBy(x => x.ReceiptNumber).ToList();
            }
            return ReceiptNumber;
        }

        #endregion Receipts

        #region Temp Customers

        /// <summary>
        /// Returns the distinct ReferenceComp values across all temporary customers, in the order
        /// the database returns them. A null reference becomes one entry with a null RefComp.
        /// </summary>
        public static List<TempCustList> GetTempCustRef()
        {
            List<TempCustList> TempCustList = new List<TempCustList>();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                foreach (string TempCust in DC.TemporaryCustomers.Select(x => x.ReferenceComp).Distinct().ToList())
                {
                    TempCustList TCL = new TempCustList();
                    TCL.RefComp = TempCust;
                    TempCustList.Add(TCL);
                }
            }
            return TempCustList;
        }
        /// <summary>
        /// Records a walk-in not yet linked to a customer: IsCustomer is false and CustNo is left
        /// unset. A second call with the same details adds another row. Exceptions reach the
        /// caller.
        /// </summary>
        public static void InsertTempCustomers(string RefComp, string Mail, string IDNo, string Surname, string Firstname, string CellNo, DateTime CreationDate)
        {
            TemporaryCustomer TC = new TemporaryCustomer();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                TC.CreationDate = CreationDate;
                TC.CustIDNo = IDNo;
                TC.CustMail = Mail;
                TC.CustName = Firstname;
                TC.CustSurname = Surname;
                TC.CustCellNo = CellNo;
                TC.ReferenceComp = RefComp;
                TC.IsCustomer = false;
                DC.TemporaryCustomers.InsertOnSubmit(TC);
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// True when any customer's IdCoNo matches after trimming both sides. The comparison runs
        /// in the database, so its collation sets the case rules.
        /// </summary>
        public static bool CheckIfCustomerExist(string IDNo)
        {
            using (MelvinixDataContext _DC = new MelvinixDataContext())
            {
                return _DC.Customers.Where(C => C.IdCoNo.Trim() == IDNo.Trim()).FirstOrDefault() == null ? false : true;
            }
        }
        /// <summary>
        /// True when any customer's trimmed EmailAddress matches the trimmed email. Case rules
        /// follow the database collation.
        /// </summary>
        public static bool CheckIfCustomerExisteMail(string email)
        {
            using (MelvinixDataContext _DC = new MelvinixDataContext())
            {
                return _DC.Customers.Where(C => C.EmailAddress.Trim() == email.Trim()).FirstOrDefault() == null ? false : true;
            }
        }
        /// <summary>
        /// Returns the first customer whose trimmed IdCoNo matches, or "" when none does. With
        /// several matches, the database order decides which is returned.
        /// </summary>
        public static string GetCustomerNumberByID(string IdCoNo)
        {
            string Cust = "";
            using (MelvinixDataContext _DC = new MelvinixDataContext())
            {
                Customer C = new Customer();
                C = _DC.Customers.Where(x => x.IdCoNo.Trim() == IdCoNo.Trim()).FirstOrDefault();
                if (C != null)
                {
                    Cust = C.CustomerNumber;
                }
            }
            return Cust;
        }
        /// <summary>
        /// Returns the cell number of the first customer matching the ID, or "" when none does.
        /// </summary>
        public static string GetCustomerCellNumberByID(string IdCoNo)
        {
            string CustCell = "";
            using (MelvinixDataContext _DC = new MelvinixDataContext())
            {
                Customer C = new Customer();
                C = _DC.Customers.Where(x => x.IdCoNo.Trim() == IdCoNo.Trim()).FirstOrDefault();
                if (C != null)
                {
                    CustCell = C.TelCellNumber;
                }
            }
            return CustCell;
        }
        /// <summary>
        /// Returns the email of the first customer matching the ID, or "" when none does.
        /// </summary>
        public static string GetCustomereMailByID(string IdCoNo)
        {
            string CustMail = "";
            using (MelvinixDataContext _DC = new MelvinixDataContext())
            {
                Customer C = new Customer();
                C = _DC.Customers.Where(x => x.IdCoNo.Trim() == IdCoNo.Trim()).FirstOrDefault();
                if (C != null)
                {
                    CustMail = C.EmailAddress;
                }
            }
            return CustMail;
        }
        /// <summary>
        /// Returns the customer number of the first customer whose trimmed email matches, or ""
        /// when none does.
        /// </summary>
        public static string GetCustomerNumberByeMail(string email)
        {
            string Cust = "";
            using (MelvinixDataContext _DC = new MelvinixDataContext())
            {
                Customer C = new Customer();
                C = _DC.Customers.Where(x => x.EmailAddress.Trim() == email.Trim()).FirstOrDefault();
                if (C != null)
                {
                    Cust = C.CustomerNumber;
                }
            }
            return Cust;
        }
        /// <summary>
        /// Records a walk-in whose details match an existing customer. That customer's number is
        /// stored in CustNo, and the IsCust flag is stored as given.
        /// </summary>
        public static void InsertTempCustIfExistInCustomers(string RefComp, string Mail, string IDNo, string Surname, string Firstname, DateTime CreationDate, string CustNo, string CellNo, bool IsCust)
        {
            TemporaryCustomer TC = new TemporaryCustomer();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                TC.CreationDate = CreationDate;
                TC.CustIDNo = IDNo;
                TC.CustMail = Mail;
                TC.CustName = Firstname;
                TC.CustSurname = Surname;
                TC.ReferenceComp = RefComp;
                TC.IsCustomer = IsCust;
                TC.CustNo = CustNo;
                TC.CustCellNo = CellNo;
                DC.TemporaryCustomers.InsertOnSubmit(TC);
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// Marks the temporary customer as converted and stores the real customer number. If no row
        /// has TempID, the lookup is null and the assignment throws to the caller.
        /// </summary>
        public static void UpdateTempCustCustNo(int TempID, string CustNo)
        {
            TemporaryCustomer TC = new TemporaryCustomer();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                TC = DC.TemporaryCustomers.Where(T => T.ID == TempID).FirstOrDefault();
                TC.IsCustomer = true;
                TC.CustNo = CustNo;
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// Returns false when no row has the ID. A null IsCustomer makes the cast throw.
        /// </summary>
        public static bool CheckIfTempCustIsCustomer(int ID)
        {
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                return DC.TemporaryCustomers.Where(T => T.ID == ID).Select(T => (bool)T.IsCustomer).FirstOrDefault();
            }
        }
        /// <summary>
        /// Logs one quote or invoice raised for a temporary customer so it can later be moved to
        /// the real customer.
        /// </summary>
        public static void InsertTempCustTransaction(int TempID, string CustSurname, string CustName, string TransNumber, string CustIDNo, TempTransactionType TType)
        {
            TemporaryCustTransaction TC = new TemporaryCustTransaction();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                TC.CustIDNo = CustIDNo;
                TC.CustName = CustName;
                TC.CustSurname = CustSurname;
                TC.TempID = TempID;
                TC.TransactionReference = TransNumber;
                // TType is stored by member name, such as INVOICE, not by number. Renaming a
                // member would change the stored text, and it would no longer match older rows.
                TC.TransactionType = TType.ToString();
                DC.TemporaryCustTransactions.InsertOnSubmit(TC);
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// Returns the transactions logged for one temporary customer; TransType holds the enum
        /// name written by InsertTempCustTransaction.
        /// </summary>
        public static List<TempCustTransactions> GetTempCustTransactions(int TempID)
        {
            List<TempCustTransactions> TransList = new List<TempCustTransactions>();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                TransList = DC.TemporaryCustTransactions.Where(T => T.TempID == TempID).Select(T => new TempCustTransactions { CustSurname = T.CustSurname, TransRef = T.TransactionReference, TransType = T.TransactionType }).ToList();
            }
            return TransList;
        }
        /// <summary>
        /// Moves one quote to the real customer by overwriting the customer number, name and
        /// address on its header. A quote number that matches nothing throws to the caller.
        /// </summary>
        public static void UpdateTempCustQuotes(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string QuoteNo)
        {
            QuoteHeader QH = new QuoteHeader();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                QH = DC.QuoteHeaders.Where(T => T.QuoteNumber == QuoteNo).FirstOrDefault();
                QH.CustomerNumber = CustNo;
                QH.CustomerName = CustName;
                QH.Address1 = Add1;
                QH.Address2 = Add2;
                QH.Address3 = Add3;
                QH.Address4 = Add4;
                QH.AddressCode = AddCode;
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// Changes only the header. The journal and payment rows for the invoice are moved
        /// separately by UpdateTempCustPaymAndJrnl.
        /// </summary>
        public static void UpdateTempCustInvoice(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string InvoiceNo)
        {
            InvoiceHeader IH = new InvoiceHeader();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                IH = DC.InvoiceHeaders.Where(T => T.InvoiceNumber == InvoiceNo).FirstOrDefault();
                IH.CustomerNumber = CustNo;
                IH.CustomerName = CustName;
                IH.Address1 = Add1;
                IH.Address2 = Add2;
                IH.Address3 = Add3;
                IH.Address4 = Add4;
                IH.AddressCode = AddCode;
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// The credit note header is found by the invoice number it refers to, not by its own
        /// number. If several credit notes share that invoice, only the first is changed.
        /// </summary>
        public static void UpdateTempCustCreditNote(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string InvoiceNo)
        {
            CreditNoteHeader IH = new CreditNoteHeader();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                IH = DC.CreditNoteHeaders.Where(T => T.InvoiceNumber == InvoiceNo).FirstOrDefault();
                IH.CustomerNumber = CustNo;
                IH.CustomerName = CustName;
                IH.Address1 = Add1;
                IH.Address2 = Add2;
                IH.Address3 = Add3;
                IH.Address4 = Add4;
                IH.AddressCode = AddCode;
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// The credit exchange header is found by its InvoiceNumber. If several share that invoice,
        /// only the first is changed, and a missing one throws to the caller.
        /// </summary>
        public static void UpdateTempCustCredExch(string CustNo, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode, string InvoiceNo)
        {
            CreditExchangeHeader IH = new CreditExchangeHeader();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                IH = DC.CreditExchangeHeaders.Where(T => T.InvoiceNumber == InvoiceNo).FirstOrDefault();
                IH.CustomerNumber = CustNo;
                IH.CustomerName = CustName;
                IH.Address1 = Add1;
                IH.Address2 = Add2;
                IH.Address3 = Add3;
                IH.Address4 = Add4;
                IH.AddressCode = AddCode;
                DC.SubmitChanges();
            }
        }
        /// <summary>
        /// Returns the new invoice number recorded on the credit exchange raised against InvoiceNo,
        /// or null when there is none.
        /// </summary>
        public static string GetTempCredExchNewInvoiceNo(string InvoiceNo)
        {
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                return DC.CreditExchangeHeaders.Where(T => T.InvoiceNumber == InvoiceNo).Select(T => T.NewInvoiceNumber).FirstOrDefault();
            }
        }
        /// <summary>
        /// Returns the credit exchange number recorded against the invoice, or null when there is
        /// none.
        /// </summary>
        public static string GetCredExchNoByInvNo(string InvNo)
        {
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                return DC.CreditExchangeHeaders.Where(T => T.InvoiceNumber == InvNo).Select(T => T.CreditExchangeNumber).FirstOrDefault();
            }
        }
        /// <summary>
        /// Returns the credit note number recorded against the invoice, or null when there is none.
        /// </summary>
        public static string GetCredNoteNoByInvNo(string InvNo)
        {
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                return DC.CreditNoteHeaders.Where(T => T.InvoiceNumber == InvNo).Select(T => T.CreditNoteNumber).FirstOrDefault();
            }
        }
        /// <summary>
        /// Re-points every journal whose RefInv is TransNumber, and every payment whose
        /// InvoiceNumber is TransNumber, to the new customer. The two statements run separately, so
        /// if the second fails the journal change stays.
        /// </summary>
        public static void UpdateTempCustPaymAndJrnl(string NewCustNumber, string TransNumber)
        {
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                // Balances and ageing are computed from Journal.Client, so the moved amounts count
                // for the new customer from the next balance or ageing call. The stored ageing
                // columns and credit balance are not changed here.
                DC.ExecuteCommand("Update Journal set Client = {0} WHERE RefInv = {1}", NewCustNumber, TransNumber);
                DC.ExecuteCommand("Update Payment set CustomerNumber = {0} WHERE InvoiceNumber = {1}", NewCustNumber, TransNumber);
            }
        }
        /// <summary>
        /// For each customer number held by more than one row, keeps the row with the lowest CustID
        /// and deletes the rest in one SubmitChanges. For example, rows with CustID 7, 12 and 19
        /// sharing a number keep 7. Values that differ on the deleted rows, such as notes or card
        /// numbers, are not merged into the kept row.
        /// </summary>
        public static void RemoveDuplicateCustomers()
        {
            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                foreach (var group in DC.Customers.GroupBy(c => c.CustomerNumber).Where(g => g.Count() > 1).ToList())
                {
                    var keep = group.OrderBy(c => c.CustID).First();
                    foreach (var c in group.Where(c => c.CustID != keep.CustID).ToList())
                    {
                        DC.Customers.DeleteOnSubmit(c);
                    }
                }

                DC.SubmitChanges();
            }
        }

        #endregion Temp Customers

        /// <summary>
        /// Lists customers flagged with Alert, sorted by the joined name. Each carries its current
        /// journal balance from GetCurrentBalance, which opens its own context per customer. The
        /// name is the surname and initial joined with no space, unlike GetCustListWithNames.
        /// </summary>
        public static List<AlertCustomers> GetAlertCustomers()
        {
            List<AlertCustomers> AlertList = new List<AlertCustomers>();

            using (MelvinixDataContext DC = new MelvinixDataContext())
            {
                AlertList = DC.Customers.Where(x => x.Alert == true).Select(x => new AlertCustomers { AlertMessage = x.AlertMessage, Balance = GetCurrentBalance(x.CustomerNumber), CustomerNumber = x.CustomerNumber, CustSurname = x.CustomerName + "" + x.Initial }).OrderBy(x => x.CustSurname).ToList();
            }
            return AlertList;
        }

        /// <summary>
        /// One journal split by band: a positive amount sits in its band's field, a negative one in
        /// AgeingPayments, and every other field is 0.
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
        /// Per-customer totals of the CustomerAgeingSub1 fields; SumOfPayments is zero or negative.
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
        /// Bands after payments have been set against the oldest first. Each value is 0 or more and
        /// rounded to cents. RefreshCustomerAgeingBySTDayByDate returns this type.
        /// </summary>
        public class CustomerAgeing
        {
            public double S120Days { get; set; }
            public double S90Days { get; set; }
            public double S60Days { get; set; }
            public double S30Days { get; set; }
            public double SCurrent { get; set; }
        }

        /// <summary>
        /// One closed invoice: the customer number, closing date and inclusive total, as built by
        /// GetCustSales.
        /// </summary>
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

        /// <summary>
        /// Row type for GetCustList, holding one customer number from rptCustomerAgeings.
        /// </summary>
        public class CustList
        {
            public string CustNo { get; set; }
        }

        /// <summary>
        /// Row type for GetCustListWithNames; CustName is the surname, a space and the trimmed
        /// initial.
        /// </summary>
        public class CustListWithNames
        {
            public string CustNumber { get; set; }
            public string CustName { get; set; }
        }

        public class CustStatementStatus
        {
            public string StatementStatus { get; set; }
        }

        public class ReceiptNumbers
        {
            public string ReceiptNumber { get; set; }
        }

        public class TempCustList
        {
            public string RefComp { get; set; }
        }

        /// <summary>
        /// Row type for GetTempCustTransactions; TransType is the stored enum name.
        /// </summary>
        public class TempCustTransactions
        {
            public string CustSurname { get; set; }
            public string TransRef { get; set; }
            public string TransType { get; set; }
        }

        /// <summary>
        /// The numbers 1 and 2 are not what gets stored: InsertTempCustTransaction saves the member
        /// name.
        /// </summary>
        public enum TempTransactionType
        { INVOICE = 1, QUOTATION = 2 }

        /// <summary>
        /// Row type for GetAlertCustomers; CustSurname holds the surname and initial joined without
        /// a space.
        /// </summary>
        public class AlertCustomers
        {
            public string CustomerNumber { get; set; }
            public string CustSurname { get; set; }
            public string AlertMessage { get; set; }
            public double Balance { get; set; }
        }
    }
}
