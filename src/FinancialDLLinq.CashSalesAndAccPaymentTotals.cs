/*
 * Totals money columns of Payment rows for till cash-up and sales reports, always returning a
 * double. Nearly every public method builds two expressions and hands them to SumPayments: a row
 * filter and a column selector. The filter tests payment type, an inclusive PaymentDate range, a
 * case-insensitive cash drawer match or Cashed_Up == false. The ByBranch variants also pass the
 * branch array on. The three loyalty methods instead open their own MelvinixDataContext, run a
 * count guard query and then a sum query, round to two places and pass any exception on. No
 * state is shared between calls, and the methods can be called in any order.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Data.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        #region FINANCIAL -  Loyalty methods 

        /// <summary>
        /// Returns a sum of all Payment.Loyalty for all accounts at the selected branch(es) within the given date range where the paymenttype is an account payment.
        /// The payment type of 'account payment' means we do not take a loyalty value off of how much the customer pays at the time of sale.
        /// The loyalty value is given to the customer on pickup (and the total amount to pay by the customer is discounted by the Payment.Loyalty value).
        /// Once the Payment.Loyalty value is given to the customer we revert the Payment.payment_Type to Cash to say 'we have given the customer their loyalty value off'
        /// an only take the remaining amount of the sale upon pickup.
        /// </summary>
        /// <returns></returns>
        public static double GetLoyaltyAccByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Stays 0 when the guard finds no rows.
            double returnValue = 0;

            // Every exception is rethrown by the catch below, whether it comes from building the
            // branch filter, opening the context or running either query.
            // Callers can tell a failed read from a period with no account loyalty.
            try
            {
                // Built once and applied with Where to both queries, so the guard and the sum see
                // exactly the same branch selection.
                var predic = BranchFilter<Payment>(SelectedBranches);

                // The context is disposed when the block ends, after both queries have run. The
                // list and the double taken from it are plain values, so nothing uses the context
                // afterwards.
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // count the number of records - important because the SUM method will throw an error an no records are found
                    var lstAcc = (from PMT in context.Payments.Where(predic)
                                  where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0
                                  select (double)PMT.Loyalty).ToList();

                    // Only rows with Loyalty > 0 are counted here, but the summing query keeps the
                    // date, type and branch conditions without the Loyalty > 0 one. So once this
                    // check passes, every matching row adds its Loyalty as it stands. The check
                    // matters because the result type is a non-nullable double, and SQL SUM over
                    // no rows yields NULL, which cannot be materialized into it.
                    if (lstAcc.Count > 0)
                    {
                        // A second round trip to the database, run as one SUM there. Both ends of
                        // the date range are inclusive, so time of day counts. With ToDate at
                        // midnight, a payment at 09:30 on that day is left out; to include the
                        // whole day a caller would have to pass a later time.
                        returnValue = (from PMT in context.Payments.Where(predic)
                                       where PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Acc Payment"
                                       select (double)PMT.Loyalty).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            // Math.Round to two digits uses midpoint-to-even by default, so 0.125 gives 0.12
            // rather than 0.13, and a sum of 12.3449 gives 12.34.
            return Math.Round(returnValue, 2);
        }

        /// <summary>
        /// Returns a sum of all Payment.Loyalty for all accounts where the paymenttype is an account payment and is not cashed up.
        /// The payment type of 'account payment' means we do not take a loyalty value off of how much the customer pays at the time of sale.
        /// The loyalty value is given to the customer on pickup (and the total amount to pay by the customer is discounted by the Payment.Loyalty value).
        /// Once the Payment.Loyalty value is given to the customer we revert the Payment.payment_Type to Cash to say 'we have given the customer their loyalty value off'
        /// an only take the remaining amount of the sale upon pickup.
        /// </summary>
        /// <returns></returns>
        public static double GetLoyaltyAcc()
        {
            // Stays 0 when no uncashed account row has a positive Loyalty.
            double retValue = 0;

            // Exceptions are rethrown by the catch, so a database failure reaches the caller
            // rather than looking like no outstanding loyalty.
            try
            {
                // There is no branch or date filter here: every Payments row with Cashed_Up false
                // and type "Acc Payment" is considered, at every branch and of any age.
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // count the number of records - important because the SUM method will throw an error an no records are found
                    var lstAcc = (from PMT in context.Payments
                                  where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0
                                  select (double)PMT.Loyalty).ToList();

                    // The guard counts only rows with a positive Loyalty, while the sum below does
                    // not repeat that condition. An empty guard list skips the sum, since SUM over
                    // no rows returns NULL, which a non-nullable double cannot hold.
                    if (lstAcc.Count > 0)
                    {
                        // Evaluated in the database as a single SUM over the still-uncashed
                        // account rows. A row leaves this total as soon as its Cashed_Up flag is
                        // set or its type stops being "Acc Payment".
                        retValue = (from PMT in context.Payments
                                    where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment"
                                    select (double)PMT.Loyalty).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            // Rounded to two decimal places, so an unrounded sum of 19.996 comes back as 20.0; the
            // raw sum is never returned.
            return Math.Round(retValue, 2);
        }

        /// <summary>
        /// Returns a sum of all Payment.Loyalty for all accounts at the selected branch(es) where the paymenttype is an account payment and is not cashed up.
        /// The payment type of 'account payment' means we do not take a loyalty value off of how much the customer pays at the time of sale.
        /// The loyalty value is given to the customer on pickup (and the total amount to pay by the customer is discounted by the Payment.Loyalty value).
        /// Once the Payment.Loyalty value is given to the customer we revert the Payment.payment_Type to Cash to say 'we have given the customer their loyalty value off'
        /// an only take the remaining amount of the sale upon pickup.
        /// </summary>
        /// <returns></returns>
        public static double GetLoyaltyAccByBranch(string[] SelectedBranches)
        {
            // The default that is returned when the guard list is empty.
            double retValue = 0;
            // Any exception, including one thrown while building the branch filter, is rethrown
            // to the caller.
            try
            {
                // Created before the context, so a failure to build the filter never creates a
                // MelvinixDataContext. The same predicate object is reused by both queries below.
                var predic = BranchFilter<Payment>(SelectedBranches);

                // Each call gets its own context, so repeated calls do not share tracked entities.
                using (MelvinixDataContext context = new MelvinixDataContext())
                {

                    // Unlike the date-range overload, this one has no date bounds: it covers every
                    // uncashed account row at the selected branches, however old. ToList brings
                    // each matching Loyalty value across only so that the count can be taken
                    // locally.
                    var lstAcc = (from PMT in context.Payments.Where(predic)
                                  where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment" && PMT.Loyalty > 0
                                  select (double)PMT.Loyalty).ToList();

                    // At least one positive-Loyalty row must exist. Otherwise the sum is skipped
                    // and 0 is returned, which avoids materializing an empty SUM's NULL into a
                    // double.
                    if (lstAcc.Count > 0)
                    {
                        // Uses the same branch predicate and conditions as the guard, minus
                        // Loyalty > 0. Rows with zero Loyalty add nothing, and any other value is
                        // added as stored.
                        retValue = (from PMT in context.Payments.Where(predic)
                                    where PMT.Cashed_Up == false && PMT.Payment_Type == "Acc Payment"
                                    select (double)PMT.Loyalty).Sum();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            // Rounded to two places before returning, the same as the other two loyalty totals.
            return Math.Round(retValue, 2);
        }

        #endregion

        #region FINANCIAL - Cash Sales By Branch Methods 

        /// <summary>
        /// Returns a sum of all Payment.Cash less Payment.Change for the given dates and branches where the paymenttype is 'Cash'
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'cash' amount at the time of sale.
        /// The change amount is taken out of the cash 
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {

            // Net cash kept in the till: each row contributes Cash minus Change, so Cash 50.00
            // with Change 12.50 adds 37.50. The subtraction happens per row inside the selector,
            // so a row with more change than cash lowers the total. The date range is inclusive at
            // both ends, and SelectedBranches goes to the SumPayments overload that takes a branch
            // array.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);

        }

        #endregion

        #region FINANCIAL - Cash Sales 

        /// <summary>
        /// Returns a sum of all Payment.Cheque for all transactions at all branches by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'cheque' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCheque()
        {

            // No date bound applies: every uncashed "Cash"-type row in the table counts, at every
            // branch, with its Cheque value converted to double.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.Cheque);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cheque for all transactions at all branches in the selected branch(es) by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'cheque' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesChequeByBranch(string[] SelectedBranches)
        {

            // Uses the same filter and column as the all-branch version; the branch restriction is
            // left entirely to the array overload of SumPayments.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.Cheque, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cheque for the selected date range by payment type 'cash'
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'cheque' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCheque(DateTime FromDate, DateTime ToDate)
        {
            // Uses the date window instead of the Cashed_Up flag, so rows in the window that are
            // already cashed up still count. A report for a past period therefore does not change
            // when a cash-up marks those rows.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.Cheque);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cheque for the selected date range by payment type 'cash' at the specified branch(es)
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'cheque' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Combines the inclusive PaymentDate window with the branch array, then sums the
            // Cheque column of each matching "Cash" row.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.Cheque, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for all transactions at all branches by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'credit card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCreditCard()
        {

            // CreditCard holds the card amount. The predicate is the same as in the cheque and
            // gift card totals, so these methods differ only in the column they select.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.CreditCard);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for all transactions at all branches in the selected branch(es) by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'credit card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCreditCardByBranch(string[] SelectedBranches)
        {

            // Outstanding card takings at the chosen branches; a row stops counting as soon as its
            // Cashed_Up flag becomes true.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.CreditCard, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for the selected date range by payment type 'cash' 
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'credit card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCreditCard(DateTime FromDate, DateTime ToDate)
        {
            // Card total for the date window across all branches. Cashed_Up is not checked, so
            // settled and unsettled rows in the window both count.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.CreditCard);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for the selected date range by payment type 'cash' 
        /// AND the selected cash draw where the tils were rung from
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'credit card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            // Adds a cash drawer test to the date and type filter. Both sides are upper-cased, so
            // a drawer passed as "till2" matches rows stored as "TILL2" or "Till2". Otherwise the
            // text must match exactly, since no trimming is done.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.CreditCard);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for the selected date range by payment type 'cash' at the specified branch(es)
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'credit card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Card total for the inclusive date window, limited by the branch array rather than by
            // a cash drawer.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.CreditCard, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for all transactions at all branches by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'gift card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesGiftCard()
        {

            // Voucher holds the gift card amount; the uncashed "Cash"-type rows from every branch
            // are summed.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.Voucher);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for all transactions at all branches in the selected branch(es) by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'gift card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesGiftCardByBranch(string[] SelectedBranches)
        {

            // Gift card amounts still awaiting cash-up at the selected branches.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.Voucher, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for the selected date range by payment type 'cash' 
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'gift card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesGiftCard(DateTime FromDate, DateTime ToDate)
        {
            // Gift card amounts in the inclusive date window at all branches, whatever their
            // cash-up state.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.Voucher);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for the selected date range by payment type 'cash' at the specified branch(es)
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'gift card' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesGiftCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Gift card total for the date window, limited by the branch array.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.Voucher, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'bank transfer' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesBankTransfer()
        {

            // Sums the bank transfer column of uncashed "Cash"-type rows. It uses a plain lambda,
            // whereas the account and web bank transfer totals further down build the same
            // selector with the Expression API.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.BankTransfer);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches in the selected branch(es) by payment type 'cash' that have NOT been cashed up
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'bank transfer' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesBankTransferByBranch(string[] SelectedBranches)
        {
            // Same filter and column as the all-branch version, with the branch array passed on.
            return SumPayments(PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "Cash", PMT => (double)PMT.BankTransfer, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for the selected date range by payment type 'cash'
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'bank transfer' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            // Date window only: all branches, with settled and unsettled rows alike.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.BankTransfer);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for the selected date range by payment type 'cash'
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'bank transfer' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            // The drawer match is case-insensitive through ToUpper on both sides, the same rule as
            // the card total for a drawer. The summary above does not mention it, but only rows
            // rung on that drawer count.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash" && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.BankTransfer);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for the selected date range by payment type 'cash' at the specified branch(es)
        /// The payment type of 'cash' means the complete amount of the sale - which includes the loyalty off amount - is paid by the 'bank transfer' amount at the time of sale.
        /// </summary>
        /// <returns></returns>
        public static double GetCashSalesBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Bank transfer total for the inclusive date window at the selected branches.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && PMT.Payment_Type == "Cash", PMT => (double)PMT.BankTransfer, SelectedBranches);

        }
        #endregion

        #region FINANCIAL - Off Account Payments 

        /// <summary>
        /// Returns a sum of all Payment.Cash less Payment.Change for all transactions that HAVE NOT been cashed up at all branches 
        /// by payment type 'acc payment'
        /// Out of the total payment, only the 'cash' amount is taken which is either is the 'cash' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCash()
        {
            // Account and deposit takings still in the till: each uncashed row typed "Acc Payment"
            // or "Deposit" adds Cash minus Change. The parentheses around the two type tests
            // matter because && binds tighter than ||. Without them, the Cashed_Up condition would
            // apply only to the first type, and every deposit row would be counted whether cashed
            // up or not.
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cash - (double)PMT.Change);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cash less Payment.Change for all transactions that HAVE NOT been cashed up at all branches in the selected branches(es)
        /// by payment type 'acc payment'
        /// Out of the total payment, only the 'cash' amount is taken which is either is the 'cash' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCashByBranch(string[] SelectedBranches)
        {

            // Branch-limited form of the outstanding account cash total; the type test again
            // accepts both "Acc Payment" and "Deposit".
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);

        }


        /// <summary>
        /// Returns a sum of all Payment.Cash less Payment.Change for the selected date range at all branches by payment type 'acc payment'
        /// Out of the total payment, only the 'cash' amount is taken which is either is the 'cash' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCash(DateTime FromDate, DateTime ToDate)
        {
            // Account cash for the date window at all branches. For example, a deposit of Cash
            // 20.00 with Change 0 and an account payment of Cash 40.00 with Change 5.00 give
            // 55.00.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cash - (double)PMT.Change);

        }


        /// <summary>
        /// Returns a sum of all Payment.Cash less Payment.Change for the selected date range and cash draw from the CashUp at all branches by payment type 'acc payment'
        /// Out of the total payment, only the 'cash' amount is taken which is either is the 'cash' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            // Both the parenthesised type test and the drawer match must hold. ToUpper on both
            // sides makes the drawer comparison case-insensitive, and the drawer test sits outside
            // the parentheses, so it applies to deposits too.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.Cash - (double)PMT.Change);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cash less Payment.Change for the selected date range at the specified branch(es) by payment type 'acc payment'
        /// Out of the total payment, only the 'cash' amount is taken which is either is the 'cash' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Date window plus branch array; each row still adds Cash minus Change, as in the
            // other cash totals.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cash - (double)PMT.Change, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cheque for all transactions at all branches by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'cheque' amount is taken which is either is the 'cheque' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCheque()
        {

            // Cheques taken on account or as deposits that are not yet cashed up, at every branch.
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cheque);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cheque for all transactions at all branches in the selected branch(es) by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'cheque' amount is taken which is either is the 'cheque' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsChequeByBranch(string[] SelectedBranches)
        {

            // Outstanding account and deposit cheques for the selected branches.
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cheque, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cheque for the selected date range by payment type 'acc payment'
        /// Out of the total payment, only the 'cheque' amount is taken which is either is the 'cheque' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCheque(DateTime FromDate, DateTime ToDate)
        {
            // Account and deposit cheques in the inclusive date window, whatever their cash-up
            // state.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cheque);

        }

        /// <summary>
        /// Returns a sum of all Payment.Cheque for the selected date range by payment type 'acc payment' at the specified branch(es)
        /// Out of the total payment, only the 'cheque' amount is taken which is either is the 'cheque' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Same date filter, with the branch array handed to SumPayments.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Cheque, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for all transactions at all branches by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'Credit Card' amount is taken which is either is the 'Credit Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCreditCard()
        {

            // Outstanding card amounts for account and deposit rows; the parentheses keep the
            // Cashed_Up test applied to both types.
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.CreditCard);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for all transactions at all branches in the selected branch(es) by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'Credit Card' amount is taken which is either is the 'Credit Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCreditCardByBranch(string[] SelectedBranches)
        {

            // Branch-limited outstanding card amounts for account and deposit rows.
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.CreditCard, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for the selected date range by payment type 'acc payment'
        /// Out of the total payment, only the 'Credit Card' amount is taken which is either is the 'Credit Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCreditCard(DateTime FromDate, DateTime ToDate)
        {
            // Card amounts for account and deposit rows inside the date window, at all branches.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.CreditCard);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for the selected date range by payment type 'acc payment'
        /// Out of the total payment, only the 'Credit Card' amount is taken which is either is the 'Credit Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCreditCard(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            // Adds the case-insensitive drawer match, so only rows rung on that drawer within the
            // window count.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper(), PMT => (double)PMT.CreditCard);

        }

        /// <summary>
        /// Returns a sum of all Payment.CreditCard (i.e. card amount) for the selected date range by payment type 'acc payment' at the specified branch(es)
        /// Out of the total payment, only the 'Credit Card' amount is taken which is either is the 'Credit Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsCreditCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Card amounts for account and deposit rows in the date window, restricted by branch.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.CreditCard, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for all transactions at all branches by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'Gift Card' amount is taken which is either is the 'Gift Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsGiftCard()
        {

            // Gift card amounts from outstanding account and deposit rows at every branch.
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Voucher);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for all transactions at all branches in the selected branch(es) by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'Gift Card' amount is taken which is either is the 'Gift Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsGiftCardByBranch(string[] SelectedBranches)
        {

            // Same filter and column, with the branch array passed through.
            return SumPayments(PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Voucher, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for the selected date range by payment type 'acc payment'
        /// Out of the total payment, only the 'Gift Card' amount is taken which is either is the 'Gift Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsGiftCard(DateTime FromDate, DateTime ToDate)
        {
            // Gift card amounts for account and deposit rows in the inclusive window, cashed up or
            // not.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Voucher);

        }

        /// <summary>
        /// Returns a sum of all Payment.Voucher (i.e. gift card amount) for the selected date range by payment type 'acc payment' at the specified branch(es)
        /// Out of the total payment, only the 'Gift Card' amount is taken which is either is the 'Gift Card' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsGiftCardByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Gift card total for account and deposit rows, restricted by both the date window and
            // the branch array.
            return SumPayments(PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"), PMT => (double)PMT.Voucher, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'BankTransfer' amount is taken which is either is the 'BankTransfer' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsBankTransfer()
        {
            // Declared as an Expression, so the lambda becomes an expression tree that LINQ to SQL
            // can translate to SQL, rather than a delegate run in memory.
            Expression<Func<Payment, bool>> ExpPred = (PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"));
            // A separate parameter for the selector tree. It need not be the same object as the
            // predicate's parameter, because each lambda is a complete tree on its own.
            var paramX = Expression.Parameter(typeof(Payment), "PMT");
            // Builds by hand the tree for PMT => (double?)PMT.BankTransfer: the property is found
            // through its getter name and then converted to double?. The name is only checked at
            // run time. Renaming BankTransfer would still compile, but GetMethod would return null
            // and Expression.Property would throw ArgumentNullException, which no catch in this
            // method intercepts.
            Expression<Func<Payment, double?>> ExpCol = Expression.Lambda<Func<Payment, double?>>(Expression.Convert(Expression.Property(paramX, typeof(Payment).GetMethod("get_BankTransfer")), typeof(double?)), paramX);

            // Both trees go to the two-argument SumPayments, so no branch restriction applies.
            return SumPayments(ExpPred, ExpCol);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches in the selected branch(es) by payment type 'acc payment' that have NOT been cashed up
        /// Out of the total payment, only the 'BankTransfer' amount is taken which is either is the 'BankTransfer' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsBankTransferByBranch(string[] SelectedBranches)
        {
            // Same outstanding account and deposit filter as the all-branch version.
            Expression<Func<Payment, bool>> ExpPred = (PMT => PMT.Cashed_Up == false && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"));
            var paramX = Expression.Parameter(typeof(Payment), "PMT");
            // Identical hand-built selector; the getter lookup by name runs again on every call.
            Expression<Func<Payment, double?>> ExpCol = Expression.Lambda<Func<Payment, double?>>(Expression.Convert(Expression.Property(paramX, typeof(Payment).GetMethod("get_BankTransfer")), typeof(double?)), paramX);

            // The three-argument overload adds the branch restriction.
            return SumPayments(ExpPred, ExpCol, SelectedBranches);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches by payment type 'acc payment' for the selected DateRange
        /// Out of the total payment, only the 'BankTransfer' amount is taken which is either is the 'BankTransfer' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            // Inclusive PaymentDate window with the two account types; Cashed_Up is not tested
            // here.
            Expression<Func<Payment, bool>> dtPred = (PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"));
            var paramX = Expression.Parameter(typeof(Payment), "PMT");
            // Same reflection-built double conversion of BankTransfer as in the methods above.
            Expression<Func<Payment, double?>> ExpCol = Expression.Lambda<Func<Payment, double?>>(Expression.Convert(Expression.Property(paramX, typeof(Payment).GetMethod("get_BankTransfer")), typeof(double?)), paramX);

            // No branch array is passed, so rows from all branches count.
            return SumPayments(dtPred, ExpCol);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches by payment type 'acc payment' for the selected DateRange and cash drawer
        /// Out of the total payment, only the 'BankTransfer' amount is taken which is either is the 'BankTransfer' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsBankTransfer(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            // Date window, the two account types and a case-insensitive drawer match. The drawer
            // test sits outside the parentheses, so it applies to both types.
            Expression<Func<Payment, bool>> dtPred = (PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit") && PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper());
            var paramX = Expression.Parameter(typeof(Payment), "PMT");
            // The reflection-built selector again; a missing getter would fail here, before any
            // query runs.
            Expression<Func<Payment, double?>> ExpCol = Expression.Lambda<Func<Payment, double?>>(Expression.Convert(Expression.Property(paramX, typeof(Payment).GetMethod("get_BankTransfer")), typeof(double?)), paramX);

            // Sent to the all-branch SumPayments overload, so the drawer is the only location
            // filter.
            return SumPayments(dtPred, ExpCol);

        }

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches in the selected branch(es) by payment type 'acc payment' for the selected Date Range
        /// Out of the total payment, only the 'BankTransfer' amount is taken which is either is the 'BankTransfer' amount paid for the 'acc payment' i.e. if the customer pays on their account at the shop, or the 'refund' amount i.e. if the customer pays on their account online with a bank transfer or a card 
        /// we then refund the next time they come to the shop in cash. This is effectively a 'Payment on Account' method
        /// </summary>
        /// <returns></returns>
        public static double GetAccPaymentsBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Inclusive date window for account and deposit rows; branches are filtered through
            // the array passed below.
            Expression<Func<Payment, bool>> dtPred = (PMT => PMT.PaymentDate >= FromDate && PMT.PaymentDate <= ToDate && (PMT.Payment_Type == "Acc Payment" || PMT.Payment_Type == "Deposit"));
            var paramX = Expression.Parameter(typeof(Payment), "PMT");
            // Converts BankTransfer to double through the same hand-built tree.
            Expression<Func<Payment, double?>> ExpCol = Expression.Lambda<Func<Payment, double?>>(Expression.Convert(Expression.Property(paramX, typeof(Payment).GetMethod("get_BankTransfer")), typeof(double?)), paramX);

            // Branch-aware overload of SumPayments.
            return SumPayments(dtPred, ExpCol, SelectedBranches);

        }

        #endregion

        #region FINANCIAL - Web Payments 

        /// <summary>
        /// Returns a sum of all Payment.BankTransfer for all transactions at all branches by payment type 'eComm Payment' that have NOT been cashed up
        /// Out of the total payment, only the 'BankTransfer' amount is taken for the 'eComm Payment' which is the amount paid for the web orders with either 'card' or 'bank transfer'
        /// </summary>
        /// <returns></returns>
        public static double GetWebPaymentsBankTransfer()
        {
            // Web order takings still awaiting cash-up: only "eComm Payment" rows with Cashed_Up
            // false, from every branch.
            Expression<Func<Payment, bool>> ExpPred = (PMT => PMT.Cashed_Up == false && PMT.Payment_Type == "eComm Payment");
            var paramX = Expression.Parameter(typeof(Payment), "PMT");
            // Only BankTransfer is summed for web orders; any other amount column on these rows is
            // left out of this total.
            Expression<Func<Payment, double?>> ExpCol = Expression.Lambda<Func<Payment, double?>>(Expression.Convert(Expression.Property(paramX, typeof(Payment).GetMethod("get_BankTransfer")), typeof(double?)), paramX);

            // Two-argument SumPayments, so there is no branch restriction.
            return SumPayments(ExpPred, ExpCol);

        }

        #endregion


    }
}
