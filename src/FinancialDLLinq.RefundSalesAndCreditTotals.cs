/*
 * Computes money totals from payment rows by passing a shared helper, SumPayments, four things: a
 * row filter, the per-row amount to add up, an optional branch list, and a fourth argument that
 * every method here sets to null. Each total comes in up to four forms: rows not yet cashed up or
 * rows in a date range, each with or without a branch list, and a few refund tenders also take a
 * cash drawer. The methods share no state and need no call order, and each returns a double. Rows
 * are chosen by their Payment_Type text, by exact match or, for refunds split by tender, by
 * substring.
 */
using System;
using System.Data.Linq;
using System.Linq;
namespace EldaRia
{
    #region Data Extensions

    public static partial class FinancialDLLinq
    {
        #region Get NON DB Financial Values Methods

        #region Get Web Payment And Refund Methods

        /// <summary>
        /// Picks eComm Payment rows with Cashed_Up false and adds up their BankTransfer column, not
        /// AmountDue, so the result is only the bank-transfer part of web payments.
        /// SelectedBranches goes to SumPayments unchanged.
        /// </summary>
        public static double GetWebPaymentsBankTransferByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment", PMT => (double)PMT.BankTransfer, SelectedBranches, null);

        /// <summary>
        /// The date-range forms test PaymentDate inclusively at both ends and drop the Cashed_Up
        /// test, so rows already cashed up count too. A ToDate set to midnight leaves out payments
        /// made later that day unless the caller adds the time of day. Passing null for branches is
        /// the only difference from the ByBranch form below.
        /// </summary>
        public static double GetWebPaymentsBankTransfer(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment", PMT => (double)PMT.BankTransfer, null, null);

        /// <summary>
        /// Uses the same filter and amount as the form above, but hands SelectedBranches to
        /// SumPayments instead of null.
        /// </summary>
        public static double GetWebPaymentsBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment", PMT => (double)PMT.BankTransfer, SelectedBranches, null);

        /// <summary>
        /// Finds refund rows by substring: any Payment_Type that contains REFUND or CASHOUT counts,
        /// so REFUND, EXCH REFUND and CREDIT REFUND all match, unlike the exact-match totals
        /// further down. Cash paid out is Cash minus Change, so a row with Cash 50 and Change 20
        /// adds 30. LINQ to SQL turns Contains into a LIKE pattern, so whether case matters depends
        /// on the database collation.
        /// </summary>
        public static double GetRefundsCash() => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cash - (double)PMT.Change, null, null);

        /// <summary>
        /// Uses the same uncashed refund filter and Cash minus Change amount as GetRefundsCash,
        /// with the branch list passed on to SumPayments.
        /// </summary>
        public static double GetRefundsCashByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches, null);

        /// <summary>
        /// Counts every matching refund in the range whether or not it has been cashed up. A row
        /// whose Change is larger than its Cash lowers the total.
        /// </summary>
        public static double GetRefundsCash(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cash - (double)PMT.Change, null, null);

        /// <summary>
        /// Upper-cases both the CashDrawer column and the argument before comparing them, so drawer
        /// names match without regard to case. This form takes no branch list and passes null for
        /// it.
        /// </summary>
        public static double GetRefundsCash(DateTime FromDate, DateTime ToDate, string CashDrawer) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.Cash - (double)PMT.Change, null, null);

        /// <summary>
        /// Combines the inclusive date range with the branch list; the Cashed_Up state plays no
        /// part.
        /// </summary>
        public static double GetRefundsCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches, null);

        /// <summary>
        /// Uses the same refund filter but adds up only the Cheque column, so a refund row that
        /// used several tenders adds to each tender total only its own column.
        /// </summary>
        public static double GetRefundsCheque() => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cheque, null, null);

        public static double GetRefundsChequeByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cheque, SelectedBranches, null);

        public static double GetRefundsCheque(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cheque, null, null);

        public static double GetRefundsChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Cheque, SelectedBranches, null);

        /// <summary>
        /// Adds up the CreditCard column of uncashed rows that match the REFUND or CASHOUT
        /// substring test.
        /// </summary>
        public static double GetRefundsCreditCard() => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.CreditCard, null, null);

        public static double GetRefundsCreditCardByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.CreditCard, SelectedBranches, null);

        public static double GetRefundsCreditCard(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.CreditCard, null, null);

        /// <summary>
        /// Matches the drawer the same way as the cash form, with both sides upper-cased, and adds
        /// up CreditCard for refunds in the inclusive date range.
        /// </summary>
        public static double GetRefundsCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.CreditCard, null, null);

        public static double GetRefundsCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.CreditCard, SelectedBranches, null);

        /// <summary>
        /// Gift-card refunds are read from the Voucher column, under the same substring refund
        /// filter as the other tenders.
        /// </summary>
        public static double GetRefundsGiftCard() => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Voucher, null, null);

        public static double GetRefundsGiftCardByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Voucher, SelectedBranches, null);

        public static double GetRefundsGiftCard(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Voucher, null, null);

        public static double GetRefundsGiftCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.Voucher, SelectedBranches, null);

        /// <summary>
        /// Adds up BankTransfer over the REFUND or CASHOUT substring filter. eComm Payment contains
        /// neither word, so web bank transfers never appear here and are counted only by the
        /// GetWebPaymentsBankTransfer methods.
        /// </summary>
        public static double GetRefundsBankTransfer() => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.BankTransfer, null, null);

        public static double GetRefundsBankTransferByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.BankTransfer, SelectedBranches, null);

        public static double GetRefundsBankTransfer(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.BankTransfer, null, null);

        /// <summary>
        /// Uses the same case-insensitive drawer test and inclusive date range as the cash and card
        /// drawer forms, applied to the BankTransfer column.
        /// </summary>
        public static double GetRefundsBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.BankTransfer, null, null);

        public static double GetRefundsBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => (double)PMT.BankTransfer, SelectedBranches, null);

        /// <summary>
        /// Adds up AmountDue, the whole amount on each uncashed eComm Payment row.
        /// GetWebPaymentsBankTransfer adds up only the BankTransfer column of the same rows, so
        /// that result is part of this one.
        /// </summary>
        public static double GetInternetSales() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment", PMT => (double)PMT.AmountDue, null, null);

        public static double GetInternetSalesByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        /// <summary>
        /// Covers eComm Payment rows in the inclusive date range whether or not they have been
        /// cashed up.
        /// </summary>
        public static double GetInternetSales(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment", PMT => (double)PMT.AmountDue, null, null);

        public static double GetInternetSalesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        #endregion Get Web Payment And Refund Methods

        #region Get Cash Sales Methods

        /// <summary>
        /// Matches Payment_Type exactly equal to Cash. LINQ to SQL turns the equality into a SQL
        /// comparison, so whether case matters depends on the collation. The Cash column is not
        /// read; the amount comes from AmountDue.
        /// </summary>
        public static double GetCashSales() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.AmountDue, null, null);

        public static double GetCashSalesByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        /// <summary>
        /// Includes cash sales already cashed up, because only the PaymentDate range is tested.
        /// </summary>
        public static double GetCashSales(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.AmountDue, null, null);

        public static double GetCashSalesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        #endregion Get Cash Sales Methods

        #region Get Account Sales Methods

        /// <summary>
        /// Adds up AmountDue for uncashed rows whose Payment_Type is exactly Account.
        /// </summary>
        public static double GetAccountSales() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Account", PMT => (double)PMT.AmountDue, null, null);

        public static double GetAccountSalesByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Account", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        public static double GetAccountSales(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Account", PMT => (double)PMT.AmountDue, null, null);

        /// <summary>
        /// Filters on the date range and Account type, and passes SelectedBranches to SumPayments.
        /// </summary>
        public static double GetAccountSalesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Account", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        #endregion Get Account Sales Methods

        #region Get Cash Credit Note Methods

        /// <summary>
        /// The only filter is Payment_Type equal to Credit Note; despite the name, neither the Cash
        /// column nor the tender is checked. Acc Credit Note rows do not match and are counted by
        /// GetAccCreditNotes.
        /// </summary>
        public static double GetCashCreditNotes() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Credit Note", PMT => (double)PMT.AmountDue, null, null);

        public static double GetCashCreditNotesByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Credit Note", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        public static double GetCashCreditNotes(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Credit Note", PMT => (double)PMT.AmountDue, null, null);

        /// <summary>
        /// Adds up AmountDue for Credit Note rows in the inclusive date range, with
        /// SelectedBranches passed on.
        /// </summary>
        public static double GetCashCreditNotesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Credit Note", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        #endregion Get Cash Credit Note Methods

        #region Get Acc Credit Note Methods

        /// <summary>
        /// Matches Acc Credit Note exactly, so these rows stay separate from the Credit Note total.
        /// </summary>
        public static double GetAccCreditNotes() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Credit Note", PMT => (double)PMT.AmountDue, null, null);

        public static double GetAccCreditNotesByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Credit Note", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        public static double GetAccCreditNotes(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Credit Note", PMT => (double)PMT.AmountDue, null, null);

        public static double GetAccCreditNotesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Credit Note", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        #endregion Get Acc Credit Note Methods

        #region Get Credit Exch Note Methods

        /// <summary>
        /// Adds up AmountDue for uncashed rows whose Payment_Type is exactly Crd Exch. That text
        /// has no REFUND or CASHOUT in it, so these rows never enter the refund-by-tender totals.
        /// </summary>
        public static double GetCreditExchNotes() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Crd Exch", PMT => (double)PMT.AmountDue, null, null);

        public static double GetCreditExchNotesByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Crd Exch", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        public static double GetCreditExchNotes(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Crd Exch", PMT => (double)PMT.AmountDue, null, null);

        public static double GetCreditExchNotesByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Crd Exch", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        /// <summary>
        /// Counts EXCH REFUND rows by exact match. Those same rows also contain REFUND, so they are
        /// already in every refund-by-tender total above; adding this total to those would count
        /// them twice.
        /// </summary>
        public static double GetCreditExchangeRefundTotal() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "EXCH REFUND", PMT => (double)PMT.AmountDue, null, null);

        public static double GetCreditExchangeRefundTotalByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "EXCH REFUND", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        public static double GetCreditExchangeRefundTotal(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "EXCH REFUND", PMT => (double)PMT.AmountDue, null, null);

        public static double GetCreditExchangeRefundTotalByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "EXCH REFUND", PMT => (double)PMT.AmountDue, SelectedBranches, null);

        /// <summary>
        /// Takes two exact types, CREDIT REFUND and CASHOUT. A row of type EXCH REFUND is left out,
        /// which keeps this total apart from GetCreditExchangeRefundTotal. CASHOUT rows still also
        /// match the substring refund filter.
        /// </summary>
        public static double GetCreditNoteRefundTotal() => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"), PMT => (double)PMT.AmountDue, null, null);

        public static double GetCreditNoteRefundTotalByBranch(string[] SelectedBranches) => SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"), PMT => (double)PMT.AmountDue, SelectedBranches, null);

        /// <summary>
        /// Counts CREDIT REFUND and CASHOUT rows in the inclusive date range, whether or not they
        /// have been cashed up.
        /// </summary>
        public static double GetCreditNoteRefundTotal(DateTime FromDate, DateTime ToDate) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"), PMT => (double)PMT.AmountDue, null, null);

        public static double GetCreditNoteRefundTotalByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches) => SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"), PMT => (double)PMT.AmountDue, SelectedBranches, null);

        /// <summary>
        /// Counts only uncashed rows whose Payment_Type is exactly REFUND, so exchange refunds,
        /// credit-note refunds and cash-outs are not included. Each of those has its own total
        /// above.
        /// </summary>
        public static double GetStatementRefundTotal() => SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "REFUND", PMT => (double)PMT.AmountDue, null, null);

        #endregion Get Credit Exch Note Methods
        #endregion Get NON DB Financial Values Methods
    }

    #endregion Data Extensions



}
