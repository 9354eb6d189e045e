/*
 * Reads and writes supplier-accounting tables through a LINQ to SQL context. It lists distinct
 * cash drawers and tills from payments, inserts supplier journal and payable rows, links order,
 * GRV and invoice numbers, updates payment and balance fields, and keeps five supplier ageing
 * buckets. Most methods open their own short-lived context, run one query or one SubmitChanges,
 * and discard any exception. The overloads that take an external SqlConnection run on the caller's
 * connection and let exceptions reach the caller. Ageing is rebuilt by zeroing the buckets first
 * and then adding each unpaid payable's outstanding amount to the bucket chosen from its invoice
 * date.
 */
using EldaRia;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        // Adds an optional branch filter to a payment aggregate and keeps missing data as zero.
        private static double SumPayments(System.Linq.Expressions.Expression<Func<Payment, bool>> filter,
            System.Linq.Expressions.Expression<Func<Payment, double?>> amount,
            string[] branches = null, string connectionString = null)
        {
            // Any failure, including an unreachable database or a filter that cannot be
            // translated to SQL, is passed on to the caller; only an empty total reads as 0.
            try
            {
                // A null connectionString uses the context's parameterless constructor; any other
                // value is handed to the context constructor so the sum can run against another
                // database.
                using (MelvinixDataContext db = connectionString == null ? new MelvinixDataContext() : new MelvinixDataContext(connectionString))
                {
                    // AsQueryable keeps the source as IQueryable, so the Where clauses added below
                    // compose into one SQL query instead of running in memory.
                    var source = db.Payments.AsQueryable();
                    // A null branches skips the branch filter entirely; an empty array still goes
                    // through BranchFilter, which returns an always-true predicate, so both cases
                    // sum every branch.
                    if (branches != null) source = source.Where(BranchFilter<Payment>(branches));
                    // Casting to double? lets Sum return null rather than throw when no rows
                    // match, and ?? 0 turns that into 0; for example, a filter matching no
                    // payments yields 0.
                    return source.Where(filter).Select(amount).Sum(x => (double?)x) ?? 0;
                }
            }
            catch (Exception) { throw; }
        }

        // Reads a nullable system setting and returns a safe fallback for missing/invalid values.
        private static T ReadSetting<T>(System.Linq.Expressions.Expression<Func<Parameter, T>> field, T fallback, bool requireSingle = true)
        {
            // Single throws unless the projection yields exactly one row, so with requireSingle
            // true an empty or multi-row Parameters table returns fallback through the catch.
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Select(field) only builds the query; nothing runs until Single or
                    // FirstOrDefault.
                    var value = db.Parameters.Select(field);
                    // With requireSingle false the first row wins, and an empty table yields
                    // default(T) rather than fallback, so fallback then covers only exceptions.
                    return requireSingle ? value.Single() : value.FirstOrDefault();
                }
            }
            catch (Exception) { return fallback; }
        }

        // Builds an OR-based branch predicate and an always-true predicate for explicit "no restriction" calls.
        private static System.Linq.Expressions.Expression<Func<T, bool>> BranchFilter<T>(string[] branches)
        {
            // Null and empty arrays are treated alike here; SumPayments only reaches this call
            // with a non-null array.
            if (branches == null || branches.Length == 0) return PredicateBuilder.True<T>();
            // The expression is built by hand so that each branch becomes its own SQL comparison,
            // and LINQ to SQL turns the OrElse chain into a WHERE clause joined by OR.
            var item = System.Linq.Expressions.Expression.Parameter(typeof(T), "I");
            // Expression.Property resolves BranchCode by name at run time, so T must expose a
            // property with that name or this line throws ArgumentException.
            var branchCode = System.Linq.Expressions.Expression.Property(item, "BranchCode");
            System.Linq.Expressions.Expression body = null;
            foreach (var branch in branches)
            {
                // Typing the constant as string means BranchCode must be a string property;
                // otherwise Expression.Equal throws.
                var equal = System.Linq.Expressions.Expression.Equal(branchCode, System.Linq.Expressions.Expression.Constant(branch, typeof(string)));
                // The first branch seeds the body and each later one is OR-ed on, so {"A","B"}
                // gives I => I.BranchCode == "A" || I.BranchCode == "B".
                body = body == null ? equal : System.Linq.Expressions.Expression.OrElse(body, equal);
            }
            return System.Linq.Expressions.Expression.Lambda<Func<T, bool>>(body, item);
        }

        // ── CashDrawerList ──────────────────────────────────────────────────────
        /// <summary>Returns all distinct cash drawers in the Payment table.</summary>
        public static List<CashDrawerList> GetCashDrawerList()
        {
            var result = new List<CashDrawerList>();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // Distinct runs in SQL, so each drawer value comes back once; a null drawer value
                // is one of those values and is dropped below.
                var drawers = ctx.Payments
                    .Select(x => x.CashDrawer)
                    .Distinct()
                    .ToList();

                foreach (string drawer in drawers)
                {
                    // Null drawers are not listed, and the result keeps the order the database
                    // returned, unlike the per-user overload, which sorts.
                    if (drawer == null) continue;
                    result.Add(new CashDrawerList { CashDrawer = drawer });
                }
            }
            return result;
        }

        /// <summary>Returns distinct cash drawers for payments created by a specific user.</summary>
        public static List<CashDrawerList> GetCashDrawerList(string UserName)
        {
            var temp = new List<CashDrawerList>();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // ToUpper on both sides makes the user match case-insensitive whatever the column
                // collation is.
                var drawers = ctx.Payments
                    .Where(x => x.User.ToUpper() == UserName.ToUpper())
                    .Select(x => x.CashDrawer)
                    .Distinct()
                    .ToList();

                foreach (string drawer in drawers)
                {
                    if (drawer == null) continue;
                    temp.Add(new CashDrawerList { CashDrawer = drawer });
                }
            }
            // Sorting happens on the client after nulls are removed and uses the current culture's
            // default string comparison.
            return temp.OrderBy(x => x.CashDrawer).ToList();
        }

        // ── TillList ────────────────────────────────────────────────────────────
        /// <summary>Returns all distinct till values in the Payment table.</summary>
        public static List<TillList> GetCashTillList()
        {
            var result = new List<TillList>();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // Follows the same pattern as the drawer list: distinct in SQL, nulls skipped, and
                // order left as returned.
                var tills = ctx.Payments
                    .Select(x => x.TillNo)
                    .Distinct()
                    .ToList();

                foreach (string t in tills)
                {
                    if (t == null) continue;
                    result.Add(new TillList { Till = t });
                }
            }
            return result;
        }

        /// <summary>Returns distinct tills for payments created by a specific user.</summary>
        public static List<TillList> GetCashTillList(string UserName)
        {
            var temp = new List<TillList>();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // The user match is case-insensitive here too, through ToUpper on both sides.
                var tills = ctx.Payments
                    .Where(x => x.User.ToUpper() == UserName.ToUpper())
                    .Select(x => x.TillNo)
                    .Distinct()
                    .ToList();

                foreach (string t in tills)
                {
                    if (t == null) continue;
                    temp.Add(new TillList { Till = t });
                }
            }
            // Sorted on the client by till value, like the per-user drawer list.
            return temp.OrderBy(x => x.Till).ToList();
        }

        // ── Supplier Ledger ─────────────────────────────────────────────────────
        public static void InsertSupplierJournal(string SupplierNumber, string JournalDesc,
            string Reference, double Amount, string RefInv, DateTime InvDate,
            bool PaidInFull, string Reason, string Journaltype,
            double AccBalance, string User, bool CreatedByUser, SqlConnection externalConn = null)
        {
            // With a caller-supplied connection the insert runs on that connection with no catch,
            // so conversion or insert failures reach the caller.
            if (externalConn != null)
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(externalConn))
                {
                    // JournalDate is stamped from the local clock at insert time and Posted starts
                    // false, the same values the default path below writes.
                    ctx.SupplierJournals.InsertOnSubmit(new SupplierJournal
                    {
                        Supplier      = SupplierNumber,
                        JournalDate   = DateTime.Now,
                        JournalDesc   = JournalDesc,
                        Reference     = Reference,
                        Amount        = Amount,
                        RefInv        = RefInv,
                        InvDate       = InvDate,
                        PaidInFull    = PaidInFull,
                        Reason        = Reason,
                        JournalType   = Journaltype,
                        AccBalance    = AccBalance,
                        Posted        = false,
                        ByUser        = User,
                        CreatedByUser = CreatedByUser
                    });
                    ctx.SubmitChanges();
                }
                // Returning here keeps the default path from inserting the same journal a second
                // time.
                return;
            }

            // Without an external connection, any failure, including a rejected insert, is caught
            // and discarded, and the caller gets no signal.
            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    var journal = new SupplierJournal();
                    journal.Supplier           = SupplierNumber;
                    journal.JournalDate        = DateTime.Now;
                    journal.JournalDesc        = JournalDesc;
                    journal.Reference          = Reference;
                    journal.Amount             = Amount;
                    journal.RefInv             = RefInv;
                    journal.InvDate            = InvDate;
                    journal.PaidInFull         = PaidInFull;
                    journal.Reason             = Reason;
                    journal.JournalType        = Journaltype;
                    journal.AccBalance         = AccBalance;
                    // New journals start unposted; InsertSupplierJournalPosted is the variant that
                    // writes Posted as true.
                    journal.Posted             = false;
                    journal.ByUser             = User;
                    journal.CreatedByUser      = CreatedByUser;
                    ctx.SupplierJournals.InsertOnSubmit(journal);
                    // One SubmitChanges per call, so each journal row is its own insert.
                    ctx.SubmitChanges();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the same row as InsertSupplierJournal's default path, except that Posted is true;
        /// there is no external-connection option, and errors are discarded.
        /// </summary>
        public static void InsertSupplierJournalPosted(string SupplierNumber, string JournalDesc,
            string Reference, double Amount, string RefInv, DateTime InvDate,
            bool PaidInFull, string Reason, string Journaltype,
            double AccBalance, string User, bool CreatedByUser)
        {
            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    var journal = new SupplierJournal();
                    journal.Supplier           = SupplierNumber;
                    journal.JournalDate        = DateTime.Now;
                    journal.JournalDesc        = JournalDesc;
                    journal.Reference          = Reference;
                    journal.Amount             = Amount;
                    journal.RefInv             = RefInv;
                    journal.InvDate            = InvDate;
                    journal.PaidInFull         = PaidInFull;
                    journal.Reason             = Reason;
                    journal.JournalType        = Journaltype;
                    journal.AccBalance         = AccBalance;
                    journal.Posted             = true;
                    journal.ByUser             = User;
                    journal.CreatedByUser      = CreatedByUser;
                    ctx.SupplierJournals.InsertOnSubmit(journal);
                    ctx.SubmitChanges();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the same row as InsertSupplierJournal's default path, but the caller supplies
        /// JournalDate instead of the current local time.
        /// </summary>
        public static void InsertSupplierJournalJD(string SupplierNumber, string JournalDesc,
            string Reference, double Amount, string RefInv, DateTime InvDate,
            bool PaidInFull, string Reason, string Journaltype,
            double AccBalance, DateTime JournalDate, string User, bool CreatedByUser)
        {
            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    var journal = new SupplierJournal();
                    journal.Supplier           = SupplierNumber;
                    // JournalDate comes from the parameter, so back-dated or future-dated entries
                    // keep the caller's date.
                    journal.JournalDate        = JournalDate;
                    journal.JournalDesc        = JournalDesc;
                    journal.Reference          = Reference;
                    journal.Amount             = Amount;
                    journal.RefInv             = RefInv;
                    journal.InvDate            = InvDate;
                    journal.PaidInFull         = PaidInFull;
                    journal.Reason             = Reason;
                    journal.JournalType        = Journaltype;
                    journal.AccBalance         = AccBalance;
                    journal.Posted             = false;
                    journal.ByUser             = User;
                    journal.CreatedByUser      = CreatedByUser;
                    ctx.SupplierJournals.InsertOnSubmit(journal);
                    ctx.SubmitChanges();
                }
            }
            catch (Exception) { }
        }

        public static void InsertAccPayable(string SupplierNumber, string PONumber,
            DateTime PODate, string GRVNumber, DateTime GRVDate, string SupInvNo,
            DateTime SupInvDate, double SupInvExl, double SupInvVAT, double SupInvTotal,
            DateTime InvDueDate, DateTime DiscountDate, DateTime DatePaid,
            string PaymentRef, bool Cheque, bool EFT, bool Cash,
            double AmountPaid, decimal Balance, bool PaidInFull,
            decimal OtherDebit, decimal OtherCredit, bool IsInternational,
            double IntTotal, double ExchRate, double IntAmountPaid,
            double IntBalance, bool IsImportCost, SqlConnection externalConn = null)
        {
            // The external-connection path has no catch, so decimal conversion errors and insert
            // failures reach the caller.
            if (externalConn != null)
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(externalConn))
                {
                    // SupInvExl, SupInvVAT and SupInvTotal arrive as double and are stored through
                    // Convert.ToDecimal, which throws OverflowException for NaN, infinities or
                    // values outside decimal range.
                    ctx.AccountsPayables.InsertOnSubmit(new AccountsPayable
                    {
                        SupplierNumber    = SupplierNumber,
                        PONumber          = PONumber,
                        PODate            = PODate,
                        GRVNumber         = GRVNumber,
                        GRVDate           = GRVDate,
                        SupInvNo          = SupInvNo,
                        SupInvDate        = SupInvDate,
                        SupInvExl         = Convert.ToDecimal(SupInvExl),
                        SupInvVAT         = Convert.ToDecimal(SupInvVAT),
                        SupInvTotal       = Convert.ToDecimal(SupInvTotal),
                        InvDueDate        = InvDueDate,
                        DiscountDueDate   = DiscountDate,
                        DatePaid          = DatePaid,
                        PaymentRef        = PaymentRef,
                        Cheque            = Cheque,
                        EFT               = EFT,
                        Cash              = Cash,
                        AmountPaid        = AmountPaid,
                        Balance           = Balance,
                        PaidInFull        = PaidInFull,
                        OtherDebit        = OtherDebit,
                        OtherCredit       = OtherCredit,
                        IsInternational   = IsInternational,
                        IntTotal          = IntTotal,
                        ExchRate          = ExchRate,
                        IntAmountPaid     = IntAmountPaid,
                        IntBalance        = IntBalance,
                        IsImportCost      = IsImportCost
                    });
                    ctx.SubmitChanges();
                }
                // Returning here keeps the row from being inserted a second time by the default
                // path.
                return;
            }

            // On the default path, the same conversion and insert errors also reach the caller.
            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    var ap = new AccountsPayable();
                    ap.SupplierNumber    = SupplierNumber;
                    ap.PONumber          = PONumber;
                    ap.PODate            = PODate;
                    ap.GRVNumber         = GRVNumber;
                    ap.GRVDate           = GRVDate;
                    ap.SupInvNo          = SupInvNo;
                    ap.SupInvDate        = SupInvDate;
                    ap.SupInvExl         = Convert.ToDecimal(SupInvExl);
                    ap.SupInvVAT         = Convert.ToDecimal(SupInvVAT);
                    ap.SupInvTotal       = Convert.ToDecimal(SupInvTotal);
                    ap.InvDueDate        = InvDueDate;
                    ap.DiscountDueDate   = DiscountDate;
                    ap.DatePaid          = DatePaid;
                    ap.PaymentRef        = PaymentRef;
                    ap.Cheque            = Cheque;
                    ap.EFT               = EFT;
                    ap.Cash              = Cash;
                    // AmountPaid is assigned as double, while Balance, OtherDebit and OtherCredit
                    // already arrive as decimal and need no conversion.
                    ap.AmountPaid        = AmountPaid;
                    ap.Balance           = Balance;
                    ap.PaidInFull        = PaidInFull;
                    ap.OtherDebit        = OtherDebit;
                    ap.OtherCredit       = OtherCredit;
                    ap.IsInternational   = IsInternational;
                    ap.IntTotal          = IntTotal;
                    ap.ExchRate          = ExchRate;
                    ap.IntAmountPaid     = IntAmountPaid;
                    ap.IntBalance        = IntBalance;
                    ap.IsImportCost      = IsImportCost;
                    ctx.AccountsPayables.InsertOnSubmit(ap);
                    ctx.SubmitChanges();
                }
            }
            catch (Exception) { throw; }
        }

        // ── POPORef ─────────────────────────────────────────────────────────────
        public static void InsertPOPORef(string OrderNo, string GRVNo, string SupInvNo)
        {
            // Records one link row tying OrderNo, GRVNo and SupInvNo together; there is no catch,
            // so an insert failure reaches the caller.
            var poRef = new POPORef();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                poRef.PONumber   = OrderNo;
                poRef.GRVNumber  = GRVNo;
                poRef.SupInvNo   = SupInvNo;
                ctx.POPORefs.InsertOnSubmit(poRef);
                ctx.SubmitChanges();
            }
        }

        /// <summary>
        /// Copies the supplier invoice fields onto the payable found by GRVNumber; such a row must
        /// exist, and only the first match changes.
        /// </summary>
        public static void UpdateAccPayableGRV(string GRVNumber, string SupInvNo,
            DateTime SupInvDate, double SupInvExl, double SupInvVAT,
            double SupInvTotal, DateTime InvDueDate, DateTime DiscountDate)
        {
            var payable = new AccountsPayable();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // No ordering is applied, so if several payables share the GRV number, whichever
                // row the database returns first is updated.
                payable = ctx.AccountsPayables.Where(T => T.GRVNumber == GRVNumber).FirstOrDefault();
                payable.SupInvNo       = SupInvNo;
                payable.SupInvDate     = SupInvDate;
                payable.SupInvExl      = Convert.ToDecimal(SupInvExl);
                payable.SupInvVAT      = Convert.ToDecimal(SupInvVAT);
                payable.SupInvTotal    = Convert.ToDecimal(SupInvTotal);
                payable.InvDueDate     = InvDueDate;
                payable.DiscountDueDate = DiscountDate;
                // Only the changed properties are written; there is no catch, so errors reach the
                // caller.
                ctx.SubmitChanges();
            }
        }

        /// <summary>
        /// Sets Balance outright rather than adjusting it; for example, 1150.00 makes Balance
        /// 1150.00 whatever it held before.
        /// </summary>
        public static void UpdateACCPayableBalance(string GRVNumber, double SupInvTotal)
        {
            var payable = new AccountsPayable();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // The same first-match rule as UpdateAccPayableGRV applies, with the double
                // converted to decimal for the Balance column.
                payable = ctx.AccountsPayables.Where(T => T.GRVNumber == GRVNumber).FirstOrDefault();
                payable.Balance = Convert.ToDecimal(SupInvTotal);
                ctx.SubmitChanges();
            }
        }

        /// <summary>
        /// Sets PaidInFull on the first supplier journal whose Reference equals the given number;
        /// all errors are discarded.
        /// </summary>
        public static void UpdateSupplierJournalPaidInFullGRV(string GRVNumber, bool PaidInFull)
        {
            try
            {
                var journal = new SupplierJournal();
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    journal = ctx.SupplierJournals.Where(T => T.Reference == GRVNumber).FirstOrDefault();
                    journal.PaidInFull = PaidInFull;
                    ctx.SubmitChanges();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Identical to the GRV variant: both search the Reference column, so the two methods
        /// differ only in which number the caller passes.
        /// </summary>
        public static void UpdateSupplierJournalPaidInFullPO(string PONumber, bool PaidInFull)
        {
            try
            {
                var journal = new SupplierJournal();
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    journal = ctx.SupplierJournals.Where(T => T.Reference == PONumber).FirstOrDefault();
                    journal.PaidInFull = PaidInFull;
                    ctx.SubmitChanges();
                }
            }
            catch (Exception) { }
        }

        // ── Supplier Ageing ─────────────────────────────────────────────────────
        public static void ResetSupplierAgeing(string SupplierNumber)
        {
            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    // Every supplier row with this number is loaded, and all five buckets on each
                    // row are set to zero.
                    var suppliers = ctx.Suppliers
                        .Where(x => x.SupplierNumber == SupplierNumber)
                        .ToList();

                    foreach (Supplier s in suppliers)
                    {
                        s.Ageing01 = 0;
                        s.Ageing02 = 0;
                        s.Ageing03 = 0;
                        s.Ageing04 = 0;
                        s.Ageing05 = 0;
                        // SubmitChanges runs inside the loop, so each supplier row is committed on
                        // its own.
                        ctx.SubmitChanges();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the five ageing buckets from scratch: it zeroes them, then adds the outstanding
        /// amount of every payable not paid in full into the bucket for its invoice date.
        /// </summary>
        public static void RefreshSupplierAgeing(string SupplierNumber)
        {
            try
            {
                // The reset commits in its own context before the recompute starts, so the later
                // additions begin from zero; if the recompute then fails, the buckets stay zeroed.
                ResetSupplierAgeing(SupplierNumber);

                double Per01 = 0, Per02 = 0, Per03 = 0, Per04 = 0, Per05 = 0;

                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    // Only payables with PaidInFull false count, so rows flagged through
                    // UpdateAccPayablePaidInFull or a full payment drop out of ageing.
                    var apList = ctx.AccountsPayables
                        .Where(AccP => AccP.SupplierNumber == SupplierNumber
                                       && AccP.PaidInFull == false)
                        .ToList();

                    // With no unpaid payables, nothing more is written and the zeros from the
                    // reset stand.
                    if (apList.Count > 0)
                    {
                        foreach (AccountsPayable ap in apList)
                        {
                            DateTime invDate = ap.SupInvDate;
                            // The returned index picks the bucket, with 0 meaning Ageing01 through
                            // 4 meaning Ageing05; any other value matches no case, and that
                            // payable is left out.
                            int period = GetSupplierAgeingPeriodDays(SupplierNumber, invDate);
                            double invTotal = Convert.ToDouble(ap.SupInvTotal);
                            double paid    = Convert.ToDouble(ap.AmountPaid);
                            double debit   = Convert.ToDouble(ap.OtherDebit);
                            double credit  = Convert.ToDouble(ap.OtherCredit);

                            // Outstanding equals invoice total minus amount paid minus other
                            // debits plus other credits; for example, 1000 - 300 - 50 + 20 = 670.
                            double outstanding = invTotal - paid - debit + credit;

                            switch (period)
                            {
                                case 0: Per01 += outstanding; break;
                                case 1: Per02 += outstanding; break;
                                case 2: Per03 += outstanding; break;
                                case 3: Per04 += outstanding; break;
                                case 4: Per05 += outstanding; break;
                            }
                        }

                        // Each total, zero included, is applied with "+" through the overload that
                        // reads the current bucket and adds to it; after the reset that read is 0,
                        // so each bucket ends equal to its own sum.
                        UpdateSupplierAgeingPeriod(SupplierNumber, Per01, "+", 0);
                        UpdateSupplierAgeingPeriod(SupplierNumber, Per02, "+", 1);
                        UpdateSupplierAgeingPeriod(SupplierNumber, Per03, "+", 2);
                        UpdateSupplierAgeingPeriod(SupplierNumber, Per04, "+", 3);
                        UpdateSupplierAgeingPeriod(SupplierNumber, Per05, "+", 4);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Unlike the other overload, Period comes before Amount here and the change runs as a
        /// single SQL statement on the caller's connection. Both overloads pass exceptions on.
        /// </summary>
        public static void UpdateSupplierAgeingPeriod(string SupplierNumber, int Period,
            double Amount, string AddOrMinus, SqlConnection externalConn)
        {
            // Checking Period and AddOrMinus first restricts the spliced column name to Ageing01
            // through Ageing05 and the spliced operator to + or -.
            if (Period < 0 || Period > 4)
                throw new ArgumentOutOfRangeException(nameof(Period), "Supplier ageing period must be 0 to 4.");
            if (AddOrMinus != "+" && AddOrMinus != "-")
                throw new ArgumentException("AddOrMinus must be + or -.", nameof(AddOrMinus));

            // The offset maps the zero-based period onto the one-based column names; for example,
            // Period 2 gives Ageing03.
            string col = "Ageing0" + (Period + 1);
            // ISNULL treats an empty bucket as 0, so adding 100 to a NULL column stores 100;
            // Amount and SupplierNumber are referenced as @Amount and @SupplierNumber and supplied
            // in the anonymous object.
            SharedConnection.Execute(externalConn,
                "UPDATE Supplier SET [" + col + "] = ISNULL([" + col + "], 0) " + AddOrMinus + " @Amount WHERE SupplierNumber = @SupplierNumber",
                new { Amount, SupplierNumber });
        }

        /// <summary>
        /// Moves Amount into or out of the bucket chosen from InvDate by reading the current bucket
        /// value first and then writing that value plus or minus Amount back through the context.
        /// </summary>
        public static void UpdateSupplierAgeing(string SupplierNumber, double Amount,
            string AddOrMinus, DateTime InvDate)
        {
            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    // The period comes from the supplier and invoice date; values 0 to 4 select
                    // Ageing01 to Ageing05, and any other value leaves the supplier unchanged.
                    int period = GetSupplierAgeingPeriodDays(SupplierNumber, InvDate);
                    double CurrPeriod = 0;

                    // The base value comes from GetCurrentAgeingPeriodValue, not from the loaded
                    // entity, so the written result is built on that separate read.
                    CurrPeriod = GetCurrentAgeingPeriodValue(SupplierNumber, period);

                    // FirstOrDefault takes the first supplier with this number; errors here or
                    // below are discarded by the catch.
                    Supplier myObj = ctx.Suppliers
                        .Where(x => x.SupplierNumber == SupplierNumber)
                        .FirstOrDefault();

                    switch (period)
                    {
                        // An AddOrMinus other than "+" or "-" passes through every case without
                        // writing anything; for example, CurrPeriod 500, Amount 200 and "-" stores
                        // 300 in Ageing01.
                        case 0:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing01 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing01 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 1:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing02 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing02 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 2:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing03 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing03 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 3:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing04 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing04 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 4:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing05 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing05 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same read-then-write logic as UpdateSupplierAgeing, but the caller names the period
        /// directly, with arguments ordered Amount, AddOrMinus, Period; RefreshSupplierAgeing calls
        /// this after its reset.
        /// </summary>
        public static void UpdateSupplierAgeingPeriod(string SupplierNumber, double Amount,
            string AddOrMinus, int Period)
        {
            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext())
                {
                    double CurrPeriod = 0;

                    // CurrPeriod is read before the supplier is loaded, and the value written is
                    // CurrPeriod plus or minus Amount rather than the entity's own property.
                    CurrPeriod = GetCurrentAgeingPeriodValue(SupplierNumber, Period);

                    Supplier myObj = ctx.Suppliers
                        .Where(x => x.SupplierNumber == SupplierNumber)
                        .FirstOrDefault();

                    switch (Period)
                    {
                        // Periods outside 0 to 4 and operators other than + or - leave the row
                        // untouched; for example, Period 3 with "+", CurrPeriod 0 and Amount 670
                        // stores 670 in Ageing04.
                        case 0:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing01 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing01 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 1:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing02 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing02 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 2:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing03 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing03 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 3:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing04 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing04 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                        case 4:
                            if (AddOrMinus == "+")
                            {
                                myObj.Ageing05 = CurrPeriod + Amount;
                                ctx.SubmitChanges();
                            }
                            else if (AddOrMinus == "-")
                            {
                                myObj.Ageing05 = CurrPeriod - Amount;
                                ctx.SubmitChanges();
                            }
                            break;
                    }
                }
            }
            catch (Exception) { throw; }
        }
    }
}
