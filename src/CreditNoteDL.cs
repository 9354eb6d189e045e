/*
 * Works out how much of a credit can be paid back to a customer, and lists existing credit note
 * and credit exchange numbers through the LINQ to SQL MelvinixDataContext. GetRefundableAmount sums
 * journal amounts and passes the negated total to RefundableAmount, which caps and rounds the
 * credit.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Linq;

namespace EldaRia
{
    public static partial class CreditNoteDL
    {
        public const string CashSalesCustomer = "502";

        public static double GetRefundableAmount(string customerNumber, string invoiceNumber, double creditAmount)
        {
            // Null becomes empty and both values are trimmed, so " 502" is still treated as the
            // cash sales customer.
            customerNumber = (customerNumber ?? string.Empty).Trim();
            invoiceNumber = (invoiceNumber ?? string.Empty).Trim();

            using var db = new MelvinixDataContext();
            double owed; // how much this customer owes us
            if (customerNumber == CashSalesCustomer)
            {
                // Cash sales share one customer number, so only that invoice's journal lines and
                // refunds on credit notes raised against it are summed. ISNULL turns no match into
                // 0, so Single always gets one row.
                owed = db.ExecuteQuery<double>(@"SELECT CAST(ISNULL(SUM(Amount), 0) AS float) FROM dbo.Journal WHERE Client = {0}
                            AND (RefInv = {1}
                                 OR (JournalDesc = 'Refund' AND Reference IN (SELECT CreditNoteNumber FROM dbo.CreditNoteHeader WHERE InvoiceNumber = {1})))",
                    customerNumber, invoiceNumber).Single();
            }
            else
            {
                // Other customers are judged on their whole journal balance, not just this
                // invoice.
                owed = db.ExecuteQuery<double>("SELECT CAST(ISNULL(SUM(Amount), 0) AS float) FROM dbo.Journal WHERE Client = {0}", customerNumber).Single();
            }

            return RefundableAmount(creditAmount, -owed);
        }

        /// <summary>
        /// Example: credit 150 and owed 100.004 give a minimum of 100.004, which rounds to 100.00
        /// and is returned. Owed -50 falls below 0.01, so 0 is returned. The negated test also
        /// returns 0 for NaN.
        /// </summary>
        public static double RefundableAmount(double creditAmount, double owed)
        {
            // get how much they actually owe us
            double toCredit = Math.Round(Math.Min(creditAmount, owed), 2, MidpointRounding.AwayFromZero);
            if (!(toCredit >= 0.01))
                return 0; // we don't really owe them anything
            else
                return toCredit;
        }

        public class CredNoteList
        {
            public string CredNoteNumber { get; set; }
        }

        public static List<CredNoteList> GetCreditNoteNumbers()
        {
            using var db = new MelvinixDataContext();
            // ToList runs the query before the data context is disposed. No order is applied.
            return db.CreditNoteHeaders.Select(T => new CredNoteList { CredNoteNumber = T.CreditNoteNumber }).ToList();
        }

        public class CredExchList
        {
            public string CredExchangeNumber { get; set; }
        }

        public static List<CredExchList> GetCreditExchNumbers()
        {
            using var db = new MelvinixDataContext();
            return db.CreditExchangeHeaders.Select(T => new CredExchList { CredExchangeNumber = T.CreditExchangeNumber }).ToList();
        }
    }
}
