/*
 * Reads payment transactions not yet cashed up, groups them by user and till, and sums each tender
 * into one CashUpUserInfo row per group with an overall total. The query runs and is turned into a
 * list before the data context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Web;
using EldaRia;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        public static List<CashUpUserInfo> GetCashUpUserInfoNotCashedUp()
        {
            // The list starts empty; if the query throws, the exception is passed on to the caller.
            List<CashUpUserInfo> CUUserInfo = new List<CashUpUserInfo>();
            try
            {
                using (MelvinixDataContext TheDB = new MelvinixDataContext())
                {
                    // Grouping on the user and till pair gives one row for each distinct pair.
                    var QCUUserInfo = from UserInfo in TheDB.PaymentTrans
                                      where UserInfo.Cashed_Up == false
                                      group UserInfo by new { UserInfo.User, UserInfo.TillNo } into UInfoGRP
                                      select new CashUpUserInfo {
                                          User = UInfoGRP.Key.User,
                                          Till = UInfoGRP.Key.TillNo,
                                          Cash = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)),
                                          Cheque = Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)),
                                          CreditCard = Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)),
                                          GiftCard = Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)),
                                          BankTransfer = Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)),
                                          Loyalty = Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty)),
                                          Total = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)) + Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)) + Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty))
                                      };

                    // The query is deferred, so ToList runs it here, inside the using block, while
                    // the context is still open.
                    CUUserInfo = QCUUserInfo.ToList();

                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return CUUserInfo;
        }
    }
}
