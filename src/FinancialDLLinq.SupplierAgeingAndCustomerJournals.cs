/*
 * Works out supplier invoice ageing and records customer financial entries, all as static calls on
 * one partial class. The ageing helpers read a supplier's payment terms and month-end day and fold
 * the gap between two dates into a month count. That count is capped at 4, the same 0–4 range
 * GetCurrentAgeingPeriodValue uses to pick an Ageing column. The insert methods look for a
 * matching row first, write nothing when one exists, and send failures to Loging.Log. Methods that
 * take an optional SqlConnection share it with their checks and dispose only a connection they
 * opened themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
    {
    public static partial class FinancialDLLinq
        {
        /// <summary>
        /// Reads one of a supplier's five stored ageing totals, chosen by AgeingPeriod 0–4 (0 reads
        /// Ageing01, 4 reads Ageing05), and returns it as a double.
        /// </summary>
        public static double GetCurrentAgeingPeriodValue(string _SupplierNumber, int AgeingPeriod)
            {
            // Stays 0 for a period outside 0–4 and for any exception, including Single finding no
            // supplier row or more than one.
            double Retval = 0;
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    // Each case runs its own one-row query, so only the selected column is
                    // fetched.
                    switch (AgeingPeriod)
                        {
                        case 0:
                            {
                            Retval = dx.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing01).Single();
                            break;
                            }
                        case 1:
                            {
                            Retval = dx.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing02).Single();
                            break;
                            }
                        case 2:
                            {
                            Retval = dx.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing03).Single();
                            break;
                            }
                        case 3:
                            {
                            Retval = dx.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing04).Single();
                            break;
                            }
                        case 4:
                            {
                            Retval = dx.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (double)supp.Ageing05).Single();
                            break;
                            }
                        default:
                            {
                            break;
                            }
                        }
                    }
                }
            catch (Exception)
                {
                }
            return Retval;
            }

        /// <summary>
        /// Gives the ageing bucket (0–4) of an invoice as of now, based on the supplier's payment
        /// terms.
        /// </summary>
        public static int GetSupplierAgeingPeriodDays(string SupplierNumber, DateTime InvDate)
            {
            int Retval = 0;
            try
                {
                DateTime LDD = InvDate;
                // This lookup and GetSupplierMonthEnd each open their own data context, so one
                // call may reach the database several times.
                PaymentTerms PT = GetSupplierPaymentTerms(SupplierNumber);
                int Months = 0;

                switch (PT)
                    {
                    case PaymentTerms.INVOICE:
                        {
                        // Under invoice terms the age is measured from the invoice date to the
                        // current time.
                        General.DateTimeSpan dts = General.DateTimeSpan.CompareDates(System.DateTime.Now, LDD);
                        // Years are folded into months, so 1 year and 2 months gives 14.
                        Months = dts.Years == 0 ? dts.Months : dts.Months + (dts.Years * 12);
                        break;
                        }
                    case PaymentTerms.STATEMENT:
                        {
                        // Under statement terms the age is measured from the invoice date to the
                        // next statement date after today, built from the supplier's month-end
                        // day.
                        int SME = GetSupplierMonthEnd(SupplierNumber);
                        DateTime SD = GetStatementDate(System.DateTime.Now, SME);

                        General.DateTimeSpan dts = General.DateTimeSpan.CompareDates(LDD, SD);
                        Months = dts.Years == 0 ? dts.Months : dts.Months + (dts.Years * 12);
                        break;
                        }
                    }

                // Caps the count at 4: the 14 months above become bucket 4, and 3 months stays 3.
                if (Months > 4)
                    Retval = 4;
                else
                    Retval = Months;
                }
            catch (Exception)
                {
                }
            return Retval;
            }

        /// <summary>
        /// Works out the ageing bucket from the due date rather than from the current time alone.
        /// </summary>
        public static int GetSupplierAgeingPeriodDueDays(string SupplierNumber, DateTime InvDate, DateTime DueDate, double TermDays)
            {
            int Retval = 0;
            try
                {
                DateTime LDD = InvDate;
                PaymentTerms PT = GetSupplierPaymentTerms(SupplierNumber);
                // Steps back from the due date by the term length to get a start date. The cast
                // truncates fractional days first, so 30.9 becomes 30. This start date is used
                // only by the invoice-terms branch.
                DateTime DD = DueDate.AddDays((int)TermDays * -1);
                int Months = 0;

                switch (PT)
                    {
                    case PaymentTerms.INVOICE:
                        {
                        // Under invoice terms the months between the derived start date and the
                        // current time give the bucket.
                        General.DateTimeSpan dts = General.DateTimeSpan.CompareDates(System.DateTime.Now, DD);
                        Months = dts.Years == 0 ? dts.Months : dts.Months + (dts.Years * 12);
                        break;
                        }
                    case PaymentTerms.STATEMENT:
                        {
                        int SME = GetSupplierMonthEnd(SupplierNumber);
                        // Under statement terms the statement date is the first month-end day on
                        // or after the due date (see GetStatementDate).
                        DateTime SD = GetStatementDate(DueDate, SME);

                        General.DateTimeSpan dts = General.DateTimeSpan.CompareDates(System.DateTime.Now, SD);
                        Months = dts.Years == 0 ? dts.Months : dts.Months + (dts.Years * 12);
                        // A statement date still in the future means nothing is overdue yet, so
                        // the bucket is forced to 0 whatever CompareDates returned.
                        if (SD > System.DateTime.Now)
                            Months = 0;
                        break;
                        }
                    }

                if (Months > 4)
                    Retval = 4;
                else
                    Retval = Months;
                }
            catch (Exception)
                {
                }
            return Retval;
            }

        /// <summary>
        /// Gives the ageing bucket of an invoice as it would have been on AtDate, for reporting at
        /// a past or chosen date.
        /// </summary>
        public static int GetSupplierAgeingPeriodDaysAtDate(string SupplierNumber, DateTime InvDate, DateTime AtDate)
            {
            int Retval = 0;
            try
                {
                DateTime LDD = InvDate;
                PaymentTerms PT = GetSupplierPaymentTerms(SupplierNumber);
                int Months = 0;

                switch (PT)
                    {
                    case PaymentTerms.INVOICE:
                        {
                        // Invoice terms measure from AtDate to the invoice date, mirroring the
                        // current-time version.
                        General.DateTimeSpan dts = General.DateTimeSpan.CompareDates(AtDate, LDD);
                        Months = dts.Years == 0 ? dts.Months : dts.Months + (dts.Years * 12);
                        break;
                        }
                    case PaymentTerms.STATEMENT:
                        {
                        GetSupplierMonthEnd(SupplierNumber);
                        // Statement terms use the last calendar day of AtDate's month as the
                        // statement date, not the supplier's month-end day.
                        DateTime SD = General.GetTheLastDayOfMonth(AtDate);

                        General.DateTimeSpan dts = General.DateTimeSpan.CompareDates(LDD, SD);
                        Months = dts.Years == 0 ? dts.Months : dts.Months + (dts.Years * 12);
                        break;
                        }
                    default:
                        {
                        break;
                        }
                    }

                if (Months > 4)
                    Retval = 4;
                else
                    Retval = Months;
                }
            catch (Exception)
                {
                }
            return Retval;
            }

        /// <summary>
        /// Returns the stored invoice date for one supplier invoice.
        /// </summary>
        public static DateTime GetCurrentSupInvDate(string _SupplierNumber, string _InvoiceNumber)
            {
            // With no matching row, FirstOrDefault on a DateTime projection yields
            // default(DateTime). So this DateTime.Now starting value survives only when the query
            // throws.
            DateTime Retval = DateTime.Now;
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    // If several rows match, the first one the database returns wins.
                    Retval = dx.AccountsPayables.Where(supp => supp.SupplierNumber == _SupplierNumber && supp.SupInvNo == _InvoiceNumber).Select(supp => supp.SupInvDate).FirstOrDefault();
                    }
                }
            catch (Exception)
                {
                }
            return Retval;
            }

        /// <summary>
        /// Sets a new invoice date on every accounts-payable row matching the supplier and invoice
        /// number.
        /// </summary>
        public static void UpdateAccPayableSuppInvDate(string _SupplierNumber, string _InvoiceNumber, DateTime NewDate)
            {
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    // ToList materialises the rows before any change, so editing them does not
                    // disturb the enumeration.
                    foreach (AccountsPayable ARec in dx.AccountsPayables.Where(x => x.SupplierNumber == _SupplierNumber && x.SupInvNo == _InvoiceNumber).ToList())
                        {
                        ARec.SupInvDate = NewDate;
                        // Each row is submitted on its own. If a later submit throws, rows already
                        // submitted keep the new date, and the exception reaches the caller.
                        dx.SubmitChanges();
                        }
                    }
                }
            catch (Exception)
                {
                throw;
                }
            }

        /// <summary>
        /// Changes the invoice date on supplier journal rows for this invoice. Only rows whose
        /// JournalDesc is exactly "Invoice" are touched, so payment or credit journals keep their
        /// dates.
        /// </summary>
        public static void UpdateSuppJournalSuppInvDate(string _SupplierNumber, string _InvoiceNumber, DateTime NewDate)
            {
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    // Materialised with ToList before the loop so each row can be changed and
                    // submitted inside it.
                    foreach (SupplierJournal Journal in dx.SupplierJournals.Where(x => x.Supplier == _SupplierNumber && x.RefInv == _InvoiceNumber && x.JournalDesc == "Invoice").ToList())
                        {
                        Journal.InvDate = NewDate;
                        dx.SubmitChanges();
                        }
                    }
                }
            catch (Exception)
                {
                throw;
                }
            }

        /// <summary>
        /// Returns the supplier's statement month-end day, which feeds GetStatementDate.
        /// </summary>
        public static int GetSupplierMonthEnd(string _SupplierNumber)
            {
            // 25 is returned when the lookup throws, for example when Single finds no supplier or
            // more than one.
            int Retval = 25;
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    Retval = dx.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => (int)supp.MonthEnd).Single();
                    }
                }
            catch (Exception)
                {
                }
            return Retval;
            }

        /// <summary>
        /// Maps the supplier's PaymentTerms2 text to the PaymentTerms enum that drives the ageing
        /// branches above.
        /// </summary>
        public static PaymentTerms GetSupplierPaymentTerms(string _SupplierNumber)
            {
            // STATEMENT is kept only when the query itself throws.
            PaymentTerms Retval = PaymentTerms.STATEMENT;
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    string SPT = dx.Suppliers.Where(supp => supp.SupplierNumber == _SupplierNumber).Select(supp => supp.PaymentTerms2).FirstOrDefault();
                    // The comparison runs in C# and is exact and case-sensitive. Any other text,
                    // including null for an unknown supplier, gives INVOICE.
                    if (SPT == "STATEMENT")
                        Retval = PaymentTerms.STATEMENT;
                    else
                        Retval = PaymentTerms.INVOICE;
                    }
                }
            catch (Exception)
                {
                }
            return Retval;
            }

        /// <summary>
        /// Returns the next statement date on or after DateIn for a statement day STDay. The day is
        /// clamped to the length of the target month.
        /// </summary>
        public static DateTime GetStatementDate(DateTime DateIn, int STDay)
            {
            DateTime Retval = DateIn;
            // On or past the statement day, the date rolls to the next month. A DateIn on the 27th
            // with STDay 25 gives the 25th of the following month, while the 10th gives the 25th
            // of the same month.
            if (DateIn.Day >= STDay)
                {
                Retval = Retval.AddMonths(1);
                DateTime D = General.GetTheLastDayOfMonth(Retval);
                int LDOM = D.Day;
                // Clamping keeps the DateTime constructor from throwing: STDay 31 in a 30-day
                // month becomes 30.
                if (STDay > LDOM)
                    STDay = LDOM;
                Retval = new DateTime(Retval.Year, Retval.Month, STDay);
                }
            else
                {
                // Same clamp for the current month. DateIn on the 10th of a 28-day month with
                // STDay 30 gives the 28th.
                DateTime D = General.GetTheLastDayOfMonth(Retval);
                int LDOM = D.Day;
                if (STDay > LDOM)
                    STDay = LDOM;
                Retval = new DateTime(Retval.Year, Retval.Month, STDay);
                }
            return Retval;
            }

        /// <summary>
        /// Lists undeleted suppliers of one kind (international or local) as upper-cased name and
        /// number pairs. It has no catch, so database errors reach the caller.
        /// </summary>
        public static List<SuppNameList> GetSupplierList(bool IsInternational)
            {
            using (MelvinixDataContext dx = new MelvinixDataContext())
                {
                // ToList runs the query before the data context is disposed at the end of the
                // using block.
                return dx.Suppliers.Where(Supp => Supp.Deleted == false && Supp.IsInternational == IsInternational).Select(Supp => new SuppNameList
                    {
                    Name = Supp.SupplierName.ToUpper(),
                    SupplierNumber = Supp.SupplierNumber
                    }).OrderBy(x => x.Name).ToList();
                }
            }

        /// <summary>
        /// Lists suppliers that have at least one uncompleted purchase order, filtered by
        /// international flag.
        /// </summary>
        public static List<SuppNameList> GetSupplierListOpenPurchaseOrder(bool IsInternational)
            {
            using (MelvinixDataContext dx = new MelvinixDataContext())
                {
                // Names come from the order headers rather than the supplier table. Distinct
                // removes the repeats left when one supplier has several open orders with the same
                // name and number.
                return dx.OrderHeaders.Where(OH => OH.Completed == false && OH.IsInternational == IsInternational).Select(OH => new SuppNameList
                    {
                    Name = OH.SupplierName.ToUpper(),
                    SupplierNumber = OH.SupplierNumber,
                    }).OrderBy(x => x.Name).Distinct().ToList();
                }
            }

        /// <summary>
        /// Writes one customer payment row unless an identical one already exists. It returns false
        /// for a duplicate and true after inserting. Any failure is logged and rethrown.
        /// </summary>
        public static bool InsertCustPayment(string invoiceNumber, DateTime paymentDate, string customerNumber, string customerName,
            string customerAccount, string jobNumber, string user, double amountDue, double cash, double cheque, double creditCard,
            double voucher, double bankTransfer, double change, string receiptNumber, int cashedUp, string paymentType, double account,
            string tillNo, string cashDrawer, string voucherNumber, double loyalty, string reference, string branchCode, SqlConnection externalConn = null)
            {
            // A caller-supplied connection is used as is and never disposed here. This lets the
            // duplicate check and insert share the caller's connection and any transaction set up
            // on it.
            SqlConnection conn = externalConn;
            bool LocalOpen = false;
            try
                {
                if (conn == null)
                    {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    LocalOpen = true;
                    }

                // A duplicate is not an exception: it is written to the audit trail as a
                // PaymentError and the method returns false without inserting.
                if (IsCustomerPayments(invoiceNumber, customerNumber, amountDue, cash, creditCard, voucher, bankTransfer, receiptNumber, conn))
                    {
                    Loging.Log(DateTime.Now, user, EldaRia.AuditTrail.FunctionType.User, EldaRia.AuditTrail.ActionType.PaymentError, invoiceNumber, EldaRia.AuditTrail.ObjectType.Payment, customerNumber, "", amountDue.ToString(), "Payment", conn);
                    return false;
                    }

                using (SqlCommand cmd = new SqlCommand(@"INSERT INTO Payment
                       (InvoiceNumber, PaymentDate, CustomerNumber, CustomerName, CustomerAccount, JobNumber, [User],
                        AmountDue, Cash, Cheque, CreditCard, Voucher, BankTransfer, Change, [Receipt Number], [Cashed Up],
                        [Payment Type], Account, TillNo, CashDrawer, VoucherNumber, Loyalty, Reference, BranchCode, Reconciled)
                       VALUES
                       (@InvoiceNumber, @PaymentDate, @CustomerNumber, @CustomerName, @CustomerAccount, @JobNumber, @User,
                        @AmountDue, @Cash, @Cheque, @CreditCard, @Voucher, @BankTransfer, @Change, @ReceiptNumber, @CashedUp,
                        @PaymentType, @Account, @TillNo, @CashDrawer, @VoucherNumber, @Loyalty, @Reference, @BranchCode, 0)", conn))
                    {
                    // Null strings are sent as empty strings, so the insert never passes a null
                    // for these columns.
                    cmd.Parameters.AddWithValue("@InvoiceNumber", invoiceNumber ?? "");
                    cmd.Parameters.AddWithValue("@PaymentDate", paymentDate);
                    cmd.Parameters.AddWithValue("@CustomerNumber", customerNumber ?? "");
                    cmd.Parameters.AddWithValue("@CustomerName", customerName ?? "");
                    cmd.Parameters.AddWithValue("@CustomerAccount", customerAccount ?? "");
                    cmd.Parameters.AddWithValue("@JobNumber", jobNumber ?? "");
                    cmd.Parameters.AddWithValue("@User", user ?? "");
                    cmd.Parameters.AddWithValue("@AmountDue", amountDue);
                    cmd.Parameters.AddWithValue("@Cash", cash);
                    cmd.Parameters.AddWithValue("@Cheque", cheque);
                    cmd.Parameters.AddWithValue("@CreditCard", creditCard);
                    cmd.Parameters.AddWithValue("@Voucher", voucher);
                    cmd.Parameters.AddWithValue("@BankTransfer", bankTransfer);
                    cmd.Parameters.AddWithValue("@Change", change);
                    cmd.Parameters.AddWithValue("@ReceiptNumber", receiptNumber ?? "");
                    // Any nonzero cashedUp is stored as true.
                    cmd.Parameters.AddWithValue("@CashedUp", cashedUp != 0);
                    cmd.Parameters.AddWithValue("@PaymentType", paymentType ?? "");
                    cmd.Parameters.AddWithValue("@Account", account);
                    cmd.Parameters.AddWithValue("@TillNo", tillNo ?? "");
                    cmd.Parameters.AddWithValue("@CashDrawer", cashDrawer ?? "");
                    cmd.Parameters.AddWithValue("@VoucherNumber", voucherNumber ?? "");
                    cmd.Parameters.AddWithValue("@Loyalty", loyalty);
                    cmd.Parameters.AddWithValue("@Reference", reference ?? "");
                    cmd.Parameters.AddWithValue("@BranchCode", branchCode ?? "");
                    cmd.ExecuteNonQuery();
                    }

                return true;
                }
            catch (Exception)
                {
                // The failure is logged on the same connection before the exception is rethrown to
                // the caller.
                Loging.Log(DateTime.Now, user, EldaRia.AuditTrail.FunctionType.User, EldaRia.AuditTrail.ActionType.PaymentError, invoiceNumber, EldaRia.AuditTrail.ObjectType.Payment, customerNumber, "", amountDue.ToString(), "Payment", conn);
                throw;
                }
            finally
                {
                // Only a connection opened by this call is disposed.
                if (LocalOpen && conn != null)
                    conn.Dispose();
                }
            }

        /// <summary>
        /// Reports whether a payment with the same invoice, customer, amounts and receipt number is
        /// already stored.
        /// </summary>
        public static bool IsCustomerPayments(string invoiceNumber, string customerNumber, double amountDue, double cash, double creditCard,
            double voucher, double bankTransfer, string receiptNumber, SqlConnection externalConn = null)
            {
            // These three invoice numbers are never treated as duplicates, so repeated payments
            // against them can always be inserted.
            if (invoiceNumber == "Acc" || invoiceNumber == "REFUND" || invoiceNumber == "Legal")
                return false;

            SqlConnection conn = externalConn;
            bool LocalOpen = false;
            try
                {
                if (conn == null)
                    {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    LocalOpen = true;
                    }

                // The data context is built on the open connection, so the check runs on the same
                // connection as the caller's insert.
                using (MelvinixDataContext dx = new MelvinixDataContext(conn))
                    {
                    // Invoice and customer numbers are compared trimmed. Amounts and the receipt
                    // number must match exactly, and cheque, change, date and till are not
                    // compared.
                    return dx.Payments.Any(J => J.InvoiceNumber.Trim() == invoiceNumber.Trim() &&
                        J.CustomerNumber.Trim() == customerNumber.Trim() &&
                        J.AmountDue == amountDue && J.Cash == cash &&
                        J.CreditCard == creditCard && J.Voucher == voucher &&
                        J.BankTransfer == bankTransfer && J.Receipt_Number == receiptNumber);
                    }
                }
            catch (SqlException)
                {
                throw;
                }
            finally
                {
                if (LocalOpen && conn != null)
                    conn.Dispose();
                }
            }

        /// <summary>
        /// Inserts an unposted customer journal row (Posted 0, Balance 0) unless IsCustomerJournal
        /// finds a match. A duplicate is logged and skipped without an exception.
        /// </summary>
        public static void InsertCustJournal(string customerNumber, DateTime journalDate, string journalDesc, string reference,
            double amount, string refInv, string reason, double intAmount, string user, bool createdByUser, SqlConnection externalConn = null)
            {
            SqlConnection conn = externalConn;
            bool LocalOpen = false;
            try
                {
                if (conn == null)
                    {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    LocalOpen = true;
                    }

                // The duplicate check uses the same connection, so it sees the caller's earlier
                // work on that connection.
                if (IsCustomerJournal(customerNumber, reference, amount, refInv, journalDesc, conn))
                    {
                    Loging.Log(DateTime.Now, "", EldaRia.AuditTrail.FunctionType.User, EldaRia.AuditTrail.ActionType.JournalError, reference, EldaRia.AuditTrail.ObjectType.Journal, customerNumber, "", amount.ToString(), "Journal", conn);
                    return;
                    }

                // Posted is written as 0 here, unlike the LINQ-based journal inserts below, which
                // set Posted to true.
                using (SqlCommand cmd = new SqlCommand(@"INSERT INTO Journal
                       (Amount, Client, IntAmount, JournalDate, JournalDesc, Reason, Reference, RefInv,
                        Balance, Posted, ByUser, CreatedByUser)
                       VALUES
                       (@Amount, @Client, @IntAmount, @JournalDate, @JournalDesc, @Reason, @Reference, @RefInv,
                        0, 0, @ByUser, @CreatedByUser)", conn))
                    {
                    cmd.Parameters.AddWithValue("@Amount", amount);
                    cmd.Parameters.AddWithValue("@Client", customerNumber);
                    cmd.Parameters.AddWithValue("@IntAmount", intAmount);
                    cmd.Parameters.AddWithValue("@JournalDate", journalDate);
                    cmd.Parameters.AddWithValue("@JournalDesc", journalDesc);
                    cmd.Parameters.AddWithValue("@Reason", reason);
                    cmd.Parameters.AddWithValue("@Reference", reference);
                    cmd.Parameters.AddWithValue("@RefInv", refInv);
                    cmd.Parameters.AddWithValue("@ByUser", user);
                    cmd.Parameters.AddWithValue("@CreatedByUser", createdByUser);
                    cmd.ExecuteNonQuery();
                    }
                }
            catch (Exception)
                {
                // The log entry carries an empty user, because the journal user goes only into
                // ByUser.
                Loging.Log(DateTime.Now, "", EldaRia.AuditTrail.FunctionType.User, EldaRia.AuditTrail.ActionType.JournalError, reference, EldaRia.AuditTrail.ObjectType.Journal, customerNumber, "", amount.ToString(), "Journal", conn);
                throw;
                }
            finally
                {
                if (LocalOpen && conn != null)
                    conn.Dispose();
                }
            }

        /// <summary>
        /// Inserts a customer journal already marked as posted. Duplicates and errors are logged;
        /// a duplicate is skipped and an error is raised to the caller.
        /// </summary>
        public static void InsertCustJournalPosted(string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason, double IntAmount, string User, bool CreatedByUser)
            {
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    // The duplicate check opens its own connection through IsCustomerJournal,
                    // separate from this data context.
                    if (!IsCustomerJournal(CustomerNumber, Reference, Amount, RefInv, JournalDesc))
                        {
                        Journal J = new Journal();
                        J.Amount = Amount;
                        J.Client = CustomerNumber;
                        J.IntAmount = IntAmount;
                        J.JournalDate = JournalDate;
                        J.JournalDesc = JournalDesc;
                        J.Reason = Reason;
                        J.Reference = Reference;
                        J.RefInv = RefInv;
                        J.Balance = 0;
                        J.Posted = true;
                        J.ByUser = User;
                        J.CreatedByUser = CreatedByUser;
                        dx.Journals.InsertOnSubmit(J);
                        dx.SubmitChanges();
                        }
                    else
                        {
                        // Passing null makes the log call run without a caller connection.
                        Loging.Log(DateTime.Now, "", EldaRia.AuditTrail.FunctionType.User, EldaRia.AuditTrail.ActionType.JournalError, Reference, EldaRia.AuditTrail.ObjectType.Journal, CustomerNumber, "", Amount.ToString(), "Journal", null);
                        }
                    }
                }
            catch (Exception)
                {
                // The exception is logged and then rethrown, so the caller can tell a failed
                // insert from a successful one.
                Loging.Log(DateTime.Now, "", EldaRia.AuditTrail.FunctionType.User, EldaRia.AuditTrail.ActionType.JournalError, Reference, EldaRia.AuditTrail.ObjectType.Journal, CustomerNumber, "", Amount.ToString(), "Journal", null);
                throw;
                }
            }

        /// <summary>
        /// Inserts a posted journal through a data context built from strConnection. Duplicates are
        /// skipped without a log entry, and exceptions reach the caller.
        /// </summary>
        public static void InsertCustJournal(string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason, double IntAmount, string strConnection, string User, bool CreatedByUser)
            {
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext(strConnection))
                    {
                    if (!IsCustomerJournal(CustomerNumber, Reference, Amount, RefInv, JournalDesc, (SqlConnection)dx.Connection))
                        {
                        Journal J = new Journal();
                        J.Amount = Amount;
                        J.Client = CustomerNumber;
                        J.IntAmount = IntAmount;
                        J.JournalDate = JournalDate;
                        J.JournalDesc = JournalDesc;
                        J.Reason = Reason;
                        J.Reference = Reference;
                        J.RefInv = RefInv;
                        J.Balance = 0;
                        J.Posted = true;
                        J.ByUser = User;
                        J.CreatedByUser = CreatedByUser;
                        dx.Journals.InsertOnSubmit(J);
                        dx.SubmitChanges();
                        }
                    }
                }
            catch (Exception)
                {
                throw;
                }
            }

        /// <summary>
        /// Inserts a posted row into the legal journal table. It has no IntAmount, duplicates are
        /// skipped silently, and errors reach the caller.
        /// </summary>
        public static void InsertCustJournalLegal(string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason, string User, bool CreatedByUser)
            {
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    if (!dx.JournalLegals.Any(J => J.Client.Trim() == CustomerNumber.Trim() &&
                        J.Amount == Amount && J.JournalDesc == JournalDesc &&
                        J.Reference == Reference && J.RefInv == RefInv))
                        {
                        // The insert is skipped when the legal journal table already holds a row
                        // matching as IsCustomerJournal matches the regular journal table.
                        JournalLegal J = new JournalLegal();
                        J.Amount = Amount;
                        J.Client = CustomerNumber;
                        J.JournalDate = JournalDate;
                        J.JournalDesc = JournalDesc;
                        J.Reason = Reason;
                        J.Reference = Reference;
                        J.RefInv = RefInv;
                        J.Balance = 0;
                        J.Posted = true;
                        J.ByUser = User;
                        J.CreatedByUser = CreatedByUser;
                        dx.JournalLegals.InsertOnSubmit(J);
                        dx.SubmitChanges();
                        }
                    }
                }
            catch (Exception)
                {
                throw;
                }
            }

        /// <summary>
        /// Reports whether a journal with the same client, amount, description, reference and
        /// referenced invoice already exists.
        /// </summary>
        public static bool IsCustomerJournal(string customerNumber, string reference, double amount, string refInv, string journalDesc, SqlConnection externalConn = null)
            {
            SqlConnection conn = externalConn;
            bool LocalOpen = false;
            try
                {
                if (conn == null)
                    {
                    conn = new SqlConnection(DbConfig.MainConnectionString);
                    conn.Open();
                    LocalOpen = true;
                    }

                using (MelvinixDataContext dx = new MelvinixDataContext(conn))
                    {
                    // Only the client number is trimmed. Description, reference and referenced
                    // invoice must match as stored, and the amount must be an exact double match.
                    return dx.Journals.Any(J => J.Client.Trim() == customerNumber.Trim() &&
                        J.Amount == amount && J.JournalDesc == journalDesc &&
                        J.Reference == reference && J.RefInv == refInv);
                    }
                }
            catch (SqlException)
                {
                throw;
                }
            finally
                {
                if (LocalOpen && conn != null)
                    conn.Dispose();
                }
            }

        /// <summary>
        /// Records a finance payment row with no duplicate check. Calling it twice with the same
        /// values stores two rows, and errors reach the caller.
        /// </summary>
        public static void InsertPeerFinPayment(string CustomerNumber, DateTime JournalDate, string ReceiptNumber, double Amount, int LoadAppID, string User, string JournalType)
            {
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    PFPayment P = new PFPayment();
                    P.Amount = Amount;
                    P.Client = CustomerNumber;
                    P.JournalDate = JournalDate;
                    // The LoadAppID argument fills the LoanAppID column.
                    P.LoanAppID = LoadAppID;
                    P.ReceiptNumber = ReceiptNumber;
                    P.ByUser = User;
                    P.JournalType = JournalType;
                    dx.PFPayments.InsertOnSubmit(P);
                    dx.SubmitChanges();
                    }
                }
            catch (Exception)
                {
                throw;
                }
            }

        /// <summary>
        /// Records a lay-by payment row. Like the finance payment, it has no duplicate check and
        /// passes exceptions on to the caller.
        /// </summary>
        public static void InsertLayByPayment(string CustomerNumber, DateTime JournalDate, string ReceiptNumber, double Amount, int LayByID, string User, string JournalType)
            {
            try
                {
                using (MelvinixDataContext dx = new MelvinixDataContext())
                    {
                    LBPayment L = new LBPayment();
                    L.Amount = Amount;
                    L.Client = CustomerNumber;
                    L.JournalDate = JournalDate;
                    L.LayByID = LayByID;
                    L.ReceiptNumber = ReceiptNumber;
                    L.ByUser = User;
                    L.JournalType = JournalType;
                    dx.LBPayments.InsertOnSubmit(L);
                    dx.SubmitChanges();
                    }
                }
            catch (Exception)
                {
                throw;
                }
            }

        /// <summary>
        /// Lists active customers of one kind (wholesale or not), labelled as upper-cased name, a
        /// comma, then the trimmed upper-cased initial. For example, name "Doe" with initial " j "
        /// becomes "DOE,J". The list is sorted by that label, and only the initial is trimmed.
        /// </summary>
        public static List<CustNameList> GetCustomerList(bool IsWholesale)
            {
            using (MelvinixDataContext dx = new MelvinixDataContext())
                {
                return dx.Customers.Where(Cust => Cust.IsActive == true && Cust.IsWholesale == IsWholesale).Select(Cust => new CustNameList
                    {
                    Surname = Cust.CustomerName.ToUpper() + "," + Cust.Initial.ToUpper().Trim(),
                    CustomerNumber = Cust.CustomerNumber,
                    }).OrderBy(x => x.Surname).ToList();
                }
            }
        }
    }
