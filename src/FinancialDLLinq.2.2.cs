using EldaRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

// DLL PURPOSE - Financial DLLinq queries

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Negative periods read last year's SalesLastNN column and positive periods read this
        /// year's SalesThisNN column, so -3 gives SalesLast03 and 3 gives SalesThis03. Zero or
        /// anything outside -12..12 matches no case and returns 0.
        /// </summary>
        public static double GetCurrentPurchasePeriodValue(string _SupplierNumber, int Period)
        {
            // This 0 is also what callers get when the supplier is missing or duplicated, because
            // Single throws and the catch below swallows it.
            double result = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    switch (Period)
                    {
                        case -1:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast01).Single<double>();
                            break;
                        case -2:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast02).Single<double>();
                            break;
                        case -3:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast03).Single<double>();
                            break;
                        case -4:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast04).Single<double>();
                            break;
                        case -5:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast05).Single<double>();
                            break;
                        case -6:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast06).Single<double>();
                            break;
                        case -7:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast07).Single<double>();
                            break;
                        case -8:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast08).Single<double>();
                            break;
                        case -9:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast09).Single<double>();
                            break;
                        case -10:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast10).Single<double>();
                            break;
                        case -11:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast11).Single<double>();
                            break;
                        case -12:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesLast12).Single<double>();
                            break;
                        case 1:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis01).Single<double>();
                            break;
                        case 2:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis02).Single<double>();
                            break;
                        case 3:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis03).Single<double>();
                            break;
                        case 4:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis04).Single<double>();
                            break;
                        case 5:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis05).Single<double>();
                            break;
                        case 6:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis06).Single<double>();
                            break;
                        case 7:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis07).Single<double>();
                            break;
                        case 8:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis08).Single<double>();
                            break;
                        case 9:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis09).Single<double>();
                            break;
                        case 10:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis10).Single<double>();
                            break;
                        case 11:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis11).Single<double>();
                            break;
                        case 12:
                            result = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.SalesThis12).Single<double>();
                            break;
                    }
                }
            }
            catch (Exception) { }
            return result;
        }

        /// <summary>
        /// Returns a signed period index for an invoice date, relative to the current financial
        /// year. A positive value counts periods from the statement date up to now. A negative
        /// value points back into last year's periods, matching the -12..12 convention of
        /// GetCurrentPurchasePeriodValue.
        /// </summary>
        public static int GetSupplierBalPurchPeriodDays(string SupplierNumber, DateTime InvDate)
        {
            // Returned unchanged if any lookup or calculation throws.
            int result = 1;
            try
            {
                DateTime _invDate = InvDate;
                int _stDay = GetSupplierMonthEnd(SupplierNumber);
                DateTime Tdate = GetStatementDate(_invDate, _stDay);
                DateTime FirstCurrPurchPeriod = GetFirstFinancialPeriodThis();
                DateTime currdate = System.DateTime.Now;
                DateTime dTdate = Tdate;
                // The start of the financial year is moved onto the supplier's statement day as
                // well, so both differences are measured between statement dates.
                DateTime dFirstCurrPurchPeriod = GetStatementDate(FirstCurrPurchPeriod, _stDay);

                General.DateTimeSpan diffFPPTd = General.DateTimeSpan.CompareDates(currdate, dFirstCurrPurchPeriod);
                int resFPPTdMonths = diffFPPTd.Months;
                int resFPPTdDays = diffFPPTd.Days;
                General.DateTimeSpan diffTepPurchPeriod = General.DateTimeSpan.CompareDates(currdate, dTdate);
                int years = diffTepPurchPeriod.Years;
                // Whole years are folded into months. For example, 1 year and 2 months becomes 14,
                // which then takes the -1 branch for old invoices.
                int months = diffTepPurchPeriod.Months + (years * 12);
                int days = diffTepPurchPeriod.Days;

                // Invoices dated after the first current period fall in this year. The result is
                // months + 1, so a statement date 2 months ago gives period 3.
                if (InvDate > FirstCurrPurchPeriod)
                {
                    result = months + 1;
                }
                else
                {
                    if (months <= 11)
                    {
                        // The result counts back from the end of last year using the gap between
                        // the two months values. With months = 8 and resFPPTdMonths = 3, this
                        // gives (12 - (9 - 4)) * -1 = -7.
                        result = (12 - ((months + 1) - (resFPPTdMonths + 1))) * -1;
                    }
                    else
                    {
                        // Anything a year or more old is put in the last period of the previous
                        // year.
                        result = -1;
                    }
                }

            }
            catch (Exception) { }
            return result;
        }

        /// <summary>
        /// Builds exactly 12 rows per matching supplier, with Period set to "1".."12". Loop index i
        /// reads the columns numbered i + 1.
        /// </summary>
        public static List<SuppFinancials> GetSuppFinStats(string SuppNumber)
        {
            // Comes back empty when the supplier is not found. If a cast fails part way through,
            // the rows already added are kept and the rest are dropped.
            List<SuppFinancials> suppFinancialsList = new List<SuppFinancials>();
            try
            {
                List<Supplier> suppFin;
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // The matching rows are read while the context is still open, before any cast
                    // is done.
                    suppFin = context.Suppliers.Where(x => x.SupplierNumber == SuppNumber).ToList<Supplier>();
                    foreach (Supplier stats in suppFin)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            SuppFinancials suppFinancialsT = new SuppFinancials();
                            suppFinancialsT.Period = (i + 1).ToString();
                            switch (i)
                            {
                                case 0:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast01;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis01;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast01;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis01;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis01;
                                    break;
                                case 1:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast02;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis02;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast02;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis02;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis02;
                                    break;
                                case 2:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast03;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis03;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast03;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis03;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis03;
                                    break;
                                case 3:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast04;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis04;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast04;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis04;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis04;
                                    break;
                                case 4:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast05;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis05;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast05;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis05;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis05;
                                    break;
                                case 5:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast06;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis06;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast06;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis06;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis06;
                                    break;
                                case 6:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast07;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis07;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast07;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis07;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis07;
                                    break;
                                case 7:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast08;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis08;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast08;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis08;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis08;
                                    break;
                                case 8:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast09;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis09;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast09;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis09;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis09;
                                    break;
                                case 9:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast10;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis10;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast10;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis10;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis10;
                                    break;
                                case 10:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast11;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis11;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast11;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis11;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis11;
                                    break;
                                case 11:
                                    suppFinancialsT.SalesLast = (double)stats.SalesLast12;
                                    suppFinancialsT.SalesThis = (double)stats.SalesThis12;
                                    suppFinancialsT.BalanceLast = (double)stats.BalanceLast12;
                                    suppFinancialsT.BalanceThis = (double)stats.BalanceThis12;
                                    suppFinancialsT.CurrentBalance = (double)stats.CurrBalanceThis12;
                                    break;
                            }
                            suppFinancialsList.Add(suppFinancialsT);
                        }
                    }
                }
            }
            catch (Exception) { }
            return suppFinancialsList;
        }

        /// <summary>
        /// Returns the date of the first matching invoice row.
        /// </summary>
        public static DateTime GetCurrentSupInvDate(string _SupplierNumber, string _InvoiceNumber)
        {
            // Now is kept only when the query throws. When no row matches, FirstOrDefault yields
            // DateTime.MinValue instead.
            DateTime compDate = System.DateTime.Now;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    compDate = context.AccountsPayables.Where(supp => supp.SupplierNumber == _SupplierNumber && supp.SupInvNo == _InvoiceNumber).Select(supp => (DateTime)supp.SupInvDate).FirstOrDefault<DateTime>();
                }
            }
            catch (Exception) { }
            return compDate;
        }

        /// <summary>
        /// Sets the supplier invoice date on every matching payables row.
        /// </summary>
        public static void UpdateAccPayableSuppInvDate(string _SupplierNumber, string _InvoiceNumber, DateTime NewDate)
        {
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    List<AccountsPayable> SuppInv = context.AccountsPayables.Where(x => x.SupplierNumber == _SupplierNumber && x.SupInvNo == _InvoiceNumber).ToList<AccountsPayable>();
                    foreach (AccountsPayable Inv in SuppInv)
                    {
                        Inv.SupInvDate = NewDate;
                        // Each row is saved on its own. If a later save fails, the earlier rows
                        // keep the new date, and the caller is not told because the exception is
                        // swallowed.
                        context.SubmitChanges();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only journal lines described exactly as "Invoice" are re-dated. Other journal lines for
        /// the same invoice keep their old InvDate.
        /// </summary>
        public static void UpdateSuppJournalSuppInvDate(string _SupplierNumber, string _InvoiceNumber, DateTime NewDate)
        {
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    List<SupplierJournal> SJ = context.SupplierJournals.Where(x => x.Supplier == _SupplierNumber && x.RefInv == _InvoiceNumber && x.JournalDesc == "Invoice").ToList<SupplierJournal>();
                    foreach (SupplierJournal Journal in SJ)
                    {
                        Journal.InvDate = NewDate;
                        // Saved row by row with the same partial-update behaviour as
                        // UpdateAccPayableSuppInvDate.
                        context.SubmitChanges();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the supplier's statement day of month. GetStatementDate expects a value from 1
        /// to 31.
        /// </summary>
        public static int GetSupplierMonthEnd(string _SupplierNumber)
        {
            // Day 25 is used when the supplier is missing, duplicated, or its MonthEnd cannot be
            // read.
            int MEnd = 25;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    MEnd = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (int)supp.MonthEnd).Single<int>();
                }
            }
            catch (Exception) { }
            return MEnd;
        }

        /// <summary>
        /// Only the exact text "STATEMENT" gives STATEMENT terms. Any other value, a different
        /// case, or a null from a missing supplier gives INVOICE.
        /// </summary>
        public static PaymentTerms GetSupplierPaymentTerms(string _SupplierNumber)
        {
            // STATEMENT survives only when the query itself throws.
            PaymentTerms Terms = PaymentTerms.STATEMENT;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    string tstr = "STATEMENT";
                    tstr = context.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (string)supp.PaymentTerms2).FirstOrDefault<string>();
                    if (tstr == "STATEMENT") Terms = PaymentTerms.STATEMENT; else Terms = PaymentTerms.INVOICE;
                }
            }
            catch (Exception) { }
            return Terms;
        }

        /// <summary>
        /// Returns the next statement date on or after DateIn for the given statement day. A day
        /// equal to the statement day rolls into the next month. With a statement day of 25, the
        /// 25th and 26th both move to the 25th of next month, while the 10th stays in the same
        /// month.
        /// </summary>
        public static DateTime GetStatementDate(DateTime DateIn, int STDay)
        {
            DateTime result = DateIn;
            int InDay = DateIn.Day;
            if (InDay >= STDay)
            {
                // AddMonths already clamps to the end of the target month. The day is then
                // replaced anyway from STDay below.
                result = result.AddMonths(1);
                DateTime LstDays = General.GetTheLastDayOfMonth(result);
                int MonthLastDay = LstDays.Day;
                // The statement day is capped at the month's length. A statement day of 31 becomes
                // 30 in a 30-day month and 28 or 29 in February. STDay itself is changed, so the
                // cap applies only within this call.
                if (STDay >= MonthLastDay) STDay = MonthLastDay;
                result = new DateTime(result.Year, result.Month, STDay);
            }
            else
            {
                // Same clamp in the current month, so new DateTime never gets a day past month
                // end.
                DateTime LstDays = General.GetTheLastDayOfMonth(result);
                int MonthLastDay = LstDays.Day;
                if (STDay >= MonthLastDay) STDay = MonthLastDay;
                result = new DateTime(result.Year, result.Month, STDay);
            }
            return result;
        }

        /// <summary>
        /// Lists suppliers that are not deleted for the chosen domestic or international group,
        /// with names upper-cased and sorted. Unlike the other readers here, errors are not caught
        /// and reach the caller.
        /// </summary>
        public static List<SuppNameList> GetSupplierList(bool IsInternational)
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                List<SuppNameList> runSuppnames = new List<SuppNameList>();
                runSuppnames = context.Suppliers.Where(Supp => Supp.Deleted == false && Supp.IsInternational == IsInternational)
                    .Select(Supp => new SuppNameList { Name = Supp.SupplierName.ToUpper(), SupplierNumber = Supp.SupplierNumber })
                    .OrderBy(x => x.Name).ToList<SuppNameList>();
                return runSuppnames;
            }
        }

        public static List<SuppNameList> GetSupplierListOpenPurchaseOrder(bool IsInternational)
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                List<SuppNameList> runSuppnames = new List<SuppNameList>();
                // Suppliers are taken from incomplete order headers, so a supplier with no open
                // order is left out. The name comes from the order header, not from the supplier
                // record.
                runSuppnames = context.OrderHeaders.Where(OH => OH.Completed == false && OH.IsInternational == IsInternational)
                    .Select(OH => new SuppNameList { Name = OH.SupplierName.ToUpper(), SupplierNumber = OH.SupplierNumber })
                    .OrderBy(x => x.Name).Distinct().ToList<SuppNameList>();
                return runSuppnames;
            }
        }

        /// <summary>
        /// Inserts one Payment row unless a matching payment already exists. It returns false for a
        /// duplicate and true once the row is written, and rethrows database errors after logging
        /// them.
        /// </summary>
        public static bool InsertCustPayment(
            string invoiceNumber, DateTime paymentDate, string customerNumber,
            string customerName, string customerAccount, string jobNumber,
            string user, double amountDue, double cash, double cheque,
            double creditCard, double voucher, double bankTransfer,
            double change, string receiptNumber, int cashedUp,
            string paymentType, double account, string tillNo, string cashDrawer,
            string voucherNumber, double loyalty, string reference,
            string branchCode, System.Data.SqlClient.SqlConnection externalConn = null)
        {
            // A connection passed in by the caller is used as is and never closed here, so the
            // caller stays its owner. It is expected to be open already.
            System.Data.SqlClient.SqlConnection conn = externalConn;
            bool localConn = false;
            try
            {
                if (conn == null)
                {
                    string connectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new System.Data.SqlClient.SqlConnection(connectionString);
                    conn.Open();
                    // Marks that this method opened the connection and must dispose of it in the
                    // finally block.
                    localConn = true;
                }

                // The duplicate check runs on the same connection before the insert, so both see
                // the same database. A duplicate is logged as a payment error instead of being
                // inserted.
                if (IsCustomerPayments(invoiceNumber, customerNumber, amountDue, cash, creditCard, voucher, bankTransfer, receiptNumber, conn))
                {
                    Loging.Log(System.DateTime.Now, user, AuditTrail.FunctionType.User, AuditTrail.ActionType.PaymentError, invoiceNumber, AuditTrail.ObjectType.Payment, customerNumber, "", amountDue.ToString(), "Payment", conn);
                    return false;
                }

                string cmdString = @"INSERT INTO Payment
                       (InvoiceNumber, PaymentDate, CustomerNumber, CustomerName, CustomerAccount, JobNumber, [User],
                        AmountDue, Cash, Cheque, CreditCard, Voucher, BankTransfer, Change, [Receipt Number], [Cashed Up],
                        [Payment Type], Account, TillNo, CashDrawer, VoucherNumber, Loyalty, Reference, BranchCode, Reconciled)
                       VALUES
                       (@InvoiceNumber, @PaymentDate, @CustomerNumber, @CustomerName, @CustomerAccount, @JobNumber, @User,
                        @AmountDue, @Cash, @Cheque, @CreditCard, @Voucher, @BankTransfer, @Change, @ReceiptNumber, @CashedUp,
                        @PaymentType, @Account, @TillNo, @CashDrawer, @VoucherNumber, @Loyalty, @Reference, @BranchCode, 0)";

                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(cmdString, conn))
                {
                    cmd.Parameters.AddWithValue("@InvoiceNumber", invoiceNumber);
                    cmd.Parameters.AddWithValue("@PaymentDate", paymentDate);
                    cmd.Parameters.AddWithValue("@CustomerNumber", customerNumber);
                    cmd.Parameters.AddWithValue("@CustomerName", customerName);
                    cmd.Parameters.AddWithValue("@CustomerAccount", customerAccount);
                    cmd.Parameters.AddWithValue("@JobNumber", jobNumber);
                    cmd.Parameters.AddWithValue("@User", user);
                    cmd.Parameters.AddWithValue("@AmountDue", amountDue);
                    cmd.Parameters.AddWithValue("@Cash", cash);
                    cmd.Parameters.AddWithValue("@Cheque", cheque);
                    cmd.Parameters.AddWithValue("@CreditCard", creditCard);
                    cmd.Parameters.AddWithValue("@Voucher", voucher);
                    cmd.Parameters.AddWithValue("@BankTransfer", bankTransfer);
                    cmd.Parameters.AddWithValue("@Change", change);
                    cmd.Parameters.AddWithValue("@ReceiptNumber", receiptNumber);
                    // Any non-zero cashedUp value is stored as true.
                    cmd.Parameters.AddWithValue("@CashedUp", cashedUp != 0);
                    cmd.Parameters.AddWithValue("@PaymentType", paymentType);
                    cmd.Parameters.AddWithValue("@Account", account);
                    cmd.Parameters.AddWithValue("@TillNo", tillNo);
                    cmd.Parameters.AddWithValue("@CashDrawer", cashDrawer);
                    cmd.Parameters.AddWithValue("@VoucherNumber", voucherNumber);
                    cmd.Parameters.AddWithValue("@Loyalty", loyalty);
                    cmd.Parameters.AddWithValue("@Reference", reference);
                    cmd.Parameters.AddWithValue("@BranchCode", branchCode);

                    cmd.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception)
            {
                // The failure is logged on the same connection before rethrowing, so a logging
                // error here would hide the original exception.
                Loging.Log(System.DateTime.Now, user, AuditTrail.FunctionType.User, AuditTrail.ActionType.PaymentError, invoiceNumber, AuditTrail.ObjectType.Payment, customerNumber, "", amountDue.ToString(), "Payment", conn);
                throw;
            }
            finally
            {
                // Only a connection opened by this method is disposed of, and this runs after both
                // the early return and the rethrow.
                if (localConn && conn != null) conn.Dispose();
            }
        }
    }
}
