/*
 * Totals the payments not yet cashed up for the chosen branches, with one row per user and till. A
 * single LINQ to SQL query filters the payment transactions, groups them by user and till, and
 * sums each payment type. Cash is summed net of change, and the total adds the six per-type sums
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        //******************************************************************************
        //Use this function to fetch per user and till payment totals not yet cashed up
        //          
        public static List<CashUpUserInfo> GetCashUpUserInfoNotCashedUpByBranch(string[] SelectedBranches)
        {
            List<CashUpUserInfo > Result = new List < CashUpUserInfo >();

            // Any exception is passed on to the caller, so an empty result means there are no
            // uncashed payments.
            try
            {
                // An expression tree lets the branch predicate be translated into SQL instead of
                // being run in memory.
                Expression<Func<PaymentTrans, bool>> InList = BranchFilter<PaymentTrans>(SelectedBranches);
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // For example, two rows for one user and till, with cash 20 and change 5, then
                    // cash 10 and card 15, give Cash 25, CreditCard 15 and Total 40.
                    var tmpResult =
                            dc.PaymentTrans
                            .Where(InList)
                            .Where(CUUserInfo => CUUserInfo.Cashed_Up == false)
                            .GroupBy(CUUserInfo => new { CUUserInfo.User, CUUserInfo.TillNo })
                            .Select(UInfoGRP => new CashUpUserInfo
                            {
                                User = UInfoGRP.Key.User,
                                Till = UInfoGRP.Key.TillNo,
                                Cash = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)),
                                Cheque = Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)),
                                CreditCard = Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)),
                                GiftCard = Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)),
                                BankTransfer = Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)),
                                Loyalty = Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty)),
                                Total = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)) 
                                    + Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)) + Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)) + Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty))
                            })
                            ;
                    // ToList runs the deferred query, and it must do so before the data context is
                    // disposed at the end of the using block.
                    Result = tmpResult.ToList();
                }

            }
            catch (Exception)
            {
                throw;
            }

            return Result;

        }
    }
}
