using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Data.Filtering.Exceptions;
using System.Data;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Totals the CreditCard portion of every payment whose type contains "Payment Reversal" in
        /// the range. Both ends are inclusive and compare full date and time, so a ToDate at
        /// midnight leaves out the rest of that day. Any failure returns 0, which looks the same as
        /// having no reversals.
        /// </summary>
        public static double GetPaymentReversalCreditCardExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    // Contains becomes a SQL LIKE '%Payment Reversal%', so any type with this text
                    // anywhere in it is matched. The list is only used to count rows.
                    var pmts = (from PMT in CrDB.Payments
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")
                                select (double)PMT.CreditCard).ToList();

                    // Summing a non-nullable double over no rows fails in LINQ to SQL, because SQL
                    // SUM returns NULL. This count check keeps the Sum from running on an empty
                    // set.
                    if (pmts.Count > 0)
                    {
                        amount = (from PMT in CrDB.Payments
                                  where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")
                                  select (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return amount;
        }

        /// <summary>
        /// Same rules as the credit card version, but totals the Voucher column.
        /// </summary>
        public static double GetPaymentReversalGiftCardExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    var pmts = (from PMT in CrDB.Payments
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")
                                select (double)PMT.Voucher).ToList();

                    // Guards the Sum against an empty set, because SQL SUM gives NULL there.
                    if (pmts.Count > 0)
                    {
                        amount = (from PMT in CrDB.Payments
                                  where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")
                                  select (double)PMT.Voucher).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return amount;
        }

        /// <summary>
        /// Same rules as the credit card version, but totals the BankTransfer column.
        /// </summary>
        public static double GetPaymentReversalBankTransferExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    var pmts = (from PMT in CrDB.Payments
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")
                                select (double)PMT.BankTransfer).ToList();

                    if (pmts.Count > 0)
                    {
                        amount = (from PMT in CrDB.Payments
                                  where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal")
                                  select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return amount;
        }

        /// <summary>
        /// Totals cash taken on PeerFin settlements and lay-by payments, net of change given. A row
        /// with 100 cash and 20 change adds 80. Types must match exactly, unlike the Contains match
        /// used for reversals.
        /// </summary>
        public static double GetPeerFinCashExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    var pmts = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment") select (double)PMT.Cash).ToList();

                    if (pmts.Count > 0)
                    {
                        // The count above only checks that rows exist. This query sums Cash minus
                        // Change, not the Cash values that were listed.
                        amount = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment") select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return amount;
        }

        /// <summary>
        /// Credit card total for PeerFin settlements and lay-by payments. No change is subtracted
        /// here.
        /// </summary>
        public static double GetPeerFinCreditCardExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    var pmts = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment") select (double)PMT.CreditCard).ToList();

                    if (pmts.Count > 0)
                    {
                        amount = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment") select (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return amount;
        }

        /// <summary>
        /// Bank transfer total for PeerFin settlements and lay-by payments.
        /// </summary>
        public static double GetPeerFinBankTransferExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    var pmts = (from PMT in CrDB.Payments
                                where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                select (double)PMT.BankTransfer).ToList();

                    if (pmts.Count > 0)
                    {
                        amount = (from PMT in CrDB.Payments
                                  where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment")
                                  select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return amount;
        }

        /// <summary>
        /// Loyalty total on "Acc Payment" rows, rounded to 2 decimals. It stays 0 unless at least
        /// one row in the range has Loyalty above 0.
        /// </summary>
        public static double GetLoyaltyAccExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    var pmts = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0 select (double)PMT.Loyalty).ToList();

                    if (pmts.Count > 0)
                    {
                        // Unlike the check above, this sum has no Loyalty > 0 filter, so zero and
                        // negative loyalty rows are added too once the check passes.
                        amount = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment" select (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return Math.Round(amount, 2);
        }

        /// <summary>
        /// Same rules as GetLoyaltyAccExt, for rows of type "Cash".
        /// </summary>
        public static double GetLoyaltyCashExt(DateTime FromDate, DateTime ToDate, String ConnectionString)
        {
            var amount = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext(ConnectionString))
                {
                    var pmts = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0 select (double)PMT.Loyalty).ToList();

                    if (pmts.Count > 0)
                    {
                        // Adds every loyalty value on Cash rows, including zero and negative ones,
                        // once one positive row exists.
                        amount = (from PMT in CrDB.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" select (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception)
            {
            }
            return Math.Round(amount, 2);
        }

        /// <summary>
        /// Start of the current financial year, from the Parameters table using the default
        /// connection. Single fails unless there is exactly one row, and any failure returns the
        /// current date and time instead.
        /// </summary>
        public static DateTime GetFirstFinancialPeriodThis()
        {
            DateTime date = DateTime.Now;

            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    date = (from param in CrDB.Parameters select (DateTime)param.PerStartThis01).Single();
                }
            }
            catch (Exception)
            {
            }
            return date;
        }

        /// <summary>
        /// Same as the overload above, but reads through the given connection string.
        /// </summary>
        public static DateTime GetFirstFinancialPeriodThis(string strConnString)
        {
            DateTime date = DateTime.Now;

            try
            {
                using (var CrDB = new MelvinixDataContext(strConnString))
                {
                    date = (from param in CrDB.Parameters select (DateTime)param.PerStartThis01).Single();
                }
            }
            catch (Exception)
            {
            }
            return date;
        }

        /// <summary>
        /// Start of the previous financial year. Falls back to the current date and time on any
        /// failure.
        /// </summary>
        public static DateTime GetFirstFinancialPeriodLast()
        {
            DateTime date = DateTime.Now;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    date = (from param in CrDB.Parameters select (DateTime)param.PerStartLast01).Single();
                }
            }
            catch (Exception)
            {
            }
            return date;
        }

        /// <summary>
        /// Returns the period number of a date within the financial year. Dates on or after the
        /// year start give a positive month count. Earlier dates within 12 months give a negative
        /// number, and older dates give -1. Any failure gives 1.
        /// </summary>
        public static int GetFinancialPeriod(DateTime _TransDate)
        {
            int period = 1;

            try
            {
                DateTime argTransDate01 = _TransDate;
                DateTime argFirstFinPeriod02 = GetFirstFinancialPeriodThis(); //Cur Exe Year
                DateTime expected = General.GetTheLastDayOfMonth(argFirstFinPeriod02);
                DateTime argFirstFinPeriod11 = General.GetFirstDayOfMonth(DateTime.Now);
                // Both sides of the month difference are moved to the first of their month, so the
                // day of the month does not affect diffMonths.
                DateTime argTransDate12 = argTransDate01 = General.GetFirstDayOfMonth(argTransDate01);
                DateTime _datFirstFinPeriodLastYear = argFirstFinPeriod02;

                // Only the Months part is kept, so the whole years between now and the year start
                // are dropped.
                General.DateTimeSpan experede = General.DateTimeSpan.CompareDates(DateTime.Now, _datFirstFinPeriodLastYear);
                int Latestcalculatedmonths = experede.Months;

                General.DateTimeSpan diff = General.DateTimeSpan.CompareDates(argFirstFinPeriod11, argTransDate12);
                int diffYears = diff.Years;
                // Folds whole years into months, so a gap of 1 year and 2 months counts as 14.
                int diffMonths = diff.Months + diffYears * 12;
                int diffDays = diff.Days;

                if (_TransDate >= argFirstFinPeriod02)
                {
                    // Moves to the first day of the next month, so a date counts the month it
                    // falls in. With a year start of 1 March and a date of 15 May, the compare
                    // runs from 1 June back to 1 March.
                    DateTime thelastday = General.GetTheLastDayOfMonth(_TransDate); // Last day to count +1 month

                    General.DateTimeSpan Transdat = General.DateTimeSpan.CompareDates(thelastday.AddDays(1), _datFirstFinPeriodLastYear);
                    int TransLastdaymonths = Transdat.Months;

                    period = TransLastdaymonths;
                }
                else //Last Year
                {
                    if (diffMonths <= 12)
                    {
                        // With diffMonths 3 and Latestcalculatedmonths 1, this gives -(12 - (3 -
                        // 2)) = -11.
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
        /// Same calculation as the overload above, but the year start is read through the given
        /// connection string.
        /// </summary>
        public static int GetFinancialPeriod(DateTime _TransDate, string strConnString)
        {
            int period = 1;

            try
            {
                DateTime argTransDate01 = _TransDate;
                DateTime argFirstFinPeriod02 = GetFirstFinancialPeriodThis(strConnString); //Cur Exe Year
                DateTime expected = General.GetTheLastDayOfMonth(argFirstFinPeriod02);
                DateTime argFirstFinPeriod11 = General.GetFirstDayOfMonth(DateTime.Now);
                DateTime argTransDate12 = argTransDate01 = General.GetFirstDayOfMonth(argTransDate01);
                DateTime _datFirstFinPeriodLastYear = argFirstFinPeriod02;

                General.DateTimeSpan experede = General.DateTimeSpan.CompareDates(DateTime.Now, _datFirstFinPeriodLastYear);
                int Latestcalculatedmonths = experede.Months;

                General.DateTimeSpan diff = General.DateTimeSpan.CompareDates(argFirstFinPeriod11, argTransDate12);
                int diffYears = diff.Years;
                int diffMonths = diff.Months + diffYears * 12;
                int diffDays = diff.Days;

                // Compares the raw date, with its time of day, to the year start, not the
                // first-of-month value.
                if (_TransDate >= argFirstFinPeriod02)
                {
                    DateTime thelastday = General.GetTheLastDayOfMonth(_TransDate); // Last day to count +1 month

                    General.DateTimeSpan Transdat = General.DateTimeSpan.CompareDates(thelastday.AddDays(1), _datFirstFinPeriodLastYear);
                    int TransLastdaymonths = Transdat.Months;

                    period = TransLastdaymonths;
                }
                else //Last Year
                {
                    if (diffMonths <= 12)
                    {
                        // Negative period for dates in the previous year. See the worked example
                        // in the overload above.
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
        /// This method has no try/catch, so a missing row, extra rows or a null value throws to the
        /// caller instead of returning a default.
        /// </summary>
        public static decimal GetVatPercentage()
        {
            using (var CrDB = new MelvinixDataContext())
            {
                return CrDB.Parameters.Select(VAT => (decimal)VAT.VATPercentage).Single();
            }

        }

        /// <summary>
        /// FirstOrDefault returns null when Parameters has no rows, so callers can get null here
        /// rather than an empty string.
        /// </summary>
        public static string GetTradingName()
        {
            var tradename = "";
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    tradename = (from param in CrDB.Parameters
                                 select param.TradingName).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            return tradename;
        }

        /// <summary>
        /// Single needs exactly one Parameters row. Otherwise, or if the value is null, this
        /// returns 0.
        /// </summary>
        public static double GetInterest()
        {
            var interest = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    interest = (from param in CrDB.Parameters
                                select (double)param.InterestRate).Single();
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
                    date = (from param in CrDB.Parameters select (DateTime)param.InterestRunDate).Single();
                }
            }
            catch (Exception)
            {
            }
            return date;
        }

        /// <summary>
        /// The configured statement day is capped to the length of the current month, so a setting
        /// of 31 gives 28 in a 28-day February. If the read fails, this returns 1.
        /// </summary>
        public static int GetStatementDay()
        {
            var day = 1;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    day = (from param in CrDB.Parameters select (int)param.StatementDay).Single();
                }
                // The cap uses today's month, not the month of the statement being produced.
                var tmpday = day;
                var TmpDate = General.GetTheLastDayOfMonth(DateTime.Now);
                var TmpMonthDays = TmpDate.Day;
                if (tmpday > TmpMonthDays)
                {
                    tmpday = TmpMonthDays;
                }

                day = tmpday;
            }
            catch (Exception)
            {
            }
            return day;
        }

        /// <summary>
        /// Returns null when there are no Parameters rows, and an empty string if the read fails.
        /// </summary>
        public static string GetInvoicePrefix()
        {
            var invopre = "";
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    invopre = (from param in CrDB.Parameters select param.InvoiceNumberPrefix).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            return invopre;
        }

        /// <summary>
        /// Same null and empty rules as GetInvoicePrefix.
        /// </summary>
        public static string GetCreditNotePrefix()
        {
            var credpre = "";
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    credpre = (from param in CrDB.Parameters select param.CreditNumberPrefix).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            return credpre;
        }

        /// <summary>
        /// Falls back to 0 on any failure, including a null Rounding value.
        /// </summary>
        public static double GetRounding()
        {
            var rounding = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    rounding = (from param in CrDB.Parameters select (double)param.Rounding).Single();
                }
            }
            catch (Exception)
            {
            }
            return rounding;
        }

        public static bool GetDefaultNewCustAccount()
        {
            var account = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    account = (from param in CrDB.Parameters select (bool)param.CustDefaultAccount).Single();
                }
            }
            catch (Exception)
            {
            }
            return account;
        }

        /// <summary>
        /// This setting is stored in UserFieldB2.
        /// </summary>
        public static bool GetPrintA4Receipt()
        {
            var a4Receipt = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    a4Receipt = (from param in CrDB.Parameters select (bool)param.UserFieldB2).Single();
                }
            }
            catch (Exception)
            {
            }
            return a4Receipt;
        }

        /// <summary>
        /// This setting is stored in UserFieldB3.
        /// </summary>
        public static bool GetPrintBankDetailOnCashInvoice()
        {
            var printOnInvoice = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    printOnInvoice = (from param in CrDB.Parameters select (bool)param.UserFieldB3).Single();
                }
            }
            catch (Exception)
            {
            }
            return printOnInvoice;
        }


        //Aging Report
        public static bool EnableCustAgeingByStatementDate()
        {
            var enableAgeByStaDate = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // This setting is stored in UserFieldB6. A failure reads as false.
                    enableAgeByStaDate = (from param in CrDB.Parameters select (bool)param.UserFieldB6).Single();
                }
            }
            catch (Exception)
            {
            }
            return enableAgeByStaDate;
        }

        public static bool GetNotifyEnable()
        {
            var NotifyEnable = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    NotifyEnable = (from param in CrDB.Parameters select (bool)param.EnableNotify).Single();
                }
            }
            catch (Exception)
            {
            }
            return NotifyEnable;
        }

        public static int GetNotifyInterval()
        {
            var NotifyInterval = 0;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // The double is cast to int, which drops the fraction: 2.9 becomes 2.
                    NotifyInterval = (int)(from param in CrDB.Parameters select (double)param.NotifyInterval).Single();
                }
            }
            catch (Exception)
            {
            }
            return NotifyInterval;
        }

        public static bool GetRetailPriceInclusive()
        {
            var inclusive = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // Convert.ToBoolean turns a null value into false instead of throwing.
                    inclusive = (from param in CrDB.Parameters select Convert.ToBoolean(param.TaxInclusiveRetail)).Single();
                }
            }
            catch (Exception)
            {
            }
            return inclusive;
        }

        //Minimum Deposit
        public static bool GetMinimumInvoiceDepositEnable()
        {
            var depEnable = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // DepositParametersInvs must hold exactly one row, or this returns false.
                    depEnable = (from param in CrDB.DepositParametersInvs select (bool)param.EnableMinimumDeposit).Single();
                }
            }
            catch (Exception)
            {
            }
            return depEnable;
        }

        //Enable moolah member fee
        public static bool GetMoolahMemberfeeEnable()
        {
            var depEnable = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // Read from the deposit parameters row, not from Parameters.
                    depEnable = (from param in CrDB.DepositParametersInvs select (bool)param.EnableMoolahMemberComms).Single();
                }
            }
            catch (Exception)
            {
            }
            return depEnable;
        }
        public static bool GetMinimumInvoiceDepositAllEnable()
        {
            var depAll = false;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    depAll = (from param in CrDB.DepositParametersInvs select (bool)param.AllAccInvoices).Single();
                }
            }
            catch (Exception)
            {
            }
            return depAll;
        }

        public static double GetMinimumInvoiceDeposit()
        {
            var deposit = 0.0;
            try
            {
                using (var CrDB = new MelvinixDataContext())
                {
                    // The percentage is returned as stored. It is 0 when the row is missing or
                    // duplicated.
                    deposit = (from param in CrDB.DepositParametersInvs select (double)param.MinimumDepositPerc).Single();
                }
            }
            catch (Exception)
            {
            }
            return deposit;
        }
    }

}
