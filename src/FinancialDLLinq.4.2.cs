using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using FeroxCore;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        public static CashUpSummary GetCashUpSummaryByDate(DateTime FromDate, DateTime ToDate)
        {
            CashUpSummary CUS = new CashUpSummary();

            // Every figure is set in order on one object, and a failure in any getter is
            // swallowed. The caller then gets a partly filled summary with no sign of the error:
            // fields set before the failure hold real values and the rest keep their defaults.
            try
            {
                CUS.GiftcardSalesCash = GetGiftcardSalesCash(FromDate, ToDate);
                CUS.GiftcardSalesCheque = GetGiftcardSalesCheque(FromDate, ToDate);
                CUS.GiftcardSalesCreditCard = GetGiftcardSalesCreditCard(FromDate, ToDate);
                CUS.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransfer(FromDate, ToDate);
                CUS.GiftcardSalesTotal = CUS.GiftcardSalesCash + CUS.GiftcardSalesCheque + CUS.GiftcardSalesCreditCard + CUS.GiftcardSalesBankTransfer;

                CUS.CashSalesCash = GetCashSalesCash(FromDate, ToDate);
                CUS.CashSalesCheque = GetCashSalesCheque(FromDate, ToDate);
                CUS.CashSalesCreditCard = GetCashSalesCreditCard(FromDate, ToDate);
                CUS.CashSalesGiftCard = GetCashSalesGiftCard(FromDate, ToDate);
                CUS.CashSalesBankTransfer = GetCashSalesBankTransfer(FromDate, ToDate);
                CUS.CashSalesTotal = CUS.CashSalesCash + CUS.CashSalesCheque + CUS.CashSalesCreditCard + CUS.CashSalesGiftCard + CUS.CashSalesBankTransfer;

                CUS.AccPaymentsCash = GetAccPaymentsCash(FromDate, ToDate);
                CUS.AccPaymentsCheque = GetAccPaymentsCheque(FromDate, ToDate);
                CUS.AccPaymentsCreditCard = GetAccPaymentsCreditCard(FromDate, ToDate);
                CUS.AccPaymentsGiftCard = GetAccPaymentsGiftCard(FromDate, ToDate);
                CUS.AccPaymentsBankTransfer = GetAccPaymentsBankTransfer(FromDate, ToDate);
                // Web bank transfers are kept as their own field but counted inside
                // AccPaymentsTotal.
                CUS.WebPaymentsBankTransfer = GetWebPaymentsBankTransfer(FromDate, ToDate);
                CUS.AccPaymentsTotal = CUS.AccPaymentsCash + CUS.AccPaymentsCheque + CUS.AccPaymentsCreditCard + CUS.AccPaymentsGiftCard + CUS.AccPaymentsBankTransfer + CUS.WebPaymentsBankTransfer;

                CUS.RefundsCash = GetRefundsCash(FromDate, ToDate);
                CUS.RefundsCheque = GetRefundsCheque(FromDate, ToDate);
                CUS.RefundsCreditCard = GetRefundsCreditCard(FromDate, ToDate);
                CUS.RefundsGiftCard = GetRefundsGiftCard(FromDate, ToDate);
                CUS.RefundsBankTransfer = GetRefundsBankTransfer(FromDate, ToDate);
                CUS.RefundsTotal = CUS.RefundsCash + CUS.RefundsCheque + CUS.RefundsCreditCard + CUS.RefundsGiftCard + CUS.RefundsBankTransfer;


                // The ExBT subtotals repeat the tender sums without bank transfer. If a new tender
                // is added to a category total, add it here too or the two totals drift apart.
                CUS.CashSalesTotalExBT = CUS.CashSalesCash + CUS.CashSalesCheque + CUS.CashSalesCreditCard + CUS.CashSalesGiftCard;
                CUS.AccPaymentsTotalExBT = CUS.AccPaymentsCash + CUS.AccPaymentsCheque + CUS.AccPaymentsCreditCard + CUS.AccPaymentsGiftCard;
                CUS.RefundsTotalExBT = CUS.RefundsCash + CUS.RefundsCheque + CUS.RefundsCreditCard + CUS.RefundsGiftCard;

                #region sales, refunds & credits

                //Get Sales Amounts
                CUS.InternetSales = GetInternetSales(FromDate, ToDate);
                CUS.CashSales = GetCashSales(FromDate, ToDate);
                CUS.AccountSales = GetAccountSales(FromDate, ToDate);
                CUS.TotalSales = CUS.InternetSales + CUS.CashSales + CUS.AccountSales;


                //Get Credit Amounts        
                CUS.CashCreditNotes = GetCashCreditNotes(FromDate, ToDate);
                CUS.AccCreditNotes = GetAccCreditNotes(FromDate, ToDate);
                CUS.CreditExchNotes = GetCreditExchNotes(FromDate, ToDate);

                CUS.TotalCredits = CUS.CashCreditNotes + CUS.AccCreditNotes + CUS.CreditExchNotes;

                CUS.CreditExchangeRefundTotal = GetCreditExchangeRefundTotal(FromDate, ToDate);
                CUS.CreditNoteRefundTotal = GetCreditNoteRefundTotal(FromDate, ToDate);
                CUS.StatementRefundTotal = GetStatementRefundTotal(FromDate, ToDate);
                CUS.TotalRefunds = CUS.CreditExchangeRefundTotal + CUS.CreditNoteRefundTotal + CUS.StatementRefundTotal;

                // TotalCredits is added, not subtracted, so this subtotal is below TotalSales only
                // if the credit note getters return negative amounts. TotalRefunds is computed but
                // plays no part in it.
                CUS.TotalSalesAfterCredits = CUS.TotalSales + CUS.TotalCredits;

                #endregion

                #region Payment Returns/Reversals


                CUS.PaymentReversalCash = GetPaymentReversalCash(FromDate, ToDate);
                CUS.PaymentReversalCheque = GetPaymentReversalCheque(FromDate, ToDate);
                CUS.PaymentReversalCreditCard = GetPaymentReversalCreditCard(FromDate, ToDate);
                CUS.PaymentReversalGiftCard = GetPaymentReversalGiftCard(FromDate, ToDate);
                CUS.PaymentReversalBankTransfer = GetPaymentReversalBankTransfer(FromDate, ToDate);

                CUS.PaymentReversalTotalExBT = CUS.PaymentReversalCash + CUS.PaymentReversalCheque + CUS.PaymentReversalCreditCard + CUS.PaymentReversalGiftCard;
                CUS.PaymentReversalTotal = CUS.PaymentReversalCash + CUS.PaymentReversalCheque + CUS.PaymentReversalCreditCard + CUS.PaymentReversalGiftCard + CUS.PaymentReversalBankTransfer;

                #endregion

                #region Peer Financial Payments

                //Grab the Peer Financial Payments
                CUS.PFPaymentsCash = GetPeerFinCash(FromDate, ToDate);
                CUS.PFPaymentsCreditCard = GetPeerFinCreditCard(FromDate, ToDate);
                CUS.PFPaymentsBankTransfer = GetPeerFinBankTransfer(FromDate, ToDate);
                CUS.PFPaymentsTotal = CUS.PFPaymentsCash + CUS.PFPaymentsCreditCard + CUS.PFPaymentsBankTransfer;

                #endregion

                #region Loyalty Payments

                //Grab the Loyalty Payments
                CUS.LoyaltyPaymentAcc = GetLoyaltyAcc(FromDate, ToDate);
                CUS.LoyaltyPaymentCash = GetLoyaltyCash(FromDate, ToDate);
                // Only the loyalty total is rounded to 2 places; the other sums are left as the
                // getters return them, so TotalTotals and TotalExBT can carry more decimals from
                // the other terms.
                CUS.LoyaltyPaymentTotal = Math.Round(CUS.LoyaltyPaymentAcc + CUS.LoyaltyPaymentCash,2);

                #endregion

                #region Totals

                //Add Peerfin Payments and Loyalty Payments
                CUS.TotalCash = CUS.CashSalesCash +  CUS.AccPaymentsCash + CUS.RefundsCash + CUS.GiftcardSalesCash + CUS.PaymentReversalCash + CUS.PFPaymentsCash;
                CUS.TotalCheque = CUS.CashSalesCheque +  CUS.AccPaymentsCheque + CUS.RefundsCheque + CUS.GiftcardSalesCheque + CUS.PaymentReversalCheque;
                CUS.TotalCreditCard = CUS.CashSalesCreditCard +  CUS.AccPaymentsCreditCard + CUS.RefundsCreditCard + CUS.GiftcardSalesCreditCard + CUS.PaymentReversalCreditCard + CUS.PFPaymentsCreditCard;
                CUS.TotalGiftCard = CUS.CashSalesGiftCard +  CUS.AccPaymentsGiftCard + CUS.RefundsGiftCard + CUS.PaymentReversalGiftCard;
                // WebPaymentsBankTransfer counts here and in AccPaymentsTotal, but not in
                // AccPaymentsTotalExBT, which keeps the ExBT totals free of every bank transfer
                // figure.
                CUS.TotalBankTransfer = CUS.CashSalesBankTransfer +  CUS.AccPaymentsBankTransfer + CUS.RefundsBankTransfer + CUS.WebPaymentsBankTransfer + CUS.GiftcardSalesBankTransfer + CUS.PaymentReversalBankTransfer + CUS.PFPaymentsBankTransfer;
                CUS.TotalTotal = CUS.TotalCash + CUS.TotalCheque + CUS.TotalCreditCard + CUS.TotalGiftCard + CUS.TotalBankTransfer;

                // TotalTotals adds the per-category totals, including bank transfer and
                // LoyaltyPaymentTotal. TotalTotal above adds only the per-tender totals, which
                // leave out loyalty, so the two differ by the loyalty figure when nothing else
                // changes, e.g. 100.00 across tenders plus 5.00 loyalty gives TotalTotal 100.00
                // and TotalTotals 105.00.
                CUS.TotalTotals = ((CUS.CashSalesTotal) + (CUS.AccPaymentsTotal) + (CUS.RefundsTotal) + (CUS.GiftcardSalesTotal) + (CUS.PaymentReversalTotal) + (CUS.PFPaymentsTotal) + (CUS.LoyaltyPaymentTotal));
                // TotalExBT drops bank transfer by adding only the cash and card parts of the peer
                // finance payments, and leaves out gift card sales entirely, while still adding
                // loyalty.
                CUS.TotalExBT = ((CUS.CashSalesTotalExBT) + (CUS.AccPaymentsTotalExBT) + (CUS.RefundsTotalExBT) + (CUS.PaymentReversalTotalExBT) + (CUS.PFPaymentsCash) + (CUS.PFPaymentsCreditCard) + (CUS.LoyaltyPaymentTotal));
                #endregion


            }
            catch (Exception e)
            {

            }
            return CUS;

    }

        /// <summary>
        /// Branch-limited twin of GetCashUpSummaryByDate. The step order and totals are the same,
        /// so any change to one should be made in the other.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryByDateByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            CashUpSummary CUS = new CashUpSummary();

            // As in the unfiltered version, an exception stops filling partway and the partly
            // filled summary is still returned.
            try
            {
                CUS.GiftcardSalesCash = GetGiftcardSalesCashByBranch(FromDate, ToDate, SelectedBranches);
                CUS.GiftcardSalesCheque = GetGiftcardSalesChequeByBranch(FromDate, ToDate, SelectedBranches);
                CUS.GiftcardSalesCreditCard = GetGiftcardSalesCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                CUS.GiftcardSalesTotal = CUS.GiftcardSalesCash + CUS.GiftcardSalesCheque + CUS.GiftcardSalesCreditCard + CUS.GiftcardSalesBankTransfer;

                CUS.CashSalesCash = GetCashSalesCashByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CashSalesCheque = GetCashSalesChequeByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CashSalesCreditCard = GetCashSalesCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CashSalesGiftCard = GetCashSalesGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CashSalesBankTransfer = GetCashSalesBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CashSalesTotal = CUS.CashSalesCash + CUS.CashSalesCheque + CUS.CashSalesCreditCard + CUS.CashSalesGiftCard + CUS.CashSalesBankTransfer;

                CUS.AccPaymentsCash = GetAccPaymentsCashByBranch(FromDate, ToDate, SelectedBranches);
                CUS.AccPaymentsCheque = GetAccPaymentsChequeByBranch(FromDate, ToDate, SelectedBranches);
                CUS.AccPaymentsCreditCard = GetAccPaymentsCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.AccPaymentsGiftCard = GetAccPaymentsGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.AccPaymentsBankTransfer = GetAccPaymentsBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                CUS.WebPaymentsBankTransfer = GetWebPaymentsBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                CUS.AccPaymentsTotal = CUS.AccPaymentsCash + CUS.AccPaymentsCheque + CUS.AccPaymentsCreditCard + CUS.AccPaymentsGiftCard + CUS.AccPaymentsBankTransfer + CUS.WebPaymentsBankTransfer;

                CUS.RefundsCash = GetRefundsCashByBranch(FromDate, ToDate, SelectedBranches);
                CUS.RefundsCheque = GetRefundsChequeByBranch(FromDate, ToDate, SelectedBranches);
                CUS.RefundsCreditCard = GetRefundsCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.RefundsGiftCard = GetRefundsGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.RefundsBankTransfer = GetRefundsBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                CUS.RefundsTotal = CUS.RefundsCash + CUS.RefundsCheque + CUS.RefundsCreditCard + CUS.RefundsGiftCard + CUS.RefundsBankTransfer;


                CUS.CashSalesTotalExBT = CUS.CashSalesCash + CUS.CashSalesCheque + CUS.CashSalesCreditCard + CUS.CashSalesGiftCard;
                CUS.AccPaymentsTotalExBT = CUS.AccPaymentsCash + CUS.AccPaymentsCheque + CUS.AccPaymentsCreditCard + CUS.AccPaymentsGiftCard;
                CUS.RefundsTotalExBT = CUS.RefundsCash + CUS.RefundsCheque + CUS.RefundsCreditCard + CUS.RefundsGiftCard;

                #region sales, refunds & credits

                //Get Sales Amounts
                CUS.InternetSales = GetInternetSalesByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CashSales = GetCashSalesByBranch(FromDate, ToDate, SelectedBranches);
                CUS.AccountSales = GetAccountSalesByBranch(FromDate, ToDate, SelectedBranches);
                CUS.TotalSales = CUS.InternetSales + CUS.CashSales + CUS.AccountSales;


                //Get Credit Amounts        
                CUS.CashCreditNotes = GetCashCreditNotesByBranch(FromDate, ToDate, SelectedBranches);
                CUS.AccCreditNotes = GetAccCreditNotesByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CreditExchNotes = GetCreditExchNotesByBranch(FromDate, ToDate, SelectedBranches);

                CUS.TotalCredits = CUS.CashCreditNotes + CUS.AccCreditNotes + CUS.CreditExchNotes;

                CUS.CreditExchangeRefundTotal = GetCreditExchangeRefundTotalByBranch(FromDate, ToDate, SelectedBranches);
                CUS.CreditNoteRefundTotal = GetCreditNoteRefundTotalByBranch(FromDate, ToDate, SelectedBranches);
                CUS.StatementRefundTotal = GetStatementRefundTotalByBranch(FromDate, ToDate, SelectedBranches);
                CUS.TotalRefunds = CUS.CreditExchangeRefundTotal + CUS.CreditNoteRefundTotal + CUS.StatementRefundTotal;

                CUS.TotalSalesAfterCredits = CUS.TotalSales + CUS.TotalCredits;

                #endregion

                #region Payment Returns/Reversals


                CUS.PaymentReversalCash = GetPaymentReversalCashByBranch(FromDate, ToDate, SelectedBranches);
                CUS.PaymentReversalCheque = GetPaymentReversalChequeByBranch(FromDate, ToDate, SelectedBranches);
                CUS.PaymentReversalCreditCard = GetPaymentReversalCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.PaymentReversalGiftCard = GetPaymentReversalGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.PaymentReversalBankTransfer = GetPaymentReversalBankTransferByBranch(FromDate, ToDate, SelectedBranches);

                CUS.PaymentReversalTotalExBT = CUS.PaymentReversalCash + CUS.PaymentReversalCheque + CUS.PaymentReversalCreditCard + CUS.PaymentReversalGiftCard;
                CUS.PaymentReversalTotal = CUS.PaymentReversalCash + CUS.PaymentReversalCheque + CUS.PaymentReversalCreditCard + CUS.PaymentReversalGiftCard + CUS.PaymentReversalBankTransfer;

                #endregion

                #region Peer Financial Payments

                //Grab the Peer Financial Payments
                CUS.PFPaymentsCash = GetPeerFinCashByBranch(FromDate, ToDate, SelectedBranches);
                CUS.PFPaymentsCreditCard = GetPeerFinCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                CUS.PFPaymentsBankTransfer = GetPeerFinBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                CUS.PFPaymentsTotal = CUS.PFPaymentsCash + CUS.PFPaymentsCreditCard + CUS.PFPaymentsBankTransfer;

                #endregion

                #region Loyalty Payments

                //Grab the Loyalty Payments
                CUS.LoyaltyPaymentAcc = GetLoyaltyAccByBranch(FromDate, ToDate, SelectedBranches);
                CUS.LoyaltyPaymentCash = GetLoyaltyCashByBranch(FromDate, ToDate, SelectedBranches);
                CUS.LoyaltyPaymentTotal = Math.Round(CUS.LoyaltyPaymentAcc + CUS.LoyaltyPaymentCash, 2);

                #endregion

                #region Totals

                //Add Peerfin Payments and Loyalty Payments
                CUS.TotalCash = CUS.CashSalesCash + CUS.AccPaymentsCash + CUS.RefundsCash + CUS.GiftcardSalesCash + CUS.PaymentReversalCash + CUS.PFPaymentsCash;
                CUS.TotalCheque = CUS.CashSalesCheque + CUS.AccPaymentsCheque + CUS.RefundsCheque + CUS.GiftcardSalesCheque + CUS.PaymentReversalCheque;
                CUS.TotalCreditCard = CUS.CashSalesCreditCard + CUS.AccPaymentsCreditCard + CUS.RefundsCreditCard + CUS.GiftcardSalesCreditCard + CUS.PaymentReversalCreditCard + CUS.PFPaymentsCreditCard;
                CUS.TotalGiftCard = CUS.CashSalesGiftCard + CUS.AccPaymentsGiftCard + CUS.RefundsGiftCard + CUS.PaymentReversalGiftCard;
                CUS.TotalBankTransfer = CUS.CashSalesBankTransfer + CUS.AccPaymentsBankTransfer + CUS.RefundsBankTransfer + CUS.WebPaymentsBankTransfer + CUS.GiftcardSalesBankTransfer + CUS.PaymentReversalBankTransfer + CUS.PFPaymentsBankTransfer;
                CUS.TotalTotal = CUS.TotalCash + CUS.TotalCheque + CUS.TotalCreditCard + CUS.TotalGiftCard + CUS.TotalBankTransfer;

                CUS.TotalTotals = ((CUS.CashSalesTotal) + (CUS.AccPaymentsTotal) + (CUS.RefundsTotal) + (CUS.GiftcardSalesTotal) + (CUS.PaymentReversalTotal) + (CUS.PFPaymentsTotal) + (CUS.LoyaltyPaymentTotal));
                CUS.TotalExBT = ((CUS.CashSalesTotalExBT) + (CUS.AccPaymentsTotalExBT) + (CUS.RefundsTotalExBT) + (CUS.PaymentReversalTotalExBT) + (CUS.PFPaymentsCash) + (CUS.PFPaymentsCreditCard) + (CUS.LoyaltyPaymentTotal));
                #endregion


            }
            catch (Exception e)
            {

            }
            return CUS;

        }


        /// <summary>
        /// Returns every payment whose Cashed_Up flag is false, with no date or branch limit. Any
        /// error gives an empty list, so callers cannot tell a failure from no pending payments.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsNotCashedUP()
        {
            List<Payment> lPayments = new List<Payment>();

            try 
            { 

                using (FeroxDataContext FDC = new FeroxDataContext())
                {
                    // The count query runs the same SELECT as the assignment below, so the table
                    // is read twice. An empty result leaves the new list in place, which is also
                    // empty.
                    List<Payment> TMP = (from PMT in FDC.Payments where PMT.Cashed_Up == false select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments where PMT.Cashed_Up == false select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Not-cashed-up payments for the chosen branches. A null array throws in the loop, and the
        /// catch turns that into an empty list.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsNotCashedUPByBranch(string[] SelectedBranches)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {
                // Starting from True means a lone And keeps just that branch, while a chain of Ors
                // with the True seed matches every row, so a multi-branch selection does not
                // narrow the payments at all. An empty array leaves True and returns every branch.
                System.Linq.Expressions.Expression<Func<Payment, bool>> predicate1 = PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        // Each lambda captures the loop variable item; under C# 5 and later
                        // foreach gives a fresh variable per pass, so every clause keeps its own
                        // branch code.
                        predicate1 = predicate1.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        predicate1 = predicate1.And(I => I.BranchCode == item.ToString());
                    }
                }

                using (FeroxDataContext FDC = new FeroxDataContext())
                {

                    List<Payment> TMP = (from PMT in FDC.Payments.Where(predicate1) where PMT.Cashed_Up == false select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments.Where(predicate1) where PMT.Cashed_Up == false select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Both date bounds are inclusive. If ToDate carries midnight, payments later that day have
        /// a larger PaymentDate and are left out.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDate(DateTime FromDate, DateTime ToDate)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {

                using (FeroxDataContext FDC = new FeroxDataContext())
                {
                    List<Payment> TMP = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Recon variant: same inclusive range, without rows whose Payment_Type is exactly
        /// "Account" or "Acc Credit Note". The comparison is on the literal strings, so any other
        /// spelling of these types passes through.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDateRecon(DateTime FromDate, DateTime ToDate)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {

                using (FeroxDataContext FDC = new FeroxDataContext())
                {
                    List<Payment> TMP = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Payments in the inclusive date range for the chosen branches. Errors, including a null
        /// array, give an empty list.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDateByBranch(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {
                // Same predicate rule as the not-cashed-up lookup: one branch narrows with And,
                // two or more are Ored onto a True seed, and an empty array applies no branch
                // filter.
                System.Linq.Expressions.Expression<Func<Payment, bool>> predicate1 = PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate1 = predicate1.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        predicate1 = predicate1.And(I => I.BranchCode == item.ToString());
                    }
                }


                using (FeroxDataContext FDC = new FeroxDataContext())
                {
                    List<Payment> TMP = (from PMT in FDC.Payments.Where(predicate1) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments.Where(predicate1) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }


        /// <summary>
        /// Combines the branch predicate with the Recon type exclusions and the inclusive date
        /// range.
        /// </summary>
        public static List<Payment> GetCashUpPaymentsByDateByBranchRecon(DateTime FromDate, DateTime ToDate, String[] SelectedBranches)
        {
            List<Payment> lPayments = new List<Payment>();

            try
            {
                // Same predicate rule as the other by-branch lookups; the Recon filter on payment
                // type is added in the query below, not in this predicate.
                System.Linq.Expressions.Expression<Func<Payment, bool>> predicate1 = PredicateBuilder.True<Payment>();

                foreach (var item in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate1 = predicate1.Or(I => I.BranchCode == item.ToString());
                    }
                    else
                    {
                        predicate1 = predicate1.And(I => I.BranchCode == item.ToString());
                    }
                }


                using (FeroxDataContext FDC = new FeroxDataContext())
                {
                    List<Payment> TMP = (from PMT in FDC.Payments.Where(predicate1) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    if (TMP.Count > 0)
                    {
                        lPayments = (from PMT in FDC.Payments.Where(predicate1) where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type != "Account" && PMT.Payment_Type != "Acc Credit Note" select PMT).ToList();
                    }
                }

            }
            catch (Exception e)
            {
            }

            return lPayments;
        }

        /// <summary>
        /// Unlike the other lookups this one rethrows, so callers see database errors here.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsNotCashedUPList()
        {
            List<CashUpPaymentInfo> lPayments = new List<CashUpPaymentInfo>();

            try
            {

                using (FeroxDataContext FDC = new FeroxDataContext())
                {
                    lPayments = (from PaymentInfo in FDC.PaymentTrans where PaymentInfo.Cashed_Up == false select new CashUpPaymentInfo
                    { InvoiceNumber = PaymentInfo.InvoiceNumber, PaymentDate = Convert.ToDateTime(PaymentInfo.PaymentDate),
                        CustomerNumber = PaymentInfo.CustomerNumber, CustomerName = PaymentInfo.CustomerName, User = PaymentInfo.User, AmountDue = Convert.ToDouble(PaymentInfo.AmountDue), 
                        Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change), Cheque = Convert.ToDouble(PaymentInfo.Cheque), 
                        CreditCard = Convert.ToDouble(PaymentInfo.CreditCard), Voucher = Convert.ToDouble(PaymentInfo.Voucher), BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer), 
                        Change = Convert.ToDouble(PaymentInfo.Change), ReceiptNumber = PaymentInfo.Receipt_Number, PaymentType = PaymentInfo.Payment_Type, 
                        Account = Convert.ToDouble(PaymentInfo.Account), TillNo = PaymentInfo.TillNo, CashDrawer = PaymentInfo.CashDrawer , Loyalty = PaymentInfo.Loyalty}).ToList();

                }

            }
            catch (Exception e)
            {
                throw;
            }

            return lPayments;
        }



    }

}
