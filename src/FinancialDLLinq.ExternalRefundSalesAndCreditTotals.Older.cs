/*
 * Computes period totals from the Payments table, each method summing one amount column over rows
 * whose PaymentDate is in the given range and whose Payment_Type either equals set values or
 * contains a set substring. Each method opens its own FeroxDataContext from the passed connection
 * string and disposes it before returning. It first counts the matching rows, and runs the summing
 * query only when that count is above zero. The methods share no state, so they can be called in
 * any order. Refund and reversal totals select rows by substring, so one row can fall under
 * several of them, while the sales, credit note and exact refund totals match whole type values.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Common;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    /// <summary>
    /// Every method here sums one column of db.Payments for rows whose PaymentDate lies between
    /// FromDate and ToDate, both ends included. Any exception is passed on to the caller, so 0
    /// means an empty range.
    /// </summary>
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Sums BankTransfer over rows typed exactly "Acc Payment" or "Deposit". Equality is used,
        /// so a type with other spelling or extra text is left out. If PaymentDate holds a time of
        /// day, a ToDate at midnight leaves out later payments on that day.
        /// </summary>
        public static double GetAccPaymentsBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            // Only the guarded block below overwrites this default, so it is what the method
            // returns when no row matches the filter.
            double BankTransferTotal = 0;
            try
            {
                // The using block disposes the context before the method returns. Both queries
                // below go through this one context, and nothing from it outlives the call.
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    // ToList brings each matching value into memory and Count is taken there. The
                    // number depends only on the where clause, not on which column is selected.
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate &&
                                            PMT.PaymentDate <= ToDate &&
                                            (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                                    select (double)PMT.BankTransfer).ToList().Count;
                    // The sum runs only when at least one row matched. In LINQ to SQL, SUM over an
                    // empty set comes back as NULL, which cannot be materialised as a non-nullable
                    // double. For a range with no deposits or account payments, the method skips
                    // straight to returning 0.
                    if (count > 0)
                    {
                        // This second round trip repeats the same filter. The count and the sum
                        // are separate queries with no shared transaction, so a row written
                        // between them can appear in the sum.
                        BankTransferTotal = (from PMT in db.Payments
                                             where (PMT.PaymentDate >= FromDate &&
                                                     PMT.PaymentDate <= ToDate &&
                                                     (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"))
                                             select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // this catch leaves the caller's view of the failure unchanged.
                throw;
            }
            return BankTransferTotal;
        }

        /// <summary>
        /// Same shape as the account version, but only rows typed exactly "eComm Payment" are used.
        /// GetInternetSalesExt uses this same filter and sums AmountDue, so the two report
        /// different columns of the same rows.
        /// </summary>
        public static double GetWebPaymentsBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double BankTransferTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate &&
                                            PMT.PaymentDate <= ToDate &&
                                            PMT.Payment_Type == "eComm Payment")
                                    select (double)PMT.BankTransfer).ToList().Count;
                    // Same empty-set guard as in the account version. With no web payments in the
                    // range, BankTransferTotal stays 0.
                    if (count > 0)
                    {
                        BankTransferTotal = (from PMT in db.Payments
                                             where (PMT.PaymentDate >= FromDate &&
                                                     PMT.PaymentDate <= ToDate &&
                                                     PMT.Payment_Type == "eComm Payment")
                                             select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return BankTransferTotal;
        }

        /// <summary>
        /// Contains on Payment_Type becomes a SQL LIKE test for the text anywhere in the value. So
        /// "REFUND", "CREDIT REFUND", "EXCH REFUND" and "CASHOUT" rows all match here. Whether case
        /// matters follows the database collation.
        /// </summary>
        public static double GetRefundsCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double CashTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    // The counting query selects Cash while the sum selects Cash minus Change.
                    // This is harmless because the count depends only on the filter.
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && (PMT.Payment_Type.Contains("REFUND")
                                    || PMT.Payment_Type.Contains("CASHOUT")))
                                    select (double)PMT.Cash).ToList().Count;
                    if (count > 0)
                    {
                        // Each row adds its net cash. A row with Cash 50 and Change 5 adds 45, and
                        // a row with Cash 20 and Change 0 adds 20, so those two rows give 65.
                        CashTotal = (from PMT in db.Payments
                                     where (PMT.PaymentDate >= FromDate
                                     && PMT.PaymentDate <= ToDate
                                     && (PMT.Payment_Type.Contains("REFUND")
                                     || PMT.Payment_Type.Contains("CASHOUT")))
                                     select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CashTotal;
        }

        /// <summary>
        /// Cheque counterpart of the cash refund total, using the same substring filter. Change is
        /// not subtracted here; only the cash totals take it off.
        /// </summary>
        public static double GetRefundsChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double ChequeTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    // count is declared double but holds a whole row count. It is used only for
                    // the comparison with zero below.
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && (PMT.Payment_Type.Contains("REFUND")
                                    || PMT.Payment_Type.Contains("CASHOUT")))
                                    select (double)PMT.Cheque).ToList().Count;
                    if (count > 0)
                    {
                        ChequeTotal = (from PMT in db.Payments
                                       where (PMT.PaymentDate >= FromDate
                                       && PMT.PaymentDate <= ToDate
                                       && (PMT.Payment_Type.Contains("REFUND")
                                       || PMT.Payment_Type.Contains("CASHOUT")))
                                       select (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return ChequeTotal;
        }

        /// <summary>
        /// Sums CreditCard over the same refund rows. The GetRefunds methods split one set of rows
        /// by column: Cash less Change, Cheque, CreditCard, Voucher and BankTransfer. Adding their
        /// five results gives the refund amount over those columns for the range.
        /// </summary>
        public static double GetRefundsCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double CreditTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && (PMT.Payment_Type.Contains("REFUND")
                                    || PMT.Payment_Type.Contains("CASHOUT")))
                                    select (double)PMT.CreditCard).ToList().Count;
                    if (count > 0)
                    {
                        CreditTotal = (from PMT in db.Payments
                                       where (PMT.PaymentDate >= FromDate
                                       && PMT.PaymentDate <= ToDate
                                       && (PMT.Payment_Type.Contains("REFUND")
                                       || PMT.Payment_Type.Contains("CASHOUT")))
                                       select (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CreditTotal;
        }

        /// <summary>
        /// Sums the Voucher column for the same refund rows. The name speaks of gift cards, but the
        /// column read is Voucher.
        /// </summary>
        public static double GetRefundsGiftCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double VoucherTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && (PMT.Payment_Type.Contains("REFUND")
                                    || PMT.Payment_Type.Contains("CASHOUT")))
                                    select (double)PMT.Voucher).ToList().Count;
                    if (count > 0)
                    {
                        VoucherTotal = (from PMT in db.Payments
                                        where (PMT.PaymentDate >= FromDate
                                        && PMT.PaymentDate <= ToDate
                                        && (PMT.Payment_Type.Contains("REFUND")
                                        || PMT.Payment_Type.Contains("CASHOUT")))
                                        select (double)PMT.Voucher).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return VoucherTotal;
        }

        /// <summary>
        /// BankTransfer over refund rows. GetAccPaymentsBankTransferExt matches its types exactly,
        /// while this method matches by substring. A row typed "CREDIT REFUND" therefore counts
        /// here but never there.
        /// </summary>
        public static double GetRefundsBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double BankTransferTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && (PMT.Payment_Type.Contains("REFUND")
                                    || PMT.Payment_Type.Contains("CASHOUT")))
                                    select (double)PMT.BankTransfer).ToList().Count;
                    if (count > 0)
                    {
                        BankTransferTotal = (from PMT in db.Payments
                                             where (PMT.PaymentDate >= FromDate
                                             && PMT.PaymentDate <= ToDate
                                             && (PMT.Payment_Type.Contains("REFUND")
                                             || PMT.Payment_Type.Contains("CASHOUT")))
                                             select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return BankTransferTotal;
        }

        /// <summary>
        /// Sums AmountDue, not a payment-method column, over rows typed exactly "eComm Payment".
        /// The result is the amount owed on those rows rather than what was tendered by any one
        /// method.
        /// </summary>
        public static double GetInternetSalesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double TotalSales = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "eComm Payment")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        TotalSales = (from PMT in db.Payments
                                      where (PMT.PaymentDate >= FromDate
                                      && PMT.PaymentDate <= ToDate
                                      && PMT.Payment_Type == "eComm Payment")
                                      select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return TotalSales;
        }

        /// <summary>
        /// Rows are chosen by a Payment_Type of exactly "Cash", not by the Cash column. A cash
        /// refund typed "REFUND" is therefore not taken off here, even though it moves cash.
        /// </summary>
        public static double GetCashSalesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double TotalSales = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "Cash")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        TotalSales = (from PMT in db.Payments
                                      where (PMT.PaymentDate >= FromDate
                                      && PMT.PaymentDate <= ToDate
                                      && PMT.Payment_Type == "Cash")
                                      select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return TotalSales;
        }

        /// <summary>
        /// Matches "Account" exactly, which is a different value from the "Acc Payment" used by
        /// GetAccPaymentsBankTransferExt. Account sales and account payments are therefore drawn
        /// from distinct rows.
        /// </summary>
        public static double GetAccountSalesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double TotalSales = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "Account")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        TotalSales = (from PMT in db.Payments
                                      where (PMT.PaymentDate >= FromDate
                                      && PMT.PaymentDate <= ToDate
                                      && PMT.Payment_Type == "Account")
                                      select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return TotalSales;
        }

        /// <summary>
        /// Equality on "Credit Note" leaves out rows typed "Acc Credit Note"; those are summed by
        /// GetAccCreditNotesExt. The two results never include the same row.
        /// </summary>
        public static double GetCashCreditNotesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double CreditNoteTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "Credit Note")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        CreditNoteTotal = (from PMT in db.Payments
                                           where (PMT.PaymentDate >= FromDate
                                           && PMT.PaymentDate <= ToDate
                                           && PMT.Payment_Type == "Credit Note")
                                           select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CreditNoteTotal;
        }
        /// <summary>
        /// Sums AmountDue for rows typed exactly "Acc Credit Note". The filter has the same date
        /// bounds and empty-set guard as the other credit note total.
        /// </summary>
        public static double GetAccCreditNotesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double AccCreditNoteTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "Acc Credit Note")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        AccCreditNoteTotal = (from PMT in db.Payments
                                              where (PMT.PaymentDate >= FromDate
                                              && PMT.PaymentDate <= ToDate
                                              && PMT.Payment_Type == "Acc Credit Note")
                                              select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return AccCreditNoteTotal;
        }

        /// <summary>
        /// Sums AmountDue for rows typed exactly "Crd Exch". That text contains neither "REFUND"
        /// nor "CASHOUT", so these rows never reach the GetRefunds totals.
        /// </summary>
        public static double GetCreditExchNotesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double AccCreditExchTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "Crd Exch")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        AccCreditExchTotal = (from PMT in db.Payments
                                              where (PMT.PaymentDate >= FromDate
                                              && PMT.PaymentDate <= ToDate
                                              && PMT.Payment_Type == "Crd Exch")
                                              select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return AccCreditExchTotal;
        }

        /// <summary>
        /// Rows typed "EXCH REFUND" also pass the Contains("REFUND") filter of the GetRefunds
        /// methods. The same transactions therefore show up both here, as AmountDue, and there, in
        /// their payment-method columns.
        /// </summary>
        public static double GetCreditExchangeRefundTotalExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double ExcCredRefundTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "EXCH REFUND")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        ExcCredRefundTotal = (from PMT in db.Payments
                                              where (PMT.PaymentDate >= FromDate
                                              && PMT.PaymentDate <= ToDate
                                              && PMT.Payment_Type == "EXCH REFUND")
                                              select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return ExcCredRefundTotal;
        }

        /// <summary>
        /// Matches "CREDIT REFUND" or "CASHOUT" exactly. A type such as "CASHOUT X" would be caught
        /// by the substring filter of the GetRefunds methods but not by this one.
        /// </summary>
        public static double GetCreditNoteRefundTotalExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double CreditNoteRefundTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    // The parentheses around the two type tests matter. Without them, && would
                    // bind tighter than ||, and "CASHOUT" rows from any date would be counted.
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && (PMT.Payment_Type == "CREDIT REFUND"
                                    || PMT.Payment_Type == "CASHOUT"))
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        CreditNoteRefundTotal = (from PMT in db.Payments
                                                 where (PMT.PaymentDate >= FromDate
                                                 && PMT.PaymentDate <= ToDate
                                                 && (PMT.Payment_Type == "CREDIT REFUND"
                                                 || PMT.Payment_Type == "CASHOUT"))
                                                 select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CreditNoteRefundTotal;
        }

        /// <summary>
        /// Only rows typed exactly "REFUND" are summed. "CREDIT REFUND" and "EXCH REFUND" are left
        /// to their own methods here, whereas the GetRefunds methods take all three.
        /// </summary>
        public static double GetStatementRefundTotalExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double StatementRefundTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type == "REFUND")
                                    select (double)PMT.AmountDue).ToList().Count;
                    if (count > 0)
                    {
                        StatementRefundTotal = (from PMT in db.Payments
                                                where (PMT.PaymentDate >= FromDate
                                                && PMT.PaymentDate <= ToDate
                                                && PMT.Payment_Type == "REFUND")
                                                select (double)PMT.AmountDue).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return StatementRefundTotal;
        }

        /// <summary>
        /// Substring match on "Payment Reversal", netted against Change like the cash refund total.
        /// One reversal row with Cash 30 and Change 0 gives 30; a second with Cash 40 and Change 10
        /// raises the total to 60.
        /// </summary>
        public static double GetPaymentReversalCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double CashTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type.Contains("Payment Reversal"))
                                    select (double)PMT.Cash).ToList().Count;
                    if (count > 0)
                    {
                        // Cash minus Change is computed per row inside the query, so the sum is
                        // the total of the net amounts.
                        CashTotal = (from PMT in db.Payments
                                     where (PMT.PaymentDate >= FromDate
                                     && PMT.PaymentDate <= ToDate
                                     && PMT.Payment_Type.Contains("Payment Reversal"))
                                     select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CashTotal;
        }

        /// <summary>
        /// Cheque column for the same reversal rows. As in the cheque refund total, Change is not
        /// subtracted.
        /// </summary>
        public static double GetPaymentReversalChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double ChequeTotal = 0;
            try
            {
                using (FeroxDataContext db = new FeroxDataContext(ConnectionString))
                {
                    double count = (from PMT in db.Payments
                                    where (PMT.PaymentDate >= FromDate
                                    && PMT.PaymentDate <= ToDate
                                    && PMT.Payment_Type.Contains("Payment Reversal"))
                                    select (double)PMT.Cheque).ToList().Count;
                    // As in every method here, a range with no reversals never reaches the sum and
                    // returns the initial 0.
                    if (count > 0)
                    {
                        ChequeTotal = (from PMT in db.Payments
                                       where (PMT.PaymentDate >= FromDate
                                       && PMT.PaymentDate <= ToDate
                                       && PMT.Payment_Type.Contains("Payment Reversal"))
                                       select (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return ChequeTotal;
        }
    }
}
