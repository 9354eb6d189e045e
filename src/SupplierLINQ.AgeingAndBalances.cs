/*
 * Keeps a supplier's ledger figures in the database through LINQ to SQL: journal and payable rows,
 * five ageing buckets, and twelve monthly balance and purchase columns for this financial year and
 * for last year. The two posting paths work the same way. A period helper turns an invoice date
 * into a column index, using the supplier's payment terms, statement day and GetStatementDate. A
 * getter then reads that column's current value in its own context, and the update method loads
 * the row in another context and writes the read value plus or minus the amount. The methods shown
 * keep no state between calls. The lookup methods swallow exceptions and return a default, while
 * the insert and update methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class SupplierLINQ
    {
        /// <summary>
        /// One row of monthly figures for a supplier, as built by GetSuppFinStats. The Sales values
        /// are the supplier's purchase columns.
        /// </summary>
        public class SuppFinancials
        {
            /// <summary>
            /// Holds the month slot as text, "1" to "12", taken from the loop counter in
            /// GetSuppFinStats rather than from any date.
            /// </summary>
            public string Period { get; set; }
            /// <summary>
            /// Each figure is copied from the Supplier column with the same number, so SalesLast
            /// for Period "3" comes from SalesLast03.
            /// </summary>
            public double SalesLast { get; set; }
            public double BalanceLast { get; set; }
            public double SalesThis { get; set; }
            public double BalanceThis { get; set; }
            public double CurrentBalance { get; set; }
        }

        /// <summary>
        /// Returns journals in JournalDate order. Returns an empty list when there are none or when
        /// the query fails.
        /// </summary>
        public static List<SupplierJournal> GetSupplierJournals(string _SupplierNumber)
        {
            // The list is created before the try, so a failed query hands back this empty instance
            // and callers never receive null.
            List<SupplierJournal> JournalList = new List<SupplierJournal>();

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // ToList runs the query before the context is disposed at the end of the using
                    // block, so the returned list does not depend on the context.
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
        /// try, so nothing is inserted and the exception reaches the caller.
        /// </summary>
        public static void InsertAccPayable(string SupplierNumber, string PONumber, DateTime PODate, string GRVNumber, DateTime GRVDate,
                                            string SupInvNo, DateTime SupInvDate, double SupInvExl, double SupInvVAT, double SupInvTotal,
                                            DateTime InvDueDate, DateTime DiscountDate, DateTime DatePaid, string PaymentRef, Boolean Cheque,
                                            Boolean EFT, Boolean Cash, double AmountPaid, decimal Balance, Boolean PaidInFull, 
                                            decimal OtherDebit, decimal OtherCredit, bool IsInternational, double IntTotal, double ExchRate,
                                            double IntAmountPaid, double IntBalance, bool IsImportCost )
        {
            // The catch only rethrows with a bare throw, which keeps the original stack trace, so
            // the caller sees the same exception as if there were no try.
            try
            {
                // Each call uses a fresh context, so the new row is tracked only here and is not
                // visible to other contexts until SubmitChanges commits it.
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The entity starts detached, and setting its properties issues no SQL;
                    // nothing reaches the database until the row is queued and submitted below.
                    AccountsPayable oAccP = new AccountsPayable();
                    oAccP.SupplierNumber = SupplierNumber;
                    oAccP.PONumber = PONumber;
                    oAccP.PODate = PODate;
                    oAccP.GRVNumber = GRVNumber;
                    oAccP.GRVDate = GRVDate;
                    oAccP.SupInvNo = SupInvNo;
                    oAccP.SupInvDate = SupInvDate;
                    // Convert.ToDecimal on a double keeps at most 15 significant digits, so an
                    // input such as 1234.5678901234567 is stored as 1234.56789012346.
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
                    // AmountPaid and the four international amounts are assigned as doubles
                    // without conversion, and Balance, OtherDebit and OtherCredit arrive as
                    // decimal already; only the three invoice amounts above go through Convert.
                    oAccP.AmountPaid = AmountPaid;
                    oAccP.Balance = Balance;
                    oAccP.PaidInFull = PaidInFull;
                    oAccP.OtherDebit = OtherDebit;
                    oAccP.OtherCredit = OtherCredit;
                    oAccP.IsInternational = IsInternational;
                    // IntTotal, ExchRate, IntAmountPaid and IntBalance are stored exactly as
                    // passed; nothing here derives them from the local amounts or checks them
                    // against those amounts.
                    oAccP.IntTotal = IntTotal;
                    oAccP.ExchRate = ExchRate;
                    oAccP.IntAmountPaid = IntAmountPaid;
                    oAccP.IntBalance = IntBalance;
                    oAccP.IsImportCost = IsImportCost;

                    // InsertOnSubmit only queues the row. The INSERT is sent by SubmitChanges on
                    // the next line, inside the transaction that LINQ to SQL opens when none is
                    // active.
                    dc.AccountsPayables.InsertOnSubmit(oAccP);
                    dc.SubmitChanges();
                }
            }
            catch(Exception e)
            { throw; }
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
                    // Example: for a supplier on INVOICE terms, an invoice two months old gives
                    // Period 2, so the switch below writes Ageing03.
                    int Period = SupplierLINQ.GetSupplierAgeingPeriodDays(SupplierNumber, InvDate);
                    double CurrBalance = 0;

                    // This read runs in its own context and finishes before dc loads the supplier,
                    // so the value written below is built from this read, not from the column
                    // oSupp loaded.
                    CurrBalance = SupplierLINQ.GetCurrentAgeingPeriodValue(SupplierNumber, Period);

                    // If no supplier matches, oSupp is null and the first assignment below throws
                    // a NullReferenceException, which the outer catch rethrows.
                    // GetCurrentAgeingPeriodValue has already returned 0 for that supplier by
                    // then.
                    Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                    // Bucket n is stored in column Ageing0(n+1): 0 maps to Ageing01, and so on up
                    // to 4, which maps to Ageing05.
                    switch (Period)
                    {
                        case 0:
                            // AddOrMinus is matched exactly, so null, " +" or any other string
                            // skips both cases and nothing is submitted.
                            switch (AddOrMinus)
                            {
                                case "+":
                                    // Example: a stored Ageing01 of 100 and an Amount of 30 give
                                    // 130 with "+" and 70 with "-". A negative Amount turns each
                                    // direction around.
                                    oSupp.Ageing01 = CurrBalance + Amount;
                                    // SubmitChanges is called inside each case, so a path that
                                    // assigns nothing also sends nothing to the database.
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
                        // Bucket 4 also receives every invoice older than four periods, because
                        // GetSupplierAgeingPeriodDays clamps its result to 4.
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
            catch (Exception e) { throw; }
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

                    // The row is loaded after the read above. A missing supplier leaves oSupp
                    // null, so the assignment in any matched case throws, and the exception
                    // reaches the caller through the rethrow.
                    Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                    // Period comes straight from the caller, and nothing here derives it from a
                    // date, so the caller alone decides which bucket changes.
                    switch (Period)
                    {
                        case 0:
                            switch (AddOrMinus)
                            {
                                case "+":
                                    // Example: Ageing01 read as 250 and an Amount of 40 with "+"
                                    // store 290. With "-" the same inputs store 210.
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
                        // Period 4 is the highest bucket that both this switch and the getter
                        // handle, so Ageing05 is the last column written.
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
            catch (Exception e) { throw; }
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
                // Each case runs its query at once through Single, so the value is read before the
                // context is disposed.
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The index mapping matches the two ageing update methods: 0 reads Ageing01,
                    // up to 4, which reads Ageing05.
                    switch (AgeingPeriod)
                    {
                        case 0:
                            // The double cast is part of a projection that fetches only this
                            // column. When the column is null, materialising a non-nullable double
                            // throws, and the catch turns that into the 0 result.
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

            // Callers treat this value as the stored balance. After a failed read, a "+" write
            // therefore sets the bucket to Amount alone: for example, a read that fails plus 75
            // stores 75.
            return Amt;
        }

        /// <summary>
        /// Returns the ageing bucket from 0 (current) to 4 for an invoice date, measured from now.
        /// Anything older than 4 is clamped to 4. The method returns 0 if any lookup throws.
        /// </summary>
        public static int GetSupplierAgeingPeriodDays(string SupplierNumber, DateTime InvDate)
        {
            // The initial 0 stays in place when anything in the try throws, so a failed lookup
            // files the invoice as current.
            int _Return = 0;

            try
            {
                DateTime _InvDate = InvDate;
                // GetSupplierPaymentTerms catches its own errors and then returns STATEMENT, so a
                // failed terms lookup sends the invoice down the statement branch instead of into
                // this catch.
                PaymentTerms _PayTerms = SupplierLINQ.GetSupplierPaymentTerms(SupplierNumber);
                // Any PaymentTerms value other than the two handled below leaves Period at 0.
                int Period = 0;

                // Suppliers on INVOICE terms age by whole months between today and the invoice
                // date. Suppliers on STATEMENT terms age from the statement date that the invoice
                // falls on.
                switch (_PayTerms)
                {
                    case PaymentTerms.INVOICE:

                        // DateTime.Now includes the time of day, while InvDate is used as passed.
                        // The months and years are read from the span that
                        // General.DateTimeSpan.CompareDates returns.
                        General.DateTimeSpan SinceInv = General.DateTimeSpan.CompareDates(DateTime.Now, _InvDate);
                        // Example: a span of 1 year and 2 months gives 2 + 12 = 14, which the
                        // clamp below turns into 4. A span of 0 years and 3 months gives 3, which
                        // is stored in Ageing04.
                        Period = SinceInv.Months + (SinceInv.Years * 12);

                        break;
                    case PaymentTerms.STATEMENT:

                        // The statement day falls back to 25 when the supplier's MonthEnd cannot
                        // be read.
                        int MonthEnd = SupplierLINQ.GetSupplierMonthEnd(SupplierNumber);
                        // Example with MonthEnd 20: an invoice dated 20 Mar has statement date 20
                        // Apr, because a day equal to the statement day rolls forward.
                        DateTime StatementDate = SupplierLINQ.GetStatementDate(_InvDate, MonthEnd);
                        DateTime NowDate = DateTime.Now;

                        // The +1 puts an invoice whose statement date has just passed into bucket
                        // 1. A statement date still in the future is forced back to bucket 0 on
                        // the next line.
                        General.DateTimeSpan SinceStatement = General.DateTimeSpan.CompareDates(NowDate, StatementDate);
                        Period = SinceStatement.Months + (SinceStatement.Years * 12) + 1;
                        // GetStatementDate returns midnight, so a statement date of today is not
                        // later than NowDate. It is therefore not forced to 0 and keeps the +1
                        // result.
                        if (StatementDate > NowDate) { Period = 0; }

                        break;
                }

                // Only the upper end is bounded here; any value up to 4 is used exactly as
                // computed.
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
                    // A failed period lookup returns 1, so in that case the amount is posted to
                    // BalanceThis01 and, for a purchase, to SalesThis01.
                    int Period = SupplierLINQ.GetSupplierBalPurchPeriodDays(SupplierNumber, InvDate);
                    double CurrBalance = 0;

                    // Current values are read through separate contexts before the row is loaded
                    // here. The stored result is therefore the value read plus or minus Amount,
                    // not an increment applied in SQL.
                    CurrBalance = SupplierLINQ.GetCurrentBalancePeriodValue(SupplierNumber, Period);
                    double CurrPurchases = 0;

                    // When either read fails, for example on a null column, it yields 0. The write
                    // below then stores only the absolute Amount, or its negative, in that column.
                    CurrPurchases = SupplierLINQ.GetCurrentPurchasePeriodValue(SupplierNumber, Period);

                    // Duplicate supplier numbers make the two getters return 0 through Single,
                    // while FirstOrDefault here still loads one of those rows and writes to it.
                    Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                    // A period outside plus or minus 1 to 12, including 0, matches no case, and
                    // nothing is written.
                    switch (Period)
                    {
                        // The supplier row must exist. oSupp comes from FirstOrDefault, and any
                        // failure is passed on by the outer catch.
                        case -1:
                            // The sign of Amount picks the kind of entry. Below 0 is a purchase
                            // that raises both columns. Zero or above lowers only the balance.
                            if (Amount < 0)
                            {
                                // Amount * -1 is the absolute value here because Amount is
                                // negative. Example: Amount -250 with CurrBalance 1000 and
                                // CurrPurchases 400 stores 1250 and 650.
                                oSupp.BalanceLast01 = CurrBalance + (Amount * -1); oSupp.SalesLast01 = CurrPurchases + (Amount * -1);
                                dc.SubmitChanges();
                            }
                            else
                            {
                                // An Amount of 0 takes this branch, writes the balance back
                                // unchanged and still calls SubmitChanges.
                                oSupp.BalanceLast01 = CurrBalance - Amount;
                                dc.SubmitChanges();
                            }
                            break;
                        // Indices -2 to -12 repeat the same pattern, each on its own
                        // BalanceLast/SalesLast pair numbered by the absolute value of the index.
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
                        // -12 is the lowest index that the last-year formula in
                        // GetSupplierBalPurchPeriodDays can map to a column; it comes out when
                        // MonthsCom equals Months.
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
                        // Indices 1 to 12 are this financial year's columns.
                        // GetSupplierBalPurchPeriodDays gives MonthsCom + 1 for them, so a
                        // statement date 0 months back posts to the 01 columns.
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
                        // Index 12 is the last this-year column written. The thirteenth columns
                        // cleared by ResetStats are never posted to here.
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
            catch (Exception e) { throw; }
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
                    // The index ranges mirror the update switch: -1 to -12 read BalanceLast01 to
                    // BalanceLast12, 1 to 12 read BalanceThis01 to BalanceThis12, and 0 has no
                    // case.
                    switch (Period)
                    {
                        case -1:
                            // The where and select are translated into one SQL query that fetches
                            // only this column, not the whole supplier row.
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

            // The update method cannot tell this fallback 0 from a stored zero, and it posts the
            // amount on top of it either way.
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
                    // This is called alongside GetCurrentBalancePeriodValue with the same index.
                    // The two reads are separate queries in separate contexts, so they can see
                    // different states of the row if it changes between them.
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
                            // SalesThis12 is the last purchase column read; the thirteenth columns
                            // cannot be reached through any index.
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
            // Starting at 1 means that any exception in the try leaves this year's 01 columns as
            // the target.
            int _Return = 1;

            try
            {
                DateTime _InvDate = InvDate;
                // A supplier whose MonthEnd cannot be read is treated as having statement day 25,
                // and that day is used for both statement dates below.
                int MonthEnd = SupplierLINQ.GetSupplierMonthEnd(SupplierNumber);
                // The invoice is measured from its statement date, not its own date, so invoices
                // dated between the same two statement days land in the same column.
                DateTime InvStatementDate = SupplierLINQ.GetStatementDate(_InvDate, MonthEnd);
                // FirstM1 serves twice: as the cut-off between this year's and last year's
                // columns, and as the base date for FirstStatementDate.
                DateTime FirstM1 = FinancialDLLinq.GetFirstFinancialPeriodThis();
                DateTime NowDate = DateTime.Now;
                // This is the statement date of the first financial period. Months below counts
                // whole months from it to now, and that count places older invoices in last year's
                // columns.
                DateTime FirstStatementDate = SupplierLINQ.GetStatementDate(FirstM1, MonthEnd);

                General.DateTimeSpan SinceFirstStatement = General.DateTimeSpan.CompareDates(NowDate, FirstStatementDate);
                // Years is not folded into Months here, unlike MonthsCom below, so Months is only
                // the month part of the span as CompareDates reports it.
                int Months = SinceFirstStatement.Months;
                int Days = SinceFirstStatement.Days;

                General.DateTimeSpan SinceInvStatement = General.DateTimeSpan.CompareDates(NowDate, InvStatementDate);
                int YearsCom = SinceInvStatement.Years;
                // Years are folded into months so that an invoice statement more than a year old
                // gives 12 or more here.
                int MonthsCom = SinceInvStatement.Months + (YearsCom * 12);
                int DaysCom = SinceInvStatement.Days;

                // An invoice after the start of the financial year goes to this year's column. Its
                // statement date 0 months back gives column 1, and 3 months back gives column 4.
                if (_InvDate > FirstM1) { _Return = MonthsCom + 1; }
                else
                {
                    // The difference MonthsCom - Months fixes the last-year column: 0 gives -12,
                    // 11 gives -1, and 12 or more is handled by the else. A negative difference
                    // gives an index below -12, and no update case accepts that.
                    if (MonthsCom - Months <= 11)
                    {
                        // This simplifies to MonthsCom - Months - 12. Example: now is 2 months
                        // past the first period's statement, and the invoice statement is 5 months
                        // back. That gives 5 - 2 - 12 = -9, so the invoice goes to
                        // BalanceLast09/SalesLast09.
                        _Return = ((12 - (MonthsCom + 1 - (Months + 1))) * -1);
                    }
                    else
                    {
                        // Invoice statements 12 or more months before the first period's statement
                        // are all collected in column -1.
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
                // Only the first row with this number is loaded and cleared; any duplicate rows
                // keep their figures.
                Supplier oSupp = dc.Suppliers.Where(x => x.SupplierNumber == _SuppNumber).FirstOrDefault();
                // Ageing01 to Ageing05 and the CurrBalanceThis columns are not in this list, so
                // they keep their values.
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
                // One SubmitChanges sends all 52 assignments, and LINQ to SQL wraps the submit in
                // a transaction, so a failure leaves the row as it was.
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
                    // Every row with this number is loaded, and each one adds its own twelve
                    // entries to the same list.
                    List<Supplier> oSupp = dc.Suppliers.Where(x => x.SupplierNumber == SuppNumber).ToList();

                    foreach (Supplier s in oSupp)
                    {
                        // x runs from 0 to 11 and selects column number x + 1, so each entry lines
                        // up this year's and last year's figures for the same month slot.
                        for (int x = 0; x < 12; x++)
                        {
                            SuppFinancials Sf = new SuppFinancials();
                            Sf.Period = (x + 1).ToString();
                            switch (x)
                            {
                                case 0:
                                    // These casts run on the loaded entity in C#, not in SQL, so a
                                    // null property throws here and stops the loops partway
                                    // through.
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

                            // Sf is added only after its case finishes, so a throw partway through
                            // a month leaves that month out entirely, while earlier months stay in
                            // the list.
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
            // DateTime.Now is the fallback only when an exception is thrown. A search that finds
            // no row returns DateTime.MinValue instead, because FirstOrDefault over a sequence of
            // DateTime yields the default value.
            DateTime DtTime = DateTime.Now;

            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // No OrderBy is applied, so when several payables match, the row taken as
                    // first is whichever one the database returns first.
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
                    // All matches are loaded first; an empty list means the loop never runs and
                    // nothing is submitted.
                    List<AccountsPayable> oAccP = dc.AccountsPayables.Where(x => x.SupplierNumber == _SupplierNumber && x.SupInvNo == _InvoiceNumber).ToList();

                    foreach (AccountsPayable Acc in oAccP)
                    {
                        Acc.SupInvDate = NewDate;

                        // SubmitChanges runs once per row, so each row is committed on its own. If
                        // the third submit fails, the first two new dates are already saved before
                        // the rethrow.
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e) { throw; }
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
                    // Matches on the journal's Supplier and RefInv columns plus the literal
                    // description. Only InvDate changes; JournalDate, which GetSupplierJournals
                    // sorts by, is left as it was.
                    List<SupplierJournal> oSuppJ = dc.SupplierJournals.Where(x => x.Supplier == _SupplierNumber && x.RefInv == _InvoiceNumber && x.JournalDesc == "Invoice").ToList();

                    foreach (SupplierJournal Sup in oSuppJ)
                    {
                        Sup.InvDate = NewDate;

                        // As in UpdateAccPayableSuppInvDate, each entry is committed separately,
                        // so a failure partway leaves the earlier entries already re-dated.
                        dc.SubmitChanges();
                    }
                }
            }
            catch (Exception e) { throw; }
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
                    // This value is the STDay that both period helpers pass to GetStatementDate,
                    // so it decides which statement an invoice falls on, and therefore its column
                    // and ageing bucket.
                    _MonthEnd = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (int)supp.MonthEnd).Single();
                }
            }
            catch (Exception e) { }

            return _MonthEnd;
        }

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
                    // FirstOrDefault returns null when no supplier matches, so a missing supplier
                    // gives INVOICE, while a query that throws keeps STATEMENT. The local default
                    // set just above is always overwritten by this line.
                    _PayTrms = dc.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (string)supp.PaymentTerms2).FirstOrDefault();

                    // The comparison is exact and ordinal, so a stored value with trailing spaces
                    // also counts as INVOICE.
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
            // Only the day of the month is compared. The time of day is lost because the result is
            // rebuilt with new DateTime, which gives midnight.
            int InvDay = DateIn.Day;

            // A day equal to STDay also rolls forward, so with STDay 25 an invoice dated 25 Mar
            // gets 25 Apr.
            if (InvDay >= STDay)
            {
                // AddMonths already clamps the day, so 31 Jan plus one month becomes 28 or 29 Feb.
                // The new DateTime below is still built from STDay, which is why STDay is clamped
                // to that month's length first.
                _DateIn = _DateIn.AddMonths(1);
                // The month length comes from the month after the roll, so STDay 31 with a date of
                // 31 Mar gives 30 Apr.
                DateTime Tlm = General.GetTheLastDayOfMonth(_DateIn);
                int Llm = Tlm.Day;
                // Without this clamp, new DateTime would throw for a day such as 31 in a 30-day
                // month.
                if (STDay > Llm) { STDay = Llm; }

                _DateIn = new DateTime(_DateIn.Year, _DateIn.Month, STDay); ;
            }
            else
            {
                // The same clamp applies without rolling: STDay 31 with 10 Apr gives 30 Apr, and
                // with STDay 31 every April date takes this branch.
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
            // Nothing in this method catches exceptions, so a failed query reaches the caller,
            // unlike the lookup methods above.
            using(MelvinixDataContext dc = new MelvinixDataContext())
            {
                List<SuppNameList> SupLst = new List<SuppNameList>();
                // ToUpper is translated into the SQL, so each entry's Name holds the upper-cased
                // name, and the database sorts on that value.
                SupLst = dc.Suppliers.Where(Supp => Supp.Deleted == false && Supp.IsInternational == IsInternational).Select(Supp => new SuppNameList
                                                    { Name = Supp.SupplierName.ToUpper(), SupplierNumber = Supp.SupplierNumber }).OrderBy(x => x.Name).ToList();
                // ToList has already run the query, so the list remains usable after the context
                // is disposed on return.
                return SupLst;
            }
        }

    }

}
