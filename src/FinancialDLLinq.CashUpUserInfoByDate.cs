/*
 * Builds one cash-up row for each cashier and till from the payment transactions in a date range.
 * Each tender type is summed, with cash taken net of change, and the six sums are added into a
 * total. The query runs inside a data context that is disposed once the rows are materialised. Any
 * exception is written to debug output and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        public static List<CashUpUserInfo> GetCashUpUserInfoByDate(DateTime FromDate, DateTime ToDate)
        {
            List<CashUpUserInfo> CashUpUserInfoList = new List<CashUpUserInfo>();
            try
            {
                using (MelvinixDataContext Db = new MelvinixDataContext())
                {
                    // Both bounds are inclusive, so a ToDate with a zero time part leaves out
                    // payments made later that day.
                    CashUpUserInfoList = (from CUUserInfo in Db.PaymentTrans
                            where CUUserInfo.PaymentDate >= FromDate && CUUserInfo.PaymentDate <= ToDate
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
                                Total = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)) + Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)) + Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty))
                            }).ToList();
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                throw;
            }

            // An empty list means that no payments matched.
            return CashUpUserInfoList;
        }
    }
}
