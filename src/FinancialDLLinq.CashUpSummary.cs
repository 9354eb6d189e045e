/*
 * Builds a CashUpSummary in four variants that differ only in the filter passed to the getters:
 * none, a branch list, a date range, or both. Each variant fills the same fields in the same
 * order. It fetches per-payment-method figures for each category from sibling Get... methods of
 * this partial class, sums them into category totals and totals without bank transfer, then
 * combines those into per-method and grand totals. Later sums read fields set by earlier steps, so
 * the order of the regions is a real dependency. Any exception stops the filling and is passed
 * on to the caller.
 */
using System;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Takes no filter arguments, so the rows covered are decided entirely by the parameterless
        /// getters it calls. Each call builds and returns a new summary; nothing is cached between
        /// calls.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryNotCasshedUP()
        {
            // Created before the try and returned once every step has run. Fields not
            // reached keep whatever value CashUpSummary gives them on construction.
            CashUpSummary myCashUpSummary = new CashUpSummary();
            // All steps share one try, so the first failure skips every later step, grand totals
            // included, not just the figure that failed.
            try
            {

                #region Giftcard Sales
                // Gift card sales are fetched for cash, cheque, card and bank transfer only. There
                // is no gift-card figure for them, so they add nothing to TotalGiftCard further
                // down.
                myCashUpSummary.GiftcardSalesCash = GetGiftcardSalesCash();
                myCashUpSummary.GiftcardSalesCheque = GetGiftcardSalesCheque();
                myCashUpSummary.GiftcardSalesCreditCard = GetGiftcardSalesCreditCard();
                myCashUpSummary.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransfer();
                // Example: cash 40, cheque 0, card 60 and bank transfer 25 give GiftcardSalesTotal
                // 125.
                myCashUpSummary.GiftcardSalesTotal = myCashUpSummary.GiftcardSalesCash + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.GiftcardSalesBankTransfer;
                #endregion

                #region Cash Sales
                // Cash sales are split over all five payment methods. These five values feed
                // CashSalesTotal, CashSalesTotalExBT and each per-method grand total.
                myCashUpSummary.CashSalesCash = GetCashSalesCash();
                myCashUpSummary.CashSalesCheque = GetCashSalesCheque();
                myCashUpSummary.CashSalesCreditCard = GetCashSalesCreditCard();
                myCashUpSummary.CashSalesGiftCard = GetCashSalesGiftCard();
                myCashUpSummary.CashSalesBankTransfer = GetCashSalesBankTransfer();
                // Example: cash 100, cheque 20, card 50, gift card 10 and bank transfer 30 give
                // CashSalesTotal 210.
                myCashUpSummary.CashSalesTotal = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard + myCashUpSummary.CashSalesBankTransfer;
                #endregion

                #region Account Payments
                // Account payments have the five usual methods plus a separate web bank transfer
                // figure fetched below.
                myCashUpSummary.AccPaymentsCash = GetAccPaymentsCash();
                myCashUpSummary.AccPaymentsCheque = GetAccPaymentsCheque();
                myCashUpSummary.AccPaymentsCreditCard = GetAccPaymentsCreditCard();
                myCashUpSummary.AccPaymentsGiftCard = GetAccPaymentsGiftCard();
                myCashUpSummary.AccPaymentsBankTransfer = GetAccPaymentsBankTransfer();
                // WebPaymentsBankTransfer belongs to the account payments block. It is added to
                // AccPaymentsTotal and TotalBankTransfer, but as a bank transfer it stays out of
                // AccPaymentsTotalExBT.
                myCashUpSummary.WebPaymentsBankTransfer = GetWebPaymentsBankTransfer();
                // The sum has six terms, not five. With card 200, web bank transfer 50 and
                // everything else zero, AccPaymentsTotal is 250 while AccPaymentsTotalExBT below
                // is 200.
                myCashUpSummary.AccPaymentsTotal = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer;
                #endregion

                #region Refunds
                // Refund figures are always added, never subtracted, in every total below. Whether
                // refunds lower a total therefore depends on the sign the getters return.
                myCashUpSummary.RefundsCash = GetRefundsCash();
                myCashUpSummary.RefundsCheque = GetRefundsCheque();
                myCashUpSummary.RefundsCreditCard = GetRefundsCreditCard();
                myCashUpSummary.RefundsGiftCard = GetRefundsGiftCard();
                myCashUpSummary.RefundsBankTransfer = GetRefundsBankTransfer();
                // Example: cash 15 and card 35 with the rest zero give RefundsTotal 50. The same
                // two values go into TotalCash and TotalCreditCard with their sign unchanged.
                myCashUpSummary.RefundsTotal = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.RefundsBankTransfer;
                #endregion

                #region Extras
                // The ExBT totals drop the bank transfer term and read only fields already filled,
                // so they must come after the fetch blocks above. With the cash sales example
                // above (total 210, bank transfer 30), CashSalesTotalExBT is 180.
                myCashUpSummary.CashSalesTotalExBT = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard;
                myCashUpSummary.AccPaymentsTotalExBT = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard;
                myCashUpSummary.RefundsTotalExBT = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard;
                #endregion

                #region Sales
                // These sales figures come from their own getters and are not derived from the
                // per-method cash sales above. Nothing here forces the two sets of figures to
                // agree.
                myCashUpSummary.InternetSales = GetInternetSales();
                myCashUpSummary.CashSales = GetCashSales();
                myCashUpSummary.AccountSales = GetAccountSales();
                // TotalSales is read only by TotalSalesAfterCredits. It takes no part in the
                // per-method or grand totals.
                myCashUpSummary.TotalSales = myCashUpSummary.InternetSales + myCashUpSummary.CashSales + myCashUpSummary.AccountSales;
                #endregion

                #region Credits
                // Credit note figures feed TotalCredits only and enter no per-method or grand
                // total.
                myCashUpSummary.CashCreditNotes = GetCashCreditNotes();
                myCashUpSummary.AccCreditNotes = GetAccCreditNotes();
                myCashUpSummary.CreditExchNotes = GetCreditExchNotes();
                // Example: cash credit notes 30, account credit notes 20 and exchange notes 10
                // give TotalCredits 60.
                myCashUpSummary.TotalCredits = myCashUpSummary.CashCreditNotes + myCashUpSummary.AccCreditNotes + myCashUpSummary.CreditExchNotes;
                #endregion

                #region Credits 
                // This region has the same name as the one above, but it holds refund totals for
                // exchanges, credit notes and statements. These come from different getters than
                // the per-method refunds fetched earlier.
                myCashUpSummary.CreditExchangeRefundTotal = GetCreditExchangeRefundTotal();
                myCashUpSummary.CreditNoteRefundTotal = GetCreditNoteRefundTotal();
                myCashUpSummary.StatementRefundTotal = GetStatementRefundTotal();
                // TotalRefunds is set here and read by no later step in this method. TotalExBT and
                // the grand totals use the per-method refund fields instead.
                myCashUpSummary.TotalRefunds = (myCashUpSummary.CreditExchangeRefundTotal + myCashUpSummary.CreditNoteRefundTotal + myCashUpSummary.StatementRefundTotal);
                #endregion

                #region Sales after Credits
                // Credits are added to sales, so the result falls below TotalSales only when the
                // credit getters return negative values. With TotalSales 500 and TotalCredits 60
                // the result is 560; with TotalCredits -60 it is 440.
                myCashUpSummary.TotalSalesAfterCredits = myCashUpSummary.TotalSales + myCashUpSummary.TotalCredits;
                #endregion

                #region Payment Reversals
                // Reversals use the same five-method split as cash sales. Both reversal totals are
                // computed right after fetching, before the grand totals that read them.
                myCashUpSummary.PaymentReversalCash = GetPaymentReversalCash();
                myCashUpSummary.PaymentReversalCheque = GetPaymentReversalCheque();
                myCashUpSummary.PaymentReversalCreditCard = GetPaymentReversalCreditCard();
                myCashUpSummary.PaymentReversalGiftCard = GetPaymentReversalGiftCard();
                myCashUpSummary.PaymentReversalBankTransfer = GetPaymentReversalBankTransfer();
                // Must be set before TotalExBT at the end. If this line moved after that one,
                // TotalExBT would read the constructed default.
                myCashUpSummary.PaymentReversalTotalExBT = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard;
                // Example: cash 5, cheque 0, card 12, gift card 3 and bank transfer 8 give
                // PaymentReversalTotalExBT 20 and PaymentReversalTotal 28.
                myCashUpSummary.PaymentReversalTotal = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard + myCashUpSummary.PaymentReversalBankTransfer;
                #endregion

                #region Peer Fin Payments
                // PF payments have cash, card and bank transfer figures only, so TotalCheque and
                // TotalGiftCard have no PF term.
                myCashUpSummary.PFPaymentsCash = GetPeerFinCash();
                myCashUpSummary.PFPaymentsCreditCard = GetPeerFinCreditCard();
                myCashUpSummary.PFPaymentsBankTransfer = GetPeerFinBankTransfer();
                // Example: cash 70, card 30 and bank transfer 100 give PFPaymentsTotal 200.
                // TotalExBT later picks up only the 70 and the 30.
                myCashUpSummary.PFPaymentsTotal = myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.PFPaymentsBankTransfer;
                #endregion

                #region Loyalty Payment
                // Loyalty is split into account and cash parts, not by payment method. It
                // therefore appears in none of the per-method totals, only in TotalTotals and
                // TotalExBT.
                myCashUpSummary.LoyaltyPaymentAcc = GetLoyaltyAcc();
                myCashUpSummary.LoyaltyPaymentCash = GetLoyaltyCash();
                // This is the only rounded sum. Math.Round with two digits sends midpoints to the
                // even digit by default, so 0.125 becomes 0.12 and 0.375 becomes 0.38.
                myCashUpSummary.LoyaltyPaymentTotal = Math.Round(myCashUpSummary.LoyaltyPaymentAcc + myCashUpSummary.LoyaltyPaymentCash, 2);
                #endregion

                #region The TOTALS
                // Each per-method grand total adds the matching field from every category that has
                // that method. Cash draws on cash sales, account payments, refunds, gift card
                // sales, reversals and PF payments.
                myCashUpSummary.TotalCash = myCashUpSummary.CashSalesCash + myCashUpSummary.AccPaymentsCash + myCashUpSummary.RefundsCash + myCashUpSummary.GiftcardSalesCash + myCashUpSummary.PaymentReversalCash + myCashUpSummary.PFPaymentsCash;
                // Cheque has five sources. PF payments fetch no cheque figure, so there is none to
                // add.
                myCashUpSummary.TotalCheque = myCashUpSummary.CashSalesCheque + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.RefundsCheque + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.PaymentReversalCheque;
                // Card uses the same six sources as cash.
                myCashUpSummary.TotalCreditCard = myCashUpSummary.CashSalesCreditCard + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.RefundsCreditCard + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PFPaymentsCreditCard;
                // Only four sources here, because gift card sales and PF payments have no
                // gift-card figure.
                myCashUpSummary.TotalGiftCard = myCashUpSummary.CashSalesGiftCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.PaymentReversalGiftCard;
                // Bank transfer has seven sources because web bank transfer is kept apart from
                // account payment bank transfer. Every bank transfer field fetched above ends up
                // here.
                myCashUpSummary.TotalBankTransfer = myCashUpSummary.CashSalesBankTransfer + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.RefundsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer + myCashUpSummary.GiftcardSalesBankTransfer + myCashUpSummary.PaymentReversalBankTransfer + myCashUpSummary.PFPaymentsBankTransfer;
                // Sum of the five per-method totals. Loyalty is in none of them, so TotalTotal
                // leaves loyalty out.
                myCashUpSummary.TotalTotal = myCashUpSummary.TotalCash + myCashUpSummary.TotalCheque + myCashUpSummary.TotalCreditCard + myCashUpSummary.TotalGiftCard + myCashUpSummary.TotalBankTransfer;
                // Adds the category totals plus LoyaltyPaymentTotal. The category totals cover
                // exactly the same fields as the per-method totals, so TotalTotals equals
                // TotalTotal plus LoyaltyPaymentTotal. Example: TotalTotal 1000 and loyalty 3.10 +
                // 1.90 = 5.00 give TotalTotals 1005.
                myCashUpSummary.TotalTotals = myCashUpSummary.CashSalesTotal + myCashUpSummary.AccPaymentsTotal + myCashUpSummary.RefundsTotal + myCashUpSummary.GiftcardSalesTotal + myCashUpSummary.PaymentReversalTotal + myCashUpSummary.PFPaymentsTotal + myCashUpSummary.LoyaltyPaymentTotal;
                // Built from the ExBT category totals, the PF cash and card figures and
                // LoyaltyPaymentTotal; gift card sales add no term. Example: 180 + 200 + 50 + 20 +
                // 70 + 30 + 5 gives TotalExBT 555.
                myCashUpSummary.TotalExBT = myCashUpSummary.CashSalesTotalExBT + myCashUpSummary.AccPaymentsTotalExBT + myCashUpSummary.RefundsTotalExBT + myCashUpSummary.PaymentReversalTotalExBT + myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.LoyaltyPaymentTotal;
                
                #endregion
            }
            catch (Exception)
            {
                
                
                throw;
            }
            // Reached only on success. The method never returns null, and exceptions from the
            // getters or sums reach the caller.
            return myCashUpSummary;
        }


        /// <summary>
        /// Follows the same fetches and sums as GetCashUpSummaryNotCasshedUP, but every getter
        /// takes SelectedBranches. The array is passed on unchanged: it is not checked for null,
        /// emptiness or duplicates here, so those cases are left to the getters.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryNotCasshedUPByBranch( string[] SelectedBranches)
        {
            // Created outside the try and returned once every branch getter has succeeded.
            CashUpSummary myCashUpSummary = new CashUpSummary();
            try
            {

                #region Giftcard Sales
                // Every ByBranch getter below receives the same array instance, so all figures are
                // read with one branch selection.
                myCashUpSummary.GiftcardSalesCash = GetGiftcardSalesCashByBranch( SelectedBranches);
                myCashUpSummary.GiftcardSalesCheque = GetGiftcardSalesChequeByBranch( SelectedBranches);
                myCashUpSummary.GiftcardSalesCreditCard = GetGiftcardSalesCreditCardByBranch( SelectedBranches);
                myCashUpSummary.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransferByBranch( SelectedBranches);
                myCashUpSummary.GiftcardSalesTotal = myCashUpSummary.GiftcardSalesCash + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.GiftcardSalesBankTransfer;
                #endregion

                #region Cash Sales
                // The five cash sales figures feed CashSalesTotal now, and CashSalesTotalExBT plus
                // all five per-method totals later.
                myCashUpSummary.CashSalesCash = GetCashSalesCashByBranch( SelectedBranches);
                myCashUpSummary.CashSalesCheque = GetCashSalesChequeByBranch( SelectedBranches);
                myCashUpSummary.CashSalesCreditCard = GetCashSalesCreditCardByBranch( SelectedBranches);
                myCashUpSummary.CashSalesGiftCard = GetCashSalesGiftCardByBranch( SelectedBranches);
                myCashUpSummary.CashSalesBankTransfer = GetCashSalesBankTransferByBranch( SelectedBranches);
                myCashUpSummary.CashSalesTotal = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard + myCashUpSummary.CashSalesBankTransfer;
                #endregion

                #region Account Payments
                // As in the unfiltered method, account payments carry a sixth figure for web bank
                // transfer.
                myCashUpSummary.AccPaymentsCash = GetAccPaymentsCashByBranch( SelectedBranches);
                myCashUpSummary.AccPaymentsCheque = GetAccPaymentsChequeByBranch( SelectedBranches);
                myCashUpSummary.AccPaymentsCreditCard = GetAccPaymentsCreditCardByBranch( SelectedBranches);
                myCashUpSummary.AccPaymentsGiftCard = GetAccPaymentsGiftCardByBranch( SelectedBranches);
                myCashUpSummary.AccPaymentsBankTransfer = GetAccPaymentsBankTransferByBranch( SelectedBranches);
                // The web bank transfer figure is filtered by branch too. It enters
                // AccPaymentsTotal and TotalBankTransfer but not AccPaymentsTotalExBT.
                myCashUpSummary.WebPaymentsBankTransfer = GetWebPaymentsBankTransferByBranch( SelectedBranches);
                myCashUpSummary.AccPaymentsTotal = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer;
                #endregion

                #region Refunds
                // If any refund getter throws, the refund fields from that point on and every
                // later total stay at their constructed values.
                myCashUpSummary.RefundsCash = GetRefundsCashByBranch( SelectedBranches);
                myCashUpSummary.RefundsCheque = GetRefundsChequeByBranch( SelectedBranches);
                myCashUpSummary.RefundsCreditCard = GetRefundsCreditCardByBranch( SelectedBranches);
                myCashUpSummary.RefundsGiftCard = GetRefundsGiftCardByBranch( SelectedBranches);
                myCashUpSummary.RefundsBankTransfer = GetRefundsBankTransferByBranch( SelectedBranches);
                myCashUpSummary.RefundsTotal = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.RefundsBankTransfer;
                #endregion

                #region Extras
                // These lines read only fields fetched above. Placed before the fetch blocks, they
                // would sum constructed defaults.
                myCashUpSummary.CashSalesTotalExBT = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard;
                myCashUpSummary.AccPaymentsTotalExBT = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard;
                myCashUpSummary.RefundsTotalExBT = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard;
                #endregion

                #region Sales               
                // Branch-filtered sales figures feed TotalSales and, through it,
                // TotalSalesAfterCredits only.
                myCashUpSummary.InternetSales = GetInternetSalesByBranch( SelectedBranches);
                myCashUpSummary.CashSales = GetCashSalesByBranch( SelectedBranches);
                myCashUpSummary.AccountSales = GetAccountSalesByBranch( SelectedBranches);
                myCashUpSummary.TotalSales = myCashUpSummary.InternetSales + myCashUpSummary.CashSales + myCashUpSummary.AccountSales;
                #endregion

                #region Credits
                // Credit note figures for the selected branches. They reach no per-method or grand
                // total.
                myCashUpSummary.CashCreditNotes = GetCashCreditNotesByBranch( SelectedBranches);
                myCashUpSummary.AccCreditNotes = GetAccCreditNotesByBranch( SelectedBranches);
                myCashUpSummary.CreditExchNotes = GetCreditExchNotesByBranch( SelectedBranches);
                myCashUpSummary.TotalCredits = myCashUpSummary.CashCreditNotes + myCashUpSummary.AccCreditNotes + myCashUpSummary.CreditExchNotes;
                #endregion

                #region Credits TOTAL Refunds
                // Refund totals by kind for the selected branches. Their sum, TotalRefunds, is not
                // read again in this method.
                myCashUpSummary.CreditExchangeRefundTotal = GetCreditExchangeRefundTotalByBranch( SelectedBranches);               
                myCashUpSummary.CreditNoteRefundTotal = GetCreditNoteRefundTotalByBranch( SelectedBranches);              
                myCashUpSummary.StatementRefundTotal = GetStatementRefundTotalByBranch( SelectedBranches);
                myCashUpSummary.TotalRefunds = (myCashUpSummary.CreditExchangeRefundTotal + myCashUpSummary.CreditNoteRefundTotal + myCashUpSummary.StatementRefundTotal);
                #endregion

                #region Sales after Credits
                // Uses TotalSales and TotalCredits from the two blocks above, so it must come
                // after both.
                myCashUpSummary.TotalSalesAfterCredits = myCashUpSummary.TotalSales + myCashUpSummary.TotalCredits;
                #endregion

                #region Payment Reversals
                // In this variant the reversal totals are not summed right after fetching. They
                // are computed in the later Payment Reversals 2 block, after the PF and loyalty
                // figures.
                myCashUpSummary.PaymentReversalCash = GetPaymentReversalCashByBranch( SelectedBranches);
                myCashUpSummary.PaymentReversalCheque = GetPaymentReversalChequeByBranch( SelectedBranches);
                myCashUpSummary.PaymentReversalCreditCard = GetPaymentReversalCreditCardByBranch( SelectedBranches);
                myCashUpSummary.PaymentReversalGiftCard = GetPaymentReversalGiftCardByBranch( SelectedBranches);
                myCashUpSummary.PaymentReversalBankTransfer = GetPaymentReversalBankTransferByBranch( SelectedBranches);
                #endregion

                #region Peer Fin Payments
                // PF figures for the selected branches. Only cash, card and bank transfer are
                // fetched.
                myCashUpSummary.PFPaymentsCash = GetPeerFinCashByBranch( SelectedBranches);
                myCashUpSummary.PFPaymentsCreditCard = GetPeerFinCreditCardByBranch( SelectedBranches);
                myCashUpSummary.PFPaymentsBankTransfer = GetPeerFinBankTransferByBranch( SelectedBranches);
                myCashUpSummary.PFPaymentsTotal = myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.PFPaymentsBankTransfer;
                #endregion

                #region Loyalty Payment
                // Loyalty figures for the selected branches, split into account and cash parts.
                // They enter only LoyaltyPaymentTotal.
                myCashUpSummary.LoyaltyPaymentAcc = GetLoyaltyAccByBranch(SelectedBranches);
                myCashUpSummary.LoyaltyPaymentCash = GetLoyaltyCashByBranch(SelectedBranches);
                // Rounded to two places with midpoint-to-even rounding. The other totals are
                // summed without rounding.
                myCashUpSummary.LoyaltyPaymentTotal = Math.Round(myCashUpSummary.LoyaltyPaymentAcc + myCashUpSummary.LoyaltyPaymentCash, 2);
                #endregion

                #region Payment Reversals 2 
                // These two totals read only fields fetched earlier, so placing them after the
                // loyalty block gives the same values as in the other variants. They must still
                // stay ahead of TotalTotals and TotalExBT, which read them.
                myCashUpSummary.PaymentReversalTotalExBT = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard;
                // Example: cash 10, card 4, bank transfer 6 and the rest zero give 20 here and 14
                // on the line above.
                myCashUpSummary.PaymentReversalTotal = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard + myCashUpSummary.PaymentReversalBankTransfer;
                #endregion

                #region The TOTALS
                // The per-method totals use the same sources as in GetCashUpSummaryNotCasshedUP,
                // now drawn from branch-filtered figures.
                myCashUpSummary.TotalCash = myCashUpSummary.CashSalesCash + myCashUpSummary.AccPaymentsCash + myCashUpSummary.RefundsCash + myCashUpSummary.GiftcardSalesCash + myCashUpSummary.PaymentReversalCash + myCashUpSummary.PFPaymentsCash;
                myCashUpSummary.TotalCheque = myCashUpSummary.CashSalesCheque + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.RefundsCheque + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.PaymentReversalCheque;
                myCashUpSummary.TotalCreditCard = myCashUpSummary.CashSalesCreditCard + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.RefundsCreditCard + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PFPaymentsCreditCard;
                myCashUpSummary.TotalGiftCard = myCashUpSummary.CashSalesGiftCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.PaymentReversalGiftCard;
                myCashUpSummary.TotalBankTransfer = myCashUpSummary.CashSalesBankTransfer + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.RefundsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer + myCashUpSummary.GiftcardSalesBankTransfer + myCashUpSummary.PaymentReversalBankTransfer + myCashUpSummary.PFPaymentsBankTransfer;
                // Loyalty is in no per-method total, so it is absent here as well.
                myCashUpSummary.TotalTotal = myCashUpSummary.TotalCash + myCashUpSummary.TotalCheque + myCashUpSummary.TotalCreditCard + myCashUpSummary.TotalGiftCard + myCashUpSummary.TotalBankTransfer;
                // Equals TotalTotal plus LoyaltyPaymentTotal. If a per-method or category formula
                // changes, the matching one must change too, or the two grand totals stop
                // differing by exactly the loyalty amount.
                myCashUpSummary.TotalTotals = myCashUpSummary.CashSalesTotal + myCashUpSummary.AccPaymentsTotal + myCashUpSummary.RefundsTotal + myCashUpSummary.GiftcardSalesTotal + myCashUpSummary.PaymentReversalTotal + myCashUpSummary.PFPaymentsTotal + myCashUpSummary.LoyaltyPaymentTotal;
                // Depends on PaymentReversalTotalExBT from the Payment Reversals 2 block and on
                // the Extras totals. All bank transfer figures, PF bank transfer included, are
                // left out.
                myCashUpSummary.TotalExBT = myCashUpSummary.CashSalesTotalExBT + myCashUpSummary.AccPaymentsTotalExBT + myCashUpSummary.RefundsTotalExBT + myCashUpSummary.PaymentReversalTotalExBT + myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.LoyaltyPaymentTotal;

                #endregion
            }
            catch (Exception)
            {


                throw;
            }
            // Returns the filled object when no getter throws. Exceptions from the getters or
            // sums reach the caller.
            return myCashUpSummary;
        }


        /// <summary>
        /// Date-range variant: FromDate and ToDate go unchanged to every getter. The range is not
        /// validated here; whether each end is inclusive, and what a reversed range yields, is
        /// decided by the getters.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryByDate(DateTime FromDate, DateTime ToDate)
        {
            // Outside the try, as in the other variants, and returned only after every step
            // succeeds.
            CashUpSummary myCashUpSummary = new CashUpSummary();
            try
            {

                #region Giftcard Sales
                // Date-range overloads of the unfiltered getters. Gift card sales again have no
                // gift-card figure.
                myCashUpSummary.GiftcardSalesCash = GetGiftcardSalesCash(FromDate, ToDate);
                myCashUpSummary.GiftcardSalesCheque = GetGiftcardSalesCheque(FromDate, ToDate);
                myCashUpSummary.GiftcardSalesCreditCard = GetGiftcardSalesCreditCard(FromDate, ToDate);
                myCashUpSummary.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransfer(FromDate, ToDate);
                myCashUpSummary.GiftcardSalesTotal = myCashUpSummary.GiftcardSalesCash + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.GiftcardSalesBankTransfer;
                #endregion

                #region Cash Sales
                // Cash sales in the range across all five payment methods.
                myCashUpSummary.CashSalesCash = GetCashSalesCash(FromDate, ToDate);
                myCashUpSummary.CashSalesCheque = GetCashSalesCheque(FromDate, ToDate);
                myCashUpSummary.CashSalesCreditCard = GetCashSalesCreditCard(FromDate, ToDate);
                myCashUpSummary.CashSalesGiftCard = GetCashSalesGiftCard(FromDate, ToDate);
                myCashUpSummary.CashSalesBankTransfer = GetCashSalesBankTransfer(FromDate, ToDate);
                myCashUpSummary.CashSalesTotal = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard + myCashUpSummary.CashSalesBankTransfer;
                #endregion

                #region Account Payments
                // Account payments in the range, with web bank transfer as the sixth part of
                // AccPaymentsTotal.
                myCashUpSummary.AccPaymentsCash = GetAccPaymentsCash(FromDate, ToDate);
                myCashUpSummary.AccPaymentsCheque = GetAccPaymentsCheque(FromDate, ToDate);
                myCashUpSummary.AccPaymentsCreditCard = GetAccPaymentsCreditCard(FromDate, ToDate);
                myCashUpSummary.AccPaymentsGiftCard = GetAccPaymentsGiftCard(FromDate, ToDate);
                myCashUpSummary.AccPaymentsBankTransfer = GetAccPaymentsBankTransfer(FromDate, ToDate);
                myCashUpSummary.WebPaymentsBankTransfer = GetWebPaymentsBankTransfer(FromDate, ToDate);
                myCashUpSummary.AccPaymentsTotal = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer;
                #endregion

                #region Refunds
                // Refunds in the range. They are added to the totals with the sign the getters
                // give them.
                myCashUpSummary.RefundsCash = GetRefundsCash(FromDate, ToDate);
                myCashUpSummary.RefundsCheque = GetRefundsCheque(FromDate, ToDate);
                myCashUpSummary.RefundsCreditCard = GetRefundsCreditCard(FromDate, ToDate);
                myCashUpSummary.RefundsGiftCard = GetRefundsGiftCard(FromDate, ToDate);
                myCashUpSummary.RefundsBankTransfer = GetRefundsBankTransfer(FromDate, ToDate);
                myCashUpSummary.RefundsTotal = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.RefundsBankTransfer;
                #endregion

                #region Extras
                // Must follow the fetches above. Example: account payments of cash 40, cheque 10,
                // card 200 and gift card 0 give AccPaymentsTotalExBT 250, whatever the bank
                // transfer figures are.
                myCashUpSummary.CashSalesTotalExBT = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard;
                myCashUpSummary.AccPaymentsTotalExBT = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard;
                myCashUpSummary.RefundsTotalExBT = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard;
                #endregion

                #region Sales
                // Sales figures in the range, independent of the per-method cash sales.
                myCashUpSummary.InternetSales = GetInternetSales(FromDate, ToDate);
                myCashUpSummary.CashSales = GetCashSales(FromDate, ToDate);
                myCashUpSummary.AccountSales = GetAccountSales(FromDate, ToDate);
                myCashUpSummary.TotalSales = myCashUpSummary.InternetSales + myCashUpSummary.CashSales + myCashUpSummary.AccountSales;
                #endregion

                #region Credits
                // Credit notes in the range, used only for TotalCredits.
                myCashUpSummary.CashCreditNotes = GetCashCreditNotes(FromDate, ToDate);
                myCashUpSummary.AccCreditNotes = GetAccCreditNotes(FromDate, ToDate);
                myCashUpSummary.CreditExchNotes = GetCreditExchNotes(FromDate, ToDate);
                myCashUpSummary.TotalCredits = myCashUpSummary.CashCreditNotes + myCashUpSummary.AccCreditNotes + myCashUpSummary.CreditExchNotes;
                #endregion

                #region Credits and Refunds
                // Refund totals by kind in the range. Their sum is stored but read by no later
                // step.
                myCashUpSummary.CreditExchangeRefundTotal = GetCreditExchangeRefundTotal(FromDate, ToDate);
                myCashUpSummary.CreditNoteRefundTotal = GetCreditNoteRefundTotal(FromDate, ToDate);
                myCashUpSummary.StatementRefundTotal = GetStatementRefundTotal(FromDate, ToDate);
                myCashUpSummary.TotalRefunds = (myCashUpSummary.CreditExchangeRefundTotal + myCashUpSummary.CreditNoteRefundTotal + myCashUpSummary.StatementRefundTotal);
                #endregion

                #region Sales2
                // Region names differ between variants, but the formula is the same: sales plus
                // credits.
                myCashUpSummary.TotalSalesAfterCredits = myCashUpSummary.TotalSales + myCashUpSummary.TotalCredits;
                #endregion

                #region Payment Reversals
                // Reversals in the range. Both reversal totals are computed in this same block,
                // before the grand totals.
                myCashUpSummary.PaymentReversalCash = GetPaymentReversalCash(FromDate, ToDate);
                myCashUpSummary.PaymentReversalCheque = GetPaymentReversalCheque(FromDate, ToDate);
                myCashUpSummary.PaymentReversalCreditCard = GetPaymentReversalCreditCard(FromDate, ToDate);
                myCashUpSummary.PaymentReversalGiftCard = GetPaymentReversalGiftCard(FromDate, ToDate);
                myCashUpSummary.PaymentReversalBankTransfer = GetPaymentReversalBankTransfer(FromDate, ToDate);
                myCashUpSummary.PaymentReversalTotalExBT = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard;
                myCashUpSummary.PaymentReversalTotal = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard + myCashUpSummary.PaymentReversalBankTransfer;
                #endregion

                #region Peer Fin Payments
                // PF payments in the range. PF bank transfer enters TotalBankTransfer and
                // PFPaymentsTotal but not TotalExBT.
                myCashUpSummary.PFPaymentsCash = GetPeerFinCash(FromDate, ToDate);
                myCashUpSummary.PFPaymentsCreditCard = GetPeerFinCreditCard(FromDate, ToDate);
                myCashUpSummary.PFPaymentsBankTransfer = GetPeerFinBankTransfer(FromDate, ToDate);
                myCashUpSummary.PFPaymentsTotal = myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.PFPaymentsBankTransfer;
                #endregion

                #region Loyalty Payment
                // Loyalty in the range, split into account and cash parts.
                myCashUpSummary.LoyaltyPaymentAcc = GetLoyaltyAcc(FromDate, ToDate);
                myCashUpSummary.LoyaltyPaymentCash = GetLoyaltyCash(FromDate, ToDate);
                // Only loyalty is rounded; a sum of 0.125 is stored as 0.12.
                myCashUpSummary.LoyaltyPaymentTotal = Math.Round(myCashUpSummary.LoyaltyPaymentAcc + myCashUpSummary.LoyaltyPaymentCash, 2);
                #endregion

                #region The TOTALS
                // Same per-method formulas as the other three variants. A change here needs the
                // same change in all of them, or their summaries stop being comparable.
                myCashUpSummary.TotalCash = myCashUpSummary.CashSalesCash + myCashUpSummary.AccPaymentsCash + myCashUpSummary.RefundsCash + myCashUpSummary.GiftcardSalesCash + myCashUpSummary.PaymentReversalCash + myCashUpSummary.PFPaymentsCash;
                myCashUpSummary.TotalCheque = myCashUpSummary.CashSalesCheque + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.RefundsCheque + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.PaymentReversalCheque;
                myCashUpSummary.TotalCreditCard = myCashUpSummary.CashSalesCreditCard + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.RefundsCreditCard + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PFPaymentsCreditCard;
                myCashUpSummary.TotalGiftCard = myCashUpSummary.CashSalesGiftCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.PaymentReversalGiftCard;
                myCashUpSummary.TotalBankTransfer = myCashUpSummary.CashSalesBankTransfer + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.RefundsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer + myCashUpSummary.GiftcardSalesBankTransfer + myCashUpSummary.PaymentReversalBankTransfer + myCashUpSummary.PFPaymentsBankTransfer;
                // Sum of the five per-method totals, without loyalty.
                myCashUpSummary.TotalTotal = myCashUpSummary.TotalCash + myCashUpSummary.TotalCheque + myCashUpSummary.TotalCreditCard + myCashUpSummary.TotalGiftCard + myCashUpSummary.TotalBankTransfer;
                // Equals TotalTotal plus LoyaltyPaymentTotal, because the category totals and
                // per-method totals cover the same fields.
                myCashUpSummary.TotalTotals = myCashUpSummary.CashSalesTotal + myCashUpSummary.AccPaymentsTotal + myCashUpSummary.RefundsTotal + myCashUpSummary.GiftcardSalesTotal + myCashUpSummary.PaymentReversalTotal + myCashUpSummary.PFPaymentsTotal + myCashUpSummary.LoyaltyPaymentTotal;
                // Leaves out bank transfer from every source, PF and web bank transfer included,
                // but keeps loyalty.
                myCashUpSummary.TotalExBT = myCashUpSummary.CashSalesTotalExBT + myCashUpSummary.AccPaymentsTotalExBT + myCashUpSummary.RefundsTotalExBT + myCashUpSummary.PaymentReversalTotalExBT + myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.LoyaltyPaymentTotal;
                #endregion
            }
            catch (Exception)
            {


                throw;
            }
            // Returns the object created above once it is complete.
            return myCashUpSummary;
        }



        /// <summary>
        /// Combines both filters: each getter receives the date range and SelectedBranches
        /// together, in that argument order. Neither filter is validated here, and the steps and
        /// formulas match the other three variants one for one.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryByDateByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Returned only if no getter throws part way through.
            CashUpSummary myCashUpSummary = new CashUpSummary();
            try
            {

                #region Giftcard Sales
                // Gift card sales for the range and branches, with no gift-card figure.
                myCashUpSummary.GiftcardSalesCash = GetGiftcardSalesCashByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.GiftcardSalesCheque = GetGiftcardSalesChequeByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.GiftcardSalesCreditCard = GetGiftcardSalesCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.GiftcardSalesTotal = myCashUpSummary.GiftcardSalesCash + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.GiftcardSalesBankTransfer;
                #endregion

                #region Cash Sales
                // Cash sales for the range and branches, across all five methods.
                myCashUpSummary.CashSalesCash = GetCashSalesCashByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CashSalesCheque = GetCashSalesChequeByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CashSalesCreditCard = GetCashSalesCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CashSalesGiftCard = GetCashSalesGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CashSalesBankTransfer = GetCashSalesBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CashSalesTotal = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard + myCashUpSummary.CashSalesBankTransfer;
                #endregion

                #region Account Payments
                // Account payments, plus the web bank transfer line below, filtered by both range
                // and branches.
                myCashUpSummary.AccPaymentsCash = GetAccPaymentsCashByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.AccPaymentsCheque = GetAccPaymentsChequeByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.AccPaymentsCreditCard = GetAccPaymentsCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.AccPaymentsGiftCard = GetAccPaymentsGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.AccPaymentsBankTransfer = GetAccPaymentsBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.WebPaymentsBankTransfer = GetWebPaymentsBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.AccPaymentsTotal = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer;
                #endregion

                #region Refunds
                // Refunds for the range and branches. A throw here leaves every later field and
                // total unset.
                myCashUpSummary.RefundsCash = GetRefundsCashByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.RefundsCheque = GetRefundsChequeByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.RefundsCreditCard = GetRefundsCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.RefundsGiftCard = GetRefundsGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.RefundsBankTransfer = GetRefundsBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.RefundsTotal = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.RefundsBankTransfer;
                #endregion



                #region Extras
                // These three lines read only fields fetched above, so they can sit anywhere after
                // the refund block and before the grand totals.
                myCashUpSummary.CashSalesTotalExBT = myCashUpSummary.CashSalesCash + myCashUpSummary.CashSalesCheque + myCashUpSummary.CashSalesCreditCard + myCashUpSummary.CashSalesGiftCard;
                myCashUpSummary.AccPaymentsTotalExBT = myCashUpSummary.AccPaymentsCash + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.AccPaymentsGiftCard;
                myCashUpSummary.RefundsTotalExBT = myCashUpSummary.RefundsCash + myCashUpSummary.RefundsCheque + myCashUpSummary.RefundsCreditCard + myCashUpSummary.RefundsGiftCard;
                #endregion

                #region Sales
                // Sales for the range and branches. They feed TotalSales only.
                myCashUpSummary.InternetSales = GetInternetSalesByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CashSales = GetCashSalesByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.AccountSales = GetAccountSalesByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.TotalSales = myCashUpSummary.InternetSales + myCashUpSummary.CashSales + myCashUpSummary.AccountSales;
                #endregion

                #region Credits
                // Credit notes for the range and branches, used only for TotalCredits.
                myCashUpSummary.CashCreditNotes = GetCashCreditNotesByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.AccCreditNotes = GetAccCreditNotesByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CreditExchNotes = GetCreditExchNotesByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.TotalCredits = myCashUpSummary.CashCreditNotes + myCashUpSummary.AccCreditNotes + myCashUpSummary.CreditExchNotes;
                #endregion

                #region Credits and Refunds
                // Refund totals by kind. TotalRefunds is stored for the caller and not read again
                // here.
                myCashUpSummary.CreditExchangeRefundTotal = GetCreditExchangeRefundTotalByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.CreditNoteRefundTotal = GetCreditNoteRefundTotalByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.StatementRefundTotal = GetStatementRefundTotalByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.TotalRefunds = (myCashUpSummary.CreditExchangeRefundTotal + myCashUpSummary.CreditNoteRefundTotal + myCashUpSummary.StatementRefundTotal);
                #endregion

                #region Sales2
                // Must come after both TotalSales and TotalCredits.
                myCashUpSummary.TotalSalesAfterCredits = myCashUpSummary.TotalSales + myCashUpSummary.TotalCredits;
                #endregion

                #region Payment Reversals
                // Reversals for the range and branches.
                myCashUpSummary.PaymentReversalCash = GetPaymentReversalCashByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.PaymentReversalCheque = GetPaymentReversalChequeByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.PaymentReversalCreditCard = GetPaymentReversalCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.PaymentReversalGiftCard = GetPaymentReversalGiftCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.PaymentReversalBankTransfer = GetPaymentReversalBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                // TotalExBT reads this later, so it must be set before the totals block.
                myCashUpSummary.PaymentReversalTotalExBT = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard;
                myCashUpSummary.PaymentReversalTotal = myCashUpSummary.PaymentReversalCash + myCashUpSummary.PaymentReversalCheque + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PaymentReversalGiftCard + myCashUpSummary.PaymentReversalBankTransfer;
                #endregion

                #region Peer Fin Payments
                // PF payments for the range and branches, with no cheque or gift card figure.
                myCashUpSummary.PFPaymentsCash = GetPeerFinCashByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.PFPaymentsCreditCard = GetPeerFinCreditCardByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.PFPaymentsBankTransfer = GetPeerFinBankTransferByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.PFPaymentsTotal = myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.PFPaymentsBankTransfer;
                #endregion

                #region Loyalty Payment
                // Loyalty for the range and branches, kept out of every per-method total.
                myCashUpSummary.LoyaltyPaymentAcc = GetLoyaltyAccByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.LoyaltyPaymentCash = GetLoyaltyCashByBranch(FromDate, ToDate, SelectedBranches);
                myCashUpSummary.LoyaltyPaymentTotal = Math.Round(myCashUpSummary.LoyaltyPaymentAcc + myCashUpSummary.LoyaltyPaymentCash, 2);
                #endregion


                #region The TOTALS
                // Per-method totals for the range and branches, with the same sources as above:
                // cash and card have six, cheque five, gift card four and bank transfer seven.
                myCashUpSummary.TotalCash = myCashUpSummary.CashSalesCash + myCashUpSummary.AccPaymentsCash + myCashUpSummary.RefundsCash + myCashUpSummary.GiftcardSalesCash + myCashUpSummary.PaymentReversalCash + myCashUpSummary.PFPaymentsCash;
                myCashUpSummary.TotalCheque = myCashUpSummary.CashSalesCheque + myCashUpSummary.AccPaymentsCheque + myCashUpSummary.RefundsCheque + myCashUpSummary.GiftcardSalesCheque + myCashUpSummary.PaymentReversalCheque;
                myCashUpSummary.TotalCreditCard = myCashUpSummary.CashSalesCreditCard + myCashUpSummary.AccPaymentsCreditCard + myCashUpSummary.RefundsCreditCard + myCashUpSummary.GiftcardSalesCreditCard + myCashUpSummary.PaymentReversalCreditCard + myCashUpSummary.PFPaymentsCreditCard;
                myCashUpSummary.TotalGiftCard = myCashUpSummary.CashSalesGiftCard + myCashUpSummary.AccPaymentsGiftCard + myCashUpSummary.RefundsGiftCard + myCashUpSummary.PaymentReversalGiftCard;
                myCashUpSummary.TotalBankTransfer = myCashUpSummary.CashSalesBankTransfer + myCashUpSummary.AccPaymentsBankTransfer + myCashUpSummary.RefundsBankTransfer + myCashUpSummary.WebPaymentsBankTransfer + myCashUpSummary.GiftcardSalesBankTransfer + myCashUpSummary.PaymentReversalBankTransfer + myCashUpSummary.PFPaymentsBankTransfer;
                // Example: cash 300, cheque 50, card 400, gift card 20 and bank transfer 230 give
                // TotalTotal 1000.
                myCashUpSummary.TotalTotal = myCashUpSummary.TotalCash + myCashUpSummary.TotalCheque + myCashUpSummary.TotalCreditCard + myCashUpSummary.TotalGiftCard + myCashUpSummary.TotalBankTransfer;
                // TotalTotal plus LoyaltyPaymentTotal: with the figures above and loyalty 5.00,
                // this is 1005.
                myCashUpSummary.TotalTotals = myCashUpSummary.CashSalesTotal + myCashUpSummary.AccPaymentsTotal + myCashUpSummary.RefundsTotal + myCashUpSummary.GiftcardSalesTotal + myCashUpSummary.PaymentReversalTotal + myCashUpSummary.PFPaymentsTotal + myCashUpSummary.LoyaltyPaymentTotal;
                // The last step. It needs the Extras totals, PaymentReversalTotalExBT and the PF
                // and loyalty figures, all set by earlier blocks.
                myCashUpSummary.TotalExBT = myCashUpSummary.CashSalesTotalExBT + myCashUpSummary.AccPaymentsTotalExBT + myCashUpSummary.RefundsTotalExBT + myCashUpSummary.PaymentReversalTotalExBT + myCashUpSummary.PFPaymentsCash + myCashUpSummary.PFPaymentsCreditCard + myCashUpSummary.LoyaltyPaymentTotal;
               
                #endregion
            }
            catch (Exception)
            {


                throw;
            }
            // Returns the summary once complete; a caught exception is passed on to the caller.
            return myCashUpSummary;
        }
    }
}
