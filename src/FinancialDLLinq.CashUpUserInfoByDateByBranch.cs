/*
 * Opens a data context and runs one grouped query over payment transactions in the date window,
 * projecting per-user, per-till totals into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Web;
namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Both date bounds are inclusive and compare full DateTime values, so a ToDate at midnight
        /// excludes payments later that day.
        /// </summary>
        public static List<CashUpUserInfo> GetCashUpUserInfoByDateByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            // Initialised here; an exception is passed on to the caller rather than yielding
            // an empty list.
            List<CashUpUserInfo> retObj = new List<CashUpUserInfo>();
            try
            {
                 var branchFilter = BranchFilter<PaymentTrans>(SelectedBranches);
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Change is subtracted per row before summing, so Cash 20 with Change 5 gives
                    // 15. Total adds the six converted sums, so with Cash 15, CreditCard 10 and
                    // the others 0 it is 25.
                    retObj = db.PaymentTrans.Where(branchFilter).Where(CUUserInfo => CUUserInfo.PaymentDate >= FromDate && CUUserInfo.PaymentDate <= ToDate).GroupBy(UInfoGRP => new { UInfoGRP.User, UInfoGRP.TillNo })
                        .Select(g => new CashUpUserInfo
                        {
                            User = g.Key.User,
                            Till = g.Key.TillNo,
                            Cash = Convert.ToDouble(g.Sum(x => x.Cash - x.Change)),
                            Cheque = Convert.ToDouble(g.Sum(x => x.Cheque)),
                            CreditCard = Convert.ToDouble(g.Sum(x => x.CreditCard)),
                            GiftCard = Convert.ToDouble(g.Sum(x => x.Voucher)),
                            BankTransfer = Convert.ToDouble(g.Sum(x => x.BankTransfer)),
                            Loyalty = Convert.ToDouble(g.Sum(x => x.Loyalty)),
                            Total = Convert.ToDouble(g.Sum(x => x.Cash - x.Change)) + Convert.ToDouble(g.Sum(x => x.Cheque)) + Convert.ToDouble(g.Sum(x => x.CreditCard)) + Convert.ToDouble(g.Sum(x => x.Voucher)) + Convert.ToDouble(g.Sum(x => x.BankTransfer)) + Convert.ToDouble(g.Sum(x => x.Loyalty))
                        }).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Reached only on success.
            return retObj;
        }
    }
}
