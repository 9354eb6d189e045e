/*
 * Reads supplier rows and header details, keeps related document tables in step with a supplier's
 * name and address, records supplier journals, and rebuilds the supplier ageing buckets as at a
 * chosen date. Every method opens its own MelvinixDataContext and disposes it before returning, so
 * the only state shared between calls is the database itself. Both header lookups write a default
 * currency of "R" back to the supplier row when it has none. The ageing refresh resets the
 * supplier's ageing through FinancialDLLinq, works out five bucket totals from the supplier's
 * journals, and adds each total back through FinancialDLLinq. GetSuppID and
 * UpdateInventorySupplierItems catch and discard every exception; GetSuppID returns 0 instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace EldaRia
{
    public static partial class SupplierLINQ
    {
       public enum PaymentTerms { INVOICE, STATEMENT };

        #region GetSupplier
        /// <summary>
        /// Returns the first Suppliers row whose SupplierNumber matches, or null when none does;
        /// the empty Supplier created first is always replaced by the query result.
        /// </summary>
        public static Supplier GetSupplier(string SupplierNumber)
        {
            Supplier Exists = new Supplier();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                Exists = (from Supp in context.Suppliers
                          where Supp.SupplierNumber == SupplierNumber
                          select Supp).FirstOrDefault();
            }
            return Exists;
        }

        #endregion

        #region GetSupplierHeaderInfo
        /// <summary>
        /// Flat projection filled by both header lookups; DefaultExpenseAccount is taken from the
        /// SupplierType column and DealerCode from FARLicense, with null columns replaced by fixed
        /// text in the queries.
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
        /// Returns null when no supplier matches; null SupplierType becomes "0000/000", and null
        /// Reference or FARLicense becomes "NA".
        /// </summary>
        public static SupplierHeaderInfo GetSupplierHeaderInfo(string SupplierNumber)
        {
            SupplierHeaderInfo SuppInfo = new SupplierHeaderInfo();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                SuppInfo = (from Supp in context.Suppliers
                            where Supp.SupplierNumber == SupplierNumber
                            select new SupplierHeaderInfo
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
                                DefaultExpenseAccount = (Supp.SupplierType == null ? "0000/000" : Supp.SupplierType),
                                Reference = (Supp.Reference == null ? "NA" : Supp.Reference),
                                DealerCode = (Supp.FARLicense == null ? "NA" : Supp.FARLicense),
                            }).FirstOrDefault();
                // The null check comes first, so an unknown supplier returns null and nothing is
                // written. Otherwise a missing currency is set to "R" in the returned object and
                // saved through UpdateSupplierCurrency, which opens a second context while this
                // one is still open.
                if (SuppInfo != null && SuppInfo.Currency == null)
                {
                    SuppInfo.Currency = "R";
                    SupplierLINQ.UpdateSupplierCurrency(SupplierNumber, SuppInfo.Currency);
                }
            }
            return SuppInfo;
        }

        #endregion

        #region GetSupplierHeaderInfoByID
        /// <summary>
        /// Works like GetSupplierHeaderInfo but matches on the ID column and leaves DealerCode
        /// unset, so it stays null in the result.
        /// </summary>
        public static SupplierHeaderInfo GetSupplierHeaderInfoByID(int ID)
        {
            SupplierHeaderInfo SuppInfo = new SupplierHeaderInfo();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                SuppInfo = (from Supp in context.Suppliers
                            where Supp.ID == ID
                            select new SupplierHeaderInfo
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
                                DefaultExpenseAccount = (Supp.SupplierType == null ? "0000/000" : Supp.SupplierType),
                                Reference = (Supp.Reference == null ? "NA" : Supp.Reference),
                            }).FirstOrDefault();
                // A missing currency gets the same "R" default, saved by ID rather than by
                // supplier number.
                if (SuppInfo != null && SuppInfo.Currency == null)
                {
                    SuppInfo.Currency = "R";
                    UpdateSupplierCurrencyByID(ID, SuppInfo.Currency);
                }
            }
            return SuppInfo;
        }
        #endregion

        #region UpdateSupplierCurrency
        /// <summary>
        /// Loads the first supplier with this number, sets SCurrency and submits. With no matching
        /// row Supp is null and the assignment throws NullReferenceException; the header lookups
        /// only call this after they have found the row.
        /// </summary>
        public static void UpdateSupplierCurrency(string SupplierNumber, string Currency)
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                var Supp = (from x in context.Suppliers
                            where x.SupplierNumber == SupplierNumber
                            select x).FirstOrDefault();
                Supp.SCurrency = Currency;

                context.SubmitChanges();
            }
        }
        #endregion

        #region IsSupplierBranchSupplier
        /// <summary>
        /// FirstOrDefault on a bool yields false when no supplier matches, so an unknown number
        /// reads as not a branch.
        /// </summary>
        public static bool IsSupplierBranchSupplier(string SupplierNumber)
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                return (from x in context.Suppliers
                        where x.SupplierNumber == SupplierNumber
                        select x.IsBranch).FirstOrDefault();
            }
        }
        #endregion

        #region UpdateSupplierCurrencyByID
        public static void UpdateSupplierCurrencyByID(int ID, string Currency)
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                var Supp = (from x in context.Suppliers
                            where x.ID == ID
                            select x).FirstOrDefault();
                Supp.SCurrency = Currency;

                context.SubmitChanges();
            }
        }
        #endregion

        #region GetSuppID
        /// <summary>
        /// Single throws when there is no match or more than one; the catch turns both cases into
        /// 0, so a result of 0 means no single supplier has this number.
        /// </summary>
        public static int GetSuppID(string SupplierNumber)
        {
            int SuppID = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    SuppID = (from x in context.Suppliers
                              where x.SupplierNumber == SupplierNumber
                              select x.ID).Single();
                }
            }
            catch (Exception)
            {

                return SuppID;
            }
            return SuppID;
        }
        #endregion

        #region UpdateSupplierNameAndAddress
        /// <summary>
        /// Copies the supplier's name and address onto existing rows in CCVHeader, GRVHeader,
        /// OrderHeader and ServiceDocket, and the name alone onto ImportCosts. The Suppliers row
        /// itself is not changed here. The {0} to {6} placeholders make ExecuteCommand send the
        /// values as parameters. Each statement runs as soon as it is issued, so when a later one
        /// throws, the tables before it already hold the new values, and the exception is rethrown
        /// to the caller.
        /// </summary>
        public static void UpdateSupplierNameAndAddress(string SuppNumber, string SuppName, string Add1, string Add2,
                                                        string Add3, string Add4, string AddCode)
        {
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // CCVHeader keeps its address in columns prefixed with S, unlike the other
                    // tables.
                    context.ExecuteCommand("UPDATE CCVHeader SET SupplierName = {0}, SAddress1 = {1}, SAddress2 = {2}, SAddress3 = {3}, SAddress4 = {4}, SAddressCode = {5} WHERE SupplierNumber = {6}",
                        SuppName, Add1, Add2, Add3, Add4, AddCode, SuppNumber);
                }

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    context.ExecuteCommand("UPDATE GRVHeader SET SupplierName = {0}, Address1 = {1}, Address2 = {2}, Address3 = {3}, Address4 = {4}, AddressCode = {5} WHERE SupplierNumber = {6}",
                        SuppName, Add1, Add2, Add3, Add4, AddCode, SuppNumber);
                }

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    context.ExecuteCommand("UPDATE OrderHeader SET SupplierName = {0}, Address1 = {1}, Address2 = {2}, Address3 = {3}, Address4 = {4}, AddressCode = {5} WHERE SupplierNumber = {6}",
                        SuppName, Add1, Add2, Add3, Add4, AddCode, SuppNumber);
                }

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    context.ExecuteCommand("UPDATE ServiceDocket SET SupplierName = {0}, Address1 = {1}, Address2 = {2}, Address3 = {3}, Address4 = {4}, AddressCode = {5} WHERE SupplierNumber = {6}",
                        SuppName, Add1, Add2, Add3, Add4, AddCode, SuppNumber);
                }

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    context.ExecuteCommand("UPDATE ImportCosts SET SupplierName = {0} WHERE SupplierNumber = {1}", SuppName, SuppNumber);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        #endregion

        #region InsertSupplierJournal
        /// <summary>
        /// JournalDate is stamped with the current time, while InvDate comes from the caller; the
        /// ageing and balance queries in this class select journals by InvDate. In
        /// RefreshSupplierAgeingAtDate a negative Amount becomes a balance owed and a positive
        /// Amount becomes a payment. Any exception is passed on to the caller, so a failed insert
        /// is not mistaken for a recorded one.
        /// </summary>
        public static void InsertSupplierJournal(string SupplierNumber, string JournalDesc, string Reference, double Amount,
                                                    string RefInv, DateTime InvDate, bool PaidInFull, string Reason,
                                                    string Journaltype, double AccBalance)
        {
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    SupplierJournal J = new SupplierJournal();
                    J.Supplier = SupplierNumber;
                    J.JournalDate = DateTime.Now;
                    J.JournalDesc = JournalDesc;
                    J.Reference = Reference;
                    J.Amount = Amount;
                    J.RefInv = RefInv;
                    J.InvDate = InvDate;
                    J.PaidInFull = PaidInFull;
                    J.Reason = Reason;
                    J.JournalType = Journaltype;
                    J.AccBalance = AccBalance;
                    J.ByUser = AppSession.UserName ?? "";

                    context.SupplierJournals.InsertOnSubmit(J);
                    context.SubmitChanges();

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        //Reset and Refresh Supplier Ageing 
        #region ResetSupplierAgeing
        public static void ResetSupplierAgeing(string SupplierNumber)
        {
            // RefreshSupplierAgeingAtDate calls this before adding its five bucket amounts with
            // "+".
            FinancialDLLinq.ResetSupplierAgeing(SupplierNumber);
        }
        #endregion

        #region RefreshSupplierAgeing
        public static void RefreshSupplierAgeing(string SupplierNumber)
        {
            FinancialDLLinq.RefreshSupplierAgeing(SupplierNumber);
        }
        #endregion

        #region RefreshSupplierAgeingAtDate
        /// <summary>
        /// Rebuilds the supplier's ageing from the journals whose InvDate falls on or before the
        /// end of AtDate. Steps: reset, bucket each journal, total the buckets, apply payments
        /// oldest first, then add the five results back.
        /// </summary>
        public static void RefreshSupplierAgeingAtDate(string SupplierNumber, DateTime AtDate)
        {
            // Any exception, including one raised after the reset, is passed on to the caller,
            // so a rebuild that did not finish is not reported as a success.
            try
            {
                ResetSupplierAgeing(SupplierNumber);

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // Adding 23:59:59 to AtDate means that, when AtDate is at midnight, journals
                    // dated any time on that day are included.
                    var AccSupp = (from AccP in context.SupplierJournals
                                   where AccP.Supplier == SupplierNumber && AccP.InvDate <= AtDate.AddHours(23).AddMinutes(59).AddSeconds(59)
                                   select AccP).ToList();

                    var AccountsClosing = new List<Customers.CustomerAgeingSub1>();

                    // With no journals up to the date, nothing is added after the reset.
                    if (AccSupp.Count > 0)//If journal entries exist to refresh ageing analysis
                    {
                        foreach (var AccountSupp in AccSupp)
                        {
                            var AccSupplier = new Customers.CustomerAgeingSub1();

                            // Select the age period from the supplier number, transaction date and payment terms
                            int ApplyAge = 0;
                            DateTime TransDate = Convert.ToDateTime(AccountSupp.InvDate);
                            // ApplyAge is the period index from FinancialDLLinq, measured from the
                            // journal's InvDate to the end of AtDate. The assignments below use 0
                            // for current and 1 to 4 for the 30, 60, 90 and 120 day buckets.
                            ApplyAge = FinancialDLLinq.GetSupplierAgeingPeriodDaysAtDate(SupplierNumber, TransDate, AtDate.AddHours(23).AddMinutes(59).AddSeconds(59));
                            //Get Supplier Ageing
                            double DaysAmt = (double)AccountSupp.Amount * -1;
                            // The amount is negated first, so a negative journal Amount becomes a
                            // positive DaysAmt and lands in exactly one bucket. A positive DaysAmt
                            // with an ApplyAge outside 0 to 4 lands in no bucket, and a zero
                            // amount goes nowhere.
                            AccSupplier.AgeingBal120 = (ApplyAge == 4 && DaysAmt > 0) ? DaysAmt : 0;
                            AccSupplier.AgeingBal90 = (ApplyAge == 3 && DaysAmt > 0) ? DaysAmt : 0;
                            AccSupplier.AgeingBal60 = (ApplyAge == 2 && DaysAmt > 0) ? DaysAmt : 0;
                            AccSupplier.AgeingBal30 = (ApplyAge == 1 && DaysAmt > 0) ? DaysAmt : 0;
                            AccSupplier.AgeingBalC = (ApplyAge == 0 && DaysAmt > 0) ? DaysAmt : 0;
                            // A positive journal Amount becomes a negative DaysAmt and is kept
                            // apart as a payment, whatever its age.
                            AccSupplier.AgeingPayments = DaysAmt < 0 ? DaysAmt : 0;

                            //store
                            AccountsClosing.Add(AccSupplier);
                        }
                        // Each sum is one bucket's total across all journals; SumOfPayments is
                        // zero or negative.
                        var AccSuppSum = new Customers.CustomerAgeingSub2();
                        AccSuppSum.SumOf120Days = AccountsClosing.Sum(x => x.AgeingBal120);
                        AccSuppSum.SumOf90Days = AccountsClosing.Sum(x => x.AgeingBal90);
                        AccSuppSum.SumOf60Days = AccountsClosing.Sum(x => x.AgeingBal60);
                        AccSuppSum.SumOf30Days = AccountsClosing.Sum(x => x.AgeingBal30);
                        AccSuppSum.SumOfCurrent = AccountsClosing.Sum(x => x.AgeingBalC);
                        AccSuppSum.SumOfPayments = AccountsClosing.Sum(x => x.AgeingPayments);

                        var AgeingBal = new Customers.CustomerAgeing();
                        // Payments are set against the oldest debt first. Each bucket is worked
                        // out from the running total of itself, every older bucket and the
                        // payments. A running total below 0 gives 0, a total above the bucket's
                        // own sum gives the bucket's sum, and anything else gives the running
                        // total, rounded to 2 places. Example: 120 days 100, 90 days 50, 60 and 30
                        // days 0, current 40, payments -120. S120 = 0 because 100-120 < 0. S90 =
                        // 30, the running total 30 being below 50. S60 and S30 = 0, their own
                        // sums. SCurrent = 40, since 70 > 40. The buckets then total 70, which is
                        // 190 - 120.
                        AgeingBal.S120Days = ((AccSuppSum.SumOf120Days + AccSuppSum.SumOfPayments) < 0 ? 0 : Math.Round((AccSuppSum.SumOf120Days + AccSuppSum.SumOfPayments), 2));
                        AgeingBal.S90Days = (((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOfPayments) < 0) ? 0 :
                                                 ((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOfPayments) > AccSuppSum.SumOf90Days ? Math.Round(AccSuppSum.SumOf90Days, 2) : Math.Round((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOfPayments), 2)));
                        AgeingBal.S60Days = (((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOfPayments) < 0) ? 0 :
                                                 ((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOfPayments) > AccSuppSum.SumOf60Days ? Math.Round(AccSuppSum.SumOf60Days, 2) : Math.Round((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOfPayments), 2)));
                        AgeingBal.S30Days = (((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOf30Days + AccSuppSum.SumOfPayments) < 0) ? 0 :
                                                 (((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOf30Days + AccSuppSum.SumOfPayments) > AccSuppSum.SumOf30Days) ? Math.Round(AccSuppSum.SumOf30Days, 2) : Math.Round((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOf30Days + AccSuppSum.SumOfPayments), 2)));
                        AgeingBal.SCurrent = (((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOf30Days + AccSuppSum.SumOfCurrent + AccSuppSum.SumOfPayments) < 0) ? 0 :
                                                 (((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOf30Days + AccSuppSum.SumOfCurrent + AccSuppSum.SumOfPayments) > AccSuppSum.SumOfCurrent) ? Math.Round(AccSuppSum.SumOfCurrent, 2) : Math.Round((AccSuppSum.SumOf120Days + AccSuppSum.SumOf90Days + AccSuppSum.SumOf60Days + AccSuppSum.SumOf30Days + AccSuppSum.SumOfCurrent + AccSuppSum.SumOfPayments), 2)));




                        // The period index passed with each amount matches the ApplyAge numbering,
                        // from 0 for current to 4 for 120 days.
                        if (AgeingBal != null)//Ageing Update
                        {
                            //Update Ageing by Supplier
                            FinancialDLLinq.UpdateSupplierAgeingPeriod(SupplierNumber, AgeingBal.SCurrent, "+", 0);
                            FinancialDLLinq.UpdateSupplierAgeingPeriod(SupplierNumber, AgeingBal.S30Days, "+", 1);
                            FinancialDLLinq.UpdateSupplierAgeingPeriod(SupplierNumber, AgeingBal.S60Days, "+", 2);
                            FinancialDLLinq.UpdateSupplierAgeingPeriod(SupplierNumber, AgeingBal.S90Days, "+", 3);
                            FinancialDLLinq.UpdateSupplierAgeingPeriod(SupplierNumber, AgeingBal.S120Days, "+", 4);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetSupplierListALL
        /// <summary>
        /// Name and number pair used by both supplier list queries.
        /// </summary>
        public class SuppNameList
        {
            public string Name { get; set; }
            public string SupplierNumber { get; set; }
        }

        /// <summary>
        /// Returns every supplier not marked Deleted, with the name upper-cased and the list sorted
        /// by that upper-cased name.
        /// </summary>
        public static List<SuppNameList> GetSupplierListALL()
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                return (from Supp in context.Suppliers
                        where Supp.Deleted == false
                        select new SuppNameList
                        {
                            Name = Supp.SupplierName.ToUpper(),
                            SupplierNumber = Supp.SupplierNumber,
                        }).OrderBy(x => x.Name).ToList();
            }
        }
        #endregion

        #region GetSupplierListNonStock
        /// <summary>
        /// Keeps only suppliers that are not deleted, not international and whose NonStockSupplier
        /// flag is false, projected and sorted like GetSupplierListALL.
        /// </summary>
        public static List<SuppNameList> GetSupplierListNonStock()
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                return (from Supp in context.Suppliers
                        where Supp.Deleted == false && Supp.IsInternational == false && Supp.NonStockSupplier == false
                        select new SuppNameList
                        {
                            Name = Supp.SupplierName.ToUpper(),
                            SupplierNumber = Supp.SupplierNumber,
                        }).OrderBy(x => x.Name).ToList();
            }
        }
        #endregion

        #region GetSupplierBalanceBFByDate
        /// <summary>
        /// Sums Amount over the supplier's journals with InvDate up to ToDate exactly; unlike the
        /// ageing refresh there is no end-of-day extension, so a ToDate at midnight leaves out
        /// later entries on that day. Any exception is passed on to the caller. The amounts are
        /// summed as nullable values, so a supplier with no qualifying journals gets 0.
        /// </summary>
        public static double GetSupplierBalanceBFByDate(string SupplierNumber, DateTime ToDate)
        {
            DateTime CalcDate;

            double BalanceBF = 0;
            try
            {
                CalcDate = ToDate;

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    BalanceBF = (from J in context.SupplierJournals
                                 where J.InvDate <= CalcDate && J.Supplier == SupplierNumber
                                 select (double?)J.Amount).Sum() ?? 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return BalanceBF;
        }
        #endregion

        #region GetSupplierOutstandingOrders
        /// <summary>
        /// Returns the supplier's OutstandingOrders rows, oldest OrderDate first, or an empty list
        /// when there are none.
        /// </summary>
        public static List<OutstandingOrder> GetSupplierOutstandingOrders(string SupplierNumber)
        {
            List<OutstandingOrder> OutstandingOrders = new List<OutstandingOrder>();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {


                OutstandingOrders = (from x in context.OutstandingOrders
                                     where x.SupplierNumber == SupplierNumber
                                     orderby x.OrderDate
                                     select x).ToList();
            }

            return OutstandingOrders;
        }

        #endregion

        #region UpdateInventorySupplierItems
        /// <summary>
        /// For each SupplierItemsSupplied row delivered on or after DateFrom, sets the supplier
        /// column of the matching Inventory part to this supplier. One UPDATE runs per delivery
        /// row, so a part delivered several times is updated several times. Any exception is
        /// discarded, and the updates already run stay in place.
        /// </summary>
        public static void UpdateInventorySupplierItems(string SupplierNumber, DateTime DateFrom)
        {
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    var Items = new List<SupplierItemsSupplied>();

                    Items = (from x in context.SupplierItemsSupplieds
                             where x.SupplierNumber == SupplierNumber && x.DeliveryDate >= DateFrom
                             select x).ToList();

                    foreach (SupplierItemsSupplied Item in Items)
                    {
                        context.ExecuteCommand("UPDATE Inventory set supplier = {0} WHERE PartNumber = {1}", SupplierNumber, Item.PartNumber);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
