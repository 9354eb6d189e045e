/*
 * Reads shop-wide settings and deposit rules from single-row tables through a MelvinixDataContext
 * that each call opens and disposes, and totals loyalty amounts from the Payments table. No method
 * keeps a context or cache between calls, so every call queries the database afresh and callers
 * need no particular order. Most readers catch every exception and return a fixed value instead
 * (zero, false, one, or the current time). GetVatPercentage and IsItemInGTBDepositRequired have no
 * catch, and the two loyalty totals and the connection-string GetFirstFinancialPeriodThis rethrow,
 * so their failures reach the caller. The nested classes and enums are plain shapes for
 * cash-up, refund and lookup results and hold no logic.
 */
namespace EldaRia
{
    using System;
    using System.Data.Linq;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Sums Loyalty over "Acc Payment" rows whose PaymentDate lies in FromDate..ToDate, both
        /// ends included. It uses the given connection string rather than the context's
        /// parameterless constructor. It returns 0 when nothing qualifies, and any exception is
        /// rethrown to the caller.
        /// </summary>
        public static double GetLoyaltyAccExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double loyaltyAcc = 0.0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext(ConnectionString))
                {
                    // Loads the positive loyalty values into a list only to count them. The sum
                    // below runs only when at least one exists, so Sum is never asked to total an
                    // empty set.
                    if (((from PMT in context.Payments
                          where (((PMT.PaymentDate >= FromDate) && (PMT.PaymentDate <= ToDate)) && (PMT.Payment_Type == "Acc Payment")) && (PMT.Loyalty > 0.0)
                          select (double)PMT.Loyalty).ToList<double>().Count > 0))
                    {
                        // This filter has no Loyalty > 0 test. Once one positive entry exists,
                        // every row of this type and range is summed, e.g. entries 5.00, 0 and
                        // -1.00 give 4.00.
                        loyaltyAcc = (from PMT in context.Payments
                                      where ((PMT.PaymentDate >= FromDate) && (PMT.PaymentDate <= ToDate)) && (PMT.Payment_Type == "Acc Payment")
                                      select (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Math.Round with two places uses the default midpoint-to-even rule, so 0.125 becomes
            // 0.12 rather than 0.13.
            return Math.Round(loyaltyAcc, 2);
        }

        /// <summary>
        /// Uses the same count-then-sum steps as GetLoyaltyAccExt, but for Payment_Type "Cash". The
        /// result is likewise 0 on an empty range, and any error reaches the caller.
        /// </summary>
        public static double GetLoyaltyCashExt(DateTime FromDate, DateTime ToDate, string ConnectionString)
        {
            double loyaltyCash = 0.0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext(ConnectionString))
                {
                    if (((from PMT in context.Payments
                          where (((PMT.PaymentDate >= FromDate) && (PMT.PaymentDate <= ToDate)) && (PMT.Payment_Type == "Cash")) && (PMT.Loyalty > 0.0)
                          select (double)PMT.Loyalty).ToList<double>().Count > 0))
                    {
                        loyaltyCash = (from PMT in context.Payments
                                      where ((PMT.PaymentDate >= FromDate) && (PMT.PaymentDate <= ToDate)) && (PMT.Payment_Type == "Cash")
                                      select (double)PMT.Loyalty).Sum();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return Math.Round(loyaltyCash, 2);
        }

        /// <summary>
        /// Reads PerStartThis01 from the Parameters row through the parameterless context. Single
        /// throws unless exactly one row exists. That case, a null column or a connection error all
        /// end in the catch, and the caller gets DateTime.Now, which looks the same as a real
        /// setting.
        /// </summary>
        public static DateTime GetFirstFinancialPeriodThis()
        {
            DateTime fromDate = DateTime.Now;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    fromDate = context.Parameters.Select<Parameter, DateTime>(param => (DateTime)param.PerStartThis01).Single<DateTime>();
                }
            }
            catch (Exception)
            {
            }
            return fromDate;
        }

        /// <summary>
        /// Performs the same read as the parameterless overload, but against the database named by
        /// strConnString. Any failure reaches the caller instead of giving DateTime.Now.
        /// </summary>
        public static DateTime GetFirstFinancialPeriodThis(string strConnString)
        {
            DateTime fromDate = DateTime.Now;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext(strConnString))
                {
                    fromDate = context.Parameters.Select<Parameter, DateTime>(param => (DateTime)param.PerStartThis01).Single<DateTime>();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return fromDate;
        }

        public static DateTime GetFirstFinancialPeriodLast()
        {
            // Passes the PerStartLast01 column, DateTime.Now and true to ReadSetting, which
            // decides how the last two arguments are used.
            return ReadSetting<DateTime>(param => (DateTime)param.PerStartLast01, DateTime.Now, true);
        }

        /// <summary>
        /// There is no try/catch here. When Parameters has zero or several rows, Single throws, and
        /// that exception, like a connection failure, reaches the caller instead of becoming a
        /// default value.
        /// </summary>
        public static decimal GetVatPercentage()
        {
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                return context.Parameters.Select<Parameter, decimal>(VAT => (decimal)VAT.VATPercentage).Single<decimal>();
            }
        }

        public static string GetTradingName()
        {
            return ReadSetting<string>(param => param.TradingName, "", false);
        }

        /// <summary>
        /// Returns the stored statement day, capped so it never exceeds the number of days in the
        /// current month.
        /// </summary>
        public static int GetStatementDay()
        {
            // The starting value of 1 is returned only if the database read throws. If a later
            // step throws, Result already holds the uncapped stored day.
            int Result = 1;
            try
            {
                int StatementDay;
                DateTime lastDayOfTheMonth;
                int daysInMonth;

                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    Result = context.Parameters.Select<Parameter, int>(param => (int)param.StatementDay).Single<int>();
                }
                StatementDay = Result;
                // The cap uses the month containing DateTime.Now, taking the Day of its last date
                // as the month length. For example, a stored 31 becomes 30 in a 30-day month and
                // stays 31 in a 31-day month.
                lastDayOfTheMonth = General.GetTheLastDayOfMonth(DateTime.Now);
                daysInMonth = lastDayOfTheMonth.Day;
                if (StatementDay > daysInMonth)
                {
                    StatementDay = daysInMonth;
                }
                Result = StatementDay;
            }
            catch (Exception)
            {
            }
            return Result;
        }

        public static string GetCreditNotePrefix()
        {
            return ReadSetting<string>(param => param.CreditNumberPrefix, "", false);
        }

        public static double GetRounding()
        {
            return ReadSetting<double>(param => param.Rounding, 0.0, true);
        }

        public static bool GetDefaultNewCustAccount()
        {
            return ReadSetting<bool>(param => param.CustDefaultAccount, false, true);
        }

        public static bool GetPrintA4Receipt()
        {
            return ReadSetting<bool>(param => param.UserFieldB2, false, true);
        }

        public static bool GetPrintBankDetailOnCashInvoice()
        {
            return ReadSetting<bool>(param => param.UserFieldB3, false, true);
        }

        public static bool EnableCustAgeingByStatementDate()
        {
            return ReadSetting<bool>(param => param.UserFieldB6, false, true);
        }

        public static bool GetNotifyEnable()
        {
            return ReadSetting<bool>(param => param.EnableNotify, false, true);
        }

        /// <summary>
        /// Returns the stored interval converted to int, or 0 on any error.
        /// </summary>
        public static int GetNotifyInterval()
        {
            int Result = 0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    // NotifyInterval is read as a double and the int cast truncates toward zero,
                    // so 2.9 becomes 2 and 0.5 becomes 0.
                    Result = (int)context.Parameters.Select<Parameter, double>(param => param.NotifyInterval).Single<double>();
                }
            }
            catch (Exception)
            {
            }
            return Result;
        }

        public static bool GetRetailPriceInclusive()
        {
            return ReadSetting<bool>(param => Convert.ToBoolean(param.TaxInclusiveRetail), false, true);
        }

        /// <summary>
        /// Reads EnableMinimumDeposit from the single DepositParametersInvs row. A missing row,
        /// several rows or any other error gives false.
        /// </summary>
        public static bool GetMinimumInvoiceDepositEnable()
        {
            bool Result = false;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    Result = context.DepositParametersInvs.Select<DepositParametersInv, bool>(param => param.EnableMinimumDeposit).Single<bool>();
                }
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// Reads EnableMoolahMemberComms from the same single deposit-parameter row, with false on
        /// any failure.
        /// </summary>
        public static bool GetMoolahMemberfeeEnable()
        {
            bool Result = false;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    Result = context.DepositParametersInvs.Select<DepositParametersInv, bool>(param => param.EnableMoolahMemberComms).Single<bool>();
                }
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// Reads AllAccInvoices from the deposit-parameter row, with false on any failure.
        /// </summary>
        public static bool GetMinimumInvoiceDepositAllEnable()
        {
            bool Result = false;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    Result = context.DepositParametersInvs.Select<DepositParametersInv, bool>(param => param.AllAccInvoices).Single<bool>();
                }
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// Returns MinimumDepositPerc unchanged, with no range check, or 0 when the read fails.
        /// </summary>
        public static double GetMinimumInvoiceDeposit()
        {
            double Result = 0.0;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    Result = context.DepositParametersInvs.Select<DepositParametersInv, double>(param => param.MinimumDepositPerc).Single<double>();
                }
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// Reports whether ItemCode matches any deposit configuration and, when it does, sets
        /// DepPerc to that configuration's PercDeposit. Each configuration becomes an inventory
        /// query, and the first one that finds the item decides the result. With no match, the
        /// method returns false and DepPerc stays 0. There is no catch, so database errors reach
        /// the caller.
        /// </summary>
        public static bool IsItemInGTBDepositRequired(string ItemCode, out double DepPerc)
        {
            bool Result = false;
            DepPerc = 0.0;
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                // ToList reads all configurations before the loop, so the per-configuration
                // inventory queries run after that read has finished rather than during it.
                foreach (DepositInvConfig depConfig in context.DepositInvConfigs.ToList<DepositInvConfig>())
                {
                    // The predicate starts from PredicateBuilder.True. Each non-wildcard field
                    // adds one condition to it with And.
                    System.Linq.Expressions.Expression<Func<Inventory, bool>> predicate = PredicateBuilder.True<Inventory>();
                    // A value of "*" leaves that field unfiltered. For example, Group "*", Type
                    // "TYRES" and Brand "*" restrict only the inventory type and the part number.
                    if (depConfig.DepositGroup != "*")
                    {
                        predicate = PredicateBuilder.And<Inventory>(predicate, Inv => Inv.InventoryGroup.ToUpper().Trim() == depConfig.DepositGroup.ToUpper().Trim());
                    }
                    if (depConfig.DepositType != "*")
                    {
                        predicate = PredicateBuilder.And<Inventory>(predicate, Inv => Inv.InventoryType.ToUpper().Trim() == depConfig.DepositType.ToUpper().Trim());
                    }
                    if (depConfig.DepositBrand != "*")
                    {
                        // DepositBrand is compared with the InventoryCategory column, not with any
                        // brand column.
                        predicate = PredicateBuilder.And<Inventory>(predicate, Inv => Inv.InventoryCategory.ToUpper().Trim() == depConfig.DepositBrand.ToUpper().Trim());
                    }
                    // The part-number test is always added. Both sides of every comparison are
                    // trimmed and upper-cased, so " ab1 " matches "AB1".
                    predicate = PredicateBuilder.And<Inventory>(predicate, Inv => Inv.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim());
                    Result = (from Inv in context.Inventories.Where<Inventory>(predicate) select Inv).FirstOrDefault<Inventory>() != null;
                    // The first configuration in the order the table returns wins. Later
                    // configurations are never queried, even if they would give a different
                    // percentage.
                    if (Result)
                    {
                        DepPerc = depConfig.PercDeposit;
                        return Result;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Reads EnableAccInvoiceEmail from the deposit-parameter row and returns false if the read
        /// fails for any reason.
        /// </summary>
        public static bool IsAccInvoiceMialEnabled()
        {
            bool Result = false;
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    Result = context.DepositParametersInvs.Select<DepositParametersInv, bool>(param => param.EnableAccInvoiceEmail).Single<bool>();
                }
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// A single static AuditTrail instance, created when the class is first used and shared by
        /// every caller in the process.
        /// </summary>
        public static AuditTrail Loging = new AuditTrail();

        public class CashDrawerList
        {
            public string CashDrawer { get; set; }
        }

        public class TillList
        {
            public string Till { get; set; }
        }

        public class SuppNameList
        {
            public string Name { get; set; }
            public string SupplierNumber { get; set; }
        }

        public class CustNameList
        {
            public string Surname { get; set; }
            public string CustomerNumber { get; set; }
        }

        public class RefundReportInfo
        {
            public string InvoiceNumber { get; set; }
            public string CreditExchangeNumber { get; set; }
            public string CreditNoteNumber { get; set; }
            public string CustNumber { get; set; }
            public string CustName { get; set; }
            public string TillName { get; set; }
            public string UserName { get; set; }
            public string CashDrawer { get; set; }
            public DateTime RefundDate { get; set; }
            public double RefundAmount { get; set; }
            public string RefundMethod { get; set; }
            public string RefundType { get; set; }
        }

        /// <summary>
        /// A plain property bag: no total here is computed from the other properties. Code that
        /// fills it must set values such as CashSalesTotal or TotalTotals itself.
        /// </summary>
        public class CashUpSummary
        {
            public double CashSalesCash { get; set; }
            public double CashSalesCheque { get; set; }
            public double CashSalesCreditCard { get; set; }
            public double CashSalesGiftCard { get; set; }
            public double CashSalesBankTransfer { get; set; }
            public double CashSalesTotal { get; set; }
            public double AccPaymentsCash { get; set; }
            public double AccPaymentsCheque { get; set; }
            public double AccPaymentsCreditCard { get; set; }
            public double AccPaymentsGiftCard { get; set; }
            public double AccPaymentsBankTransfer { get; set; }
            public double AccPaymentsTotal { get; set; }
            public double RefundsCash { get; set; }
            public double RefundsCheque { get; set; }
            public double RefundsCreditCard { get; set; }
            public double RefundsGiftCard { get; set; }
            public double RefundsBankTransfer { get; set; }
            public double RefundsTotal { get; set; }
            public double CashSalesTotalExBT { get; set; }
            public double AccPaymentsTotalExBT { get; set; }
            public double RefundsTotalExBT { get; set; }
            public double TotalExBT { get; set; }
            public double TotalCash { get; set; }
            public double TotalCheque { get; set; }
            public double TotalCreditCard { get; set; }
            public double TotalGiftCard { get; set; }
            public double TotalBankTransfer { get; set; }
            public double TotalTotals { get; set; }
            public double TotalTotal { get; set; }
            public double WebPaymentsBankTransfer { get; set; }
            public double InternetSales { get; set; }
            public double CashSales { get; set; }
            public double AccountSales { get; set; }
            public double TotalSales { get; set; }
            public double TotalSalesAfterCredits { get; set; }
            public double CashCreditNotes { get; set; }
            public double AccCreditNotes { get; set; }
            public double CreditExchNotes { get; set; }
            public double TotalCredits { get; set; }
            public double CreditExchangeRefundTotal { get; set; }
            public double CreditNoteRefundTotal { get; set; }
            public double StatementRefundTotal { get; set; }
            public double TotalRefunds { get; set; }
            public double GiftcardSalesCash { get; set; }
            public double GiftcardSalesCheque { get; set; }
            public double GiftcardSalesCreditCard { get; set; }
            public double GiftcardSalesBankTransfer { get; set; }
            public double GiftcardSalesTotal { get; set; }
            public double PaymentReversalCash { get; set; }
            public double PaymentReversalCheque { get; set; }
            public double PaymentReversalCreditCard { get; set; }
            public double PaymentReversalGiftCard { get; set; }
            public double PaymentReversalBankTransfer { get; set; }
            public double PaymentReversalTotal { get; set; }
            public double PaymentReversalTotalExBT { get; set; }
            public double PFPaymentsCash { get; set; }
            public double PFPaymentsCreditCard { get; set; }
            public double PFPaymentsBankTransfer { get; set; }
            public double PFPaymentsTotal { get; set; }
            public double LoyaltyPaymentCash { get; set; }
            public double LoyaltyPaymentAcc { get; set; }
            public double LoyaltyPaymentTotal { get; set; }
        }

        /// <summary>
        /// Holds one row per warehouse, with an invoice count and exclusive, VAT and inclusive
        /// amounts. No property checks that Exclusive plus VAT equals Inclusive.
        /// </summary>
        public class CashUpWarehouseInfo
        {
            public string Warehouse { get; set; }
            public int Invoices { get; set; }
            public double Exclusive { get; set; }
            public double VAT { get; set; }
            public double Inclusive { get; set; }
        }

        public class CashUpUserInfo
        {
            public string User { get; set; }
            public string Till { get; set; }
            public double Cash { get; set; }
            public double Cheque { get; set; }
            public double CreditCard { get; set; }
            public double GiftCard { get; set; }
            public double BankTransfer { get; set; }
            public double Loyalty { get; set; }
            public double Total { get; set; }
        }

        /// <summary>
        /// Holds one payment row, split by tender, with Change and Loyalty kept as separate
        /// amounts. Nothing here links AmountDue to the sum of the tender columns.
        /// </summary>
        public class CashUpPaymentInfo
        {
            public string InvoiceNumber { get; set; }
            public DateTime PaymentDate { get; set; }
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string User { get; set; }
            public double AmountDue { get; set; }
            public double Cash { get; set; }
            public double Cheque { get; set; }
            public double CreditCard { get; set; }
            public double Voucher { get; set; }
            public double BankTransfer { get; set; }
            public double Change { get; set; }
            public double Loyalty { get; set; }
            public string ReceiptNumber { get; set; }
            public string PaymentType { get; set; }
            public double Account { get; set; }
            public string TillNo { get; set; }
            public string CashDrawer { get; set; }
        }

        /// <summary>
        /// Explicit numbers fix each member's integer value, so reordering or inserting members
        /// does not change values already stored or compared as int.
        /// </summary>
        public enum AddOrMinus
        {
            Plus = 0,
            Minus = 1,
            NEW = 2
        }

        private enum FinYear
        {
            PY = 0,
            TY = 1
        }

        public enum JournalReportType
        {
            CLNT = 0,
            SPLR = 1
        }

        /// <summary>
        /// The explicit numbers fix INVOICE as 0 and STATEMENT as 1, so the default value of a
        /// PaymentTerms field is INVOICE.
        /// </summary>
        public enum PaymentTerms
        {
            INVOICE = 0,
            STATEMENT = 1
        }
    }
}
