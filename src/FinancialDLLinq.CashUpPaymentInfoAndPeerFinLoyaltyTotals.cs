/*
 * Reads payment rows through LINQ to SQL for a cash-up screen and returns them either as full
 * per-payment lists or as single money totals. Every public method opens its own
 * MelvinixDataContext in a using block, so calls share no context or state, and each result is
 * fully read before that context is disposed. Rows are chosen by the Cashed_Up flag or by an
 * inclusive PaymentDate range, and can be narrowed further by an expression from BranchFilter or
 * by a case-insensitive cash drawer match. Totals that read only not-cashed-up rows must be taken
 * before UpdateCashedUp, which sets the flag on every Payment row and so removes those rows from
 * later not-cashed-up queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Returns every PaymentTrans row whose Cashed_Up flag is false, with no date or branch
        /// limit, each mapped to a CashUpPaymentInfo. The Convert calls inside the projection are
        /// translated by LINQ to SQL along with the rest of the query, so the conversion is part of
        /// the single database round trip.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsNotCashedUPList()
        {
            var CashedUpPayments = new List<CashUpPaymentInfo>();
            try
            {
                // ToList is called inside this using block on purpose: the query is deferred, and
                // enumerating it after the context is disposed would fail.
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    // Cash is reported net of change while Change is also copied on its own, so a
                    // row with Cash 50 and Change 7.50 yields Cash 42.50 and Change 7.50. Adding
                    // Change back to Cash would count that money twice.
                    CashedUpPayments = MelvinixDataContext.PaymentTrans
                            .Where(PaymentInfo => PaymentInfo.Cashed_Up == false)
                            .Select(PaymentInfo => new CashUpPaymentInfo
                            {
                                InvoiceNumber = PaymentInfo.InvoiceNumber,
                                PaymentDate = PaymentInfo.PaymentDate,
                                CustomerNumber = PaymentInfo.CustomerNumber,
                                CustomerName = PaymentInfo.CustomerName,
                                User = PaymentInfo.User,
                                AmountDue = Convert.ToDouble(PaymentInfo.AmountDue),
                                Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change),
                                Cheque = Convert.ToDouble(PaymentInfo.Cheque),
                                CreditCard = Convert.ToDouble(PaymentInfo.CreditCard),
                                Voucher = Convert.ToDouble(PaymentInfo.Voucher),
                                BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer),
                                Change = Convert.ToDouble(PaymentInfo.Change),
                                ReceiptNumber = PaymentInfo.Receipt_Number,
                                PaymentType = PaymentInfo.Payment_Type,
                                Account = Convert.ToDouble(PaymentInfo.Account),
                                TillNo = PaymentInfo.TillNo,
                                CashDrawer = PaymentInfo.CashDrawer,
                                Loyalty = Convert.ToDouble(PaymentInfo.Loyalty)
                            }).ToList();
                }
            }
            catch (Exception exc)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so a
                // query or connection failure reaches the caller exactly as raised.
                throw;
            }
            return CashedUpPayments;
        }

        /// <summary>
        /// Same projection as the unfiltered not-cashed-up list, limited to the branches in
        /// SelectedBranches by the expression that BranchFilter builds for PaymentTrans.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsNotCashedUPListByBranch(string[] SelectedBranches)
        {
            var CashedUpPayments = new List<CashUpPaymentInfo>();
            try
            {
                // The branch predicate is built before the context opens and is passed to Where as
                // an expression tree, so LINQ to SQL can turn it into SQL instead of filtering
                // rows in memory.
                Expression<Func<PaymentTrans, bool>> BranchExpression = BranchFilter<PaymentTrans>(SelectedBranches);

                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    // Both Where calls are combined with AND into one SQL WHERE clause, so their
                    // order does not change which rows come back.
                    CashedUpPayments = MelvinixDataContext.PaymentTrans                       
                        .Where(BranchExpression)
                        .Where(PaymentInfo => PaymentInfo.Cashed_Up == false)
                        .Select(PaymentInfo => new CashUpPaymentInfo
                        {
                            InvoiceNumber = PaymentInfo.InvoiceNumber,
                            PaymentDate = PaymentInfo.PaymentDate,
                            CustomerNumber = PaymentInfo.CustomerNumber,
                            CustomerName = PaymentInfo.CustomerName,
                            User = PaymentInfo.User,
                            AmountDue = Convert.ToDouble(PaymentInfo.AmountDue),
                            Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change),
                            Cheque = Convert.ToDouble(PaymentInfo.Cheque),
                            CreditCard = Convert.ToDouble(PaymentInfo.CreditCard),
                            Voucher = Convert.ToDouble(PaymentInfo.Voucher),
                            BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer),
                            Change = Convert.ToDouble(PaymentInfo.Change),
                            ReceiptNumber = PaymentInfo.Receipt_Number,
                            PaymentType = PaymentInfo.Payment_Type,
                            Account = Convert.ToDouble(PaymentInfo.Account),
                            TillNo = PaymentInfo.TillNo,
                            CashDrawer = PaymentInfo.CashDrawer,
                            Loyalty = Convert.ToDouble(PaymentInfo.Loyalty)
                        }).ToList();
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            return CashedUpPayments;
        }

        /// <summary>
        /// Both ends of the range are inclusive and compare full DateTime values. A ToDate at
        /// midnight therefore leaves out payments made later that day, and the Cashed_Up flag is
        /// ignored, so rows already cashed up are listed too.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsByDateList(DateTime FromDate, DateTime ToDate)
        {
            var CashedUpPayments = new List<CashUpPaymentInfo>();
            try
            {
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    CashedUpPayments = MelvinixDataContext.PaymentTrans
                            .Where(PaymentInfo => PaymentInfo.PaymentDate >= FromDate && PaymentInfo.PaymentDate <= ToDate)
                            .Select(PaymentInfo => new CashUpPaymentInfo
                            {
                                InvoiceNumber = PaymentInfo.InvoiceNumber,
                                PaymentDate = PaymentInfo.PaymentDate,
                                CustomerNumber = PaymentInfo.CustomerNumber,
                                CustomerName = PaymentInfo.CustomerName,
                                User = PaymentInfo.User,
                                AmountDue = Convert.ToDouble(PaymentInfo.AmountDue),
                                Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change),
                                Cheque = Convert.ToDouble(PaymentInfo.Cheque),
                                CreditCard = Convert.ToDouble(PaymentInfo.CreditCard),
                                Voucher = Convert.ToDouble(PaymentInfo.Voucher),
                                BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer),
                                Change = Convert.ToDouble(PaymentInfo.Change),
                                ReceiptNumber = PaymentInfo.Receipt_Number,
                                PaymentType = PaymentInfo.Payment_Type,
                                Account = Convert.ToDouble(PaymentInfo.Account),
                                TillNo = PaymentInfo.TillNo,
                                CashDrawer = PaymentInfo.CashDrawer,
                                Loyalty = Convert.ToDouble(PaymentInfo.Loyalty)
                            }).ToList();
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            return CashedUpPayments;
        }

        /// <summary>
        /// Date-range list limited to the selected branches. Like the plain date-range list, it
        /// returns cashed-up and not-cashed-up rows alike.
        /// </summary>
        public static List<CashUpPaymentInfo> GetCashUpPaymentsByDateListByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            var CashedUpPayments = new List<CashUpPaymentInfo>();
            try
            {
                Expression<Func<PaymentTrans, bool>> BranchExpression = BranchFilter<PaymentTrans>(SelectedBranches);
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    CashedUpPayments = MelvinixDataContext.PaymentTrans
                        .Where(BranchExpression)
                        .Where(PaymentInfo => PaymentInfo.PaymentDate >= FromDate && PaymentInfo.PaymentDate <= ToDate)
                        .Select(PaymentInfo => new CashUpPaymentInfo
                        {
                            InvoiceNumber = PaymentInfo.InvoiceNumber,
                            PaymentDate = PaymentInfo.PaymentDate,
                            CustomerNumber = PaymentInfo.CustomerNumber,
                            CustomerName = PaymentInfo.CustomerName,
                            User = PaymentInfo.User,
                            AmountDue = Convert.ToDouble(PaymentInfo.AmountDue),
                            Cash = Convert.ToDouble(PaymentInfo.Cash) - Convert.ToDouble(PaymentInfo.Change),
                            Cheque = Convert.ToDouble(PaymentInfo.Cheque),
                            CreditCard = Convert.ToDouble(PaymentInfo.CreditCard),
                            Voucher = Convert.ToDouble(PaymentInfo.Voucher),
                            BankTransfer = Convert.ToDouble(PaymentInfo.BankTransfer),
                            Change = Convert.ToDouble(PaymentInfo.Change),
                            ReceiptNumber = PaymentInfo.Receipt_Number,
                            PaymentType = PaymentInfo.Payment_Type,
                            Account = Convert.ToDouble(PaymentInfo.Account),
                            TillNo = PaymentInfo.TillNo,
                            CashDrawer = PaymentInfo.CashDrawer,
                            Loyalty = Convert.ToDouble(PaymentInfo.Loyalty)
                        }).ToList();
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            return CashedUpPayments;
        }

        /// <summary>
        /// Marks payments as cashed up in one SQL statement sent through ExecuteCommand, without
        /// loading any rows. Any not-cashed-up list or total must be read before this call, because
        /// afterwards those queries find none of the rows that existed when it ran.
        /// </summary>
        public static void UpdateCashedUp()
        {
            try
            {
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    // The statement has no WHERE clause, so it sets the flag on every row of
                    // Payment, including rows from every branch and every date.
                    MelvinixDataContext.ExecuteCommand("UPDATE Payment SET [Cashed Up] = 1 ");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Total net cash (Cash minus Change) of not-cashed-up payments of type "Cash". SumPayments
        /// receives the row filter and the per-row amount as two separate lambdas.
        /// </summary>
        public static double GetCashSalesCash()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash",
                PMT => (double)PMT.Cash - (double)PMT.Change);
        }

        /// <summary>
        /// Same not-cashed-up cash-sales total, with SelectedBranches passed to SumPayments as the
        /// branch limit.
        /// </summary>
        public static double GetCashSalesCashByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash",
                PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);
        }

        /// <summary>
        /// This overload selects rows by the inclusive date range alone and does not check
        /// Cashed_Up, so it still returns the same figure after UpdateCashedUp has run.
        /// </summary>
        public static double GetCashSalesCash(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash",
                PMT => (double)PMT.Cash - (double)PMT.Change);
        }

        /// <summary>
        /// The drawer match applies ToUpper to both sides, so a drawer stored as "Till1" matches an
        /// argument of "TILL1".
        /// </summary>
        public static double GetCashSalesCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(),
                PMT => (double)PMT.Cash - (double)PMT.Change);
        }

        /// <summary>
        /// Financing settlements and lay-by payments are grouped together: rows of type "PeerFin
        /// Settlement" or "Lay-by Payment" count, and cash is again taken net of change.
        /// </summary>
        public static double GetPeerFinCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(),
                PMT => (double)PMT.Cash - (double)PMT.Change);
        }

        /// <summary>
        /// Same rows as the drawer-level PeerFin cash total, summing CreditCard instead. Change is
        /// not subtracted, because only the cash amount carries change.
        /// </summary>
        public static double GetPeerFinCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(),
                PMT => (double)PMT.CreditCard);
        }

        /// <summary>
        /// Same rows as the drawer-level PeerFin cash total, summing BankTransfer.
        /// </summary>
        public static double GetPeerFinBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(),
                PMT => (double)PMT.BankTransfer);
        }

        /// <summary>
        /// Date-range PeerFin totals without a drawer or branch limit. Like the other date-only
        /// overloads, they ignore Cashed_Up.
        /// </summary>
        public static double GetPeerFinCash(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.Cash - (double)PMT.Change);
        }

        public static double GetPeerFinCreditCard(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.CreditCard);
        }

        public static double GetPeerFinBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.BankTransfer);
        }

        /// <summary>
        /// Not-cashed-up PeerFin and lay-by totals across all branches and dates.
        /// </summary>
        public static double GetPeerFinCash()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.Cash - (double)PMT.Change);
        }

        public static double GetPeerFinCreditCard()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.CreditCard);
        }

        public static double GetPeerFinBankTransfer()
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.BankTransfer);
        }

        /// <summary>
        /// Branch-limited versions of the not-cashed-up PeerFin totals, passing SelectedBranches
        /// through to SumPayments.
        /// </summary>
        public static double GetPeerFinCashByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);
        }

        public static double GetPeerFinCreditCardByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.CreditCard, SelectedBranches);
        }

        public static double GetPeerFinBankTransferByBranch(string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.BankTransfer, SelectedBranches);
        }

        /// <summary>
        /// Branch-limited versions of the date-range PeerFin totals. Like the date-only overloads
        /// and the date-range list, they ignore Cashed_Up, so a past range keeps its figure after a
        /// cash-up.
        /// </summary>
        public static double GetPeerFinCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);
        }

        public static double GetPeerFinCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.CreditCard, SelectedBranches);
        }

        public static double GetPeerFinBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "PeerFin Settlement" || PMT.Payment_Type == "Lay-by Payment"),
                PMT => (double)PMT.BankTransfer, SelectedBranches);
        }

        /// <summary>
        /// Total loyalty amount on "Cash" payments in the inclusive date range, rounded to two
        /// decimals.
        /// </summary>
        public static double GetLoyaltyCash(DateTime FromDate, DateTime ToDate)
        {
            double Result = 0;

            try
            {
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    // A LINQ to SQL Sum over doubles throws when no rows match, because SQL SUM
                    // returns NULL. This guard first checks that at least one matching row has
                    // Loyalty above zero. It loads every such value just to count them, and it
                    // runs as a separate query from the sum.
                    if (MelvinixDataContext.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList().Count > 0)
                    {
                        // The sum drops the Loyalty > 0 condition, so zero and negative values are
                        // included once the guard passes. For example, rows with 5, 0 and -2 give
                        // 3.
                        Result = MelvinixDataContext.Payments
                        .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                        .Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }

            // A database error in the block above is rethrown to the caller. Math.Round uses
            // midpoint-to-even by default, so 12.3456
            // becomes 12.35.
            return Math.Round(Result, 2);
        }

        /// <summary>
        /// Branch-limited version of the date-range loyalty total on cash payments.
        /// </summary>
        public static double GetLoyaltyCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double Result = 0;

            try
            {
                // The same branch expression is applied to both the guard query and the sum, so
                // both cover the same branch set.
                Expression<Func<Payment, bool>> BranchExpression = BranchFilter<Payment>(SelectedBranches);
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    if (MelvinixDataContext.Payments.Where(BranchExpression).Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList().Count > 0)
                    {
                        Result = MelvinixDataContext.Payments
                        .Where(BranchExpression)
                        .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash")
                        .Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }

            return Math.Round(Result, 2);
        }

        /// <summary>
        /// Loyalty total on not-cashed-up "Cash" payments. It uses the same guard-then-sum pattern,
        /// and errors likewise reach the caller.
        /// </summary>
        public static double GetLoyaltyCash()
        {
            double Result = 0;

            try
            {
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    if (MelvinixDataContext.Payments.Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList().Count > 0)
                    {
                        Result = MelvinixDataContext.Payments
                        .Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash")
                        .Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }

            return Math.Round(Result, 2);
        }

        /// <summary>
        /// Not-cashed-up loyalty total on cash payments, limited to the selected branches.
        /// </summary>
        public static double GetLoyaltyCashByBranch(string[] SelectedBranches)
        {
            double Result = 0;

            try
            {
                Expression<Func<Payment, bool>> BranchExpression = BranchFilter<Payment>(SelectedBranches);
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    if (MelvinixDataContext.Payments.Where(BranchExpression).Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList().Count > 0)
                    {
                        Result = MelvinixDataContext.Payments
                        .Where(BranchExpression)
                        .Where(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash")
                        .Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }

            return Math.Round(Result, 2);
        }

        /// <summary>
        /// Loyalty total on payments of type "Acc Payment" in the inclusive date range. The
        /// Cashed_Up flag plays no part here.
        /// </summary>
        public static double GetLoyaltyAcc(DateTime FromDate, DateTime ToDate)
        {
            double Result = 0;

            try
            {
                using (MelvinixDataContext MelvinixDataContext = new MelvinixDataContext())
                {
                    // As in the cash loyalty totals, this guard only proves that some matching row
                    // has positive Loyalty. The sum below then adds every "Acc Payment" row in the
                    // range.
                    if (MelvinixDataContext.Payments.Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0).Select(PMT => (double)PMT.Loyalty).ToList().Count > 0)
                    {
                        Result = MelvinixDataContext.Payments
                        .Where(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment")
                        .Select(PMT => (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }

            return Math.Round(Result, 2);
        }
    }
}
