/*
 * Builds a per-user, per-till cash-up summary of payments made within a date range. It filters
 * PaymentTrans by date, groups the rows by User and TillNo, and sums each payment type for each
 * group. The result is a list with one entry per user and till pair.
 */
using FeroxAccount;
using FeroxCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        //______________________________________________________ BackOffice _________________________________________________________________

        public static List<CashUpUserInfo> GetCashUpUserInfoByDate(DateTime FromDate, DateTime ToDate)
        {
            // Starts out empty, so callers get an empty list rather than null when no rows match
            // or the query throws.
            List<CashUpUserInfo> CashUpList = new List<CashUpUserInfo>();
            try
            {
                // ToList runs inside the using block because the query only executes when it is
                // enumerated, which must happen before the context is disposed.
                using (var Fx = new FeroxDataContext())
                {
                    // Both date bounds are inclusive. Cash is net of change, so Cash 50 with
                    // Change 5 adds 45. Total is the sum of the six per-type sums.
                    CashUpList = Fx.PaymentTrans.Where(CUUserInfo => CUUserInfo.PaymentDate >= FromDate && CUUserInfo.PaymentDate <= ToDate)
                    .GroupBy(y => new { y.User, y.TillNo })
                        .Select(UInfoGRP => new CashUpUserInfo
                        {
                            //Select first 2 columns from group constructor (User & TillNo)
                            User = UInfoGRP.Key.User,
                            Till = UInfoGRP.Key.TillNo,
                            //Then the sums for each of the other columns we want to see
                            Cash = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)),
                            Cheque = Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)),
                            CreditCard = Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)),
                            GiftCard = Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)),
                            BankTransfer = Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)),
                            Loyalty = Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty)),
                            Total = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)) +
                                    Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)) +
                                    Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty))
                        }).ToList();

                }
            }
            catch (Exception ePaymentDL)
            {
            }
            return CashUpList;
        }
    }
}
