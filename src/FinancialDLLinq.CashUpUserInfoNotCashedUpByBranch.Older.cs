/*
 * Totals payment transactions not yet cashed up, grouped by user and till, for the chosen
 * branches. A branch filter predicate is built first, then applied to one query that sums each
 * tender type per group and adds those sums into a total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EldaRia;
using System.Linq;
using System.Data.Linq;


namespace EldaRia
{
    public static partial class FinancialDLLinq
    {


        public static List<CashUpUserInfo> GetCashUpUserInfoNotCashedUpByBranch(String[] SelectedBranches)
        {
            List<CashUpUserInfo> tmpList = new List<CashUpUserInfo>();

            try
            {
                // With several branches the filter starts false and each branch is ORed in, so a
                // row matches any listed branch; with one branch it starts true and ANDs that
                // branch; with an empty array it stays true and no branch filter applies.
                var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<PaymentTrans>() : PredicateBuilder.True<PaymentTrans>();

                foreach (string branchcode in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                        predicate = predicate.Or(I => I.BranchCode == branchcode.ToString());
                    else
                        predicate = predicate.And(I => I.BranchCode == branchcode.ToString());

                }

                // ToList runs the query inside the using block, before the data context is
                // disposed.
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Cash is net of change, so a row with Cash 50 and Change 5 adds 45; Total
                    // repeats the six sums.
                    tmpList = db.PaymentTrans.Where(predicate).Where(CUUserInfo => CUUserInfo.Cashed_Up == false).GroupBy(CUUserInfo => new { CUUserInfo.User, CUUserInfo.TillNo }).Select(CUUserInfo => new CashUpUserInfo()
                    {
                        User = CUUserInfo.Key.User,
                        Till = CUUserInfo.Key.TillNo,
                        Cash = Convert.ToDouble(CUUserInfo.Sum(x => (x.Cash - x.Change))),
                        Cheque = Convert.ToDouble(CUUserInfo.Sum(x => x.Cheque)),
                        CreditCard = Convert.ToDouble(CUUserInfo.Sum(x => x.CreditCard)),
                        GiftCard = Convert.ToDouble(CUUserInfo.Sum(x => x.Voucher)),
                        BankTransfer = Convert.ToDouble(CUUserInfo.Sum(x => x.BankTransfer)),
                        Loyalty = Convert.ToDouble(CUUserInfo.Sum(x => x.Loyalty)),
                        Total = Convert.ToDouble(CUUserInfo.Sum(x => (x.Cash - x.Change))) + Convert.ToDouble(CUUserInfo.Sum(x => x.Cheque)) + Convert.ToDouble(CUUserInfo.Sum(x => x.CreditCard)) + Convert.ToDouble(CUUserInfo.Sum(x => x.Voucher)) + Convert.ToDouble(CUUserInfo.Sum(x => x.BankTransfer)) + Convert.ToDouble(CUUserInfo.Sum(x => x.Loyalty)),



                    }).ToList();
                }

            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged.
                throw;
            }

            // The list is empty if no rows match.
            return tmpList;

        }



    }

}
