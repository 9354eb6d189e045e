/*
 * Reads supplier figures per financial period from the Suppliers table and works out which period
 * an invoice belongs to. GetSupplierBalPurchPeriodDays turns an invoice date into a signed period
 * index, measured against the financial year start, the supplier's statement day and the current
 * clock. That index uses the same -12..12 scheme that GetCurrentPurchasePeriodValue takes to pick
 * one sales column. GetSuppFinStats instead expands a supplier's numbered columns into twelve
 * period rows. Each method opens and disposes its own MelvinixDataContext and keeps no shared
 * state. Each also swallows every exception and returns its starting value or partial list.
 */
using EldaRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

// DLL PURPOSE - Financial DLLinq queries

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Negative periods read last year's SalesLastNN column and positive periods read this
        /// year's SalesThisNN column, so -3 gives SalesLast03 and 3 gives SalesThis03. Zero or
        /// anything outside -12..12 matches no case and returns 0.
        /// </summary>
        public static double GetCurrentPurchasePeriodValue(string _SupplierNumber, int Period)
        {
            // This 0 is also what callers get when the supplier is missing or duplicated, because
            // Single throws and the catch below swallows it.
            double result = 0;
            try
            {
                // A new context is made on every call and disposed on the way out, including when
                // Single throws, because the using block ends before the catch runs. Repeated
                // calls for different periods therefore each open their own context.
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Exactly one case can match, so each call runs at most one query. For 0 or an
                    // out-of-range value the context is still created, but no query is sent.
                    switch (Period)
                    {
                        case -1:
                            // Every case has the same shape: keep the rows whose SupplierNumber
                            // equals the argument exactly, project one column converted to double,
                            // then require exactly one row with Single. Only the projected column
                            // name changes from case to case.
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast01).Single<double>();
                            break;
                        case -2:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast02).Single<double>();
                            break;
                        case -3:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast03).Single<double>();
                            break;
                        case -4:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast04).Single<double>();
                            break;
                        case -5:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast05).Single<double>();
                            break;
                        case -6:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast06).Single<double>();
                            break;
                        case -7:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast07).Single<double>();
                            break;
                        case -8:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast08).Single<double>();
                            break;
                        case -9:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast09).Single<double>();
                            break;
                        case -10:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast10).Single<double>();
                            break;
                        case -11:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast11).Single<double>();
                            break;
                        case -12:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast12).Single<double>();
                            break;
                        // The positive cases mirror the negative ones, column for column, with
                        // SalesThis in place of SalesLast. Adding a period means adding a case to
                        // both halves.
                        case 1:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis01).Single<double>();
                            break;
                        case 2:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis02).Single<double>();
                            break;
                        case 3:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis03).Single<double>();
                            break;
                        case 4:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis04).Single<double>();
                            break;
                        case 5:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis05).Single<double>();
                            break;
                        case 6:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis06).Single<double>();
                            break;
                        case 7:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis07).Single<double>();
                            break;
                        case 8:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis08).Single<double>();
                            break;
                        case 9:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis09).Single<double>();
                            break;
                        case 10:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis10).Single<double>();
                            break;
                        case 11:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis11).Single<double>();
                            break;
                        case 12:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis12).Single<double>();
                            break;
                    }
                }
            }
            catch (Exception) { }
            // A genuine zero in the column cannot be told apart from a failed lookup or an
            // unmatched period, because all three return 0.
            return result;
        }

        /// <summary>
        /// Returns a signed period index for an invoice date, relative to the current financial
        /// year. A positive value counts periods from the statement date up to now. A negative
        /// value points back into last year's periods, matching the -12..12 convention of
        /// GetCurrentPurchasePeriodValue.
        /// </summary>
        public static int GetSupplierBalPurchPeriodDays(string SupplierNumber, DateTime InvDate)
        {
            // Returned unchanged if any lookup or calculation throws.
            int result = 1;
            try
            {
                // The working copy is used only to find the invoice's statement date. The branch
                // test further down compares the raw InvDate parameter instead.
                DateTime _invDate = InvDate;
                // The supplier's statement day is looked up once and reused for both
                // GetStatementDate calls, so the invoice date and the year start are moved onto
                // the same day.
                int _stDay = GetSupplierMonthEnd(SupplierNumber);
                // Tdate is the statement date that the invoice falls under, as GetStatementDate
                // works it out from the invoice date and the statement day.
                DateTime Tdate = GetStatementDate(_invDate, _stDay);
                DateTime FirstCurrPurchPeriod = GetFirstFinancialPeriodThis();
                // The result depends on when the method runs, because both differences are
                // measured from the current clock. The same invoice can move to a later period
                // once a month boundary passes.
                DateTime currdate = System.DateTime.Now;
                DateTime dTdate = Tdate;
                // The start of the financial year is moved onto the supplier's statement day as
                // well, so both differences are measured between statement dates.
                DateTime dFirstCurrPurchPeriod = GetStatementDate(FirstCurrPurchPeriod, _stDay);

                // This span runs from the adjusted start of the financial year to now. Only its
                // Months part enters the formula below; its Years are not folded into months the
                // way the invoice span's are.
                General.DateTimeSpan diffFPPTd = General.DateTimeSpan.CompareDates(currdate, dFirstCurrPurchPeriod);
                int resFPPTdMonths = diffFPPTd.Months;
                int resFPPTdDays = diffFPPTd.Days;
                // This second span runs from the invoice's statement date to now. Its folded month
                // count drives both branches.
                General.DateTimeSpan diffTepPurchPeriod = General.DateTimeSpan.CompareDates(currdate, dTdate);
                int years = diffTepPurchPeriod.Years;
                // Whole years are folded into months. For example, 1 year and 2 months becomes 14,
                // which then takes the -1 branch for old invoices.
                int months = diffTepPurchPeriod.Months + (years * 12);
                int days = diffTepPurchPeriod.Days;

                // Invoices dated after the first current period fall in this year. The result is
                // months + 1, so a statement date 2 months ago gives period 3.
                if (InvDate > FirstCurrPurchPeriod)
                {
                    // Here months is the number of whole months from the invoice's statement date
                    // to now. A statement date in the current month gives months = 0 and period 1.
                    result = months + 1;
                }
                else
                {
                    // The expression below reduces to months - resFPPTdMonths - 12. A gap of 11
                    // gives -1 and a gap of 0 gives -12. A negative gap passes this test and gives
                    // a value below -12; for example, a gap of -1 gives -13, which
                    // GetCurrentPurchasePeriodValue matches to no case and turns into 0.
                    if (months - resFPPTdMonths <= 11)
                    {
                        // The result counts back from the end of last year using the gap between
                        // the two months values. With months = 8 and resFPPTdMonths = 3, this
                        // gives (12 - (9 - 4)) * -1 = -7.
                        result = (12 - ((months + 1) - (resFPPTdMonths + 1))) * -1;
                    }
                    else
                    {
                        // Anything 12 or more months before the year start is put in the last
                        // period of the previous year.
                        result = -1;
                    }
                }

            }
            catch (Exception) { }
            // The default of 1 means a failed supplier or date lookup reports the invoice as being
            // in the first period of the current year.
            return result;
        }

        /// <summary>
        /// Builds exactly 12 rows per matching supplier, with Period set to "1".."12". Loop index i
        /// reads the columns numbered i + 1.
        /// </summary>
        public static List<SuppFinancials> GetSuppFinStats(string SuppNumber)
        {
            // Comes back empty when the supplier is not found. If a cast fails part way through,
            // the rows already added are kept and the rest are dropped.
            List<SuppFinancials> suppFinancialsList = new List<SuppFinancials>();
            // Any exception in the query or in a cast ends the whole loop, because the single
            // catch sits outside both loops.
            try
            {
                // The list is declared outside the using block, but it is only read inside it.
                List<Supplier> suppFin;
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // The matching rows are read while the context is still open, before any cast
                    // is done.
                    suppFin = context.Suppliers.Where(x => x.SupplierNumber == SuppNumber).ToList<Supplier>();
                    // If several suppliers share the number, each adds its own block of 12 rows in
                    // query order. The list length is then 12 times the match count, and the
                    // Period values repeat.
                    foreach (Supplier stats in suppFin)
                    {
                        // The loop bound is fixed at 12, matching the twelve numbered column sets
                        // on Supplier. The switch handles the values 0 to 11 that i takes.
                        for (int i = 0; i < 12; i++)
                        {
                            // A fresh object is made for every period, so no two rows share field
                            // values. Fields not set in the switch keep whatever SuppFinancials
                            // gives them by default.
                            SuppFinancials suppFinancialsT = new SuppFinancials();
                            // Period is stored as a string, so sorting the list by Period orders
                            // "10" before "2" unless the caller converts it back to a number.
                            suppFinancialsT.Period = (i + 1).ToString();
                            // Each case copies five columns with the same number suffix. A cast
                            // failure on any one of them leaves the row incomplete, and the row is
                            // not added.
                            switch (i)
                            {
                                // CurrentBalance is filled from the CurrBalanceThis column set; no
                                // last-year counterpart is read for it.
                                case 0:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast01;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis01;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast01;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis01;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis01;
                                    break;
                                case 1:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast02;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis02;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast02;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis02;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis02;
                                    break;
                                case 2:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast03;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis03;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast03;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis03;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis03;
                                    break;
                                case 3:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast04;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis04;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast04;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis04;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis04;
                                    break;
                                case 4:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast05;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis05;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast05;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis05;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis05;
                                    break;
                                case 5:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast06;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis06;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast06;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis06;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis06;
                                    break;
                                case 6:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast07;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis07;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast07;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis07;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis07;
                                    break;
                                case 7:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast08;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis08;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast08;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis08;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis08;
                                    break;
                                case 8:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast09;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis09;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast09;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis09;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis09;
                                    break;
                                case 9:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast10;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis10;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast10;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis10;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis10;
                                    break;
                                case 10:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast11;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis11;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast11;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis11;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis11;
                                    break;
                                case 11:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast12;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis12;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast12;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis12;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis12;
                                    break;
                            }
                            // A row is added only after all five fields are set, so a cast failure
                            // inside the switch leaves out the row being built.
                            suppFinancialsList.Add(suppFinancialsT);
                        }
                    }
                }
            }
            catch (Exception) { }
            // Callers cannot tell an unknown supplier from a failure on the very first cast,
            // because both give an empty list.
            return suppFinancialsList;
        }
    }
}
