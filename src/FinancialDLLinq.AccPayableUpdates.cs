/*
 * Static helpers that each open their own data context, write one change to a supplier journal,
 * purchase order or accounts payable row, and dispose the context. The methods share no state and
 * need no call order.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using EldaRia;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        public static void UpdateSupplierJournalAmount(string GRVNumber, double SupInvTotal)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Only the first journal whose Reference equals the GRV number gets the new
                // amount, even if several match.
                var CurrentSupplierJournal = db.SupplierJournals.Where(T => T.Reference == GRVNumber).FirstOrDefault();
                CurrentSupplierJournal.Amount = SupInvTotal;
                db.SubmitChanges();
            }
        }

        public static void UpdateOrderClosed(string PONumber)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // ExecuteCommand sends the {0} values as SQL parameters, and a null order
                    // number becomes an empty string before it is compared.
                    db.ExecuteCommand("Update OrderHeader SET Closed = 1 WHERE OrderNumber = {0}", PONumber ?? "");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void UpdateAccPayablePaidInFull(int ID)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Setting PaidInFull leaves Balance and AmountPaid untouched.
                    db.ExecuteCommand("UPDATE AccountsPayable SET PaidInFull = 1 " +
                                      " WHERE ID = {0}", ID);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void UpdateAccPayablePayments(DateTime DatePaid, string PaymentRef, double ThisPayment, int PaidInFull, int Cheque, int Cash, int EFT, double NewBalance, int ID)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // AmountPaid grows in SQL (100 already paid plus a 50 payment gives 150), but
                    // Balance takes the caller's NewBalance as given, so the caller must work it
                    // out.
                    db.ExecuteCommand("UPDATE AccountsPayable SET DatePaid = {0}, " +
                                        "PaymentRef = {1}, " +
                                        "AmountPaid = AmountPaid + {2}, " +
                                        "PaidInFull = {3}, " +
                                        "Cheque = {4}, " +
                                        "EFT = {5} ," +
                                        "Cash = {6}, " +
                                        "Balance = {7} WHERE ID = {8}",
                                        DatePaid, PaymentRef ?? "", ThisPayment, PaidInFull, Cheque, EFT, Cash, NewBalance, ID);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void UpdateAccPayableOtherDebit(int ID, double SupInvTotal)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // OtherDebit adds to the stored value, so 200 plus an invoice of 30 gives 230,
                    // and repeating a call adds the amount again.
                    db.ExecuteCommand("UPDATE AccountsPayable SET OtherDebit = OtherDebit + {0}" +
                                      " WHERE ID = {1}", SupInvTotal, ID);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
