/*
 * Summarises payment transactions not yet cashed up into one CashUpUserInfo row per user and till,
 * with a total per tender type. One LINQ query groups PaymentTrans rows on a data context opened
 * and disposed within the call. Exceptions are caught without rethrow, so callers get a list
 * instead of an error.
 */
using MelvinixAccount;
using MelvinixAccount.Reconcile;
using MelvinixCore.Dms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        #region  Misc
        public static List<CashUpUserInfo> GetCashUpUserInfoNotCashedUp()

        {
            // Starts empty, so if the query fails the caller still gets an empty list rather than
            // null.
            List<CashUpUserInfo> CUUInfo = new List<CashUpUserInfo>();
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Grouping by the User and TillNo pair gives one row per distinct pair: one
                    // user on two tills yields two rows.
                    CUUInfo =
                        (from CUUserInfo in db.PaymentTrans
                         where CUUserInfo.Cashed_Up == false
                         group CUUserInfo by new
                         {
                             CUUserInfo.User,
                             CUUserInfo.TillNo
                         } into UInfoGRP
                         select new CashUpUserInfo
                         {
                             User = UInfoGRP.Key.User,
                             Till = UInfoGRP.Key.TillNo,
                             Cash = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)),
                             Cheque = Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)),
                             CreditCard = Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)),
                             GiftCard = Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)),
                             BankTransfer = Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)),
                             Loyalty = Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty)),
                             Total = (Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change))) + (Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque))) + (Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard))) + (Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher))) + (Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer))) + (Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty)))

                         })
                           .ToList();


                    return CUUInfo;
                }
            }
            catch
            {

            }
            return CUUInfo;
        }
        #endregion

    }

}
