using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// Returns true on the first DepositInvConfig row whose filters match the item, with
        /// DepPerc set to that row's PercDeposit. On no match DepPerc stays 0 and the result is
        /// false.
        /// </summary>
        public static bool IsItemInGTBDepositRequired(string ItemCode, out double DepPerc)
        {
            bool ItemExists = false;
            DepPerc = 0;
            using (var db = new FeroxDataContext())
            {
                // All config rows are loaded before the loop, so each row costs one Inventory
                // query. The first match in table order wins, and no ordering is applied.
                List<DepositInvConfig> listConfig = new List<DepositInvConfig>();
                listConfig = db.DepositInvConfigs.ToList();

                foreach (DepositInvConfig item in listConfig)
                {
                    // The predicate starts as always-true and each filter is ANDed onto it. A
                    // config row of all "*" therefore matches on part number alone.
                    var predicate = PredicateBuilder.True<Inventory>();
                    // "*" is a wildcard: it drops the group filter and the row matches any group.
                    // The comparison is exact and case-sensitive against "*".
                    if (item.DepositGroup != "*")
                        predicate = predicate.And(I => I.InventoryGroup.ToUpper().Trim() == item.DepositGroup.ToUpper().Trim());

                    if (item.DepositType != "*")
                        predicate = predicate.And(I => I.InventoryType.ToUpper().Trim() == item.DepositType.ToUpper().Trim());

                    // DepositBrand is matched against InventoryCategory, not a brand column.
                    if (item.DepositBrand != "*")
                        predicate = predicate.And(I => I.InventoryCategory.ToUpper().Trim() == item.DepositBrand.ToUpper().Trim());

                    // Part number comparison ignores case and surrounding spaces. For example "
                    // ab12 " matches "AB12".
                    predicate = predicate.And(I => I.PartNumber.ToUpper().Trim() == ItemCode.ToUpper().Trim());

                    // An item that isn't in Inventory never matches any row, so the result is
                    // false with a rate of 0.
                    ItemExists = db.Inventories.Where(predicate).Select(Inv => Inv).FirstOrDefault() != null ? true : false;
                    if (ItemExists)
                    {
                        DepPerc = item.PercDeposit;
                        return ItemExists;
                    }
                }
            }

            return ItemExists;
        }

        /// <summary>
        /// Reads EnableAccInvoiceEmail from DepositParametersInvs. Single() expects exactly one row
        /// there.
        /// </summary>
        public static bool IsAccInvoiceMialEnabled()
        {
            bool isAccInvoiceMialEnabled = false;
            // With no row, more than one row, a null flag or a database error, the exception is
            // swallowed and the result is false. A caller can't tell "disabled" apart from
            // "couldn't read".
            try
            {
                using (var db = new FeroxDataContext())
                {
                    isAccInvoiceMialEnabled = db.DepositParametersInvs.Select(param => (bool)param.EnableAccInvoiceEmail).Single();
                }
            }
            catch (Exception)
            {
                //Failed for some reason so just pretend you got nothing
            }
            return isAccInvoiceMialEnabled;
        }

        /// <summary>
        /// Wipes ACCJournals and rebuilds it with the fixed client (CLNT) and supplier (SPLR)
        /// journal types. Any other rows in the table are lost.
        /// </summary>
        public static void SetUpAccJournals()
        {
            using (var dx = new FeroxDataContext())
            {
                // Delete and inserts are separate commands with no transaction. If an insert fails
                // partway, the table is left with only the rows written up to that point.
                dx.ExecuteCommand("DELETE FROM ACCJournals");

                // The insert names no columns, so the values must match the table's column order
                // and count exactly. Adding a column to ACCJournals makes every one of these
                // inserts fail.
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Debit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Bad Debt','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Discount','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Handling Fee','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Interest','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Interest Reversal','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Loan','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Loan Payment','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Storage Fee','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Payment Reversal','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Credit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','Debit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','VAT Debit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('CLNT','VAT Credit','C','False')");

                // Some descriptions, such as Handling Fee and the adjustment types, also appear
                // under CLNT. The first value is what tells the two apart.
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Discount','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Credit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Supplier Interest','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Debit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Credit Adjustment Inclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Over Payment','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Under Payment','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Handling Fee','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Credit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Debit Adjustment Exclusive','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','VAT Debit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','VAT Credit','C','False')");
                dx.ExecuteCommand("INSERT INTO ACCJournals VALUES ('SPLR','Rebate','C','False')");
            }
        }

        public static AuditTrail Loging = new AuditTrail();

        /// <summary>
        /// Names match the CLNT and SPLR codes written into ACCJournals by SetUpAccJournals.
        /// </summary>
        public enum JournalReportType
        {
            CLNT,
            SPLR
        };

        private enum FinYear
        {
            PY,//Prior Year
            TY,//This Year
        };

        public enum PaymentTerms
        {
            INVOICE,
            STATEMENT
        };

        public enum AddOrMinus
        {
            Plus,
            Minus,
            NEW

        };

        public class CashDrawerList
        {
            public string CashDrawer { get; set; }
        }

        public class TillList
        {
            public string Till { get; set; }
        }


        public class SuppFinancials
        {
            public string Period { get; set; }
            public double SalesLast { get; set; }
            public double BalanceLast { get; set; }
            public double SalesThis { get; set; }
            public double BalanceThis { get; set; }
            public double CurrentBalance { get; set; }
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
        /// Flat report model for a cash-up. Per-method amounts sit beside their Total fields, and
        /// nothing in this class keeps the totals in step with the parts; whoever fills it must do
        /// that.
        /// </summary>
        public class CashUpSummary
        {
            public double CashSalesCash { get; set; } //totals
            public double CashSalesCheque { get; set; }
            public double CashSalesCreditCard { get; set; }
            public double CashSalesGiftCard { get; set; }
            public double CashSalesBankTransfer { get; set; }
            public double CashSalesTotal { get; set; }

            public double AccPaymentsCash { get; set; } //totals
            public double AccPaymentsCheque { get; set; }
            public double AccPaymentsCreditCard { get; set; }
            public double AccPaymentsGiftCard { get; set; }
            public double AccPaymentsBankTransfer { get; set; }
            public double AccPaymentsTotal { get; set; }

            public double RefundsCash { get; set; } //totals
            public double RefundsCheque { get; set; }
            public double RefundsCreditCard { get; set; }
            public double RefundsGiftCard { get; set; }
            public double RefundsBankTransfer { get; set; }
            public double RefundsTotal { get; set; }

            /// <summary>
            /// The ExBT fields parallel the Total fields above them.
            /// </summary>
            public double CashSalesTotalExBT { get; set; } //totals
            public double AccPaymentsTotalExBT { get; set; }
            public double RefundsTotalExBT { get; set; }

            public double TotalExBT { get; set; }


            public double TotalCash { get; set; } //totals
            public double TotalCheque { get; set; }
            public double TotalCreditCard { get; set; }
            public double TotalGiftCard { get; set; }
            public double TotalBankTransfer { get; set; }
            public double TotalTotals { get; set; }

            public double TotalTotal { get; set; }

            public double WebPaymentsBankTransfer { get; set; }//calculations

            public double InternetSales { get; set; }//calculations
            public double CashSales { get; set; }//calculations
            public double AccountSales { get; set; }//calculations
            public double TotalSales { get; set; }

            public double TotalSalesAfterCredits { get; set; }

            public double CashCreditNotes { get; set; }//credit notes
            public double AccCreditNotes { get; set; }
            public double CreditExchNotes { get; set; }


            public double TotalCredits { get; set; }//credit note totals


            public double CreditExchangeRefundTotal { get; set; }//refund totals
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
        /// One row per warehouse in the cash-up, with invoice count and exclusive, VAT and
        /// inclusive amounts.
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
        /// One payment line in the cash-up detail, with the amount split by tender plus change,
        /// loyalty and account.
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
    }
}
