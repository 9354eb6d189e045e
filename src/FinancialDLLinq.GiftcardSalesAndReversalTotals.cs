/*
 * Each public method builds a row filter and an amount selector over payment records and hands
 * both to SumPayments, returning the double it yields. The ByBranch overloads also pass
 * SelectedBranches straight through, and the other overloads pass nothing extra. Each filter picks
 * rows in one of two ways: payments still flagged Cashed_Up == false, with no date limit, or
 * payments whose PaymentDate lies in an inclusive FromDate..ToDate range. The selector then picks
 * which tender column is totalled for the chosen transaction kind.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {



        #region Payments

        /// <summary>
        /// Totals AmountDue for uncashed refunds, so a refund is summed as one figure and not split
        /// by tender as gift card sales and reversals are. Payment_Type must equal "REFUND"
        /// exactly, so a type with other casing or extra words is not counted.
        /// </summary>
        public static double GetStatementRefundTotalByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "REFUND", PMT => (double)PMT.AmountDue, SelectedBranches);
        }
        /// <summary>
        /// Both ends of the range are inclusive. If ToDate carries a midnight time, payments made
        /// later on that day fail PaymentDate &lt;= ToDate, so a caller who wants the whole last
        /// day must pass its end time.
        /// </summary>
        public static double GetStatementRefundTotal(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "REFUND", PMT => (double)PMT.AmountDue);
        }
        /// <summary>
        /// Same date filter as the overload above, with the branch array passed as the third
        /// argument to SumPayments.
        /// </summary>
        public static double GetStatementRefundTotalByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "REFUND", PMT => (double)PMT.AmountDue, SelectedBranches);
        }


        /// <summary>
        /// Cash is counted net of change: a gift card sale paid with 50 in cash that gave 12.50
        /// back adds 37.50. Both values are cast to double before the subtraction.
        /// </summary>
        public static double GetGiftcardSalesCash()
        {
            // Payment_Type is matched exactly against "GiftCard Sale", unlike the reversal filters
            // further down, which match by substring.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cash - (double)PMT.Change);
        }
        public static double GetGiftcardSalesCashByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);
        }
        /// <summary>
        /// Any payment dated in the range counts here, whether or not it has been cashed up; the
        /// Cashed_Up flag plays no part in the date overloads.
        /// </summary>
        public static double GetGiftcardSalesCash(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cash - (double)PMT.Change);
        }
        /// <summary>
        /// The drawer match is case-insensitive because both sides are upper-cased, so "till1" and
        /// "TILL1" select the same rows. A drawer overload exists only for the cash, credit card
        /// and bank transfer totals.
        /// </summary>
        public static double GetGiftcardSalesCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.Cash - (double)PMT.Change);
        }
        public static double GetGiftcardSalesCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);
        }

        /// <summary>
        /// Totals only the Cheque column of uncashed gift card sales. A sale split across several
        /// tenders adds each part to the matching tender total, so adding the per-tender totals
        /// gives the full takings.
        /// </summary>
        public static double GetGiftcardSalesCheque()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cheque);
        }
        public static double GetGiftcardSalesChequeByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cheque, SelectedBranches);
        }
        /// <summary>
        /// Date range version of the cheque total; the same inclusive bounds as the other date
        /// overloads apply.
        /// </summary>
        public static double GetGiftcardSalesCheque(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cheque);
        }
        public static double GetGiftcardSalesChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.Cheque, SelectedBranches);
        }

        /// <summary>
        /// Totals the CreditCard column of uncashed gift card sales, so no change is netted off as
        /// it is for cash.
        /// </summary>
        public static double GetGiftcardSalesCreditCard()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.CreditCard);
        }
        public static double GetGiftcardSalesCreditCardByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.CreditCard, SelectedBranches);
        }
        public static double GetGiftcardSalesCreditCard(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.CreditCard);
        }
        /// <summary>
        /// Adds the case-insensitive cash drawer match to the date range filter before the
        /// CreditCard column is summed.
        /// </summary>
        public static double GetGiftcardSalesCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.CreditCard);
        }
        public static double GetGiftcardSalesCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.CreditCard, SelectedBranches);
        }

        /// <summary>
        /// Totals the BankTransfer column of uncashed gift card sales.
        /// </summary>
        public static double GetGiftcardSalesBankTransfer()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.BankTransfer);
        }
        public static double GetGiftcardSalesBankTransferByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.BankTransfer, SelectedBranches);
        }
        public static double GetGiftcardSalesBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.BankTransfer);
        }
        /// <summary>
        /// Date range plus cash drawer version of the bank transfer total, with the drawer compared
        /// upper-cased on both sides.
        /// </summary>
        public static double GetGiftcardSalesBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.BankTransfer);
        }
        public static double GetGiftcardSalesBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale", PMT => (double)PMT.BankTransfer, SelectedBranches);
        }


        /// <summary>
        /// Cash from uncashed payment reversals, net of change: Cash 20 with Change 5 adds 15.
        /// </summary>
        public static double GetPaymentReversalCash()
        {
            // Contains matches "Payment Reversal" anywhere in Payment_Type, so every type whose
            // name includes that phrase is counted, however many of them there are.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cash - (double)PMT.Change);
        }
        public static double GetPaymentReversalCashByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);
        }
        /// <summary>
        /// Date range version of the reversal cash total; any row whose Payment_Type contains the
        /// phrase and falls in the range is counted.
        /// </summary>
        public static double GetPaymentReversalCash(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cash - (double)PMT.Change);
        }
        /// <summary>
        /// Filters on date range, reversal type and a case-insensitive drawer name, then sums Cash
        /// minus Change.
        /// </summary>
        public static double GetPaymentReversalCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.Cash - (double)PMT.Change);
        }
        public static double GetPaymentReversalCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);
        }

        /// <summary>
        /// Totals the Cheque column of uncashed payment reversals.
        /// </summary>
        public static double GetPaymentReversalCheque()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cheque);
        }
        public static double GetPaymentReversalChequeByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cheque, SelectedBranches);
        }
        /// <summary>
        /// Date range version of the reversal cheque total.
        /// </summary>
        public static double GetPaymentReversalCheque(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cheque);
        }
        public static double GetPaymentReversalChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Cheque, SelectedBranches);
        }

        /// <summary>
        /// Totals the CreditCard column of uncashed payment reversals.
        /// </summary>
        public static double GetPaymentReversalCreditCard()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.CreditCard);
        }
        public static double GetPaymentReversalCreditCardByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.CreditCard, SelectedBranches);
        }
        public static double GetPaymentReversalCreditCard(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.CreditCard);
        }
        /// <summary>
        /// Date range plus drawer version of the reversal credit card total, with the drawer
        /// compared upper-cased on both sides.
        /// </summary>
        public static double GetPaymentReversalCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.CreditCard);
        }
        public static double GetPaymentReversalCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.CreditCard, SelectedBranches);
        }

        /// <summary>
        /// The gift card tender of a reversal is read from the Voucher column; the gift card sale
        /// totals have no counterpart for this column.
        /// </summary>
        public static double GetPaymentReversalGiftCard()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Voucher);
        }
        public static double GetPaymentReversalGiftCardByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Voucher, SelectedBranches);
        }
        /// <summary>
        /// Date range version of the reversal Voucher total, with inclusive bounds on PaymentDate.
        /// </summary>
        public static double GetPaymentReversalGiftCard(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Voucher);
        }
        public static double GetPaymentReversalGiftCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.Voucher, SelectedBranches);
        }

        /// <summary>
        /// Totals the BankTransfer column of uncashed payment reversals.
        /// </summary>
        public static double GetPaymentReversalBankTransfer()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.BankTransfer);
        }
        public static double GetPaymentReversalBankTransferByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.BankTransfer, SelectedBranches);
        }
        /// <summary>
        /// Date range version of the reversal bank transfer total, using the same substring match
        /// on Payment_Type.
        /// </summary>
        public static double GetPaymentReversalBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.BankTransfer);
        }
        public static double GetPaymentReversalBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            // Date range plus drawer version of the reversal bank transfer total, with both drawer
            // names compared upper-cased.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.BankTransfer);
        }
        /// <summary>
        /// Date range version restricted to SelectedBranches, which is passed unchanged as the
        /// third argument to SumPayments.
        /// </summary>
        public static double GetPaymentReversalBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type.Contains("Payment Reversal"), PMT => (double)PMT.BankTransfer, SelectedBranches);
        }


        #endregion Payments
    }
}
