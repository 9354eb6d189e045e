/*
 * Totals money columns of the Payments table for cash-up figures: unpaid web ("eComm Payment")
 * bank transfers, and the cash, cheque and card amounts of refund and cash-out rows. Each method
 * opens its own MelvinixDataContext, disposes it before returning and shares no state with the
 * others, so they can be called in any order. Each first fetches the matching values to count them
 * and runs a second SUM query only when some matched, so no match gives 0. Overloads without dates
 * keep only rows with Cashed_Up false. The dated ones take an inclusive date range and ignore
 * Cashed_Up. The ByBranch overloads add a branch predicate built with PredicateBuilder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using EldaRia;
using Melvinix.Objects;
using DevExpress.XtraEditors;
using BarcodeLib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using MelvinixDMSLib;
using System.Security.Policy;
using MelvinixAccount;
using MelvinixAccount.Reports.AccountStatement;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {

        #region "Web Payments - Bank Transfer"
        /***************************************************************************/
        //Sum Web Payment - Bank Transfer    
        /***************************************************************************/
        #region "Payments - Web - Bank Transfer - All Branches"
        public static double GetWebPaymentsBankTransfer()
        {
            // Any exception, including a failed connection or a null array, is passed on to the
            // caller, so this zero means only that there are no unpaid transfers.
            double BankTransfer = 0;

            // The bare throw in the catch rethrows the same exception object, so the caller sees
            // the original stack trace rather than one starting here.
            try
            {
                // A new context per call means nothing is cached between calls; each total
                // reflects the table as it stands when the query runs, and the using block closes
                // the connection even when a query throws.
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {
                    // This list is used only for its Count, yet it loads every matching value into
                    // memory. Its filter must stay identical to the Sum query below, or the guard
                    // and the total would look at different rows.
                    List<double> BankTransfers = (from PMT in DB_Context.Payments
                                                                 where PMT.Cashed_Up == false &&
                                                                 PMT.Payment_Type == "eComm Payment"
                                                                 select (double)PMT.BankTransfer).ToList();

                    // In LINQ to SQL a Sum over no rows comes back from SQL as NULL, which cannot
                    // become a double, so this guard is what lets an empty match return 0 instead
                    // of throwing.
                    if (BankTransfers.Count > 0)
                    {
                        // A second round trip with the same filter. For example, three unpaid
                        // eComm rows holding 100, 0 and 25 give a Count of 3 here and a total of
                        // 125.
                        BankTransfer = (from PMT in DB_Context.Payments
                                                    where PMT.Cashed_Up == false &&
                                                    PMT.Payment_Type == "eComm Payment"
                                                    select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return BankTransfer;
        }

        /// <summary>
        /// Same unpaid web bank transfer total, limited to the branch codes in SelectedBranches; a
        /// null array throws at the Length check.
        /// </summary>
        public static double GetWebPaymentsBankTransferByBranch(string[] SelectedBranches)
        {
            double BankTransfer = 0;

            try
            {
                //Multiple Branch Selection Predicate For LINQ 
                var predicate = PredicateBuilder.True<Payment>();
                // With several branches the predicate becomes false OR BranchCode == each code.
                // For {"A","B"} that is false || A || B, which keeps only rows of branch A or B.
                if (SelectedBranches.Length > 1)
                {
                    // Starting from false matters: ORing branch tests onto a start that is always
                    // true would match every row and drop the branch filter.
                    predicate = I => false;
                }

                // Each lambda captures its own b, because C# gives a foreach variable a fresh copy
                // on every pass; the codes are therefore not all read as the last one.
                foreach (string b in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == b.ToString());
                    }
                    else
                    {
                        // With one branch the test is ANDed onto PredicateBuilder.True's start,
                        // giving a single BranchCode match. An empty array runs no pass, so no
                        // branch test is added at all.
                        predicate = predicate.And(I => I.BranchCode == b.ToString());
                    }
                }

                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {
                    // Where(predicate) and the query's own where clause are both expression trees,
                    // so they merge into one SQL WHERE and the branch filter runs on the server.
                    List<double> BankTransfers = (from PMT in DB_Context.Payments
                                                            .Where(predicate)
                                                  where PMT.Cashed_Up == false &&
                                                  PMT.Payment_Type == "eComm Payment"
                                                  select (double)PMT.BankTransfer).ToList();

                    if (BankTransfers.Count > 0)
                    {
                        BankTransfer = (from PMT in DB_Context.Payments
                                                    .Where(predicate)
                                        where PMT.Cashed_Up == false &&
                                        PMT.Payment_Type == "eComm Payment"
                                        select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return BankTransfer;
        }

        /// <summary>
        /// Web bank transfers whose PaymentDate lies between FromDate and ToDate, both ends
        /// included; Cashed_Up is not tested, so rows already cashed up count too.
        /// </summary>
        public static double GetWebPaymentsBankTransfer(DateTime FromDate, DateTime ToDate)
        {
            double BankTransfer = 0;

            try
            {
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {
                    // Where PaymentDate carries a time of day, a ToDate at midnight leaves out
                    // payments made later on that day: 14:00 on the ToDate is greater than 00:00.
                    List<double> BankTransfers = (from PMT in DB_Context.Payments
                                                                 where PMT.PaymentDate >= FromDate &&
                                                                 PMT.PaymentDate <= ToDate &&
                                                                 PMT.Payment_Type == "eComm Payment"
                                                                 select (double)PMT.BankTransfer).ToList();

                    // Same guard as the undated total: with no row in the range the result stays
                    // 0.
                    if (BankTransfers.Count > 0)
                    {
                        BankTransfer = (from PMT in DB_Context.Payments
                                                    where PMT.PaymentDate >= FromDate &&
                                                    PMT.PaymentDate <= ToDate &&
                                                    PMT.Payment_Type == "eComm Payment"
                                                    select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return BankTransfer;
        }

        /// <summary>
        /// Joins the inclusive date range with the branch rule of the string[] overload; Cashed_Up
        /// is not tested here either.
        /// </summary>
        public static double GetWebPaymentsBankTransferByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double BankTransfer = 0;

            try
            {
                //Multiple Branch Selection Predicate For LINQ 
                var predicate = PredicateBuilder.True<Payment>();
                // As in the undated branch overload: several codes start from false and are ORed,
                // one code is ANDed, an empty array adds no branch test.
                if (SelectedBranches.Length > 1)
                {
                    predicate = I => false;
                }

                foreach (string b in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == b.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == b.ToString());
                    }
                }

                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {
                    // The branch predicate is applied before the date and type tests; the order
                    // does not change the rows, since all the conditions end up in one WHERE.
                    List<double> BankTransfers = (from PMT in DB_Context.Payments
                                                            .Where(predicate)
                                                  where PMT.PaymentDate >= FromDate &&
                                                  PMT.PaymentDate <= ToDate &&
                                                  PMT.Payment_Type == "eComm Payment"
                                                  select (double)PMT.BankTransfer).ToList();

                    if (BankTransfers.Count > 0)
                    {
                        BankTransfer = (from PMT in DB_Context.Payments
                                                    .Where(predicate)
                                        where PMT.PaymentDate >= FromDate &&
                                        PMT.PaymentDate <= ToDate &&
                                        PMT.Payment_Type == "eComm Payment"
                                        select (double)PMT.BankTransfer).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return BankTransfer;
        }
        #endregion

        /***************************************************************************/
        #endregion

        #region "Refunds - Cash"
        /***************************************************************************/
        //Sum Refunds - Cash    
        /***************************************************************************/
        #region "Refunds - Cash"
        public static double GetRefundsCash()
        {
            // Cash paid out on refund and cash-out rows not yet cashed up, over all branches, net
            // of any change.
            double Cash = 0;

            try
            {
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    // Contains becomes a SQL LIKE substring test, so any type holding REFUND or
                    // CASHOUT anywhere in it matches; whether letter case matters depends on the
                    // database collation.
                    List<double> Cashs = (from PMT in DB_Context.Payments
                                                       where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                       select (double)PMT.Cash).ToList();

                    // The count list selects Cash alone, but only its number of rows is used; the
                    // net figure comes from the next query.
                    if (Cashs.Count > 0)
                    {
                        // Each row adds Cash minus Change: a refund row with Cash 50 and Change 5
                        // adds 45, and two such rows give 90.
                        Cash = (from PMT in DB_Context.Payments
                                          where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                          select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cash;

        }

        /// <summary>
        /// Net refund and cash-out cash, not yet cashed up, for the chosen branches, with the same
        /// branch rule as the transfer totals; a failure reaches the caller.
        /// </summary>
        public static double GetRefundsCashByBranch(string[] SelectedBranches)
        {
            double Cash = 0;

            try
            {
                //Multiple Branch Selection Predicate For LINQ 
                var predicate = PredicateBuilder.True<Payment>();
                // Same branch rule as the transfer totals: several codes give false OR each code,
                // one code is ANDed onto PredicateBuilder.True.
                if (SelectedBranches.Length > 1)
                {
                    predicate = I => false;
                }

                foreach (string b in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == b.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == b.ToString());
                    }
                }

                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    List<double> Cashs = (from PMT in DB_Context.Payments
                                                   .Where(predicate)
                                                          where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                          select (double)PMT.Cash).ToList();

                    if (Cashs.Count > 0)
                    {
                        // Net of change as in GetRefundsCash: Cash 20 with Change 0 plus Cash 50
                        // with Change 5 gives 65.
                        Cash = (from PMT in DB_Context.Payments
                                          .Where(predicate)
                                where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cash;
        }
        /// <summary>
        /// Refund and cash-out cash, net of change, with PaymentDate inside the inclusive range;
        /// cashed-up rows are included.
        /// </summary>
        public static double GetRefundsCash(DateTime FromDate, DateTime ToDate)
        {
            double Cash = 0;

            try
            {
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    // The count guard uses the same date and type filter as the Sum below; keep
                    // the two in step.
                    List<double> Cashs = (from PMT in DB_Context.Payments
                                                       where PMT.PaymentDate >= FromDate &&
                                                       PMT.PaymentDate <= ToDate &&
                                                       (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                       select (double)PMT.Cash).ToList();

                    if (Cashs.Count > 0)
                    {
                        // Subtracts Change per row before summing, the same as the undated cash
                        // total.
                        Cash = (from PMT in DB_Context.Payments
                                          where PMT.PaymentDate >= FromDate &&
                                          PMT.PaymentDate <= ToDate &&
                                          (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                          select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cash;

        }
        /// <summary>
        /// Like the dated overload, but only rows of one cash drawer; the drawer name is matched by
        /// its upper-case form.
        /// </summary>
        public static double GetRefundsCash(DateTime FromDate, DateTime ToDate, string CashDrawer)
        {
            double Cash = 0;

            try
            {
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    // Upper-casing both sides makes the drawer match ignore letter case, so a
                    // drawer stored as "Till1" matches an argument of "TILL1".
                    List<double> Cashs = (from PMT in DB_Context.Payments
                                                       where PMT.PaymentDate >= FromDate &&
                                                       PMT.PaymentDate <= ToDate &&
                                                       (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) &&
                                                       PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()
                                                       select (double)PMT.Cash).ToList();

                    if (Cashs.Count > 0)
                    {
                        Cash = (from PMT in DB_Context.Payments
                                          where PMT.PaymentDate >= FromDate &&
                                          PMT.PaymentDate <= ToDate &&
                                          (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT")) &&
                                          PMT.CashDrawer.ToUpper() == CashDrawer.ToUpper()
                                          select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cash;

        }
        /// <summary>
        /// Refund and cash-out cash, net of change, for the chosen branches inside the inclusive
        /// date range; cashed-up rows are included.
        /// </summary>
        public static double GetRefundsCashByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double Cash = 0;

            try
            {
                //Multiple Branch Selection Predicate For LINQ 
                var predicate = PredicateBuilder.True<Payment>();
                // Several codes turn the start into false so that the ORs below pick only the
                // listed branches.
                if (SelectedBranches.Length > 1)
                {
                    predicate = I => false;
                }

                foreach (string b in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == b.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == b.ToString());
                    }
                }

                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    List<double> Cashs = (from PMT in DB_Context.Payments
                                                   .Where(predicate)
                                                          where PMT.PaymentDate >= FromDate &&
                                                          PMT.PaymentDate <= ToDate &&
                                                          (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                          select (double)PMT.Cash).ToList();

                    if (Cashs.Count > 0)
                    {
                        // Same Cash minus Change per row as the other cash totals, after the
                        // branch, date and type filters.
                        Cash = (from PMT in DB_Context.Payments
                                         .Where(predicate)
                                where PMT.PaymentDate >= FromDate &&
                                PMT.PaymentDate <= ToDate &&
                                (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                select (double)PMT.Cash - (double)PMT.Change).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cash;
        }
        #endregion

        /***************************************************************************/
        #endregion

        #region "Refunds - Cheque"
        /***************************************************************************/
        //Sum Refunds - Cheque   
        /***************************************************************************/

        #region "Refunds - Cheque"
        
        public static double GetRefundsCheque()
        {
            // Cheque amounts of refund and cash-out rows not yet cashed up, over all branches;
            // unlike the cash totals no change is subtracted.
            double Cheque = 0;

            try
            {
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    // Same REFUND or CASHOUT substring test as the cash totals, so the cash and
                    // cheque figures are taken from the same rows.
                    List<double> Cheques = (from PMT in DB_Context.Payments
                                                          where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                          select (double)PMT.Cheque).ToList();

                    if (Cheques.Count > 0)
                    {
                        // Plain sum of the Cheque column: rows with 30 and 0 give 30.
                        Cheque = (from PMT in DB_Context.Payments
                                             where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                             select (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cheque;

        }
        /// <summary>
        /// Cheque refunds not yet cashed up, limited to the chosen branches by the same predicate
        /// rule as the other ByBranch totals.
        /// </summary>
        public static double GetRefundsChequeByBranch(string[] SelectedBranches)
        {
            double Cheque = 0;

            try
            {
                //Multiple Branch Selection Predicate For LINQ 
                var predicate = PredicateBuilder.True<Payment>();
                // Several codes: start from false, then OR each code; one code: AND it onto
                // PredicateBuilder.True.
                if (SelectedBranches.Length > 1)
                {
                    predicate = I => false;
                }

                foreach (string b in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == b.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == b.ToString());
                    }
                }

                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    List<double> Cheques = (from PMT in DB_Context.Payments
                                                      .Where(predicate)
                                            where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                            select (double)PMT.Cheque).ToList();

                    if (Cheques.Count > 0)
                    {
                        // Runs only when the count query found rows, so a branch with no matching
                        // refunds returns 0.
                        Cheque = (from PMT in DB_Context.Payments
                                         .Where(predicate)
                                  where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                  select (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cheque;
        }
        /// <summary>
        /// Cheque refunds with PaymentDate inside the inclusive range, cashed up or not.
        /// </summary>
        public static double GetRefundsCheque(DateTime FromDate, DateTime ToDate)
        {
            double Cheque = 0;

            try
            {
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    List<double> Cheques = (from PMT in DB_Context.Payments
                                                          where PMT.PaymentDate >= FromDate &&
                                                          PMT.PaymentDate <= ToDate &&
                                                          (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                          select (double)PMT.Cheque).ToList();

                    if (Cheques.Count > 0)
                    {
                        // Same date and type filter as the count above; both ends of the range are
                        // included.
                        Cheque = (from PMT in DB_Context.Payments
                                             where PMT.PaymentDate >= FromDate &&
                                             PMT.PaymentDate <= ToDate &&
                                             (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                             select (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cheque;

        }
        /// <summary>
        /// Cheque refunds for the chosen branches inside the inclusive date range, cashed up or
        /// not.
        /// </summary>
        public static double GetRefundsChequeByBranch(DateTime FromDate, DateTime ToDate, string[] SelectedBranches)
        {
            double Cheque = 0;

            try
            {
                //Multiple Branch Selection Predicate For LINQ 
                var predicate = PredicateBuilder.True<Payment>();
                // Same branch rule as the other overloads; a null array throws when its Length is
                // read.
                if (SelectedBranches.Length > 1)
                {
                    predicate = I => false;
                }

                foreach (string b in SelectedBranches)
                {
                    if (SelectedBranches.Length > 1)
                    {
                        predicate = predicate.Or(I => I.BranchCode == b.ToString());
                    }
                    else
                    {
                        predicate = predicate.And(I => I.BranchCode == b.ToString());
                    }
                }

                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    List<double> Cheques = (from PMT in DB_Context.Payments
                                                      .Where(predicate)
                                            where PMT.PaymentDate >= FromDate &&
                                            PMT.PaymentDate <= ToDate &&
                                            (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                            select (double)PMT.Cheque).ToList();

                    if (Cheques.Count > 0)
                    {
                        // Plain sum of Cheque after the branch, date and type filters, with no
                        // change subtracted.
                        Cheque = (from PMT in DB_Context.Payments
                                         .Where(predicate)
                                  where PMT.PaymentDate >= FromDate &&
                                  PMT.PaymentDate <= ToDate &&
                                  (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                  select (double)PMT.Cheque).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Cheque;
        }
        #endregion

        /***************************************************************************/
        #endregion

        #region "Refunds - CreditCard"
        /***************************************************************************/
        //Sum Refunds - CreditCard   
        /***************************************************************************/

        /***************************************************************************/
        #region "Refunds - CreditCard"
        public static double GetRefundsCreditCard()
        {
            // Card refunds and cash-outs not yet cashed up, across all branches, with no change
            // subtracted. Any error reaches the caller.
            double CreditCard = 0;

            try
            {
                using (MelvinixDataContext DB_Context = new MelvinixDataContext())
                {

                    // Same refund and cash-out filter as the cash and cheque totals, so the three
                    // figures together cover the same rows.
                    List<double> CreditCards = (from PMT in DB_Context.Payments
                                                              where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                              select (double)PMT.CreditCard).ToList();

                    // Without a matching row the Sum is skipped and the total stays 0.
                    if (CreditCards.Count > 0)
                    {
                        // Plain sum of the CreditCard column: rows with 40 and 15 give 55.
                        CreditCard = (from PMT in DB_Context.Payments
                                                 where PMT.Cashed_Up == false && (PMT.Payment_Type.Contains("REFUND") || PMT.Payment_Type.Contains("CASHOUT"))
                                                 select (double)PMT.CreditCard).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return CreditCard;
        }
        #endregion

        /***************************************************************************/
        #endregion
    }
}
