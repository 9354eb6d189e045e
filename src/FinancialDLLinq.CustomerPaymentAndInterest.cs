/*
 * Records customer payments and reads whether a customer is charged interest, both through the
 * LINQ to SQL data context. InsertCustPaymentCon first asks IsCustomerPayments whether a matching
 * payment already exists; only when none does is a new Payment row built and submitted, and
 * otherwise a PaymentError entry goes to the audit log instead. ChargeCustInterest reads one
 * customer's ChargeInterest flag.
 */
namespace EldaRia
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.Linq;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;

    public static partial class FinancialDLLinq
    {
        /// <summary>
        /// The caller supplies the connection string, so the insert can target whichever database
        /// the caller chooses rather than the context's default.
        /// </summary>
        public static void InsertCustPaymentCon(string InvoiceNumber, DateTime PaymentDate, string CustomerNumber, string CustomerName, string CustomerAccount,
                                                string JobNumber, string User, double AmountDue, double Cash, double Cheque, double CreditCard, double Voucher, double BankTransfer,
                                                double Change, string ReceiptNumber, int CashedUp, string Payment_Type, double Account, string TillNo, string CashDrawer, string VoucherNumber,
                                                double Loyalty, string Reference, string strConnection)
        {
            try
            {

                // The context uses strConnection, and the duplicate check below runs on the
                // context's connection, so both read the same database.
                using (MelvinixDataContext MelvinixDB = new MelvinixDataContext(strConnection))
                {
                    if (!IsCustomerPayments(InvoiceNumber, CustomerNumber, AmountDue, Cash, CreditCard, Voucher, BankTransfer, ReceiptNumber, (SqlConnection)MelvinixDB.Connection))
                    {
                        Payment pay = new Payment();
                        pay.InvoiceNumber = InvoiceNumber;
                        pay.PaymentDate = PaymentDate;
                        pay.CustomerNumber = CustomerNumber;
                        pay.CustomerName = CustomerName;
                        pay.CustomerAccount = CustomerAccount;
                        pay.JobNumber = JobNumber;
                        pay.User = User;
                        pay.AmountDue = AmountDue;
                        pay.Cash = Cash;
                        pay.Cheque = Cheque;
                        pay.CreditCard = CreditCard;
                        pay.Voucher = Voucher;
                        // The BankTransfer column takes a single-precision value, so the double is
                        // narrowed here and may lose digits beyond float precision.
                        pay.BankTransfer = Convert.ToSingle(BankTransfer);
                        pay.Change = Change;
                        pay.Receipt_Number = ReceiptNumber;
                        // Convert.ToBoolean on an int gives false for 0 and true for any other
                        // value, so CashedUp values of 1 or 2 both store true.
                        pay.Cashed_Up = Convert.ToBoolean(CashedUp);
                        pay.Payment_Type = Payment_Type;
                        pay.Account = Account;
                        pay.TillNo = TillNo;
                        pay.CashDrawer = CashDrawer;
                        pay.VoucherNumber = VoucherNumber;
                        pay.Loyalty = Loyalty;
                        pay.Reference = Reference;
                        // Every newly inserted payment starts unreconciled, whatever the caller
                        // passed.
                        pay.Reconciled = false;

                        MelvinixDB.Payments.InsertOnSubmit(pay); //Insert new data object into DB
                        MelvinixDB.SubmitChanges(); //Add the changes to the database.

                    }
                    else
                    {
                        // A rejected duplicate writes nothing to Payments; the audit entry records
                        // the invoice, customer and amount due, with AmountDue passed as text.
                        Loging.Log(DateTime.Now, User, AuditTrail.FunctionType.User, AuditTrail.ActionType.PaymentError, InvoiceNumber, AuditTrail.ObjectType.Payment,
                                  CustomerNumber, "", AmountDue.ToString(), "Payment");
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }


        public static bool ChargeCustInterest(string CustomerNumber)
        {
            // The parameterless constructor uses the context's default connection, unlike
            // InsertCustPaymentCon, which opens on a caller-supplied string.
            using (MelvinixDataContext MelvinixDB = new MelvinixDataContext()) //Create a new instance of the Dataset
            {
                // Single throws if no customer or more than one customer has this number, and
                // reading Value throws when ChargeInterest is null, so callers get an exception
                // rather than false in those cases.
                return MelvinixDB.Customers.Where(Cust => Cust.CustomerNumber == CustomerNumber)//Enter the column variables
                        .Select(Cust => Cust.ChargeInterest.Value).Single();
            }
        }

       

    }
}
