namespace EldaRia
{
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Linq;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;

    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Records a till payment unless an identical one already exists; a duplicate is written to
        /// the audit log instead of being inserted.
        /// </summary>
        public static void InsertCustPaymentCon(string InvoiceNumber, DateTime PaymentDate, string CustomerNumber, string CustomerName, string CustomerAccount,
                                                string JobNumber, string User, double AmountDue, double Cash, double Cheque, double CreditCard, double Voucher, double BankTransfer,
                                                double Change, string ReceiptNumber, int CashedUp, string Payment_Type, double Account, string TillNo, string CashDrawer, string VoucherNumber,
                                                double Loyalty, string Reference, string strConnection)
        {
            try
            {

                // The context uses strConnection, but the duplicate check below opens its own
                // connection from the configured connection string.
                using (MelvinixDataContext MelvinixDB = new MelvinixDataContext(strConnection))
                {
                    // A payment counts as a duplicate only when invoice, customer, receipt and
                    // every tender amount match exactly, so a repeat with any single amount
                    // changed is inserted.
                    if (!IsCustomerPayments(InvoiceNumber, CustomerNumber, AmountDue, Cash, CreditCard, Voucher, BankTransfer, ReceiptNumber))
                    {
                        Payment pay = new Payment();
                        pay.InvoiceNumber = InvoiceNumber;
                        pay.PaymentDate = PaymentDate;
                        pay.CustomerNumber = CustomerNumber;
                        pay.CustomerName = CustomerName;
                        pay.CustomerAccount = CustomerAccount;
                        pay.JobNumber = JobNumber;
                        pay.User = User;
                        pay.AmountDue = AmountDue;
                        pay.Cash = Cash;
                        pay.Cheque = Cheque;
                        pay.CreditCard = CreditCard;
                        pay.Voucher = Voucher;
                        // The BankTransfer column takes a single-precision value, so the double is
                        // narrowed here; for example 1234.56 becomes the nearest float to it.
                        pay.BankTransfer = Convert.ToSingle(BankTransfer);
                        pay.Change = Change;
                        pay.Receipt_Number = ReceiptNumber;
                        // Any non-zero CashedUp value becomes true; only 0 leaves the payment
                        // outstanding for the next cash-up.
                        pay.Cashed_Up = Convert.ToBoolean(CashedUp);
                        pay.Payment_Type = Payment_Type;
                        pay.Account = Account;
                        pay.TillNo = TillNo;
                        pay.CashDrawer = CashDrawer;
                        pay.VoucherNumber = VoucherNumber;
                        pay.Loyalty = Loyalty;
                        pay.Reference = Reference;
                        // New payments always start unreconciled.
                        pay.Reconciled = false;

                        MelvinixDB.Payments.InsertOnSubmit(pay); //Insert new data object into DB
                        MelvinixDB.SubmitChanges(); //Add the changes to the database.

                    }
                    else
                    {
                        // The duplicate is logged under the payment's user, with the amount due as
                        // the logged value.
                        Loging.Log(DateTime.Now, User, AuditTrail.FunctionType.User, AuditTrail.ActionType.PaymentError, InvoiceNumber, AuditTrail.ObjectType.Payment,
                                  CustomerNumber, "", AmountDue.ToString(), "Payment");
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }


        /// <summary>
        /// Returns true when a matching payment row already exists. When externalConn is given it
        /// is used and left open for the caller; otherwise a connection is opened from
        /// configuration and disposed here.
        /// </summary>
        public static bool IsCustomerPayments(string invoiceNumber, string customerNumber, double amountDue, double cash, double creditCard, double voucher,
                                          double bankTransfer, string receiptNumber, SqlConnection externalConn = null)
        {
            // These invoice markers are shared by many payments, so they are never treated as
            // duplicates and always allow the insert.
            if (invoiceNumber == "Acc" || invoiceNumber == "REFUND" || invoiceNumber == "Legal") //No Payment exists for Acc or refund or legal transactions
            {
                return false;
            }
            SqlConnection conn = externalConn;
            bool ownConnection = false;

            try
            {
                if (conn == null)
                {
                    var strconnection = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(strconnection);

                    conn.Open();
                    // Set only after Open succeeds, so the finally block disposes only a
                    // connection this method created.
                    ownConnection = true;
                }
                using (MelvinixDataContext FDC = new MelvinixDataContext(conn))
                {
                    // Invoice and customer numbers are trimmed on both sides so padded values
                    // still match; the receipt number and the amounts must match exactly, and the
                    // amounts are compared as floating point with no tolerance.
                    return FDC.Payments.Any(J => J.InvoiceNumber.Trim() == invoiceNumber.Trim() && J.CustomerNumber.Trim() == customerNumber.Trim() &&
                                                 J.AmountDue == amountDue && J.Cash == cash && J.CreditCard == creditCard && J.Voucher == voucher && J.BankTransfer == bankTransfer && J.Receipt_Number == receiptNumber);
                }
            }
            catch (SqlException)
            {
                // SQL errors reach the caller; the finally block still runs first.
                throw;
            }
            finally
            {
                // Close the connection if we opened it
                if (ownConnection && conn != null)
                {
                    // A caller's connection is never closed here, so it can keep using it for
                    // further work.
                    conn.Dispose();
                }
            }
        }

       
        /// <summary>
        /// Inserts an unposted journal through plain ADO.NET. A duplicate is logged and skipped,
        /// and any other failure is logged and rethrown.
        /// </summary>
        public static void InsertCustJournal(string customerNumber, DateTime journalDate, string journalDesc, string reference, double amount, string refInv,
                                             string reason, double intAmount, string user, bool createdByUser, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool ownConnection = false;

            try
            {
                if (conn == null)
                {
                    var strconnection = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(strconnection);
                    conn.Open();
                    ownConnection = true;
                }

                // The duplicate check runs on the same connection as the insert, so it sees the
                // same database.
                if (IsCustomerJournal(customerNumber, reference, amount, refInv, journalDesc,conn))
                {
                    Loging.Log(DateTime.Now, "", AuditTrail.FunctionType.User, AuditTrail.ActionType.JournalError, reference, AuditTrail.ObjectType.Journal,
                              customerNumber, "", amount.ToString(), "Journal",conn);
                    // Returning here still runs the finally block, so a connection opened by this
                    // method is disposed.
                    return;
                }

                // Balance and Posted are fixed at 0, so every row from this overload starts
                // unposted with no balance.
                string insertCommand = @"INSERT INTO Journal
                       (Amount, Client, IntAmount, JournalDate, JournalDesc, Reason, Reference, RefInv,
                        Balance, Posted, ByUser, CreatedByUser)
                       VALUES
                       (@Amount, @Client, @IntAmount, @JournalDate, @JournalDesc, @Reason, @Reference, @RefInv,
                        0, 0, @ByUser, @CreatedByUser)";


                using (SqlCommand command = new SqlCommand(insertCommand, conn))
                {
                    command.Parameters.AddWithValue("@Amount", amount);
                    command.Parameters.AddWithValue("@Client", customerNumber);
                    command.Parameters.AddWithValue("@IntAmount", intAmount);
                    command.Parameters.AddWithValue("@JournalDate", journalDate);
                    command.Parameters.AddWithValue("@JournalDesc", journalDesc);
                    command.Parameters.AddWithValue("@Reason", reason);
                    command.Parameters.AddWithValue("@Reference", reference);
                    command.Parameters.AddWithValue("@RefInv", refInv);
                    command.Parameters.AddWithValue("@ByUser", user);
                    command.Parameters.AddWithValue("@CreatedByUser", createdByUser);

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged through the same connection before rethrowing; if the
                // connection itself failed, the log call can throw as well and replace the
                // original exception.
                Loging.Log(DateTime.Now, "", AuditTrail.FunctionType.User, AuditTrail.ActionType.JournalError, reference, AuditTrail.ObjectType.Journal,
                              customerNumber, "", amount.ToString(), "Journal", conn);
                throw;
            }
            finally
            {
                // Close the connection only if we opened it
                if (ownConnection && conn != null)
                {
                    conn.Dispose();
                }
            }
        }
        /// <summary>
        /// Inserts a journal already marked as posted, using the default data context; a duplicate
        /// or any failure is only logged, nothing is thrown to the caller.
        /// </summary>
        public static void InsertCustJournalPosted(string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason, double IntAmount
                                             , string User, bool CreatedByUser)
        {
            try
            {
                using (MelvinixDataContext MelvinixDB = new MelvinixDataContext())
                {
                    // The duplicate check uses the configured connection string, as does the
                    // default context above.
                    if (!IsCustomerJournal(CustomerNumber, Reference, Amount, RefInv, JournalDesc))
                    {
                        Journal jrn = new Journal();
                        jrn.Amount = Amount;
                        jrn.Client = CustomerNumber;
                        jrn.IntAmount = IntAmount;
                        jrn.JournalDate = JournalDate;
                        jrn.JournalDesc = JournalDesc;
                        jrn.Reason = Reason;
                        jrn.Reference = Reference;
                        jrn.RefInv = RefInv;
                        // Posted journals also start with a zero balance.
                        jrn.Balance = 0.00;
                        jrn.Posted = true;
                        jrn.ByUser = User;
                        jrn.CreatedByUser = CreatedByUser;

                        MelvinixDB.Journals.InsertOnSubmit(jrn); //Insert new data object into DB
                        MelvinixDB.SubmitChanges(); //Add the changes to the database.

                    }
                    else
                    {
                        Loging.Log(DateTime.Now, "", AuditTrail.FunctionType.User, AuditTrail.ActionType.JournalError, Reference, AuditTrail.ObjectType.Journal,
                                  CustomerNumber, "", Amount.ToString(), "Journal");
                    }
                }

            }
            catch (Exception)
            {
                // Errors are logged with the same details as a duplicate, so the audit entry alone
                // does not show whether a row was skipped or the insert failed.
                Loging.Log(DateTime.Now, "", AuditTrail.FunctionType.User, AuditTrail.ActionType.JournalError, Reference, AuditTrail.ObjectType.Journal,
                            CustomerNumber, "", Amount.ToString(), "Journal");
               
            }
        }


        /// <summary>
        /// Same posted insert as above, but against strConnection; the duplicate check still uses
        /// the configured connection string, and a duplicate is skipped without being logged.
        /// </summary>
        public static void InsertCustJournal(string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason, double IntAmount
                                            , string strConnection, string User, bool CreatedByUser)
        {
            try
            {

                using (MelvinixDataContext MelvinixDB = new MelvinixDataContext(strConnection))
                {
                    if (!IsCustomerJournal(CustomerNumber, Reference, Amount, RefInv, JournalDesc))
                    {
                        Journal jrn = new Journal();
                        jrn.Amount = Amount;
                        jrn.Client = CustomerNumber;
                        jrn.IntAmount = IntAmount;
                        jrn.JournalDate = JournalDate;
                        jrn.JournalDesc = JournalDesc;
                        jrn.Reason = Reason;
                        jrn.Reference = Reference;
                        jrn.RefInv = RefInv;
                        jrn.Balance = 0.00;
                        jrn.Posted = true;
                        jrn.ByUser = User;
                        jrn.CreatedByUser = CreatedByUser;

                        MelvinixDB.Journals.InsertOnSubmit(jrn); //Insert new data object into DB
                        MelvinixDB.SubmitChanges(); //Add the changes to the database.

                    }
                }

            }
            catch (Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Inserts a posted legal journal. It has no interest amount, unlike ordinary journals.
        /// </summary>
        public static void InsertCustJournalLegal(string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference, double Amount, string RefInv, string Reason
                                           , string User, bool CreatedByUser)
        {
            try
            {
                using (MelvinixDataContext MelvinixDB = new MelvinixDataContext())
                {
                    // The duplicate check searches the Journal table, not JournalLegal, so it
                    // matches against ordinary journals with the same details.
                    if (!IsCustomerJournal(CustomerNumber, Reference, Amount, RefInv, JournalDesc))
                    {

                        JournalLegal jrn = new JournalLegal();
                        jrn.Amount = Amount;
                        jrn.Client = CustomerNumber;
                        jrn.JournalDate = JournalDate;
                        jrn.JournalDesc = JournalDesc;
                        jrn.Reason = Reason;
                        jrn.Reference = Reference;
                        jrn.RefInv = RefInv;
                        jrn.Balance = 0.00;
                        jrn.Posted = true;
                        jrn.ByUser = User;
                        jrn.CreatedByUser = CreatedByUser;

                        MelvinixDB.JournalLegals.InsertOnSubmit(jrn); //Insert new data object into DB
                        MelvinixDB.SubmitChanges(); //Add the changes to the database.

                    }
                }

            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Returns true when a journal for this client already has the same amount, description,
        /// reference and referenced invoice. Connection ownership follows the same rule as
        /// IsCustomerPayments.
        /// </summary>
        public static bool IsCustomerJournal(string customerNumber, string reference, double amount, string refInv, string journalDesc, SqlConnection externalConn = null)
        {
            SqlConnection conn = externalConn;
            bool ownConnection = false;

            try
            {
                // Only create a connection if external one is not provided
                if (conn == null)
                {
                    var strconnection = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(strconnection);
                    conn.Open();
                    ownConnection = true;
                }

                using (MelvinixDataContext FDC = new MelvinixDataContext(conn))
                {
                    // Only the client number is trimmed; description, reference and invoice must
                    // match exactly, and the amount is an exact floating-point comparison.
                    return FDC.Journals.Any(J => J.Client.Trim() == customerNumber.Trim() && J.Amount == amount
                        && J.JournalDesc == journalDesc && J.Reference == reference && J.RefInv == refInv);
                }
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                // Close the connection only if we opened it
                if (ownConnection && conn != null)
                {
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Records a finance-plan payment against loan application LoadAppID with no duplicate
        /// check, so calling it twice inserts two rows.
        /// </summary>
        public static void InsertPeerFinPayment(string CustomerNumber, DateTime JournalDate, string ReceiptNumber, double Amount, int LoadAppID,string User,string JournalType)
        {
            try
            {

          
            using (MelvinixDataContext MelvinixDB = new MelvinixDataContext())
            {


                PFPayment pf = new PFPayment();
                pf.Amount = Amount;
                pf.Client = CustomerNumber;
                pf.JournalDate = JournalDate;
                pf.LoanAppID = LoadAppID;
                pf.ReceiptNumber = ReceiptNumber;
                pf.ByUser = User;
                pf.JournalType = JournalType;

                MelvinixDB.PFPayments.InsertOnSubmit(pf); //Insert new data object into DB
                MelvinixDB.SubmitChanges(); //Add the changes to the database.
                }

            }
            catch (Exception ex)
            {
                
            }       
        }

        /// <summary>
        /// Records a lay-by payment against LayByID, also with no duplicate check.
        /// </summary>
        public static void InsertLayByPayment(string CustomerNumber, DateTime JournalDate, string ReceiptNumber, double Amount, int LayByID,string User,string JournalType)
        {
            try
            {

                using (MelvinixDataContext MelvinixDB = new MelvinixDataContext())
                {
                    LBPayment pf = new LBPayment();
                    pf.Amount = Amount;
                    pf.Client = CustomerNumber;
                    pf.JournalDate = JournalDate;
                    pf.LayByID = LayByID;
                    pf.ReceiptNumber = ReceiptNumber;
                    pf.ByUser = User;
                    pf.JournalType = JournalType;

                    MelvinixDB.LBPayments.InsertOnSubmit(pf); //Insert new data object into DB
                    MelvinixDB.SubmitChanges(); //Add the changes to the database.
                }

            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Lists active customers of the requested wholesale type, sorted by the combined name
        /// shown.
        /// </summary>
        public static List<CustNameList> GetCustomerList(bool IsWholesale)
        {
            using (MelvinixDataContext MelvinixDB = new MelvinixDataContext()) //Create a new instance of the Dataset
            {
                List<CustNameList> custName = new List<CustNameList>();
                // The display name is upper-case surname, a comma, then trimmed upper-case
                // initials; for example surname "Smith" with initial "j " gives "SMITH,J". Sorting
                // is on this combined string.
                custName =
                MelvinixDB.Customers.Where(Cust => Cust.IsActive == true && Cust.IsWholesale == IsWholesale)//Enter the column variables
                        .Select(Cust => new CustNameList
                        {
                            Surname = Cust.CustomerName.ToUpper() + "," + Cust.Initial.ToUpper().Trim(),
                            CustomerNumber = Cust.CustomerNumber
                        }).OrderBy(x=> x.Surname).ToList();


                return custName;
            }
        }


        /// <summary>
        /// Single throws if no customer or more than one has this number, and reading Value throws
        /// if ChargeInterest is null, so callers must pass an existing, unique customer with the
        /// flag set.
        /// </summary>
        public static bool ChargeCustInterest(string CustomerNumber)
        {
            using (MelvinixDataContext MelvinixDB = new MelvinixDataContext()) //Create a new instance of the Dataset
            {
                bool ChargeInterest =
                MelvinixDB.Customers.Where(Cust => Cust.CustomerNumber == CustomerNumber)//Enter the column variables
                        .Select(Cust => Cust.ChargeInterest.Value).Single();

                return ChargeInterest;
            }
        }

      /// <summary>
      /// Builds the cash-up summary from every payment method for all branches. On an exception the
      /// totals set so far are kept and the rest stay at their defaults, so a partial summary is
      /// returned without any error.
      /// </summary>
      public static CashUpSummary GetCashUpSummaryNotCasshedUP()
        {
            CashUpSummary cash = new CashUpSummary();
            try
            {
                #region Summary

                #region Gift Card

                cash.GiftcardSalesCash = GetGiftcardSalesCash();
                cash.GiftcardSalesCheque = GetGiftcardSalesCheque();
                cash.GiftcardSalesCreditCard = GetGiftcardSalesCreditCard();
                cash.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransfer();
                // Gift card sales have no gift card tender, so four methods make up their total.
                cash.GiftcardSalesTotal = cash.GiftcardSalesCash + cash.GiftcardSalesCheque +
                 cash.GiftcardSalesCreditCard + cash.GiftcardSalesBankTransfer;
                #endregion
                #region Sales

                cash.CashSalesCash = GetCashSalesCash();
                cash.CashSalesCheque = GetCashSalesCheque();
                cash.CashSalesCreditCard = GetCashSalesCreditCard();
                cash.CashSalesGiftCard = GetCashSalesGiftCard();
                cash.CashSalesBankTransfer = GetCashSalesBankTransfer();
                cash.CashSalesTotal = cash.CashSalesCash + cash.CashSalesCheque +
                    cash.CashSalesCreditCard + cash.CashSalesGiftCard + cash.CashSalesBankTransfer;

                #endregion

                #region Payment

                cash.AccPaymentsCash = GetAccPaymentsCash();
                cash.AccPaymentsCheque = GetAccPaymentsCheque();
                cash.AccPaymentsCreditCard = GetAccPaymentsCreditCard();
                cash.AccPaymentsGiftCard = GetAccPaymentsGiftCard();
                cash.AccPaymentsBankTransfer = GetAccPaymentsBankTransfer();
                // Web bank transfers count as account payments and are included in the account
                // payments total.
                cash.WebPaymentsBankTransfer = GetWebPaymentsBankTransfer();
                cash.AccPaymentsTotal = cash.AccPaymentsCash + cash.AccPaymentsCheque +
                    cash.AccPaymentsCreditCard + cash.AccPaymentsGiftCard + cash.AccPaymentsBankTransfer + cash.WebPaymentsBankTransfer;

                #endregion

                #region Refunds

                cash.RefundsCash = GetRefundsCash();
                cash.RefundsCheque = GetRefundsCheque();
                cash.RefundsCreditCard = GetRefundsCreditCard();
                cash.RefundsGiftCard = GetRefundsGiftCard();
                cash.RefundsBankTransfer = GetRefundsBankTransfer();
                cash.RefundsTotal = cash.RefundsCash + cash.RefundsCheque +
                    cash.RefundsCreditCard + cash.RefundsGiftCard + cash.RefundsBankTransfer;

                #endregion

                #region Ex Bank Transfers

                // The ExBT totals leave out bank transfers, so they cover only what passes through
                // the till; for example sales of 100 cash plus 50 bank transfer give a
                // CashSalesTotal of 150 and a CashSalesTotalExBT of 100.
                cash.CashSalesTotalExBT = cash.CashSalesCash + cash.CashSalesCheque + cash.CashSalesCreditCard + cash.CashSalesGiftCard;
                cash.AccPaymentsTotalExBT = cash.AccPaymentsCash + cash.AccPaymentsCheque + cash.AccPaymentsCreditCard + cash.AccPaymentsGiftCard;
                cash.RefundsTotalExBT = cash.RefundsCash + cash.RefundsCheque + cash.RefundsCreditCard + cash.RefundsGiftCard;

                #endregion

                #region Totals Sales

                cash.InternetSales = GetInternetSales();
                cash.CashSales = GetCashSales();
                cash.AccountSales = GetAccountSales();
                cash.TotalSales = cash.InternetSales + cash.CashSales + cash.AccountSales;

                cash.CashCreditNotes = GetCashCreditNotes();
                cash.AccCreditNotes = GetAccCreditNotes();
                cash.CreditExchNotes = GetCreditExchNotes();
                cash.TotalCredits = cash.CashCreditNotes + cash.AccCreditNotes + cash.CreditExchNotes;

                cash.CreditExchangeRefundTotal = GetCreditExchangeRefundTotal();
                cash.CreditNoteRefundTotal = GetCreditNoteRefundTotal();
                cash.StatementRefundTotal = GetStatementRefundTotal();
                cash.TotalRefunds = cash.CreditExchangeRefundTotal + cash.CreditNoteRefundTotal + cash.StatementRefundTotal;
                // Credit totals are added, not subtracted, so credit notes must come back from
                // their queries with their own sign.
                cash.TotalSalesAfterCredits = cash.TotalSales + cash.TotalCredits;

                #endregion

                #region Payment Reversal

                cash.PaymentReversalCash = GetPaymentReversalCash();
                cash.PaymentReversalCheque = GetPaymentReversalCheque();
                cash.PaymentReversalCreditCard = GetPaymentReversalCreditCard();
                cash.PaymentReversalGiftCard = GetPaymentReversalGiftCard();
                cash.PaymentReversalBankTransfer = GetPaymentReversalBankTransfer();
                // Every reversal value must be set before these totals, since the totals below
                // read them.
                cash.PaymentReversalTotalExBT = cash.PaymentReversalCash + cash.PaymentReversalCheque + cash.PaymentReversalCreditCard + cash.PaymentReversalGiftCard;
                cash.PaymentReversalTotal = cash.PaymentReversalCash + cash.PaymentReversalCheque + cash.PaymentReversalCreditCard + cash.PaymentReversalGiftCard + cash.PaymentReversalBankTransfer;

                #endregion

                #region PeerFinancePayments

                cash.PFPaymentsCash = GetPeerFinCash();
                cash.PFPaymentsCreditCard = GetPeerFinCreditCard();
                cash.PFPaymentsBankTransfer = GetPeerFinBankTransfer();
                // Finance-plan payments are only taken as cash, card or bank transfer, so there
                // are no cheque or gift card entries.
                cash.PFPaymentsTotal = cash.PFPaymentsCash + cash.PFPaymentsCreditCard + cash.PFPaymentsBankTransfer;

                #endregion

                #region Loyalty

                cash.LoyaltyPaymentAcc = GetLoyaltyAcc();
                cash.LoyaltyPaymentCash = GetLoyaltyCash();
                // Rounded to two decimals because summing doubles can leave fractions such as
                // 10.000000000000002.
                cash.LoyaltyPaymentTotal = Math.Round(cash.LoyaltyPaymentAcc + cash.LoyaltyPaymentCash, 2);

                #endregion

                #region Total Cash List

                // Each per-method line adds that method across every section; sections with no
                // such tender are left out, and loyalty appears in none of them.
                cash.TotalCash = cash.CashSalesCash + cash.AccPaymentsCash + cash.RefundsCash + cash.GiftcardSalesCash + cash.PaymentReversalCash + cash.PFPaymentsCash;
                cash.TotalCheque = cash.CashSalesCheque + cash.AccPaymentsCheque + cash.RefundsCheque + cash.GiftcardSalesCheque + cash.PaymentReversalCheque;
                cash.TotalCreditCard = cash.CashSalesCreditCard + cash.AccPaymentsCreditCard + cash.RefundsCreditCard + cash.GiftcardSalesCreditCard + cash.PaymentReversalCreditCard + cash.PFPaymentsCreditCard;
                cash.TotalGiftCard = cash.CashSalesGiftCard + cash.AccPaymentsGiftCard + cash.RefundsGiftCard + cash.PaymentReversalGiftCard;
                cash.TotalBankTransfer = cash.CashSalesBankTransfer + cash.AccPaymentsBankTransfer + cash.RefundsBankTransfer +
                                         cash.WebPaymentsBankTransfer + cash.GiftcardSalesBankTransfer + cash.PaymentReversalBankTransfer + cash.PFPaymentsBankTransfer;
                // Per-method grand total. It leaves out loyalty, whereas TotalTotals below
                // includes it; for example with 500 across all methods and 20 of loyalty,
                // TotalTotal is 500 and TotalTotals is 520.
                cash.TotalTotal = cash.TotalCash + cash.TotalCheque + cash.TotalCreditCard + cash.TotalGiftCard + cash.TotalBankTransfer;

                cash.TotalTotals = cash.CashSalesTotal + cash.AccPaymentsTotal + cash.RefundsTotal + cash.GiftcardSalesTotal + cash.PaymentReversalTotal + cash.PFPaymentsTotal + cash.LoyaltyPaymentTotal;
                // Till total without bank transfers; finance-plan cash and card are added
                // separately because there is no finance-plan ExBT field.
                cash.TotalExBT = cash.CashSalesTotalExBT + cash.AccPaymentsTotalExBT + cash.RefundsTotalExBT + cash.PaymentReversalTotalExBT + cash.PFPaymentsCash + cash.PFPaymentsCreditCard + cash.LoyaltyPaymentTotal;

                #endregion


                #endregion
            }
            catch (Exception ex)
            { }
            return cash;
        }

        /// <summary>
        /// Same summary as GetCashUpSummaryNotCasshedUP, limited to the selected branches, and a
        /// failure likewise returns a partial summary.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryNotCasshedUPByBranch(string[] SelectedBranches)
        {
            CashUpSummary cash = new CashUpSummary();
            try
            {
                #region Summary

                #region Gift Card

                cash.GiftcardSalesCash = GetGiftcardSalesCashByBranch(SelectedBranches);
                cash.GiftcardSalesCheque = GetGiftcardSalesChequeByBranch(SelectedBranches);
                cash.GiftcardSalesCreditCard = GetGiftcardSalesCreditCardByBranch(SelectedBranches);
                cash.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransferByBranch(SelectedBranches);
                cash.GiftcardSalesTotal = cash.GiftcardSalesCash + cash.GiftcardSalesCheque +
                 cash.GiftcardSalesCreditCard + cash.GiftcardSalesBankTransfer;
                #endregion
                #region Sales

                cash.CashSalesCash = GetCashSalesCashByBranch(SelectedBranches);
                cash.CashSalesCheque = GetCashSalesChequeByBranch(SelectedBranches);
                cash.CashSalesCreditCard = GetCashSalesCreditCardByBranch(SelectedBranches);
                cash.CashSalesGiftCard = GetCashSalesGiftCardByBranch(SelectedBranches);
                cash.CashSalesBankTransfer = GetCashSalesBankTransferByBranch(SelectedBranches);
                cash.CashSalesTotal = cash.CashSalesCash + cash.CashSalesCheque +
                    cash.CashSalesCreditCard + cash.CashSalesGiftCard + cash.CashSalesBankTransfer;

                #endregion

                #region Payment

                cash.AccPaymentsCash = GetAccPaymentsCashByBranch(SelectedBranches);
                cash.AccPaymentsCheque = GetAccPaymentsChequeByBranch(SelectedBranches);
                cash.AccPaymentsCreditCard = GetAccPaymentsCreditCardByBranch(SelectedBranches);
                cash.AccPaymentsGiftCard = GetAccPaymentsGiftCardByBranch(SelectedBranches);
                cash.AccPaymentsBankTransfer = GetAccPaymentsBankTransferByBranch(SelectedBranches);
                cash.WebPaymentsBankTransfer = GetWebPaymentsBankTransferByBranch(SelectedBranches);
                cash.AccPaymentsTotal = cash.AccPaymentsCash + cash.AccPaymentsCheque +
                    cash.AccPaymentsCreditCard + cash.AccPaymentsGiftCard + cash.AccPaymentsBankTransfer + cash.WebPaymentsBankTransfer;

                #endregion

                #region Refunds

                cash.RefundsCash = GetRefundsCashByBranch(SelectedBranches);
                cash.RefundsCheque = GetRefundsChequeByBranch(SelectedBranches);
                cash.RefundsCreditCard = GetRefundsCreditCardByBranch(SelectedBranches);
                cash.RefundsGiftCard = GetRefundsGiftCardByBranch(SelectedBranches);
                cash.RefundsBankTransfer = GetRefundsBankTransferByBranch(SelectedBranches);
                cash.RefundsTotal = cash.RefundsCash + cash.RefundsCheque +
                    cash.RefundsCreditCard + cash.RefundsGiftCard + cash.RefundsBankTransfer;

                #endregion

                #region Ex Bank Transfers

                cash.CashSalesTotalExBT = cash.CashSalesCash + cash.CashSalesCheque + cash.CashSalesCreditCard + cash.CashSalesGiftCard;
                cash.AccPaymentsTotalExBT = cash.AccPaymentsCash + cash.AccPaymentsCheque + cash.AccPaymentsCreditCard + cash.AccPaymentsGiftCard;
                cash.RefundsTotalExBT = cash.RefundsCash + cash.RefundsCheque + cash.RefundsCreditCard + cash.RefundsGiftCard;

                #endregion

                #region Totals Sales

                cash.InternetSales = GetInternetSalesByBranch(SelectedBranches);
                cash.CashSales = GetCashSalesByBranch(SelectedBranches);
                cash.AccountSales = GetAccountSalesByBranch(SelectedBranches);
                cash.TotalSales = cash.InternetSales + cash.CashSales + cash.AccountSales;

                cash.CashCreditNotes = GetCashCreditNotesByBranch(SelectedBranches);
                cash.AccCreditNotes = GetAccCreditNotesByBranch(SelectedBranches);
                cash.CreditExchNotes = GetCreditExchNotesByBranch(SelectedBranches);
                cash.TotalCredits = cash.CashCreditNotes + cash.AccCreditNotes + cash.CreditExchNotes;

                cash.CreditExchangeRefundTotal = GetCreditExchangeRefundTotalByBranch(SelectedBranches);
                cash.CreditNoteRefundTotal = GetCreditNoteRefundTotalByBranch(SelectedBranches);
                cash.StatementRefundTotal = GetStatementRefundTotalByBranch(SelectedBranches);
                cash.TotalRefunds = cash.CreditExchangeRefundTotal + cash.CreditNoteRefundTotal + cash.StatementRefundTotal;
                cash.TotalSalesAfterCredits = cash.TotalSales + cash.TotalCredits;

                #endregion

                #region Payment Reversal

                cash.PaymentReversalCash = GetPaymentReversalCashByBranch(SelectedBranches);
                cash.PaymentReversalCheque = GetPaymentReversalChequeByBranch(SelectedBranches);
                cash.PaymentReversalCreditCard = GetPaymentReversalCreditCardByBranch(SelectedBranches);
                cash.PaymentReversalGiftCard = GetPaymentReversalGiftCardByBranch(SelectedBranches);
                cash.PaymentReversalBankTransfer = GetPaymentReversalBankTransferByBranch(SelectedBranches);
                #endregion

                #region PeerFinance Sepecific Payments

                cash.PFPaymentsCash = GetPeerFinCashByBranch(SelectedBranches);
                cash.PFPaymentsCreditCard = GetPeerFinCreditCardByBranch(SelectedBranches);
                cash.PFPaymentsBankTransfer = GetPeerFinBankTransferByBranch(SelectedBranches);
                cash.PFPaymentsTotal = cash.PFPaymentsCash + cash.PFPaymentsCreditCard + cash.PFPaymentsBankTransfer;

                #endregion

                #region Loyalty

                cash.LoyaltyPaymentAcc = GetLoyaltyAccByBranch(SelectedBranches);
                cash.LoyaltyPaymentCash = GetLoyaltyCashByBranch(SelectedBranches);
                cash.LoyaltyPaymentTotal = Math.Round(cash.LoyaltyPaymentAcc + cash.LoyaltyPaymentCash, 2);

                #endregion
                // The reversal totals are computed here rather than in their own region, but still
                // before the Total Cash List that reads them; moving them after that block would
                // leave those totals without reversals.
                cash.PaymentReversalTotalExBT = cash.PaymentReversalCash + cash.PaymentReversalCheque + cash.PaymentReversalCreditCard + cash.PaymentReversalGiftCard;
                cash.PaymentReversalTotal = cash.PaymentReversalCash + cash.PaymentReversalCheque + cash.PaymentReversalCreditCard + cash.PaymentReversalGiftCard + cash.PaymentReversalBankTransfer;

                #region Total Cash List

                // Same per-method rules as the all-branch summary, so both reports add up the same
                // way.
                cash.TotalCash = cash.CashSalesCash + cash.AccPaymentsCash + cash.RefundsCash + cash.GiftcardSalesCash + cash.PaymentReversalCash + cash.PFPaymentsCash;
                cash.TotalCheque = cash.CashSalesCheque + cash.AccPaymentsCheque + cash.RefundsCheque + cash.GiftcardSalesCheque + cash.PaymentReversalCheque;
                cash.TotalCreditCard = cash.CashSalesCreditCard + cash.AccPaymentsCreditCard + cash.RefundsCreditCard + cash.GiftcardSalesCreditCard + cash.PaymentReversalCreditCard + cash.PFPaymentsCreditCard;
                cash.TotalGiftCard = cash.CashSalesGiftCard + cash.AccPaymentsGiftCard + cash.RefundsGiftCard + cash.PaymentReversalGiftCard;
                cash.TotalBankTransfer = cash.CashSalesBankTransfer + cash.AccPaymentsBankTransfer + cash.RefundsBankTransfer +
                                         cash.WebPaymentsBankTransfer + cash.GiftcardSalesBankTransfer + cash.PaymentReversalBankTransfer + cash.PFPaymentsBankTransfer;
                cash.TotalTotal = cash.TotalCash + cash.TotalCheque + cash.TotalCreditCard + cash.TotalGiftCard + cash.TotalBankTransfer;

                cash.TotalTotals = cash.CashSalesTotal + cash.AccPaymentsTotal + cash.RefundsTotal + cash.GiftcardSalesTotal + cash.PaymentReversalTotal + cash.PFPaymentsTotal + cash.LoyaltyPaymentTotal;
                cash.TotalExBT = cash.CashSalesTotalExBT + cash.AccPaymentsTotalExBT + cash.RefundsTotalExBT + cash.PaymentReversalTotalExBT + cash.PFPaymentsCash + cash.PFPaymentsCreditCard + cash.LoyaltyPaymentTotal;

                #endregion

                #endregion
            }
            catch (Exception ex)
            { }
            return cash;
        }

       

    }
}
