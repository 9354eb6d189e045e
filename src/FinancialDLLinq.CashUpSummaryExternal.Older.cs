/*
 * Builds a cash-up summary for a date range from payment records, split by payment category and by
 * tender, then rolls those figures up into subtotals and grand totals.
 * GetCashUpSummaryByDateExternal fills each figure by calling one helper, passing the same
 * FromDate, ToDate and connection string to every call. Each helper shown here opens its own data
 * context, filters Payments by an inclusive date range and one or two Payment_Type values, and
 * sums a single tender column. The helpers share no state, so the only ordering the summary needs
 * is that each total is computed after the fields it adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Fills a new CashUpSummary for the inclusive range FromDate to ToDate. Every figure comes
        /// from a separate helper call, so the figures come from many independent queries rather
        /// than one consistent read.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryByDateExternal(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            // Any field not reached before an exception keeps its default value, because the
            // object is created before the try block.
            CashUpSummary CUS = new CashUpSummary();

            // If anything in the block throws, the exception is discarded and the partly filled
            // summary is returned. Fields assigned before the failing step keep their values and
            // later fields stay at their defaults.
            try
            {
                CUS.GiftcardSalesCash = GetGiftcardSalesCashExt(FromDate, ToDate, ConnectionString);
                CUS.GiftcardSalesCheque = GetGiftcardSalesChequeExt(FromDate, ToDate, ConnectionString);
                CUS.GiftcardSalesCreditCard = GetGiftcardSalesCreditCardExt(FromDate, ToDate, ConnectionString);
                CUS.GiftcardSalesBankTransfer = GetGiftcardSalesBankTransferExt(FromDate, ToDate, ConnectionString);
                // Gift card sales have no gift card tender, so this total has four parts while the
                // other categories have five. Example: cash 40, cheque 0, card 60, bank transfer 0
                // gives 100.
                CUS.GiftcardSalesTotal =
                    CUS.GiftcardSalesCash + CUS.GiftcardSalesCheque + CUS.GiftcardSalesCreditCard +
                    CUS.GiftcardSalesBankTransfer;

                // Cash sales are Payments rows with Payment_Type "Cash". Their gift card figure
                // comes from the Voucher column.
                CUS.CashSalesCash = GetCashSalesCashExt(FromDate, ToDate, ConnectionString);
                CUS.CashSalesCheque = GetCashSalesChequeExt(FromDate, ToDate, ConnectionString);
                CUS.CashSalesCreditCard = GetCashSalesCreditCardExt(FromDate, ToDate, ConnectionString);
                CUS.CashSalesGiftCard = GetCashSalesGiftCardExt(FromDate, ToDate, ConnectionString);
                CUS.CashSalesBankTransfer = GetCashSalesBankTransferExt(FromDate, ToDate, ConnectionString);
                CUS.CashSalesTotal = CUS.CashSalesCash + CUS.CashSalesCheque + CUS.CashSalesCreditCard +
                                     CUS.CashSalesGiftCard + CUS.CashSalesBankTransfer;

                // Account payments cover rows typed "Acc Payment" or "Deposit", so deposits are
                // counted in these fields too.
                CUS.AccPaymentsCash = GetAccPaymentsCashExt(FromDate, ToDate, ConnectionString);
                CUS.AccPaymentsCheque = GetAccPaymentsChequeExt(FromDate, ToDate, ConnectionString);
                CUS.AccPaymentsCreditCard = GetAccPaymentsCreditCardExt(FromDate, ToDate, ConnectionString);
                CUS.AccPaymentsGiftCard = GetAccPaymentsGiftCardExt(FromDate, ToDate, ConnectionString);
                CUS.AccPaymentsBankTransfer = GetAccPaymentsBankTransferExt(FromDate, ToDate, ConnectionString);
                CUS.WebPaymentsBankTransfer = GetWebPaymentsBankTransferExt(FromDate, ToDate, ConnectionString);
                // WebPaymentsBankTransfer is part of this total but is left out of
                // AccPaymentsTotalExBT below.
                CUS.AccPaymentsTotal = CUS.AccPaymentsCash + CUS.AccPaymentsCheque + CUS.AccPaymentsCreditCard +
                                       CUS.AccPaymentsGiftCard + CUS.AccPaymentsBankTransfer +
                                       CUS.WebPaymentsBankTransfer;

                // Refund figures are added, not subtracted, in every total below, so their sign as
                // returned by these helpers decides whether they reduce the totals.
                CUS.RefundsCash = GetRefundsCashExt(FromDate, ToDate, ConnectionString);
                CUS.RefundsCheque = GetRefundsChequeExt(FromDate, ToDate, ConnectionString);
                CUS.RefundsCreditCard = GetRefundsCreditCardExt(FromDate, ToDate, ConnectionString);
                CUS.RefundsGiftCard = GetRefundsGiftCardExt(FromDate, ToDate, ConnectionString);
                CUS.RefundsBankTransfer = GetRefundsBankTransferExt(FromDate, ToDate, ConnectionString);
                CUS.RefundsTotal = CUS.RefundsCash + CUS.RefundsCheque + CUS.RefundsCreditCard + CUS.RefundsGiftCard +
                                   CUS.RefundsBankTransfer;

                // The ExBT subtotals drop the bank transfer parts. Example: cash 100, cheque 20,
                // card 30, gift card 5, bank transfer 40 gives CashSalesTotal 195 and
                // CashSalesTotalExBT 155.
                CUS.CashSalesTotalExBT = CUS.CashSalesCash + CUS.CashSalesCheque + CUS.CashSalesCreditCard +
                                         CUS.CashSalesGiftCard;
                CUS.AccPaymentsTotalExBT = CUS.AccPaymentsCash + CUS.AccPaymentsCheque + CUS.AccPaymentsCreditCard +
                                           CUS.AccPaymentsGiftCard;
                CUS.RefundsTotalExBT = CUS.RefundsCash + CUS.RefundsCheque + CUS.RefundsCreditCard + CUS.RefundsGiftCard;

                // These sales figures come from their own helpers, not from the tender fields
                // above, so TotalSales can differ from the tender-based totals.
                CUS.InternetSales = GetInternetSalesExt(FromDate, ToDate, ConnectionString);
                CUS.CashSales = GetCashSalesExt(FromDate, ToDate, ConnectionString);
                CUS.AccountSales = GetAccountSalesExt(FromDate, ToDate, ConnectionString);
                CUS.TotalSales = CUS.InternetSales + CUS.CashSales + CUS.AccountSales;

                CUS.CashCreditNotes = GetCashCreditNotesExt(FromDate, ToDate, ConnectionString);
                CUS.AccCreditNotes = GetAccCreditNotesExt(FromDate, ToDate, ConnectionString);
                CUS.CreditExchNotes = GetCreditExchNotesExt(FromDate, ToDate, ConnectionString);
                // Credits are combined by addition, as are the refund figures that follow.
                CUS.TotalCredits = CUS.CashCreditNotes + CUS.AccCreditNotes + CUS.CreditExchNotes;

                CUS.CreditExchangeRefundTotal = GetCreditExchangeRefundTotalExt(FromDate, ToDate, ConnectionString);
                CUS.CreditNoteRefundTotal = GetCreditNoteRefundTotalExt(FromDate, ToDate, ConnectionString);
                CUS.StatementRefundTotal = GetStatementRefundTotalExt(FromDate,ToDate,ConnectionString);
                CUS.TotalRefunds = CUS.CreditExchangeRefundTotal + CUS.CreditNoteRefundTotal + CUS.StatementRefundTotal;

                // TotalCredits is added to TotalSales rather than subtracted, so the sign of the
                // credit figures as returned decides how they affect this value.
                CUS.TotalSalesAfterCredits = CUS.TotalSales + CUS.TotalCredits;

                // Payment reversal
                CUS.PaymentReversalCash = GetPaymentReversalCashExt(FromDate, ToDate, ConnectionString);
                CUS.PaymentReversalCheque = GetPaymentReversalChequeExt(FromDate, ToDate, ConnectionString);
                CUS.PaymentReversalCreditCard = GetPaymentReversalCreditCardExt(FromDate, ToDate, ConnectionString);
                CUS.PaymentReversalGiftCard = GetPaymentReversalGiftCardExt(FromDate, ToDate, ConnectionString);
                CUS.PaymentReversalBankTransfer = GetPaymentReversalBankTransferExt(FromDate, ToDate, ConnectionString);
                // The ExBT variant of the reversals is the full total minus
                // PaymentReversalBankTransfer.
                CUS.PaymentReversalTotalExBT = CUS.PaymentReversalCash + CUS.PaymentReversalCheque + CUS.PaymentReversalCreditCard + CUS.PaymentReversalGiftCard;
                CUS.PaymentReversalTotal = CUS.PaymentReversalCash + CUS.PaymentReversalCheque + CUS.PaymentReversalCreditCard + CUS.PaymentReversalGiftCard + CUS.PaymentReversalBankTransfer;

                // Peerfin Payments
                CUS.PFPaymentsCash = GetPeerFinCashExt(FromDate, ToDate, ConnectionString);
                CUS.PFPaymentsCreditCard = GetPeerFinCreditCardExt(FromDate, ToDate, ConnectionString);
                CUS.PFPaymentsBankTransfer = GetPeerFinBankTransferExt(FromDate, ToDate, ConnectionString);
                // PeerFin payments have no cheque or gift card figure. That is why they appear
                // only in the cash, credit card and bank transfer tender totals below.
                CUS.PFPaymentsTotal = CUS.PFPaymentsCash + CUS.PFPaymentsCreditCard + CUS.PFPaymentsBankTransfer;

                //Loyalty Payments
                CUS.LoyaltyPaymentAcc = GetLoyaltyAccExt(FromDate, ToDate, ConnectionString);
                CUS.LoyaltyPaymentCash = GetLoyaltyCashExt(FromDate, ToDate, ConnectionString);
                // Only the loyalty total is rounded to two decimals, using Math.Round's default
                // to-even midpoint rule. Example: 5.1 plus 2.236 is 7.336, which becomes 7.34. The
                // other totals keep full double precision.
                CUS.LoyaltyPaymentTotal = Math.Round(CUS.LoyaltyPaymentAcc + CUS.LoyaltyPaymentCash, 2);

                // Each per-tender total adds that tender's column from every category that has it.
                // Gift card sales appear in four of the tenders, and PeerFin payments in three.
                CUS.TotalCash = CUS.CashSalesCash + CUS.AccPaymentsCash + CUS.RefundsCash + CUS.GiftcardSalesCash + CUS.PaymentReversalCash + CUS.PFPaymentsCash;
                CUS.TotalCheque = CUS.CashSalesCheque + CUS.AccPaymentsCheque + CUS.RefundsCheque + CUS.GiftcardSalesCheque + CUS.PaymentReversalCheque;
                CUS.TotalCreditCard = CUS.CashSalesCreditCard + CUS.AccPaymentsCreditCard + CUS.RefundsCreditCard + CUS.GiftcardSalesCreditCard + CUS.PaymentReversalCreditCard + CUS.PFPaymentsCreditCard;
                // The gift card tender total has no gift card sales or PeerFin part, because those
                // categories have no gift card field.
                CUS.TotalGiftCard = CUS.CashSalesGiftCard + CUS.AccPaymentsGiftCard + CUS.RefundsGiftCard + CUS.PaymentReversalGiftCard;
                // Web payments count as bank transfer here, so TotalBankTransfer has seven parts.
                CUS.TotalBankTransfer = CUS.CashSalesBankTransfer + CUS.AccPaymentsBankTransfer + CUS.RefundsBankTransfer + CUS.WebPaymentsBankTransfer + CUS.GiftcardSalesBankTransfer + CUS.PaymentReversalBankTransfer + CUS.PFPaymentsBankTransfer;
                // TotalTotal adds the five per-tender totals. Those totals together cover every
                // category field except the loyalty figures.
                CUS.TotalTotal = CUS.TotalCash + CUS.TotalCheque + CUS.TotalCreditCard + CUS.TotalGiftCard + CUS.TotalBankTransfer;
                // TotalTotals adds the category totals and includes LoyaltyPaymentTotal. Because
                // the tender totals above cover the same category fields, TotalTotals exceeds
                // TotalTotal by LoyaltyPaymentTotal, up to floating-point rounding.
                CUS.TotalTotals = CUS.CashSalesTotal + CUS.AccPaymentsTotal + CUS.RefundsTotal + CUS.GiftcardSalesTotal + CUS.PaymentReversalTotal + CUS.PFPaymentsTotal + CUS.LoyaltyPaymentTotal;
                // TotalExBT combines the ExBT subtotals with the PeerFin cash and card amounts and
                // the loyalty total. It uses the PeerFin fields directly because PeerFin has no
                // ExBT subtotal.
                CUS.TotalExBT = CUS.CashSalesTotalExBT + CUS.AccPaymentsTotalExBT + CUS.RefundsTotalExBT + CUS.PaymentReversalTotalExBT + CUS.PFPaymentsCash + CUS.PFPaymentsCreditCard + CUS.LoyaltyPaymentTotal;
            }
            catch (Exception e)
            {
            }

            // Reached both after success and after a swallowed exception, so callers cannot tell a
            // zero figure from a failed query.
            return CUS;
        }

        #region Giftcard Sales

        /// <summary>
        /// Sums the net cash taken for "GiftCard Sale" rows whose PaymentDate lies within the
        /// inclusive range. It returns 0 when no rows match or when any step throws.
        /// </summary>
        public static double GetGiftcardSalesCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                // The context is created per call from the given connection string and disposed at
                // the end of the using block, so every helper call opens its own connection.
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    // This list is used only for its count: it tells whether at least one row
                    // matches before the sum is attempted. Both bounds are inclusive, so if ToDate
                    // is midnight of a day, later payments on that day are not included.
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Select(PMT => (double)PMT.Cash).ToList();

                    // With no matching rows the sum is skipped and retVal stays 0.
                    if (amounts.Count > 0)
                    {
                        // Subtracts Change from Cash for each row before summing. Example: a row
                        // with Cash 50 and Change 7.50 adds 42.50. Only the cash helpers do this.
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Sum(PMT => (double)PMT.Cash - (double)PMT.Change);
                    }
                }
            }
            catch (Exception e)
            {
            }

            // Holds 0 if the filter matched nothing or if the query threw.
            return retVal;
        }

        /// <summary>
        /// Same filter as the gift card cash helper, but sums the Cheque column with no Change
        /// adjustment.
        /// </summary>
        public static double GetGiftcardSalesChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Select(PMT => (double)PMT.Cheque).ToList();

                    if (amounts.Count > 0)
                    {
                        // Repeats the filter from the count query, so the table is read twice per
                        // call.
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Sum(PMT => (double)PMT.Cheque);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Sums the CreditCard column of "GiftCard Sale" rows in the inclusive range, returning 0
        /// when none match or on any exception.
        /// </summary>
        public static double GetGiftcardSalesCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Select(PMT => (double)PMT.CreditCard).ToList();

                    if (amounts.Count > 0)
                    {
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Sum(PMT => (double)PMT.CreditCard);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Sums the BankTransfer column of "GiftCard Sale" rows in the inclusive range. The summary
        /// adds this into both GiftcardSalesTotal and TotalBankTransfer.
        /// </summary>
        public static double GetGiftcardSalesBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Select(PMT => (double)PMT.BankTransfer).ToList();

                    if (amounts.Count > 0)
                    {
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "GiftCard Sale").Sum(PMT => (double)PMT.BankTransfer);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        #endregion Giftcard Sales

        #region Cash Sales

        /// <summary>
        /// Net cash for rows typed "Cash": Cash minus Change per row, summed over the inclusive
        /// date range.
        /// </summary>
        public static double GetCashSalesCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cash).ToList();

                    if (amounts.Count > 0)
                    {
                        // Subtracting Change here keeps TotalCash to the cash that stays in the
                        // till. Example: two rows of Cash 20 with Change 5 and Cash 10 with Change
                        // 0 give 25.
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Sum(PMT => (double)PMT.Cash - (double)PMT.Change);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Sums the Cheque column of "Cash" rows in the inclusive range. It returns 0 when none
        /// match or on failure.
        /// </summary>
        public static double GetCashSalesChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Cheque).ToList();

                    if (amounts.Count > 0)
                    {
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Sum(PMT => (double)PMT.Cheque);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Sums the CreditCard column of "Cash" rows in the inclusive range. The result feeds both
        /// CashSalesTotal and TotalCreditCard.
        /// </summary>
        public static double GetCashSalesCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.CreditCard).ToList();

                    if (amounts.Count > 0)
                    {
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Sum(PMT => (double)PMT.CreditCard);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Reports gift card tender for cash sales by summing the Voucher column, not a column
        /// named for gift cards.
        /// </summary>
        public static double GetCashSalesGiftCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.Voucher).ToList();

                    if (amounts.Count > 0)
                    {
                        // The Voucher amount is taken as stored, with no Change subtraction.
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Sum(PMT => (double)PMT.Voucher);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Sums the BankTransfer column of "Cash" rows. This figure is in CashSalesTotal but not in
        /// CashSalesTotalExBT.
        /// </summary>
        public static double GetCashSalesBankTransferExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Select(PMT => (double)PMT.BankTransfer).ToList();

                    if (amounts.Count > 0)
                    {
                        retVal = ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash").Sum(PMT => (double)PMT.BankTransfer);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        #endregion Cash Sales

        #region Account Payments

        /// <summary>
        /// Net cash for account payments and deposits together: rows whose Payment_Type is "Acc
        /// Payment" or "Deposit", within the inclusive range.
        /// </summary>
        public static double GetAccPaymentsCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    // The parentheses keep the Payment_Type alternatives grouped, so the date
                    // bounds apply to both types. Without them a "Deposit" row from any date would
                    // match.
                    List<double> amounts =
                        ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                  (PMT.Payment_Type == "Acc Payment" ||
                                                   PMT.Payment_Type == "Deposit")).Select(PMT => (double)PMT.Cash).ToList();

                    if (amounts.Count > 0)
                    {
                        // Cash minus Change per row, as in the other cash helpers. Example: an
                        // "Acc Payment" with Cash 100 and Change 0 plus a "Deposit" with Cash 60
                        // and Change 10 give 150.
                        retVal =
                            ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                      (PMT.Payment_Type == "Acc Payment" ||
                                                       PMT.Payment_Type == "Deposit")).Sum(PMT => (double)PMT.Cash - (double)PMT.Change);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Sums the Cheque column over "Acc Payment" and "Deposit" rows in the inclusive range,
        /// returning 0 when none match or on failure.
        /// </summary>
        public static double GetAccPaymentsChequeExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts =
                        ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                  (PMT.Payment_Type == "Acc Payment" ||
                                                   PMT.Payment_Type == "Deposit")).Select(PMT => (double)PMT.Cheque).ToList();

                    if (amounts.Count > 0)
                    {
                        retVal =
                            ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                      (PMT.Payment_Type == "Acc Payment" ||
                                                       PMT.Payment_Type == "Deposit")).Sum(PMT => (double)PMT.Cheque);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Sums the CreditCard column over "Acc Payment" and "Deposit" rows in the inclusive range.
        /// It feeds both AccPaymentsTotal and TotalCreditCard.
        /// </summary>
        public static double GetAccPaymentsCreditCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts =
                        ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                  (PMT.Payment_Type == "Acc Payment" ||
                                                   PMT.Payment_Type == "Deposit")).Select(PMT => (double)PMT.CreditCard).ToList();

                    if (amounts.Count > 0)
                    {
                        retVal =
                            ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                      (PMT.Payment_Type == "Acc Payment" ||
                                                       PMT.Payment_Type == "Deposit")).Sum(PMT => (double)PMT.CreditCard);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Gift card tender for account payments, read from the Voucher column like the cash sales
        /// gift card helper.
        /// </summary>
        public static double GetAccPaymentsGiftCardExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double retVal = 0;

            try
            {
                using (MelvinixDataContext ctx = new MelvinixDataContext(ConnectionString))
                {
                    List<double> amounts =
                        ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                  (PMT.Payment_Type == "Acc Payment" ||
                                                   PMT.Payment_Type == "Deposit")).Select(PMT => (double)PMT.Voucher).ToList();

                    if (amounts.Count > 0)
                    {
                        // Same two-type filter as the count query above. The sum runs only when
                        // that query found at least one row.
                        retVal =
                            ctx.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate &&
                                                      (PMT.Payment_Type == "Acc Payment" ||
                                                       PMT.Payment_Type == "Deposit")).Sum(PMT => (double)PMT.Voucher);
                    }
                }
            }
            catch (Exception e)
            {
            }

            // Holds 0 if no rows matched or if the query threw.
            return retVal;
        }

        #endregion Account Payments
    }
}
