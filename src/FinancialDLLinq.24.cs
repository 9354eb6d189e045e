using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using EldaRia;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        /// <summary>
        /// Inserts one supplier journal stamped with the current time and left unposted. Any
        /// failure, including a rejected insert, is swallowed and nothing is reported to the
        /// caller.
        /// </summary>
        public static void InsertSupplierJournal(string SupplierNumber,
                                                 string JournalDesc,
                                                 string Reference,
                                                 double Amount,
                                                 string RefInv,
                                                 DateTime InvDate,
                                                 bool PaidInFull,
                                                 string Reason,
                                                 string Journaltype,
                                                 double AccBalance,
                                                 string User,
                                                 bool CreatedByUser)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    SupplierJournal SupJ = new SupplierJournal();
                    SupJ.Supplier = SupplierNumber;
                    SupJ.JournalDate = DateTime.Now;
                    SupJ.JournalDesc = JournalDesc;
                    SupJ.Reference = Reference;
                    SupJ.Amount = Amount;
                    SupJ.RefInv = RefInv;
                    SupJ.InvDate = InvDate;
                    SupJ.PaidInFull = PaidInFull;
                    SupJ.Reason = Reason;
                    SupJ.JournalType = Journaltype;
                    SupJ.AccBalance = AccBalance;
                    SupJ.Posted = false; //never posted from gui
                    SupJ.ByUser = User;
                    SupJ.CreatedByUser = CreatedByUser;
                    db.SupplierJournals.InsertOnSubmit(SupJ);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Overwrites the amount on the first journal whose Reference equals the GRV number. Other
        /// journals with the same reference are left untouched. There is no try block here, so a
        /// missing journal throws a NullReferenceException to the caller.
        /// </summary>
        public static void UpdateSupplierJournalAmount(string GRVNumber, double SupInvTotal)
        {
            SupplierJournal SJ = new SupplierJournal();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Reference is matched exactly. A journal keyed by PO number is not found through
                // this lookup.
                var CurrentSupplierJournal = db.SupplierJournals.Where(T => T.Reference == GRVNumber).FirstOrDefault();
                CurrentSupplierJournal.Amount = SupInvTotal;
                db.SubmitChanges();
            }
        }

        //accounts payable
        public static void InsertAccPayable(string SupplierNumber,
            string PONumber,
            DateTime PODate,
            string GRVNumber,
            DateTime GRVDate,
            string SupInvNo,
            DateTime SupInvDate,
            double SupInvExl,
            double SupInvVAT,
            double SupInvTotal,
            DateTime InvDueDate,
            DateTime DiscountDate,
            DateTime DatePaid,
            string PaymentRef,
            bool Cheque,
            bool EFT,
            bool Cash,
            double AmountPaid,
            decimal Balance,
            bool PaidInFull,
            decimal OtherDebit,
            decimal OtherCredit,
            bool IsInternational,
            double IntTotal,
            double ExchRate,
            double IntAmountPaid,
            double IntBalance,
            bool IsImportCost
            )
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    AccountsPayable AccP = new AccountsPayable();
                    AccP.SupplierNumber = SupplierNumber;
                    AccP.PONumber = PONumber;
                    AccP.PODate = PODate;
                    AccP.GRVNumber = GRVNumber;
                    AccP.GRVDate = GRVDate;
                    AccP.SupInvNo = SupInvNo;
                    AccP.SupInvDate = SupInvDate;
                    AccP.SupInvExl = Convert.ToDecimal(SupInvExl);
                    AccP.SupInvVAT = Convert.ToDecimal(SupInvVAT);
                    AccP.SupInvTotal = Convert.ToDecimal(SupInvTotal);
                    AccP.InvDueDate = InvDueDate;
                    AccP.DiscountDueDate = DiscountDate;
                    AccP.DatePaid = DatePaid;
                    AccP.PaymentRef = PaymentRef;
                    AccP.Cheque = Cheque;
                    AccP.EFT = EFT;
                    AccP.Cash = Cash;
                    AccP.AmountPaid = AmountPaid;
                    AccP.Balance = Balance;
                    AccP.PaidInFull = PaidInFull;
                    AccP.OtherDebit = OtherDebit;
                    AccP.OtherCredit = OtherCredit;
                    AccP.IsInternational = IsInternational;
                    AccP.IntTotal = IntTotal;
                    AccP.ExchRate = ExchRate;
                    AccP.IntAmountPaid = IntAmountPaid;
                    AccP.IntBalance = IntBalance;
                    AccP.IsImportCost = IsImportCost;
                    db.AccountsPayables.InsertOnSubmit(AccP);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
            }
        }

        public static void UpdateOrderClosed(string PONumber)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // ExecuteCommand passes {0} as a SQL parameter. A null PONumber is sent as an
                    // empty string, which closes only orders whose number is empty.
                    db.ExecuteCommand("Update OrderHeader SET Closed = 1 WHERE OrderNumber = {0}", PONumber ?? "");
                }
            }
            catch (Exception)
            {
            }
        }

        public static void UpdateAccPayablePaidInFull(int ID)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Marks one payable as paid in full by its ID. An ID that matches no row
                    // updates nothing and raises no error.
                    db.ExecuteCommand("UPDATE AccountsPayable SET PaidInFull = 1 " +
                                      " WHERE ID = {0}", ID);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records one payment against a payable. The flags are passed as 0 or 1 ints because they
        /// go straight into bit columns.
        /// </summary>
        public static void UpdateAccPayablePayments(DateTime DatePaid, string PaymentRef, double ThisPayment, int PaidInFull, int Cheque, int Cash, int EFT, double NewBalance, int ID)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // AmountPaid is incremented inside the database, so separate payments
                    // accumulate. Balance, DatePaid, PaymentRef and the method flags are
                    // overwritten with this payment's values. The argument order maps Cheque to
                    // {4}, EFT to {5} and Cash to {6}, which differs from the parameter order of
                    // the method signature.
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
                    // OtherDebit is incremented inside the database, so repeated debits add up.
                    // Balance is not changed here.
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
