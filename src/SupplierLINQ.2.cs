using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static class SupplierLINQ
    {
        /// <summary>
        /// One row of monthly figures for a supplier, as built by GetSuppFinStats. The Sales values
        /// are the supplier's purchase columns.
        /// </summary>
        public class SuppFinancials
        {
            public string Period { get; set; }
            public double SalesLast { get; set; }
            public double BalanceLast { get; set; }
            public double SalesThis { get; set; }
            public double BalanceThis { get; set; }
            public double CurrentBalance { get; set; }
        }

        public class SuppNameList
        {
            public string Name { get; set; }
            public string SupplierNumber { get; set; }
        }

        /// <summary>
        /// Header fields read from a supplier row. Nullable text fields are given defaults when
        /// read.
        /// </summary>
        public class SupplierHeaderInfo
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Address4 { get; set; }
            public string AddressCode { get; set; }
            public bool Vatable { get; set; }
            public bool IsInternational { get; set; }
            public string Currency { get; set; }
            public string DefaultExpenseAccount { get; set; }
            public string Reference { get; set; }
            public string DealerCode { get; set; }
        }

        /// <summary>
        /// Returns null when no supplier has this number. The entity is returned after its context
        /// is disposed.
        /// </summary>
        public static Supplier GetSupplier(string SupplierNumber)
        {
            Supplier oSupp = new Supplier();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                oSupp = dc.Suppliers.Where(Supp => Supp.SupplierNumber == SupplierNumber).FirstOrDefault();
            }

            return oSupp;
        }

        /// <summary>
        /// The supplier must exist. FirstOrDefault gives null for an unknown number, and
        /// oSuppH.Currency is then read without a check.
        /// </summary>
        public static SupplierLINQ.SupplierHeaderInfo GetSupplierHeaderInfo(string SupplierNumber)
        {
            SupplierHeaderInfo oSuppH = new SupplierHeaderInfo();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                oSuppH = dc.Suppliers
                     .Where(Supp => Supp.SupplierNumber == SupplierNumber)
                     .Select(Supp => new SupplierHeaderInfo
                     {
                         SupplierName = Supp.SupplierName,
                         SupplierNumber = Supp.SupplierNumber,
                         Address1 = Supp.Address1,
                         Address2 = Supp.Address2,
                         Address3 = Supp.Address3,
                         Address4 = Supp.Address4,
                         AddressCode = Supp.AddressCode,
                         Vatable = Supp.Vatable,
                         IsInternational = Supp.IsInternational,
                         Currency = Supp.SCurrency,
                         DefaultExpenseAccount = Supp.SupplierType == null ? "0000/000" : Supp.SupplierType,
                         Reference = Supp.Reference == null ? "NA" : Supp.Reference,
                         DealerCode = Supp.FARLicense == null ? "NA" : Supp.FARLicense
                     })
                     .FirstOrDefault();

                // A missing currency is defaulted to "R" and also written back, so later reads
                // find it stored.
                if (oSuppH.Currency == null)
                {
                    oSuppH.Currency = "R";
                    // This runs in its own context while dc is still open, and it commits
                    // independently of this read.
                    UpdateSupplierCurrency(SupplierNumber, "R");
                }
            }

            return oSuppH;
        }

        /// <summary>
        /// Same as GetSupplierHeaderInfo but keyed by ID. DealerCode is not filled here and stays
        /// null.
        /// </summary>
        public static SupplierLINQ.SupplierHeaderInfo GetSupplierHeaderInfoByID( int ID)
        {
            SupplierHeaderInfo oSuppH = new SupplierHeaderInfo();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                oSuppH = dc.Suppliers
                     .Where(Supp => Supp.ID == ID)
                     .Select(Supp => new SupplierHeaderInfo
                     {
                         SupplierName = Supp.SupplierName,
                         SupplierNumber = Supp.SupplierNumber,
                         Address1 = Supp.Address1,
                         Address2 = Supp.Address2,
                         Address3 = Supp.Address3,
                         Address4 = Supp.Address4,
                         AddressCode = Supp.AddressCode,
                         Vatable = Supp.Vatable,
                         IsInternational = Supp.IsInternational,
                         Currency = Supp.SCurrency,
                         DefaultExpenseAccount = Supp.SupplierType == null ? "0000/000" : Supp.SupplierType,
                         Reference = Supp.Reference == null ? "NA" : Supp.Reference
                     })
                     .FirstOrDefault();

                if (oSuppH.Currency == null)
                {
                    oSuppH.Currency = "R";
                    UpdateSupplierCurrencyByID(ID, "R");
                }
            }

            return oSuppH;
        }

        /// <summary>
        /// The supplier must exist. oSupp is used without a null check, and the exception is not
        /// caught here.
        /// </summary>
        public static void UpdateSupplierCurrency(string SupplierNumber, string Currency)
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                oSupp.SCurrency = Currency;
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Returns false when the supplier is not found, since FirstOrDefault on a bool gives
        /// false.
        /// </summary>
        public static bool IsSupplierBranchSupplier( string SupplierNumber )
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                bool IsBranchSupp = dc.Suppliers.Where( x => x.SupplierNumber == SupplierNumber ).Select( x => x.IsBranch ).FirstOrDefault();

                return IsBranchSupp;
            }
        }

        public static void UpdateSupplierCurrencyByID(int ID, string Currency)
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                Supplier oSupp = dc.Suppliers.Where(x => x.ID == ID).FirstOrDefault();
                oSupp.SCurrency = Currency;
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Returns 0 when the supplier is missing or the number matches more than one row, because
        /// Single throws and the exception is swallowed.
        /// </summary>
        public static int GetSuppID( string SupplierNumber )
        {
            int SuppID = 0;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    SuppID = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).Select(x => x.ID).Single();
                }
            }
            catch (Exception e)
            { }

            return SuppID;
        }

        /// <summary>
        /// Copies the new name and address onto the supplier's existing documents. Each table is
        /// updated in its own context and commits on its own. If a later update throws, the earlier
        /// ones stay applied and the exception is rethrown to the caller.
        /// </summary>
        public static void UpdateSupplierNameAndAddress(string SuppNumber, string SuppName, string Add1, string Add2, string Add3,
                                                        string Add4, string AddCode)
        {
            try
            {
                using(MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The {n} placeholders are sent as SQL parameters by ExecuteCommand. Nulls are
                    // replaced with empty strings, so the columns are set to "" rather than NULL.
                    dc.ExecuteCommand("UPDATE CCVHeader SET SupplierName = {0}, SAddress1 = {1} , SAddress2 = {2}, SAddress3 = {3}, SAddress4 = {4}, SAddressCode = {5} WHERE SupplierNumber = {6}",
                                      SuppName ?? "", Add1 ?? "", Add2 ?? "", Add3 ?? "", Add4 ?? "", AddCode ?? "", SuppNumber ?? "");
                }

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE GRVHeader SET SupplierName = {0}  , Address1 = {1} , Address2 = {2}, Address3 = {3}, Address4 = {4}, AddressCode = {5} WHERE SupplierNumber = {6}",
                       SuppName ?? "", Add1 ?? "", Add2 ?? "", Add3 ?? "", Add4 ?? "", AddCode ?? "", SuppNumber ?? "");
                }

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE OrderHeader SET SupplierName = {0}  , Address1 = {1} , Address2 = {2}, Address3 = {3}, Address4 = {4}, AddressCode = {5} WHERE SupplierNumber = {6}",
                       SuppName ?? "", Add1 ?? "", Add2 ?? "", Add3 ?? "", Add4 ?? "", AddCode ?? "", SuppNumber ?? "");
                }

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    dc.ExecuteCommand("UPDATE ServiceDocket SET SupplierName = {0}  , Address1 = {1} , Address2 = {2}, Address3 = {3}, Address4 = {4}, AddressCode = {5} WHERE SupplierNumber = {6}",
                       SuppName ?? "", Add1 ?? "", Add2 ?? "", Add3 ?? "", Add4 ?? "", AddCode ?? "", SuppNumber ?? "");
                }

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // Import costs carry only the supplier name, not an address.
                    dc.ExecuteCommand("UPDATE ImportCosts SET SupplierName = {0}  WHERE SupplierNumber = {1}",
                       SuppName ?? "", SuppNumber ?? "");
                }
                    
            }
            catch (Exception e)
            { throw ;}
            
        }

        /// <summary>
        /// Adds one journal entry stamped with the current time as JournalDate, while InvDate is
        /// kept as passed in. Any failure is swallowed and the entry is then not written.
        /// </summary>
        public static void InsertSupplierJournal(string SupplierNumber, string JournalDesc, string Reference, double Amount, string RefInv,
                                                 DateTime InvDate, bool PaidInFull, string Reason,
                                                 string Journaltype, double AccBalance )
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    SupplierJournal oSup = new SupplierJournal();
                    oSup.Supplier = SupplierNumber;
                    oSup.JournalDate = DateTime.Now;
                    oSup.JournalDesc = JournalDesc;
                    oSup.Reference = Reference;
                    oSup.Amount = Amount;
                    oSup.RefInv = RefInv;
                    oSup.InvDate = InvDate;
                    oSup.PaidInFull = PaidInFull;
                    oSup.Reason = Reason;
                    oSup.JournalType = Journaltype;
                    oSup.AccBalance = AccBalance;

                    dc.SupplierJournals.InsertOnSubmit(oSup);
                    dc.SubmitChanges();
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Returns journals in JournalDate order. Returns an empty list when there are none or when
        /// the query fails.
        /// </summary>
        public static List<SupplierJournal> GetSupplierJournals(string _SupplierNumber)
        {
            List<SupplierJournal> JournalList = new List<SupplierJournal>();

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    JournalList = dc.SupplierJournals.Where(x => x.Supplier == _SupplierNumber ).OrderBy(x => x.JournalDate).ToList();
                }
            }
            catch (Exception e)
            { }

            return JournalList;
        }

        /// <summary>
        /// Adds one payable. The double amounts are converted to decimal for storage. A value that
        /// cannot be converted, such as NaN or one outside the decimal range, throws inside the
        /// try, so nothing is inserted and the caller is not told.
        /// </summary>
        public static void InsertAccPayable(string SupplierNumber, string PONumber, DateTime PODate, string GRVNumber, DateTime GRVDate,
                                            string SupInvNo, DateTime SupInvDate, double SupInvExl, double SupInvVAT, double SupInvTotal,
                                            DateTime InvDueDate, DateTime DiscountDate, DateTime DatePaid, string PaymentRef, Boolean Cheque,
                                            Boolean EFT, Boolean Cash, double AmountPaid, decimal Balance, Boolean PaidInFull, 
                                            decimal OtherDebit, decimal OtherCredit, bool IsInternational, double IntTotal, double ExchRate,
                                            double IntAmountPaid, double IntBalance, bool IsImportCost )
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    AccountsPayable oAccP = new AccountsPayable();
                    oAccP.SupplierNumber = SupplierNumber;
                    oAccP.PONumber = PONumber;
                    oAccP.PODate = PODate;
                    oAccP.GRVNumber = GRVNumber;
                    oAccP.GRVDate = GRVDate;
                    oAccP.SupInvNo = SupInvNo;
                    oAccP.SupInvDate = SupInvDate;
                    oAccP.SupInvExl = Convert.ToDecimal(SupInvExl);
                    oAccP.SupInvVAT = Convert.ToDecimal(SupInvVAT);
                    oAccP.SupInvTotal = Convert.ToDecimal(SupInvTotal);
                    oAccP.InvDueDate = InvDueDate;
                    oAccP.DiscountDueDate = DiscountDate;
                    oAccP.DatePaid = DatePaid;
                    oAccP.PaymentRef = PaymentRef;
                    oAccP.Cheque = Cheque;
                    oAccP.EFT = EFT;
                    oAccP.Cash = Cash;
                    oAccP.AmountPaid = AmountPaid;
                    oAccP.Balance = Balance;
                    oAccP.PaidInFull = PaidInFull;
                    oAccP.OtherDebit = OtherDebit;
                    oAccP.OtherCredit = OtherCredit;
                    oAccP.IsInternational = IsInternational;
                    oAccP.IntTotal = IntTotal;
                    oAccP.ExchRate = ExchRate;
                    oAccP.IntAmountPaid = IntAmountPaid;
                    oAccP.IntBalance = IntBalance;
                    oAccP.IsImportCost = IsImportCost;

                    dc.AccountsPayables.InsertOnSubmit(oAccP);
                    dc.SubmitChanges();
                }
            }
            catch(Exception e)
            {  }
        }

        /// <summary>
        /// Zeroes the five ageing buckets for every row with this supplier number. Failures are
        /// swallowed, so callers cannot tell whether the reset happened.
        /// </summary>
        public static void ResetSupplierAgeing(string SupplierNumber)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    List<Supplier> oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).ToList();

                    foreach (Supplier s in oSupp)
                    {
                        s.Ageing01 = 0;
                        s.Ageing02 = 0;
                        s.Ageing03 = 0;
                        s.Ageing04 = 0;
                        s.Ageing05 = 0;

                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e)
            { }
        }

        /// <summary>
        /// Rebuilds the five ageing buckets from open payables (PaidInFull false). The reset comes
        /// first, so the "+" updates below add onto zero rather than onto stale totals.
        /// </summary>
        public static void RefreshSupplierAgeing( string SupplierNumber )
        {
            try
            {
                ResetSupplierAgeing( SupplierNumber );

                double SumP01 = 0;
                double SumP02 = 0;
                double SumP03 = 0;
                double SumP04 = 0;
                double SumP05 = 0;

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    List<AccountsPayable> oAccP = dc.AccountsPayables.Where(AccP => AccP.SupplierNumber == SupplierNumber
                                                                              && AccP.PaidInFull == false).ToList();

                    // With no open payables, the buckets are left at the zero set by the reset.
                    if (oAccP.Count > 0)
                    {
                        foreach (AccountsPayable AccP in oAccP)
                        {
                            DateTime SupInvDate = Convert.ToDateTime( AccP.SupInvDate );
                            // The bucket comes from FinancialDLLinq here, while
                            // UpdateSupplierAgeing uses this class's GetSupplierAgeingPeriodDays.
                            int Period = FinancialDLLinq.GetSupplierAgeingPeriodDays(SupplierNumber, SupInvDate);
                            double SupInvTot = Convert.ToDouble(AccP.SupInvTotal);
                            double Paid = Convert.ToDouble(AccP.AmountPaid);
                            double Bal = Convert.ToDouble(AccP.Balance);
                            double OtherDebit = Convert.ToDouble(AccP.OtherDebit);
                            double OtherCredit = Convert.ToDouble(AccP.OtherCredit);

                            // Outstanding amount per invoice. Example: a total of 1000, with 300
                            // paid, 50 other debit and 20 other credit, gives 1000 - 300 - 50 + 20
                            // = 670.
                            double TotalToCalc = SupInvTot - Paid - OtherDebit + OtherCredit;

                            // Only periods 0 to 4 are summed. Any other value drops that invoice
                            // from the totals.
                            switch (Period)
                            {
                                case 0:
                                    SumP01 = (SumP01 + TotalToCalc);
                                    break;
                                case 1:
                                    SumP02 = (SumP02 + TotalToCalc);
                                    break;
                                case 2:
                                    SumP03 = (SumP03 + TotalToCalc);
                                    break;
                                case 3:
                                    SumP04 = (SumP04 + TotalToCalc);
                                    break;
                                case 4:
                                    SumP05 = (SumP05 + TotalToCalc);
                                    break;
                            }
                        }

                        UpdateSupplierAgeingPeriod(SupplierNumber, SumP01, "+", 0);
                        UpdateSupplierAgeingPeriod(SupplierNumber, SumP02, "+", 1);
                        UpdateSupplierAgeingPeriod(SupplierNumber, SumP03, "+", 2);
                        UpdateSupplierAgeingPeriod(SupplierNumber, SumP04, "+", 3);
                        UpdateSupplierAgeingPeriod(SupplierNumber, SumP05, "+", 4);
                    }
                }
            }
            catch (Exception e)
            { }
        }

        /// <summary>
        /// Rebuilds the ageing buckets as at AtDate from journal entries rather than payables.
        /// Positive amounts age into buckets, and negative amounts (payments) are pooled and
        /// applied against the oldest buckets first.
        /// </summary>
        public static void RefreshSupplierAgeingAtDate( string SupplierNumber, DateTime AtDate )
        {
            try
            {
                ResetSupplierAgeing(SupplierNumber);

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The cutoff is the last second of AtDate. This assumes AtDate carries no time
                    // part, so that journals dated anywhere on that day are included.
                    List<SupplierJournal> oSupJournals = dc.SupplierJournals.Where(AccP => AccP.Supplier == SupplierNumber && AccP.InvDate <= ((DateTime)AtDate).AddHours(23).AddMinutes(59).AddSeconds(59)).ToList();
                    List<Customers.CustomerAgeingSub1> oCustAgeingSub1

                    = new List<Customers.CustomerAgeingSub1>();

                    // With no journals up to AtDate, the buckets are left at the zero set by the
                    // reset.
                    if (oSupJournals.Count > 0)
                    {
                        foreach (SupplierJournal SJ in oSupJournals)
                        {
                            Customers.CustomerAgeingSub1 oCustAgeingS1

                                = new Customers.CustomerAgeingSub1();

                            int _age = 0;

                            _age = FinancialDLLinq.GetSupplierAgeingPeriodDaysAtDate(SupplierNumber, Convert.ToDateTime(SJ.InvDate), ((DateTime)AtDate).AddHours(23).AddMinutes(59).AddSeconds(59));
                            // Journal amounts are negated. After this, amounts owed are positive
                            // and payments or credits are negative.
                            double _amount = (double)SJ.Amount * -1;

                            // A positive amount lands in exactly one bucket by age. A negative
                            // amount lands only in AgeingPayments, whatever its age.
                            oCustAgeingS1.AgeingBal120 = (_age == 4 && _amount > 0) ? _amount : 0;
                            oCustAgeingS1.AgeingBal90 = (_age == 3 && _amount > 0) ? _amount : 0;
                            oCustAgeingS1.AgeingBal60 = (_age == 2 && _amount > 0) ? _amount : 0;
                            oCustAgeingS1.AgeingBal30 = (_age == 1 && _amount > 0) ? _amount : 0;
                            oCustAgeingS1.AgeingBalC = (_age == 0 && _amount > 0) ? _amount : 0;
                            oCustAgeingS1.AgeingPayments = (_amount < 0) ? _amount : 0;

                            oCustAgeingSub1.Add(oCustAgeingS1);
                        }

                        Customers.CustomerAgeingSub2 oCustAgeingSub2 = new Customers.CustomerAgeingSub2();

                        oCustAgeingSub2.SumOf120Days = oCustAgeingSub1.Sum(x => x.AgeingBal120);
                        oCustAgeingSub2.SumOf90Days = oCustAgeingSub1.Sum(x => x.AgeingBal90);
                        oCustAgeingSub2.SumOf60Days = oCustAgeingSub1.Sum(x => x.AgeingBal60);
                        oCustAgeingSub2.SumOf30Days = oCustAgeingSub1.Sum(x => x.AgeingBal30);
                        oCustAgeingSub2.SumOfCurrent = oCustAgeingSub1.Sum(x => x.AgeingBalC);
                        oCustAgeingSub2.SumOfPayments = oCustAgeingSub1.Sum(x => x.AgeingPayments);

                        Customers.CustomerAgeing oCustAgeing = new Customers.CustomerAgeing();

                        // Each bucket is the running total from the oldest bucket down to this one
                        // plus payments. It is floored at 0 and capped at the bucket's own sum.
                        // Example: 120-day 100, 90-day 50, current 200, payments -120. That gives
                        // 120-day 0, 90-day 30, 60-day 0, 30-day 0, current 200, for a total of
                        // 230 = 350 - 120.
                        oCustAgeing.S120Days = (((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOfPayments) < 0) ? 0 : Math.Round(oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOfPayments, 2));
                        // The running total exceeds the 90-day sum only when older debt is left
                        // after payments. In that case the full 90-day sum is still owed.
                        oCustAgeing.S90Days = (((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOfPayments) < 0) ? 0 : ((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOfPayments) > oCustAgeingSub2.SumOf90Days ? Math.Round(oCustAgeingSub2.SumOf90Days, 2) : Math.Round(oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOfPayments, 2)));
                        oCustAgeing.S60Days = (((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOfPayments) < 0) ? 0 : ((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOfPayments) > oCustAgeingSub2.SumOf60Days ? Math.Round(oCustAgeingSub2.SumOf60Days, 2) : Math.Round(oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOfPayments, 2)));
                        oCustAgeing.S30Days = (((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOf30Days + oCustAgeingSub2.SumOfPayments) < 0) ? 0 : ((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOf30Days + oCustAgeingSub2.SumOfPayments) > oCustAgeingSub2.SumOf30Days ? Math.Round(oCustAgeingSub2.SumOf30Days, 2) : Math.Round(oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOf30Days + oCustAgeingSub2.SumOfPayments, 2)));
                        // Any credit left after all buckets are cleared shows as 0 everywhere, so
                        // the stored buckets never go negative here.
                        oCustAgeing.SCurrent = ((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOf30Days + oCustAgeingSub2.SumOfCurrent + oCustAgeingSub2.SumOfPayments) < 0) ? 0 : ((oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOf30Days + oCustAgeingSub2.SumOfCurrent + oCustAgeingSub2.SumOfPayments) > oCustAgeingSub2.SumOfCurrent ? Math.Round(oCustAgeingSub2.SumOfCurrent, 2) : Math.Round(oCustAgeingSub2.SumOf120Days + oCustAgeingSub2.SumOf90Days + oCustAgeingSub2.SumOf60Days + oCustAgeingSub2.SumOf30Days + oCustAgeingSub2.SumOfCurrent + oCustAgeingSub2.SumOfPayments, 2));

                        if (oCustAgeing != null)
                        {
                            UpdateSupplierAgeingPeriod(SupplierNumber, oCustAgeing.SCurrent, "+", 0);
                            UpdateSupplierAgeingPeriod(SupplierNumber, oCustAgeing.S30Days, "+", 1);
                            UpdateSupplierAgeingPeriod(SupplierNumber, oCustAgeing.S60Days, "+", 2);
                            UpdateSupplierAgeingPeriod(SupplierNumber, oCustAgeing.S90Days, "+", 3);
                            UpdateSupplierAgeingPeriod(SupplierNumber, oCustAgeing.S120Days, "+", 4);                            
                        }
                    }
                }
            }
            catch (Exception e)
            { }
        }


        /// <summary>
        /// Same as UpdateSupplierAgeingPeriod, except that the bucket is derived from InvDate
        /// through GetSupplierAgeingPeriodDays, so it is always 0 to 4 or 0 on failure.
        /// </summary>
        public static void UpdateSupplierAgeing(string SupplierNumber, double Amount, string AddOrMinus, DateTime InvDate)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    int Period = SupplierLINQ.GetSupplierAgeingPeriodDays(SupplierNumber, InvDate);
                    double CurrBalance = 0;

                    CurrBalance = SupplierLINQ.GetCurrentAgeingPeriodValue(SupplierNumber, Period);

                    Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                    switch (Period)
                    {
                        case 0:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing01 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing01 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 1:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing02 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing02 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 2:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing03 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing03 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 3:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing04 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing04 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 4:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing05 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing05 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception e) { }
        }


        /// <summary>
        /// Sets one ageing bucket (Period 0 to 4) to its stored value plus or minus Amount. Any
        /// other Period, or any AddOrMinus other than "+" or "-", writes nothing.
        /// </summary>
        public static void UpdateSupplierAgeingPeriod(string SupplierNumber, double Amount, string AddOrMinus, int Period)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    double CurrBalance = 0;

                    // The stored value is read in its own context before this context loads the
                    // row. The write is therefore the value read plus Amount, not an increment in
                    // SQL.
                    CurrBalance = GetCurrentAgeingPeriodValue(SupplierNumber, Period);

                    Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                    switch (Period)
                    {
                        case 0:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing01 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing01 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 1:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing02 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing02 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 2:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing03 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing03 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 3:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing04 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing04 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                        case 4:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    oSupp.Ageing05 = CurrBalance + Amount;
                                    dc.SubmitChanges();
                                    break;
                                case "-":
                                    oSupp.Ageing05 = CurrBalance - Amount;
                                    dc.SubmitChanges();
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Returns bucket 0 to 4 (Ageing01 to Ageing05). Returns 0 for any other period, a missing
        /// or duplicated supplier, or a null column.
        /// </summary>
        public static double GetCurrentAgeingPeriodValue(string _SupplierNumber, int AgeingPeriod)
        {
            double Amt = 0;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    switch (AgeingPeriod)
                    {
                        case 0:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing01).Single();
                            break;
                        case 1:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing02).Single();
                            break;
                        case 2:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing03).Single();
                            break;
                        case 3:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing04).Single();
                            break;
                        case 4:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing05).Single();
                            break;
                    }

                }
            }
            catch (Exception e) { }

            return Amt;
        }

        /// <summary>
        /// Returns the ageing bucket from 0 (current) to 4 for an invoice date, measured from now.
        /// Anything older than 4 is clamped to 4. The method returns 0 if any lookup throws.
        /// </summary>
        public static int GetSupplierAgeingPeriodDays(string SupplierNumber, DateTime InvDate)
        {
            int _Return = 0;

            try
            {
                DateTime _InvDate = InvDate;
                PaymentTerms _PayTerms = SupplierLINQ.GetSupplierPaymentTerms(SupplierNumber);
                int Period = 0;

                // Suppliers on INVOICE terms age by whole months between today and the invoice
                // date. Suppliers on STATEMENT terms age from the statement date that the invoice
                // falls on.
                switch (_PayTerms)
                {
                    case PaymentTerms.INVOICE:

                        DateTime Dt1 = DateTime.Now;
                        DateTime Dt2 = _InvDate;

                        Period = General.DateTimeSpan.CompareDates(Dt1, Dt2).Months;

                        break;
                    case PaymentTerms.STATEMENT:

                        int MonthEnd = SupplierLINQ.GetSupplierMonthEnd(SupplierNumber);
                        DateTime Dt3 = SupplierLINQ.GetStatementDate(_InvDate, MonthEnd);
                        DateTime Dt4 = DateTime.Now;
                        DateTime Dt5 = Dt3;

                        // The +1 puts an invoice whose statement date has just passed into bucket
                        // 1. A statement date still in the future is forced back to bucket 0 on
                        // the next line.
                        Period = General.DateTimeSpan.CompareDates(Dt4, Dt5).Months + 1;
                        if (Dt5 > Dt4) { Period = 0; }

                        break;
                }

                if (Period > 4) { _Return = 4; }
                else { _Return = Period; }
            }
            catch (Exception e)
            { }

            return _Return;
        }

        /// <summary>
        /// Posts an amount to the monthly balance and purchase columns chosen by
        /// GetSupplierBalPurchPeriodDays. A negative Amount is treated as a purchase: its absolute
        /// value is added to both the balance and the purchases. A positive Amount only reduces the
        /// balance. Example with a balance of 500 and purchases of 300: Amount -100 gives 600 and
        /// 400, while Amount 40 gives a balance of 460 and leaves purchases unchanged.
        /// </summary>
        public static void UpdateSupplierBalancePurchases(string SupplierNumber, double Amount, DateTime InvDate)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    int Period = SupplierLINQ.GetSupplierBalPurchPeriodDays(SupplierNumber, InvDate);
                    double CurrBalance = 0;

                    // Current values are read through separate contexts before the row is loaded
                    // here. The stored result is therefore the value read plus or minus Amount,
                    // not an increment applied in SQL.
                    CurrBalance = SupplierLINQ.GetCurrentBalancePeriodValue(SupplierNumber, Period);
                    double CurrPurchases = 0;

                    CurrPurchases = SupplierLINQ.GetCurrentPurchasePeriodValue(SupplierNumber, Period);

                    Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                    // A period outside plus or minus 1 to 12, including 0, matches no case, and
                    // nothing is written.
                    switch (Period)
                    {
                        // The supplier row must exist. oSupp comes from FirstOrDefault, and any
                        // failure is swallowed by the outer catch.
                        case -1:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast01 = CurrBalance + (Amount * -1); oSupp.SalesLast01 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast01 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -2:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast02 = CurrBalance + (Amount * -1); oSupp.SalesLast02 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast02 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -3:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast03 = CurrBalance + (Amount * -1); oSupp.SalesLast03 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast03 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -4:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast04 = CurrBalance + (Amount * -1); oSupp.SalesLast04 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast04 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -5:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast05 = CurrBalance + (Amount * -1); oSupp.SalesLast05 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast05 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -6:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast06 = CurrBalance + (Amount * -1); oSupp.SalesLast06 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast06 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -7:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast07 = CurrBalance + (Amount * -1); oSupp.SalesLast07 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast07 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -8:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast08 = CurrBalance + (Amount * -1); oSupp.SalesLast08 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast08 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -9:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast09 = CurrBalance + (Amount * -1); oSupp.SalesLast09 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast09 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -10:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast10 = CurrBalance + (Amount * -1); oSupp.SalesLast10 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast10 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -11:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast11 = CurrBalance + (Amount * -1); oSupp.SalesLast11 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast11 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case -12:
                            if (Amount < 0)
                            {
                                oSupp.BalanceLast12 = CurrBalance + (Amount * -1); oSupp.SalesLast12 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceLast12 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 1:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis01 = CurrBalance + (Amount * -1); oSupp.SalesThis01 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis01 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 2:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis02 = CurrBalance + (Amount * -1); oSupp.SalesThis02 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis02 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 3:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis03 = CurrBalance + (Amount * -1); oSupp.SalesThis03 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis03 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 4:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis04 = CurrBalance + (Amount * -1); oSupp.SalesThis04 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis04 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 5:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis05 = CurrBalance + (Amount * -1); oSupp.SalesThis05 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis05 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 6:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis06 = CurrBalance + (Amount * -1); oSupp.SalesThis06 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis06 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 7:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis07 = CurrBalance + (Amount * -1); oSupp.SalesThis07 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis07 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 8:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis08 = CurrBalance + (Amount * -1); oSupp.SalesThis08 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis08 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 9:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis09 = CurrBalance + (Amount * -1); oSupp.SalesThis09 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis09 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 10:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis10 = CurrBalance + (Amount * -1); oSupp.SalesThis10 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis10 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 11:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis11 = CurrBalance + (Amount * -1); oSupp.SalesThis11 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis11 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        case 12:
                            if (Amount < 0)
                            {
                                oSupp.BalanceThis12 = CurrBalance + (Amount * -1); oSupp.SalesThis12 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                oSupp.BalanceThis12 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                    }
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Reads the BalanceLast/BalanceThis column for a period index from
        /// GetSupplierBalPurchPeriodDays. Returns 0 for an unknown index, a missing supplier,
        /// duplicate supplier numbers (Single throws), or a null column.
        /// </summary>
        public static double GetCurrentBalancePeriodValue(string _SupplierNumber, int Period)
        {
            double Amt = 0;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    switch (Period)
                    {
                        case -1:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast01).Single();
                            break;
                        case -2:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast02).Single();
                            break;
                        case -3:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast03).Single();
                            break;
                        case -4:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast04).Single();
                            break;
                        case -5:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast05).Single();
                            break;
                        case -6:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast06).Single();
                            break;
                        case -7:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast07).Single();
                            break;
                        case -8:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast08).Single();
                            break;
                        case -9:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast09).Single();
                            break;
                        case -10:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast10).Single();
                            break;
                        case -11:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast11).Single();
                            break;
                        case -12:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceLast12).Single();
                            break;
                        case 1:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis01).Single();
                            break;
                        case 2:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis02).Single();
                            break;
                        case 3:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis03).Single();
                            break;
                        case 4:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis04).Single();
                            break;
                        case 5:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis05).Single();
                            break;
                        case 6:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis06).Single();
                            break;
                        case 7:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis07).Single();
                            break;
                        case 8:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis08).Single();
                            break;
                        case 9:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis09).Single();
                            break;
                        case 10:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis10).Single();
                            break;
                        case 11:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis11).Single();
                            break;
                        case 12:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.BalanceThis12).Single();
                            break;
                    }
                }
            }
            catch (Exception e) { }

            return Amt;
        }

        /// <summary>
        /// Same index mapping as GetCurrentBalancePeriodValue, but over the SalesLast/SalesThis
        /// columns, which hold purchases. Returns 0 on any failure.
        /// </summary>
        public static double GetCurrentPurchasePeriodValue(string _SupplierNumber, int Period)
        {
            double Amt = 0;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    switch (Period)
                    {
                        case -1:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast01).Single();
                            break;
                        case -2:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast02).Single();
                            break;
                        case -3:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast03).Single();
                            break;
                        case -4:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast04).Single();
                            break;
                        case -5:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast05).Single();
                            break;
                        case -6:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast06).Single();
                            break;
                        case -7:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast07).Single();
                            break;
                        case -8:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast08).Single();
                            break;
                        case -9:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast09).Single();
                            break;
                        case -10:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast10).Single();
                            break;
                        case -11:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast11).Single();
                            break;
                        case -12:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast12).Single();
                            break;
                        case 1:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis01).Single();
                            break;
                        case 2:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis02).Single();
                            break;
                        case 3:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis03).Single();
                            break;
                        case 4:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis04).Single();
                            break;
                        case 5:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis05).Single();
                            break;
                        case 6:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis06).Single();
                            break;
                        case 7:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis07).Single();
                            break;
                        case 8:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis08).Single();
                            break;
                        case 9:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis09).Single();
                            break;
                        case 10:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis10).Single();
                            break;
                        case 11:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis11).Single();
                            break;
                        case 12:
                            Amt = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis12).Single();
                            break;
                    }
                }
            }
            catch (Exception e) { }

            return Amt;
        }

        /// <summary>
        /// Returns the stats column index for an invoice date. Values 1 to 12 select the
        /// BalanceThis/SalesThis columns, and -1 to -12 select the BalanceLast/SalesLast columns.
        /// The default of 1 is returned when any lookup throws.
        /// </summary>
        public static int GetSupplierBalPurchPeriodDays(string SupplierNumber, DateTime InvDate)
        {
            int _Return = 1;

            try
            {
                DateTime _InvDate = InvDate;
                int MonthEnd = SupplierLINQ.GetSupplierMonthEnd(SupplierNumber);
                DateTime Dt3 = SupplierLINQ.GetStatementDate(_InvDate, MonthEnd);
                DateTime FirstM1 = FinancialDLLinq.GetFirstFinancialPeriodThis();
                DateTime Dt4 = DateTime.Now;
                DateTime Dt5 = Dt3;
                // This is the statement date of the first financial period. Months below counts
                // whole months from it to now, and that count places older invoices in last year's
                // columns.
                DateTime Dt1 = Convert.ToDateTime(SupplierLINQ.GetStatementDate(FirstM1, MonthEnd));

                General.DateTimeSpan db = General.DateTimeSpan.CompareDates(Dt4, Dt1);
                int Months = db.Months;
                int Days = db.Days;

                General.DateTimeSpan da = General.DateTimeSpan.CompareDates(Dt4, Dt5);
                int YearsCom = da.Years;
                // Years are folded into months so that an invoice statement more than a year old
                // gives 12 or more here.
                int MonthsCom = da.Months + (YearsCom * 12);
                int DaysCom = da.Days;

                // An invoice after the start of the financial year goes to this year's column. Its
                // statement date 0 months back gives column 1, and 3 months back gives column 4.
                if (_InvDate > FirstM1) { _Return = MonthsCom + 1; }
                else
                {
                    if (MonthsCom <= 11)
                    {
                        // This simplifies to MonthsCom - Months - 12. Example: now is 2 months
                        // past the first period's statement, and the invoice statement is 5 months
                        // back. That gives 5 - 2 - 12 = -9, so the invoice goes to
                        // BalanceLast09/SalesLast09.
                        _Return = ((12 - (MonthsCom + 1 - (Months + 1))) * -1);
                    }
                    else
                    {
                        // Invoice statements 12 or more months back are all collected in column
                        // -1.
                        _Return = -1;
                    }
                }
            }
            catch (Exception e)
            { }

            return _Return;
        }

        /// <summary>
        /// Zeroes all balance and purchase columns for this year and last, including the thirteenth
        /// columns that the period index never selects. The supplier must exist, and exceptions are
        /// not caught.
        /// </summary>
        public static void ResetStats(string _SuppNumber)
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == _SuppNumber).FirstOrDefault();
                oSupp.BalanceLast01 = 0;
                oSupp.BalanceLast02 = 0;
                oSupp.BalanceLast03 = 0;
                oSupp.BalanceLast04 = 0;
                oSupp.BalanceLast05 = 0;
                oSupp.BalanceLast06 = 0;
                oSupp.BalanceLast07 = 0;
                oSupp.BalanceLast08 = 0;
                oSupp.BalanceLast09 = 0;
                oSupp.BalanceLast10 = 0;
                oSupp.BalanceLast11 = 0;
                oSupp.BalanceLast12 = 0;
                oSupp.BalanceLast13 = 0;
                oSupp.BalanceThis01 = 0;
                oSupp.BalanceThis02 = 0;
                oSupp.BalanceThis03 = 0;
                oSupp.BalanceThis04 = 0;
                oSupp.BalanceThis05 = 0;
                oSupp.BalanceThis06 = 0;
                oSupp.BalanceThis07 = 0;
                oSupp.BalanceThis08 = 0;
                oSupp.BalanceThis09 = 0;
                oSupp.BalanceThis10 = 0;
                oSupp.BalanceThis11 = 0;
                oSupp.BalanceThis12 = 0;
                oSupp.BalanceThis13 = 0;
                oSupp.SalesLast01 = 0;
                oSupp.SalesLast02 = 0;
                oSupp.SalesLast03 = 0;
                oSupp.SalesLast04 = 0;
                oSupp.SalesLast05 = 0;
                oSupp.SalesLast06 = 0;
                oSupp.SalesLast07 = 0;
                oSupp.SalesLast08 = 0;
                oSupp.SalesLast09 = 0;
                oSupp.SalesLast10 = 0;
                oSupp.SalesLast11 = 0;
                oSupp.SalesLast12 = 0;
                oSupp.SalesLast13 = 0;
                oSupp.SalesThis01 = 0;
                oSupp.SalesThis02 = 0;
                oSupp.SalesThis03 = 0;
                oSupp.SalesThis04 = 0;
                oSupp.SalesThis05 = 0;
                oSupp.SalesThis06 = 0;
                oSupp.SalesThis07 = 0;
                oSupp.SalesThis08 = 0;
                oSupp.SalesThis09 = 0;
                oSupp.SalesThis10 = 0;
                oSupp.SalesThis11 = 0;
                oSupp.SalesThis12 = 0;
                oSupp.SalesThis13 = 0;
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// Returns 12 rows per matching supplier row, with Period "1" to "12". The thirteenth
        /// columns are not reported. A null column makes the cast throw, and the list built so far
        /// is returned.
        /// </summary>
        public static List<SuppFinancials> GetSuppFinStats(string SuppNumber)
        {
            List<SuppFinancials> Lst = new List<SuppFinancials>();

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    List<Supplier> oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SuppNumber).ToList();

                    foreach (Supplier s in oSupp)
                    {
                        for (int x = 0; x < 12; x++)
                        {
                            SuppFinancials Sf = new SuppFinancials();
                            Sf.Period = (x + 1).ToString();
                            switch (x)
                            {
                                case 0:
                                    Sf.SalesLast = (double)s.SalesLast01;
                                    Sf.SalesThis = (double)s.SalesThis01;
                                    Sf.BalanceLast = (double)s.BalanceLast01;
                                    Sf.BalanceThis = (double)s.BalanceThis01;
                                    // CurrentBalance comes from the CurrBalanceThis columns, which
                                    // are not written anywhere in this class.
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis01;
                                    break;
                                case 1:
                                    Sf.SalesLast = (double)s.SalesLast02;
                                    Sf.SalesThis = (double)s.SalesThis02;
                                    Sf.BalanceLast = (double)s.BalanceLast02;
                                    Sf.BalanceThis = (double)s.BalanceThis02;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis02;
                                    break;
                                case 2:
                                    Sf.SalesLast = (double)s.SalesLast03;
                                    Sf.SalesThis = (double)s.SalesThis03;
                                    Sf.BalanceLast = (double)s.BalanceLast03;
                                    Sf.BalanceThis = (double)s.BalanceThis03;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis03;
                                    break;
                                case 3:
                                    Sf.SalesLast = (double)s.SalesLast04;
                                    Sf.SalesThis = (double)s.SalesThis04;
                                    Sf.BalanceLast = (double)s.BalanceLast04;
                                    Sf.BalanceThis = (double)s.BalanceThis04;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis04;
                                    break;
                                case 4:
                                    Sf.SalesLast = (double)s.SalesLast05;
                                    Sf.SalesThis = (double)s.SalesThis05;
                                    Sf.BalanceLast = (double)s.BalanceLast05;
                                    Sf.BalanceThis = (double)s.BalanceThis05;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis05;
                                    break;
                                case 5:
                                    Sf.SalesLast = (double)s.SalesLast06;
                                    Sf.SalesThis = (double)s.SalesThis06;
                                    Sf.BalanceLast = (double)s.BalanceLast06;
                                    Sf.BalanceThis = (double)s.BalanceThis06;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis06;
                                    break;
                                case 6:
                                    Sf.SalesLast = (double)s.SalesLast07;
                                    Sf.SalesThis = (double)s.SalesThis07;
                                    Sf.BalanceLast = (double)s.BalanceLast07;
                                    Sf.BalanceThis = (double)s.BalanceThis07;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis07;
                                    break;
                                case 7:
                                    Sf.SalesLast = (double)s.SalesLast08;
                                    Sf.SalesThis = (double)s.SalesThis08;
                                    Sf.BalanceLast = (double)s.BalanceLast08;
                                    Sf.BalanceThis = (double)s.BalanceThis08;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis08;
                                    break;
                                case 8:
                                    Sf.SalesLast = (double)s.SalesLast09;
                                    Sf.SalesThis = (double)s.SalesThis09;
                                    Sf.BalanceLast = (double)s.BalanceLast09;
                                    Sf.BalanceThis = (double)s.BalanceThis09;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis09;
                                    break;
                                case 9:
                                    Sf.SalesLast = (double)s.SalesLast10;
                                    Sf.SalesThis = (double)s.SalesThis10;
                                    Sf.BalanceLast = (double)s.BalanceLast10;
                                    Sf.BalanceThis = (double)s.BalanceThis10;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis10;
                                    break;
                                case 10:
                                    Sf.SalesLast = (double)s.SalesLast11;
                                    Sf.SalesThis = (double)s.SalesThis11;
                                    Sf.BalanceLast = (double)s.BalanceLast11;
                                    Sf.BalanceThis = (double)s.BalanceThis11;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis11;
                                    break;
                                case 11:
                                    Sf.SalesLast = (double)s.SalesLast12;
                                    Sf.SalesThis = (double)s.SalesThis12;
                                    Sf.BalanceLast = (double)s.BalanceLast12;
                                    Sf.BalanceThis = (double)s.BalanceThis12;
                                    Sf.CurrentBalance = (double)s.CurrBalanceThis12;
                                    break;
                            }

                            Lst.Add(Sf);
                        }
                    }
                }
            }
            catch (Exception e)
            { }

            return Lst;
        }

        /// <summary>
        /// Returns the invoice date of the first payable with this supplier and invoice number.
        /// Returns now if the query throws.
        /// </summary>
        public static DateTime GetCurrentSupInvDate(string _SupplierNumber, string _InvoiceNumber)
        {
            DateTime DtTime = DateTime.Now;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    DtTime = dc.AccountsPayables.Where(supp => supp.SupplierNumber == _SupplierNumber && supp.SupInvNo == _InvoiceNumber).Select(supp => (DateTime)supp.SupInvDate).FirstOrDefault();
                }
            }
            catch (Exception e) { }

            return DtTime;
        }

        /// <summary>
        /// Changes the date on every payable matching the supplier and invoice number, not only the
        /// first.
        /// </summary>
        public static void UpdateAccPayableSuppInvDate( string _SupplierNumber, string _InvoiceNumber, DateTime NewDate )
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    List<AccountsPayable> oAccP = dc.AccountsPayables.Where(x => x.SupplierNumber == _SupplierNumber && x.SupInvNo == _InvoiceNumber).ToList();

                    foreach (AccountsPayable Acc in oAccP)
                    {
                        Acc.SupInvDate = NewDate;

                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Only journal entries described exactly as "Invoice" are re-dated. Payments and other
        /// entries for the same invoice keep their dates.
        /// </summary>
        public static void UpdateSuppJournalSuppInvDate( string _SupplierNumber, string _InvoiceNumber, DateTime NewDate )
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    List<SupplierJournal> oSuppJ = dc.SupplierJournals.Where(x => x.Supplier == _SupplierNumber && x.RefInv == _InvoiceNumber && x.JournalDesc == "Invoice").ToList();

                    foreach (SupplierJournal Sup in oSuppJ)
                    {
                        Sup.InvDate = NewDate;

                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Returns the supplier's statement day. The value 25 is used when the supplier is missing,
        /// is duplicated, or has a null MonthEnd.
        /// </summary>
        public static int GetSupplierMonthEnd(string _SupplierNumber)
        {
            int _MonthEnd = 25;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    _MonthEnd = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (int)supp.MonthEnd).Single();
                }
            }
            catch (Exception e) { }

            return _MonthEnd;
        }

        public enum PaymentTerms { INVOICE, STATEMENT };

        /// <summary>
        /// Returns STATEMENT only when the stored value is exactly "STATEMENT". Any other value,
        /// including null or a different case, gives INVOICE. If the query throws, the default
        /// STATEMENT is kept.
        /// </summary>
        public static PaymentTerms GetSupplierPaymentTerms(string _SupplierNumber)
        {
            PaymentTerms PayTrms = PaymentTerms.STATEMENT;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    //Get PaymentTerms
                    string _PayTrms = "STATEMENT";
                    _PayTrms = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (string)supp.PaymentTerms2).FirstOrDefault();

                    if (_PayTrms == "STATEMENT") { PayTrms = PaymentTerms.STATEMENT; }
                    else { PayTrms = PaymentTerms.INVOICE; }
                }
            }
            catch (Exception e) { }

            return PayTrms;
        }

        /// <summary>
        /// Maps a date to the statement date that covers it, where STDay is the supplier's
        /// statement day of the month. A day on or after STDay rolls into the next month's
        /// statement. Otherwise the statement falls in the same month. If STDay is past the end of
        /// the target month, it is clamped to that month's last day. Example with STDay 25: 28 Jan
        /// gives 25 Feb, and 10 Jan gives 25 Jan. Example with STDay 31 in a non-leap year: 10 Feb
        /// gives 28 Feb.
        /// </summary>
        public static DateTime GetStatementDate(DateTime DateIn, int STDay)
        {
            DateTime _DateIn = DateIn;
            int InvDay = DateIn.Day;

            if (InvDay >= STDay)
            {
                // AddMonths already clamps the day, so 31 Jan plus one month becomes 28 or 29 Feb.
                // The new DateTime below is still built from STDay, which is why STDay is clamped
                // to that month's length first.
                _DateIn = _DateIn.AddMonths(1);
                DateTime Tlm = General.GetTheLastDayOfMonth(_DateIn);
                int Llm = Tlm.Day;
                // Without this clamp, new DateTime would throw for a day such as 31 in a 30-day
                // month.
                if (STDay > Llm) { STDay = Llm; }

                _DateIn = new DateTime(_DateIn.Year, _DateIn.Month, STDay); ;
            }
            else
            {
                DateTime Tlm = General.GetTheLastDayOfMonth(_DateIn);
                int Llm = Tlm.Day;
                if (STDay > Llm) { STDay = Llm; }

                _DateIn = new DateTime(_DateIn.Year, _DateIn.Month, STDay);
            }

            return _DateIn;
        }

        /// <summary>
        /// Lists suppliers not marked deleted that match the international flag. Names are
        /// upper-cased before sorting, so the order ignores the case of the stored names.
        /// </summary>
        public static List<SuppNameList> GetSupplierList( bool IsInternational )
        {
            using(MelvinixDataContext dc = new MelvinixDataContext())
            {
                List<SuppNameList> SupLst = new List<SuppNameList>();
                SupLst = dc.Suppliers.Where(Supp => Supp.Deleted == false && Supp.IsInternational == IsInternational).Select(Supp => new SuppNameList
                                                    { Name = Supp.SupplierName.ToUpper(), SupplierNumber = Supp.SupplierNumber }).OrderBy(x => x.Name).ToList();
                return SupLst;
            }
        }

        public static List<SuppNameList> GetSupplierListALL()
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                List<SuppNameList> SupLst = new List<SuppNameList>();
                SupLst = dc.Suppliers.Where(Supp => Supp.Deleted == false ).Select(Supp => new SuppNameList
                                                    { Name = Supp.SupplierName.ToUpper(), SupplierNumber = Supp.SupplierNumber }).OrderBy(x => x.Name).ToList();
                return SupLst;
            }
        }

        /// <summary>
        /// Only local suppliers whose NonStockSupplier flag is false are listed.
        /// </summary>
        public static List<SuppNameList> GetSupplierListNonStock()
        {
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                List<SuppNameList> SupLst = new List<SuppNameList>();
                SupLst = dc.Suppliers.Where(Supp => Supp.Deleted == false && Supp.IsInternational == false && Supp.NonStockSupplier == false).Select(Supp => new SuppNameList
                { Name = Supp.SupplierName.ToUpper(), SupplierNumber = Supp.SupplierNumber }).OrderBy(x => x.Name).ToList();
                return SupLst;
            }
        }

        /// <summary>
        /// Sums journal amounts dated up to and including ToDate, time of day included. Returns 0
        /// if the query fails.
        /// </summary>
        public static double GetSupplierBalanceBFByDate(string SupplierNumber, DateTime ToDate)
        {
            double _Value = 0;

            try
            {
                DateTime CalcDate = ToDate;

                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    _Value = dc.SupplierJournals.Where(J => J.InvDate <= CalcDate && J.Supplier == SupplierNumber).Select(J => (double)J.Amount).Sum();
                }
            }
            catch (Exception e) { }

            return _Value;
        }

        /// <summary>
        /// Returns outstanding orders oldest first. Exceptions are not caught.
        /// </summary>
        public static List<OutstandingOrder> GetSupplierOutstandingOrders(string SupplierNumber)
        {
            List<OutstandingOrder> OustOrderLst = new List<OutstandingOrder>();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                OustOrderLst = dc.OutstandingOrders.Where(x => x.SupplierNumber == SupplierNumber).OrderBy(x => x.OrderDate).ToList();
            }

            return OustOrderLst;
        }

        /// <summary>
        /// Makes this supplier the inventory supplier for every part delivered by it on or after
        /// DateFrom. One update runs per delivery row, so a part delivered several times is updated
        /// once per delivery. All failures are swallowed.
        /// </summary>
        public static void UpdateInventorySupplierItems(string SupplierNumber, DateTime DateFrom)
        {
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    List<SupplierItemsSupplied> suppItems = new List<SupplierItemsSupplied>();

                    suppItems = dc.SupplierItemsSupplieds.Where(x => x.SupplierNumber == SupplierNumber && x.DeliveryDate >= DateFrom).ToList();

                    foreach( SupplierItemsSupplied si in suppItems)
                    {
                        dc.ExecuteCommand("UPDATE Inventory set supplier  = {0} WHERE PartNumber  = {1}", SupplierNumber ?? "", si.PartNumber ?? "");
                    }
                }                
            }
            catch (Exception e)
            { }
        }

    }

}
