using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using EldaRia;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        //cash drawer
        public static List<CashDrawerList> GetCashDrawerList()
        {
            //getting list from db and populating object to pass back to ui
            List<CashDrawerList> CashDrawers = new List<CashDrawerList>();

            using (MelvinixDataContext db = new MelvinixDataContext()) //open db
            {
                // Distinct runs in the database. Null drawers survive it and are dropped in the
                // loop below. This overload returns the drawers in whatever order the database
                // gives.
                List<string> listofpays = (from x in db.Payments select x.CashDrawer).Distinct().ToList();
                foreach (var p in listofpays)
                {
                    if (p != null)
                    {
                        CashDrawerList tref = new CashDrawerList();
                        tref.CashDrawer = p;
                        CashDrawers.Add(tref);
                    }
                }
            }

            return CashDrawers;
        }

        public static List<CashDrawerList> GetCashDrawerList(string UserName)
        {
            //getting list from db and populating object to pass back to ui
            List<CashDrawerList> CashDrawers = new List<CashDrawerList>();

            using (MelvinixDataContext db = new MelvinixDataContext()) //open db
            {
                // Users are matched case-insensitively by upper-casing both sides. A null UserName
                // throws here, before the query is sent.
                List<string> listofpays = (from x in db.Payments where x.User.ToUpper() == UserName.ToUpper() select x.CashDrawer).Distinct().ToList();
                foreach (var p in listofpays)
                {
                    if (p != null)
                    {
                        CashDrawerList tref = new CashDrawerList();
                        tref.CashDrawer = p;
                        CashDrawers.Add(tref);
                    }
                }
            }

            // Only the per-user overload sorts its result, alphabetically by drawer name.
            List<CashDrawerList> CashDrawerNewList = CashDrawers.OrderBy(x => x.CashDrawer).ToList();

            return CashDrawerNewList;
        }

        //till
        public static List<TillList> GetCashTillList()
        {
            //getting list from db and populating object to pass back to ui
            List<TillList> TillReals = new List<TillList>();

            using (MelvinixDataContext db = new MelvinixDataContext()) //open db
            {
                // Distinct till numbers across all payments. Nulls are skipped below, and the list
                // is unsorted.
                List<string> listofpayss = (from x in db.Payments select x.TillNo).Distinct().ToList();
                foreach (var p in listofpayss)
                {
                    if (p != null)
                    {
                        TillList tref = new TillList();
                        tref.Till = p;
                        TillReals.Add(tref);
                    }
                }
            }

            return TillReals;
        }

        public static List<TillList> GetCashTillList(string UserName)
        {
            //getting list from db and populating object to pass back to ui
            List<TillList> TillReals = new List<TillList>();

            using (MelvinixDataContext db = new MelvinixDataContext()) //open db
            {
                // The same case-insensitive user match as the cash drawer lookup.
                List<string> listofpayss = (from x in db.Payments where x.User.ToUpper() == UserName.ToUpper() select x.TillNo).Distinct().ToList();
                foreach (var p in listofpayss)
                {
                    if (p != null)
                    {
                        TillList tref = new TillList();
                        tref.Till = p;
                        TillReals.Add(tref);
                    }
                }
            }


            // Sorted as strings, so "10" comes before "9".
            List<TillList> SortedList = TillReals.OrderBy(x => x.Till).ToList();
            return SortedList;
        }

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
        /// Identical to InsertSupplierJournal, except that the row is stored as already posted.
        /// </summary>
        public static void InsertSupplierJournalPosted(string SupplierNumber,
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
                    SupJ.Posted = true;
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
        /// Identical to InsertSupplierJournal, except that the journal date comes from the caller
        /// instead of the clock.
        /// </summary>
        public static void InsertSupplierJournalJD(string SupplierNumber,
                                                string JournalDesc,
                                                string Reference,
                                                double Amount,
                                                string RefInv,
                                                DateTime InvDate,
                                                bool PaidInFull,
                                                string Reason,
                                                string Journaltype,
                                                double AccBalance,
                                                DateTime JournalDate,
                                                string User,
                                                bool CreatedByUser)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    SupplierJournal SupJ = new SupplierJournal();
                    SupJ.Supplier = SupplierNumber;
                    SupJ.JournalDate = JournalDate;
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

        //POOR
        public static void InsertPOPORef(string OrderNo, string GRVNo, string SupInvNo)
        {
            // Links an order, a GRV and a supplier invoice. This method has no try block, so
            // insert errors such as duplicate keys reach the caller.
            POPORef POPOR = new POPORef();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                POPOR.PONumber = OrderNo;
                POPOR.GRVNumber = GRVNo;
                POPOR.SupInvNo = SupInvNo;
                db.POPORefs.InsertOnSubmit(POPOR);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Replaces the supplier invoice details on the first payable with this GRV number. Payment
        /// fields and Balance are left unchanged. A missing row throws to the caller.
        /// </summary>
        public static void UpdateAccPayableGRV(string GRVNumber,
                                            string SupInvNo,
                                            DateTime SupInvDate,
                                            double SupInvExl,
                                            double SupInvVAT,
                                            double SupInvTotal,
                                            DateTime InvDueDate,
                                            DateTime DiscountDate)
        {
            AccountsPayable AccP = new AccountsPayable();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var CurrentAccP = db.AccountsPayables.Where(T => T.GRVNumber == GRVNumber).FirstOrDefault();
                CurrentAccP.SupInvNo = SupInvNo;
                CurrentAccP.SupInvDate = SupInvDate;
                CurrentAccP.SupInvExl = Convert.ToDecimal(SupInvExl);
                CurrentAccP.SupInvVAT = Convert.ToDecimal(SupInvVAT);
                CurrentAccP.SupInvTotal = Convert.ToDecimal(SupInvTotal);
                CurrentAccP.InvDueDate = InvDueDate;
                CurrentAccP.DiscountDueDate = DiscountDate;

                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Sets Balance directly to the value given, rather than adjusting it. A missing row throws
        /// to the caller.
        /// </summary>
        public static void UpdateACCPayableBalance(string GRVNumber, double SupInvTotal)
        {
            AccountsPayable AccP = new AccountsPayable();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var CurrentAccP = db.AccountsPayables.Where(T => T.GRVNumber == GRVNumber).FirstOrDefault();
                CurrentAccP.Balance = Convert.ToDecimal(SupInvTotal);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Sets PaidInFull on the first journal referenced by this GRV. A missing journal throws
        /// inside the try and is silently ignored.
        /// </summary>
        public static void UpdateSupplierJournalPaidInFullGRV(string GRVNumber, bool PaidInFull)
        {
            try
            {
                SupplierJournal sj = new SupplierJournal();
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var CurrentSupJournal = db.SupplierJournals.Where(T => T.Reference == GRVNumber).FirstOrDefault();
                    CurrentSupJournal.PaidInFull = PaidInFull;
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets PaidInFull on the first journal referenced by this PO number. A missing journal is
        /// silently ignored.
        /// </summary>
        public static void UpdateSupplierJournalPaidInFullPO(string PONumber, bool PaidInFull)
        {
            try
            {
                SupplierJournal sj = new SupplierJournal();
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    var CurrentSupJournal = db.SupplierJournals.Where(T => T.Reference == PONumber).FirstOrDefault();
                    CurrentSupJournal.PaidInFull = PaidInFull;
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

        //SUPPLIER AGING
        public static void ResetSupplierAgeing(string SupplierNumber)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Normally one row per supplier number. Every matching row is zeroed, and each
                    // one is submitted separately.
                    List<Supplier> SupplierAging = (from x in db.Suppliers where x.SupplierNumber == SupplierNumber select x).ToList();
                    foreach (var Sa in SupplierAging)
                    {
                        Sa.Ageing01 = 0d;
                        Sa.Ageing02 = 0d;
                        Sa.Ageing03 = 0d;
                        Sa.Ageing04 = 0d;
                        Sa.Ageing05 = 0d;
                        // Reset failures are swallowed. A failed reset still lets
                        // RefreshSupplierAgeing go on and add to the old values.
                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds all five ageing buckets for one supplier from its open payables. The buckets
        /// are zeroed first because UpdateSupplierAgeingPeriod adds to the value already stored.
        /// Without the reset, each refresh would stack on top of the previous totals. All
        /// exceptions are swallowed, so callers get no signal when a rebuild stops partway.
        /// </summary>
        public static void RefreshSupplierAgeing(string SupplierNumber)
        {
            try
            {
                //First Reset All Buckets
                ResetSupplierAgeing(SupplierNumber);
                double bucket01 = 0;
                double bucket02 = 0;
                double bucket03 = 0;
                double bucket04 = 0;
                double bucket05 = 0;
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Only rows with PaidInFull false are aged. A payable marked paid in full
                    // drops out of every bucket, whatever its balance columns hold.
                    List<AccountsPayable> SupplierOpenInvoices = (from AccP in db.AccountsPayables where AccP.SupplierNumber == SupplierNumber && AccP.PaidInFull == false select AccP).ToList();
                    // When the supplier has no open invoices, nothing is written after the reset,
                    // so all five buckets stay at zero.
                    if (SupplierOpenInvoices.Count > 0)
                    {
                        foreach (var Soi in SupplierOpenInvoices)
                        {
                            // A null SupInvDate converts to DateTime.MinValue. That date ages far
                            // into the past, or reverses the sign on statement terms.
                            DateTime InvRefInvDate = Convert.ToDateTime(Soi.SupInvDate);
                            // The returned period is clamped to at most 4. It is 0 when the terms
                            // lookup or the date comparison throws.
                            int AgeingPeriod = GetSupplierAgeingPeriodDays(SupplierNumber, InvRefInvDate);
                            double SupInvTotal = Convert.ToDouble(Soi.SupInvTotal);
                            double AmountPaid = Convert.ToDouble(Soi.AmountPaid);
                            // Read but not used. The outstanding amount is recomputed from the
                            // other columns rather than taken from the stored Balance.
                            double BalanceIgnoreI = Convert.ToDouble(Soi.Balance);
                            double ODebit = Convert.ToDouble(Soi.OtherDebit);
                            double OCredit = Convert.ToDouble(Soi.OtherCredit);
                            // Outstanding amount = invoice total - payments - other debits + other
                            // credits. For example, 1000 - 300 - 100 + 50 = 650, which goes into
                            // the bucket for this invoice's age.
                            double InvB = SupInvTotal - AmountPaid - ODebit + OCredit;
                            // Only periods 0 to 4 are summed. A negative month count from the date
                            // comparison matches no case, so that invoice adds to no bucket.
                            switch (AgeingPeriod)
                            {
                                case 0:
                                    bucket01 = bucket01 + InvB;
                                    break;
                                case 1:
                                    bucket02 = bucket02 + InvB;
                                    break;
                                case 2:
                                    bucket03 = bucket03 + InvB;
                                    break;
                                case 3:
                                    bucket04 = bucket04 + InvB;
                                    break;
                                case 4:
                                    bucket05 = bucket05 + InvB;
                                    break;
                            }
                        }
                        //add all in bckets
                        UpdateSupplierAgeingPeriod(SupplierNumber, bucket01, "+", 0);
                        // Each bucket is written through its own data context and its own
                        // SubmitChanges. A failure partway leaves the earlier buckets updated and
                        // the later ones still zero from the reset.
                        UpdateSupplierAgeingPeriod(SupplierNumber, bucket02, "+", 1);
                        UpdateSupplierAgeingPeriod(SupplierNumber, bucket03, "+", 2);
                        UpdateSupplierAgeingPeriod(SupplierNumber, bucket04, "+", 3);
                        UpdateSupplierAgeingPeriod(SupplierNumber, bucket05, "+", 4);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adjusts the single bucket that matches the invoice's age. "+" adds Amount and "-"
        /// subtracts it. Any other AddOrMinus value writes nothing.
        /// </summary>
        public static void UpdateSupplierAgeing(string SupplierNumber, double Amount, string AddOrMinus, DateTime InvDate)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // The bucket is chosen from the invoice date relative to today. The same
                    // invoice therefore moves to a later bucket as months pass, while amounts
                    // already booked stay where they were.
                    int AgeingPeriod = GetSupplierAgeingPeriodDays(SupplierNumber, InvDate);
                    double BucketValue = 0;
                    //get current value of bucket
                    BucketValue = GetCurrentAgeingPeriodValue(SupplierNumber, AgeingPeriod);
                    // When no supplier row matches, SAping is null. The assignment below then
                    // throws, and the exception is swallowed by the outer catch.
                    var SAping = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                    switch (AgeingPeriod)
                    {
                        case 0:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing01 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing01 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 1:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing02 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing02 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 2:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing03 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing03 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 3:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing04 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing04 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 4:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing05 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing05 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as UpdateSupplierAgeing, but the caller names the bucket directly (0 to 4 maps to
        /// Ageing01 to Ageing05). Periods outside 0 to 4 write nothing.
        /// </summary>
        public static void UpdateSupplierAgeingPeriod(string SupplierNumber, double Amount, string AddOrMinus, int Period)
        {
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    double BucketValue = 0;
                    //get current value of bucket
                    BucketValue = GetCurrentAgeingPeriodValue(SupplierNumber, Period);
                    var SAping = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                    switch (Period)
                    {
                        case 0:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing01 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing01 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 1:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing02 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing02 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 2:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing03 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing03 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 3:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing04 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing04 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;

                        case 4:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    SAping.Ageing05 = BucketValue + Amount;
                                    db.SubmitChanges();
                                    break;

                                case "-":
                                    SAping.Ageing05 = BucketValue - Amount;
                                    db.SubmitChanges();
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the stored value of one bucket. It returns 0 when the period is outside 0 to 4,
        /// when the supplier number matches no row or more than one row (Single throws), or when
        /// the stored value is null and the cast to Double throws.
        /// </summary>
        public static double GetCurrentAgeingPeriodValue(string _SupplierNumber, int AgeingPeriod)
        {
            double CurrentAgeingPeriodBucketValue = 0;
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    switch (AgeingPeriod)
                    {
                        case 0:
                            CurrentAgeingPeriodBucketValue = (from supp in db.Suppliers
                                                              where supp.SupplierNumber == _SupplierNumber
                                                              select (Double)supp.Ageing01).Single();
                            break;

                        case 1:
                            CurrentAgeingPeriodBucketValue = (from supp in db.Suppliers
                                                              where supp.SupplierNumber == _SupplierNumber
                                                              select (Double)supp.Ageing02).Single();
                            break;

                        case 2:
                            CurrentAgeingPeriodBucketValue = (from supp in db.Suppliers
                                                              where supp.SupplierNumber == _SupplierNumber
                                                              select (Double)supp.Ageing03).Single();
                            break;

                        case 3:
                            CurrentAgeingPeriodBucketValue = (from supp in db.Suppliers
                                                              where supp.SupplierNumber == _SupplierNumber
                                                              select (Double)supp.Ageing04).Single();
                            break;

                        case 4:
                            CurrentAgeingPeriodBucketValue = (from supp in db.Suppliers
                                                              where supp.SupplierNumber == _SupplierNumber
                                                              select (Double)supp.Ageing05).Single();
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            return CurrentAgeingPeriodBucketValue;
        }
        /// <summary>
        /// Age of an invoice in whole months, clamped to 0 to 4 to pick one of the five buckets.
        /// Any exception leaves the result at 0, the newest bucket.
        /// </summary>
        public static int GetSupplierAgeingPeriodDays(string SupplierNumber, DateTime InvDate)
        {
            int AgeingPeriod = 0;
            try
            {
                DateTime TheInvoiceDate = InvDate;

                //Check Payment Terms for supplier
                PaymentTerms PT = GetSupplierPaymentTerms(SupplierNumber);
                int mTotal = 0;
                // Terms other than INVOICE and STATEMENT leave mTotal at 0, so those invoices
                // always age into the first bucket.
                switch (PT)
                {
                    case PaymentTerms.INVOICE:
                        General.DateTimeSpan ddates3;
                        // INVOICE terms count months from the invoice date up to now.
                        ddates3 = General.DateTimeSpan.CompareDates(DateTime.Now, TheInvoiceDate);
                        // Years are folded into months. For example, 1 year 2 months gives 14,
                        // which the clamp below turns into 4.
                        mTotal = ddates3.Years == 0 ? ddates3.Months : ddates3.Months + (ddates3.Years * 12);
                        break;

                    case PaymentTerms.STATEMENT:
                        int SupMonthEnd = GetSupplierMonthEnd(SupplierNumber);
                        // STATEMENT terms measure from the supplier's statement date nearest to
                        // today, using its month-end day, instead of from today itself.
                        DateTime SuppStatementDate = GetStatementDate(DateTime.Now, SupMonthEnd); //Get nearest SUPPLIER statement Date
                        General.DateTimeSpan ddatesss;
                        // The arguments here are in the opposite order from the INVOICE case: the
                        // invoice date comes first and the statement date second.
                        ddatesss = General.DateTimeSpan.CompareDates(TheInvoiceDate, SuppStatementDate);
                        mTotal = ddatesss.Years == 0 ? ddatesss.Months : ddatesss.Months + (ddatesss.Years * 12);
                        break;
                }
                // Everything four or more months old shares the last bucket. For example, 7 months
                // gives period 4.
                if (mTotal > 4)
                {
                    AgeingPeriod = 4;
                }
                else
                {
                    AgeingPeriod = mTotal;
                }
            }
            catch (Exception)
            {
            }
            return AgeingPeriod;
        }

        /// <summary>
        /// Variant that ages from a due date and a term length instead of from today's date alone.
        /// The result is clamped to 0 to 4 in the same way, and any exception gives 0.
        /// </summary>
        public static int GetSupplierAgeingPeriodDueDays(string SupplierNumber, DateTime InvDate, DateTime DueDate, double TermDays)
        {
            int AgeingPeriod = 0;
            try
            {
                DateTime TheInvoiceDate = InvDate;

                //Check Payment Terms for supplier
                PaymentTerms PT = GetSupplierPaymentTerms(SupplierNumber);
                // Steps back from the due date by the term length to approximate the start of the
                // term. The cast truncates fractional days: 30.9 becomes 30. For example, a due
                // date of 30 April with 30 days gives 31 March.
                DateTime DDate = DueDate.AddDays((int)TermDays * -1);
                int mTotal = 0;
                switch (PT)
                {
                    case PaymentTerms.INVOICE:
                        General.DateTimeSpan ddates3;
                        // INVOICE terms compare that derived start date against the invoice date.
                        // Today's date is not used in this branch.
                        ddates3 = General.DateTimeSpan.CompareDates(DDate, TheInvoiceDate);
                        mTotal = ddates3.Years == 0 ? ddates3.Months : ddates3.Months + (ddates3.Years * 12);
                        break;

                    case PaymentTerms.STATEMENT:
                        int SupMonthEnd = GetSupplierMonthEnd(SupplierNumber);
                        // STATEMENT terms locate the statement date nearest to the due date, not
                        // to today.
                        DateTime SuppStatementDate = GetStatementDate(DueDate, SupMonthEnd); //Get nearest SUPPLIER statement Date
                        General.DateTimeSpan ddatess2;
                        ddatess2 = General.DateTimeSpan.CompareDates(DateTime.Now, SuppStatementDate);
                        mTotal = ddatess2.Years == 0 ? ddatess2.Months : ddatess2.Months + (ddatess2.Years * 12);
                        // A statement date still in the future is treated as current. The months
                        // computed above are discarded and bucket 0 is used.
                        if (SuppStatementDate > DateTime.Now)
                        {
                            mTotal = 0;
                        }
                        break;
                }
                // Four or more months all fall into the last bucket.
                if (mTotal > 4)
                {
                    AgeingPeriod = 4;
                }
                else
                {
                    AgeingPeriod = mTotal;
                }
            }
            catch (Exception)
            {
            }
            return AgeingPeriod;
        }
    }
}
