/*
 * Produces a cash-up summary for a date range by running one filtered sum over payment records for
 * each figure, then combining the results into category and tender totals. Each public Get…Ext
 * method pairs a filter on PaymentDate and Payment_Type with a per-row amount, and hands both,
 * with the connection string, to SumPayments. GetCashUpSummaryByDateExternal calls these methods
 * in turn and stores each figure on a CashUpSummary. It derives subtotals from figures set earlier
 * in the same call, so each derived line must stay after the lookups it reads. Every date filter
 * includes both FromDate and ToDate.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Transactions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Fills a new CashUpSummary for payments dated from FromDate through ToDate inclusive.
        /// Each block reads one payment category split by tender, then adds the tender figures into
        /// a category total. The grand totals at the end read those category and tender figures
        /// back, so a new tender or category must be added both to its block and to the matching
        /// grand totals.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryByDateExternal(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            CashUpSummary result = new CashUpSummary();

            // If any lookup throws, the exception is passed on to the caller and no partly
            // filled summary is returned.
            try
            {
                // Gift card sales are split over cash, cheque, card and bank transfer only; this
                // category has no voucher lookup. Cash figures throughout are Cash minus Change,
                // so a row with Cash 50 and Change 12.50 counts as 37.50.
                result.GiftcardSalesCash = GetGiftcardSalesCashExt(FromDate, ToDate, ConnectionString);
                result.GiftcardSalesCheque = GetGiftcardSalesChequeExt(FromDate, ToDate, ConnectionString);
                result.GiftcardSalesCreditCard = GetGiftcardSalesCreditCardExt(FromDate, ToDate, ConnectionString);
                result.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransferExt(FromDate, ToDate, ConnectionString);
                result.GiftcardSalesTotal = result.GiftcardSalesCash + result.GiftcardSalesCheque + result.GiftcardSalesCreditCard + result.GiftcardSalesBankTransfer;

                // Rows with Payment_Type "Cash" feed this block by tender. They also feed
                // CashSales below, which sums AmountDue over the same rows instead of the tender
                // columns. The Voucher column serves as the gift card tender here and in the
                // account, refund and reversal blocks.
                result.CashSalesCash = GetCashSalesCashExt(FromDate, ToDate, ConnectionString);
                result.CashSalesCheque = GetCashSalesChequeExt(FromDate, ToDate, ConnectionString);
                result.CashSalesCreditCard = GetCashSalesCreditCardExt(FromDate, ToDate, ConnectionString);
                result.CashSalesGiftCard = GetCashSalesGiftCardExt(FromDate, ToDate, ConnectionString);
                result.CashSalesBankTransfer = GetCashSalesBankTransferExt(FromDate, ToDate, ConnectionString);
                result.CashSalesTotal = result.CashSalesCash + result.CashSalesCheque + result.CashSalesCreditCard +
                    result.CashSalesGiftCard + result.CashSalesBankTransfer;

                // Account payments cover both "Acc Payment" and "Deposit" rows.
                result.AccPaymentsCash = GetAccPaymentsCashExt(FromDate, ToDate, ConnectionString);
                result.AccPaymentsCheque = GetAccPaymentsChequeExt(FromDate, ToDate, ConnectionString);
                result.AccPaymentsCreditCard = GetAccPaymentsCreditCardExt(FromDate, ToDate, ConnectionString);
                result.AccPaymentsGiftCard = GetAccPaymentsGiftCardExt(FromDate, ToDate, ConnectionString);
                result.AccPaymentsBankTransfer = GetAccPaymentsBankTransferExt(FromDate, ToDate, ConnectionString);
                // Bank transfers on "eComm Payment" rows are kept apart from account bank
                // transfers, but they are still counted in AccPaymentsTotal and TotalBankTransfer.
                // The same rows give InternetSales from their AmountDue.
                result.WebPaymentsBankTransfer = GetWebPaymentsBankTransferExt(FromDate, ToDate, ConnectionString);
                // AccPaymentsTotal adds the web bank transfers to the five account tenders, while
                // AccPaymentsTotalExBT below leaves out both bank transfer figures.
                result.AccPaymentsTotal = result.AccPaymentsCash + result.AccPaymentsCheque + result.AccPaymentsCreditCard +
                    result.AccPaymentsGiftCard + result.AccPaymentsBankTransfer + result.WebPaymentsBankTransfer;

                // Refund tender figures match any Payment_Type containing "REFUND" or "CASHOUT"
                // anywhere in the text, so "EXCH REFUND", "CREDIT REFUND", "REFUND" and "CASHOUT"
                // rows all land here. The AmountDue refund totals further down split those same
                // kinds by exact type instead.
                result.RefundsCash = GetRefundsCashExt(FromDate, ToDate, ConnectionString);
                result.RefundsCheque = GetRefundsChequeExt(FromDate, ToDate, ConnectionString);
                result.RefundsCreditCard = GetRefundsCreditCardExt(FromDate, ToDate, ConnectionString);
                result.RefundsGiftCard = GetRefundsGiftCardExt(FromDate, ToDate, ConnectionString);
                result.RefundsBankTransfer = GetRefundsBankTransferExt(FromDate, ToDate, ConnectionString);
                result.RefundsTotal = result.RefundsCash + result.RefundsCheque + result.RefundsCreditCard + result.RefundsGiftCard +
                    result.RefundsBankTransfer;

                // The ExBT totals repeat the category sums without the bank transfer figures. With
                // CashSales tenders of 100 cash, 20 cheque, 50 card, 10 voucher and 30 bank
                // transfer, CashSalesTotal is 210 and CashSalesTotalExBT is 180.
                result.CashSalesTotalExBT = result.CashSalesCash + result.CashSalesCheque + result.CashSalesCreditCard +
                    result.CashSalesGiftCard;
                result.AccPaymentsTotalExBT = result.AccPaymentsCash + result.AccPaymentsCheque + result.AccPaymentsCreditCard +
                    result.AccPaymentsGiftCard;
                result.RefundsTotalExBT = result.RefundsCash + result.RefundsCheque + result.RefundsCreditCard + result.RefundsGiftCard;

                // These sales figures sum AmountDue rather than tender columns, over "eComm
                // Payment", "Cash" and "Account" rows respectively. Account sales therefore appear
                // here even though no tender block reads "Account" rows.
                result.InternetSales = GetInternetSalesExt(FromDate, ToDate, ConnectionString);
                result.CashSales = GetCashSalesExt(FromDate, ToDate, ConnectionString);
                result.AccountSales = GetAccountSalesExt(FromDate, ToDate, ConnectionString);
                result.TotalSales = result.InternetSales + result.CashSales + result.AccountSales;

                // Credit notes are summed from AmountDue over the exact types "Credit Note", "Acc
                // Credit Note" and "Crd Exch".
                result.CashCreditNotes = GetCashCreditNotesExt(FromDate, ToDate, ConnectionString);
                result.AccCreditNotes = GetAccCreditNotesExt(FromDate, ToDate, ConnectionString);
                result.CreditExchNotes = GetCreditExchNotesExt(FromDate, ToDate, ConnectionString);
                result.TotalCredits = result.CashCreditNotes + result.AccCreditNotes + result.CreditExchNotes;

                // TotalRefunds is built from AmountDue and exact type matches. It is separate from
                // RefundsTotal above, which comes from tender columns and substring matches, and
                // the two are not compared with each other anywhere here.
                result.CreditExchangeRefundTotal = GetCreditExchangeRefundTotalExt(FromDate, ToDate, ConnectionString);
                result.CreditNoteRefundTotal = GetCreditNoteRefundTotalExt(FromDate, ToDate, ConnectionString);
                result.StatementRefundTotal = GetStatementRefundTotalExt(FromDate, ToDate, ConnectionString);
                result.TotalRefunds = result.CreditExchangeRefundTotal + result.CreditNoteRefundTotal + result.StatementRefundTotal;

                // Credits are added to sales, not subtracted, so TotalSalesAfterCredits nets them
                // only through whatever sign the stored AmountDue values carry.
                result.TotalSalesAfterCredits = result.TotalSales + result.TotalCredits;

                // Reversals match any Payment_Type containing "Payment Reversal" and are split
                // over all five tenders.
                result.PaymentReversalCash = GetPaymentReversalCashExt(FromDate, ToDate, ConnectionString);
                result.PaymentReversalCheque = GetPaymentReversalChequeExt(FromDate, ToDate, ConnectionString);
                result.PaymentReversalCreditCard = GetPaymentReversalCreditCardExt(FromDate, ToDate, ConnectionString);
                result.PaymentReversalGiftCard = GetPaymentReversalGiftCardExt(FromDate, ToDate, ConnectionString);
                result.PaymentReversalBankTransfer = GetPaymentReversalBankTransferExt(FromDate, ToDate, ConnectionString);

                result.PaymentReversalTotalExBT = result.PaymentReversalCash + result.PaymentReversalCheque + result.PaymentReversalCreditCard +
                    result.PaymentReversalGiftCard;
                result.PaymentReversalTotal = result.PaymentReversalCash + result.PaymentReversalCheque + result.PaymentReversalCreditCard +
                    result.PaymentReversalGiftCard + result.PaymentReversalBankTransfer;

                // Rows of type "PeerFin Settlement" or "Lay-by Payment" are read for cash, card
                // and bank transfer only, so these payments add nothing to TotalCheque or
                // TotalGiftCard.
                result.PFPaymentsCash = GetPeerFinCashExt(FromDate, ToDate, ConnectionString);
                result.PFPaymentsCreditCard = GetPeerFinCreditCardExt(FromDate, ToDate, ConnectionString);
                result.PFPaymentsBankTransfer = GetPeerFinBankTransferExt(FromDate, ToDate, ConnectionString);
                result.PFPaymentsTotal = result.PFPaymentsCash + result.PFPaymentsCreditCard + result.PFPaymentsBankTransfer;

                // Only the loyalty total is rounded. It goes to two decimals using Math.Round's
                // default round-half-to-even, so 0.125 becomes 0.12. Every other figure is left as
                // the raw double sum.
                result.LoyaltyPaymentAcc = GetLoyaltyAccExt(FromDate, ToDate, ConnectionString);
                result.LoyaltyPaymentCash = GetLoyaltyCashExt(FromDate, ToDate, ConnectionString);
                result.LoyaltyPaymentTotal = Math.Round(result.LoyaltyPaymentAcc + result.LoyaltyPaymentCash, 2);

                // Each tender total gathers that tender from every category that reads it. Gift
                // card sales contribute to cash, cheque, card and bank transfer but not to
                // TotalGiftCard, and loyalty figures enter no tender total.
                result.TotalCash = result.CashSalesCash + result.AccPaymentsCash + result.RefundsCash + result.GiftcardSalesCash +
                    result.PaymentReversalCash + result.PFPaymentsCash;
                result.TotalCheque = result.CashSalesCheque + result.AccPaymentsCheque + result.RefundsCheque + result.GiftcardSalesCheque +
                    result.PaymentReversalCheque;
                result.TotalCreditCard = result.CashSalesCreditCard + result.AccPaymentsCreditCard + result.RefundsCreditCard +
                    result.GiftcardSalesCreditCard + result.PaymentReversalCreditCard + result.PFPaymentsCreditCard;
                result.TotalGiftCard = result.CashSalesGiftCard + result.AccPaymentsGiftCard + result.RefundsGiftCard +
                    result.PaymentReversalGiftCard;
                // Bank transfer is the only tender total that includes the web payment figure.
                result.TotalBankTransfer = result.CashSalesBankTransfer + result.AccPaymentsBankTransfer + result.RefundsBankTransfer +
                    result.WebPaymentsBankTransfer + result.GiftcardSalesBankTransfer + result.PaymentReversalBankTransfer + result.PFPaymentsBankTransfer;

                result.TotalTotal = result.TotalCash + result.TotalCheque + result.TotalCreditCard + result.TotalGiftCard + result.TotalBankTransfer;
                // TotalTotals sums by category and TotalTotal by tender, and every tender term in
                // one appears in the other. The two therefore differ only by LoyaltyPaymentTotal,
                // apart from floating-point rounding. For example, a loyalty total of 5 puts
                // TotalTotals 5 above TotalTotal.
                result.TotalTotals = result.CashSalesTotal + result.AccPaymentsTotal + result.RefundsTotal + result.GiftcardSalesTotal +
                                     result.PaymentReversalTotal + result.PFPaymentsTotal + result.LoyaltyPaymentTotal;
                // TotalExBT adds the ExBT category totals, the PeerFin cash and card figures and
                // the loyalty total, leaving out every bank transfer figure.
                result.TotalExBT = result.CashSalesTotalExBT + result.AccPaymentsTotalExBT + result.RefundsTotalExBT + result.PaymentReversalTotalExBT
                                    + result.PFPaymentsCash + result.PFPaymentsCreditCard + result.LoyaltyPaymentTotal;
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Sums Cash minus Change over "GiftCard Sale" rows in the range. Like every lookup below,
        /// it passes a filter and a per-row amount to SumPayments, with null as the third argument.
        /// </summary>
        public static double GetGiftcardSalesCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => PMT.Cash -
                                    PMT.Change, null, ConnectionString);
        }

        public static double GetGiftcardSalesChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale",
                    PMT => PMT.Cheque, null, ConnectionString);
        }

        public static double GetGiftcardSalesCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale",
                    PMT => PMT.CreditCard, null, ConnectionString);
        }

        public static double GetGiftcardSalesBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale",
                    PMT => PMT.BankTransfer, null, ConnectionString);
        }

        /// <summary>
        /// "Cash" here is a Payment_Type value, not the tender. This method takes the cash tender
        /// of those rows, net of change.
        /// </summary>
        public static double GetCashSalesCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => PMT.Cash - PMT.Change,
                    null, ConnectionString);
        }

        public static double GetCashSalesChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash",
                    PMT => PMT.Cheque, null, ConnectionString);
        }

        public static double GetCashSalesCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => PMT.CreditCard,
                    null, ConnectionString);
        }

        /// <summary>
        /// The gift card tender for cash sales is read from the Voucher column.
        /// </summary>
        public static double GetCashSalesGiftCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => PMT.Voucher,
                    null, ConnectionString);
        }

        public static double GetCashSalesBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT =>
                                    PMT.BankTransfer, null, ConnectionString);
        }
        /// <summary>
        /// The filter accepts either "Acc Payment" or "Deposit". The parenthesised OR keeps the
        /// date bounds applying to both types.
        /// </summary>
        public static double GetAccPaymentsCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => PMT.Cash - PMT.Change,
                                    null, ConnectionString);
        }

        public static double GetAccPaymentsChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => PMT.Cheque, null, ConnectionString);
        }

        public static double GetAccPaymentsCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"),
                                    PMT => PMT.CreditCard, null, ConnectionString);
        }

        public static double GetAccPaymentsGiftCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                   (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => PMT.Voucher, null, ConnectionString);
        }

        public static double GetAccPaymentsBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"),
                                    PMT => PMT.BankTransfer, null, ConnectionString);
        }

        /// <summary>
        /// Reads only BankTransfer from "eComm Payment" rows; GetInternetSalesExt reads AmountDue
        /// from the same rows.
        /// </summary>
        public static double GetWebPaymentsBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment",
                    PMT => PMT.BankTransfer, null, ConnectionString);
        }

        /// <summary>
        /// Contains matches the text anywhere in Payment_Type, and LINQ to SQL turns it into a LIKE
        /// pattern. So "EXCH REFUND" and "CREDIT REFUND" rows qualify alongside "REFUND" and
        /// "CASHOUT".
        /// </summary>
        public static double GetRefundsCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")), PMT => PMT.Cash - PMT.Change,
                                    null, ConnectionString);
        }

        public static double GetRefundsChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")),
                                    PMT => PMT.Cheque, null, ConnectionString);
        }

        public static double GetRefundsCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")),
                                    PMT => PMT.CreditCard, null, ConnectionString);
        }

        public static double GetRefundsGiftCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")),
                                    PMT => PMT.Voucher, null, ConnectionString);
        }

        public static double GetRefundsBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")),
                                    PMT => PMT.BankTransfer, null, ConnectionString);
        }

        /// <summary>
        /// Reads AmountDue, the billed amount, rather than a tender column, as do the sales, credit
        /// note and refund total lookups that follow.
        /// </summary>
        public static double GetInternetSalesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "eComm Payment",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        public static double GetCashSalesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        public static double GetAccountSalesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Account",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        public static double GetCashCreditNotesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Credit Note",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        public static double GetAccCreditNotesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Credit Note",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        public static double GetCreditExchNotesExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Crd Exch",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        /// <summary>
        /// Matches "EXCH REFUND" exactly, so these rows are a subset of the ones the substring
        /// refund lookups read.
        /// </summary>
        public static double GetCreditExchangeRefundTotalExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "EXCH REFUND",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        /// <summary>
        /// Counts "CREDIT REFUND" rows and exact "CASHOUT" rows together under credit note refunds.
        /// </summary>
        public static double GetCreditNoteRefundTotalExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "CREDIT REFUND" || PMT.Payment_Type == "CASHOUT"), PMT => PMT.AmountDue, null, ConnectionString);
        }

        /// <summary>
        /// Exact equality means only rows typed plain "REFUND" count here, not the other refund
        /// kinds that contain the word.
        /// </summary>
        public static double GetStatementRefundTotalExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "REFUND",
                    PMT => PMT.AmountDue, null, ConnectionString);
        }

        /// <summary>
        /// Uses a substring match, so any type containing "Payment Reversal" counts. Cash is net of
        /// change, as in the other cash lookups.
        /// </summary>
        public static double GetPaymentReversalCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => PMT.Cash
                                     - PMT.Change, null, ConnectionString);

        }

        public static double GetPaymentReversalChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => PMT.Cheque,
                                    null, ConnectionString);
        }

        public static double GetPaymentReversalCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => PMT.CreditCard,
                                    null, ConnectionString);
        }

        public static double GetPaymentReversalGiftCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => PMT.Voucher,
                                    null, ConnectionString);
        }

        public static double GetPaymentReversalBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"),
                                    PMT => PMT.BankTransfer, null, ConnectionString);
        }

        /// <summary>
        /// Settlements and lay-by payments share one filter, and there are no cheque or voucher
        /// lookups for them.
        /// </summary>
        public static double GetPeerFinCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                                    PMT => PMT.Cash - PMT.Change, null, ConnectionString);
        }

        public static double GetPeerFinCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                                    PMT => PMT.CreditCard, null, ConnectionString);
        }

        /// <summary>
        /// The BankTransfer of these rows enters PFPaymentsTotal and TotalBankTransfer, but not
        /// TotalExBT.
        /// </summary>
        public static double GetPeerFinBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                    (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                                    PMT => PMT.BankTransfer, null, ConnectionString);
        }
    }
}
