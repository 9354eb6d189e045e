/*
 * Works out the period number of a date within the financial year, and reads the interest rate,
 * the interest run date and the invoice prefix from the Parameters table. Every method catches any
 * exception and returns a fallback value: 1 for a period, 0.0 for interest, the current time for
 * the run date and an empty string for the prefix. The two GetFinancialPeriod overloads use the
 * same arithmetic. They differ only in whether GetFirstFinancialPeriodThis is given a connection
 * string.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using System.Data;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        /// <summary>
        /// Returns the period number of a date within the financial year. Dates on or after the
        /// year start give a positive month count. Earlier dates within last year give a negative
        /// number, and older dates give -1. Any failure gives 1.
        /// </summary>
        public static int GetFinancialPeriod(DateTime _TransDate)
        {
            // Any exception in the steps below is swallowed, so this initial 1 is what callers get
            // on failure.
            int period = 1;

            try
            {
                DateTime transDate = _TransDate;
                DateTime firstFinPeriod = GetFirstFinancialPeriodThis(); //Cur Exe Year
                DateTime expected = General.GetTheLastDayOfMonth(firstFinPeriod);
                DateTime thisMonthStart = General.GetFirstDayOfMonth(DateTime.Now);
                DateTime transMonthStart = transDate = General.GetFirstDayOfMonth(transDate);
                DateTime _datFirstFinPeriodLastYear = firstFinPeriod;

                General.DateTimeSpan sinceYearStart = General.DateTimeSpan.CompareDates(DateTime.Now, _datFirstFinPeriodLastYear);
                int Latestcalculatedmonths = sinceYearStart.Months;

                General.DateTimeSpan diff = General.DateTimeSpan.CompareDates(thisMonthStart, transMonthStart);
                int diffYears = diff.Years;
                // Folds whole years into months, so a span of 1 year 2 months counts as 14 months
                // between the two month starts.
                int diffMonths = diff.Months + diffYears * 12;
                int diffDays = diff.Days;

                if (_TransDate >= firstFinPeriod)
                {
                    DateTime thelastday = General.GetTheLastDayOfMonth(_TransDate); // Last day to count +1 month

                    // Measuring from the day after the month's last day counts the transaction's
                    // own month in full. For example, with a year start of 1 March, a date of 15
                    // April is measured from 1 May, which gives 2 if the span counts whole months.
                    General.DateTimeSpan Transdat = General.DateTimeSpan.CompareDates(thelastday.AddDays(1), _datFirstFinPeriodLastYear);
                    int TransLastdaymonths = Transdat.Months + Transdat.Years * 12;

                    period = TransLastdaymonths;
                }
                else //Last Year
                {
                    // Latestcalculatedmonths takes only the Months part of its span, with no years
                    // added. Dates more than 12 months beyond it fall through to -1.
                    if (diffMonths - Latestcalculatedmonths <= 12)
                    {
                        // This simplifies to diffMonths - Latestcalculatedmonths - 13. For
                        // example, diffMonths 5 and Latestcalculatedmonths 3 give -11.
                        period = ((12 - (diffMonths - (Latestcalculatedmonths + 1))) * -1);
                    }
                    else
                    {
                        period = 0 - 1;
                    }
                }
            }
            catch (Exception)
            {
            }
            return period;
        }

        /// <summary>
        /// Does the same as the overload above, but the year start is looked up with the given
        /// connection string.
        /// </summary>
        public static int GetFinancialPeriod(DateTime _TransDate, string strConnString)
        {
            int period = 1;

            try
            {
                DateTime transDate = _TransDate;
                // The financial year start comes from this lookup. A failure here skips everything
                // below and leaves the period at 1.
                DateTime firstFinPeriod = GetFirstFinancialPeriodThis(strConnString); //Cur Exe Year
                DateTime expected = General.GetTheLastDayOfMonth(firstFinPeriod);
                DateTime thisMonthStart = General.GetFirstDayOfMonth(DateTime.Now);
                DateTime transMonthStart = transDate = General.GetFirstDayOfMonth(transDate);
                DateTime _datFirstFinPeriodLastYear = firstFinPeriod;

                General.DateTimeSpan sinceYearStart = General.DateTimeSpan.CompareDates(DateTime.Now, _datFirstFinPeriodLastYear);
                int Latestcalculatedmonths = sinceYearStart.Months;

                General.DateTimeSpan diff = General.DateTimeSpan.CompareDates(thisMonthStart, transMonthStart);
                int diffYears = diff.Years;
                int diffMonths = diff.Months + diffYears * 12;
                int diffDays = diff.Days;

                if (_TransDate >= firstFinPeriod)
                {
                    DateTime thelastday = General.GetTheLastDayOfMonth(_TransDate); // Last day to count +1 month

                    General.DateTimeSpan Transdat = General.DateTimeSpan.CompareDates(thelastday.AddDays(1), _datFirstFinPeriodLastYear);
                    int TransLastdaymonths = Transdat.Months + Transdat.Years * 12;

                    period = TransLastdaymonths;
                }
                else //Last Year
                {
                    if (diffMonths - Latestcalculatedmonths <= 12)
                    {
                        period = ((12 - (diffMonths - (Latestcalculatedmonths + 1))) * -1);
                    }
                    else
                    {
                        period = 0 - 1;
                    }
                }
            }
            catch (Exception)
            {
            }
            return period;
        }

        public static double GetInterest()
        {
            var interest = 0.0;
            try
            {
                // Each call opens its own data context, and the using block disposes it.
                using (var CrDB = new MelvinixDataContext())
                {
                    // Single throws unless Parameters holds exactly one row, and the catch then
                    // returns 0.0.
                    interest = (from param in CrDB.Parameters
                                select param.InterestRate).Single();
                }
            }
            catch (Exception)
            {
            }
            return interest;
        }

        public static DateTime GetInterestRunDate()
        {
            var date = DateTime.Now;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // If Single fails or the cast throws, the catch returns the DateTime.Now value
                    // taken on entry.
                    date = (from param in CrDB.Parameters select (DateTime)param.InterestRunDate).Single();
                }
            }
            catch (Exception)
            {
            }
            return date;
        }

        public static string GetInvoicePrefix()
        {
            var invopre = "";
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // FirstOrDefault gives null rather than "" when the table is empty or the
                    // column is null. Only an exception leaves the empty-string fallback.
                    invopre = (from param in CrDB.Parameters select param.InvoiceNumberPrefix).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            return invopre;
        }
    }

}
