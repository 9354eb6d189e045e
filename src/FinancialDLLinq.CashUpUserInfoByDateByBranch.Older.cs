/*
 * Reads payment transactions in a date range for a set of branches, groups them by user and till,
 * and totals each payment type into CashUpUserInfo rows. The branch filter is built first as a
 * predicate, then combined with the date filter in one query. If an exception is raised before the
 * results are read, the initial empty list is returned.
 */
namespace EldaRia
{
    using MelvinixAccount;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.Linq;
    using System.Linq;
    using melvinix;
    using MelvinixDMS.Data;

    /// <summary>
    /// Handles queries that pertain to the general financial functioning of MelvinixPOS
    /// </summary>
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Returns a list contaning richly typed CashUpUserInfo objects for all 
        /// users who have performed sales between the two -- inclusive -- dates specified 
        /// as arguments. This procedure supports multiple branch queries i.e.
        /// results of sales from various branches.
        /// </summary>
        
        public static List<CashUpUserInfo> GetCashUpUserInfoByDateByBranch ( DateTime FromDate, DateTime ToDate,
            string[] SelectedBranches)
        {
            List<CashUpUserInfo> UserInformation = new List<CashUpUserInfo>();
            try
            {   var predicate = SelectedBranches.Length > 1 ? PredicateBuilder.False<PaymentTrans>() : PredicateBuilder.True<PaymentTrans>();
                // With several branches the predicate starts false and ORs in each code, so a row
                // from any listed branch matches; for example {"A","B"} becomes false OR A OR B.
                // With one branch it starts true and ANDs that code. With an empty array the loop
                // never runs and the true predicate keeps every branch.
                foreach (var item in SelectedBranches)
                {   if (SelectedBranches.Length > 1)
                    {
                        predicate = PredicateBuilder.Or<PaymentTrans>(predicate, I => I.BranchCode == item.ToString());
                    }
                    else
                    {   predicate = PredicateBuilder.And<PaymentTrans>(predicate, I => I.BranchCode == item.ToString());
                    }
                }

                using (var VUserInfo = new MelvinixDataContext())
                {
                    // Both date bounds are inclusive. The group key is user plus till, so one user
                    // who worked on two tills gives two rows.
                    var UInfoResult = from CUUserInfo in VUserInfo.PaymentTrans
                                      .Where(predicate)
                                      .Where(CUUserInfo => CUUserInfo.PaymentDate >= FromDate && CUUserInfo.PaymentDate <= ToDate)
                                      group CUUserInfo by new { CUUserInfo.User, CUUserInfo.TillNo } into UInfoGRP
                                      select new CashUpUserInfo()
                                      {
                                          // Cash is net of change given, and Total adds the six
                                          // group sums; for example, cash 100, change 20 and
                                          // cheque 50 give Cash 80 and Total 130.
                                          User = UInfoGRP.Key.User,
                                          Till = UInfoGRP.Key.TillNo,
                                          Cash = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)),
                                          Cheque = Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque)),
                                          CreditCard = Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)),
                                          GiftCard = Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher)),
                                          BankTransfer = Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)),
                                          Loyalty = Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty)),
                                          Total = Convert.ToDouble(UInfoGRP.Sum(x => x.Cash - x.Change)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Cheque))
                                          + Convert.ToDouble(UInfoGRP.Sum(x => x.CreditCard)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Voucher))
                                          + Convert.ToDouble(UInfoGRP.Sum(x => x.BankTransfer)) + Convert.ToDouble(UInfoGRP.Sum(x => x.Loyalty))
                                      };
                    // ToList runs the query, so it has to happen while the data context is still
                    // open.
                    UserInformation = UInfoResult.ToList();
                }
                return UserInformation;
            }
            catch (Exception)
            {
            }
            // Reached only after an exception was caught, and returns the list as it stood then.
            return UserInformation;
        }

    }
}
