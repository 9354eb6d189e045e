/*
 * Writes and reads point-of-sale records through LINQ to SQL. Each method opens a fresh
 * MelvinixDataContext and disposes it before returning, so no connection or change tracking is
 * shared between calls. Most writes are raw SQL sent with ExecuteCommand, whose {0}-style
 * placeholders become SQL parameters; inserts build an entity and call InsertOnSubmit, then
 * SubmitChanges. A credit exchange is built in steps: GetCredExchCustInfo reads the source
 * invoice, InsertCreditExchangeHeader creates the header, and the line methods add and adjust its
 * lines. GetUnpaidInvoiceList normalises a customer's invoice columns, spreads the outstanding
 * amount across invoices oldest first, then returns what is still open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;


namespace EldaRia
{
    /// <summary>
    /// Static holder for the data methods and the projection classes they return; it has no
    /// instance state, only the static lists declared below.
    /// </summary>
    public static partial class TransactionsDLLinq
    {
        /// <summary>
        /// Property bag for one sold line with its close date, quantity, total, cost, warehouse and
        /// wholesale flag; the two line classes below follow the same shape.
        /// </summary>
        public class InvoiceLineList
        {
            public DateTime ClosedDate { get; set; }
            public string ItemCode { get; set; }
            public double Qty { get; set; }
            public double Total { get; set; }
            public double Cost { get; set; }
            public string Warehouse { get; set; }
            public bool IsWholesale { get; set; }
        }
        /// <summary>
        /// Static, so a single list instance is shared by every caller and thread for the life of
        /// the process, and its contents persist between calls until someone clears it.
        /// </summary>
        public static List<TransactionsDLLinq.InvoiceLineList> InvLineList = new List<InvoiceLineList>();


        /// <summary>
        /// Same shape as InvoiceLineList, but dated by transaction date instead of closed date.
        /// </summary>
        public class CreditNoteLineList
        {
            public DateTime TransDate { get; set; }
            public string ItemCode { get; set; }
            public double Qty { get; set; }
            public double Total { get; set; }
            public double Cost { get; set; }
            public string Warehouse { get; set; }
            public bool IsWholesale { get; set; }
        }
        public static List<TransactionsDLLinq.CreditNoteLineList> CredLineList = new List<CreditNoteLineList>();


        /// <summary>
        /// Goods-received line projection; unlike the two classes above, it carries no cost and no
        /// wholesale flag.
        /// </summary>
        public class GRVLineList
        {
            public DateTime TransDate { get; set; }
            public string ItemCode { get; set; }
            public double Qty { get; set; }
            public double Total { get; set; }
            public string Warehouse { get; set; }
        }
        public static List<TransactionsDLLinq.GRVLineList> GRVLinesList = new List<GRVLineList>();





        /// <summary>
        /// Sets the VAT number on every invoice, consignment invoice and transfer header of one
        /// customer. The three statements run one after another on a single context with no
        /// transaction around them, so if a later one throws, the tables already updated keep their
        /// new value. A customer number with no rows updates nothing.
        /// </summary>
        public static void UpdateCustVATNumberInvoice(String CustNumber, String VATNumber)
        {
            try
            {

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE InvoiceHeader SET VATNumber = {0} WHERE CustomerNumber = {1}", VATNumber, CustNumber);

                    dbAdapter.ExecuteCommand("UPDATE InvoiceHeaderCons SET VATNumber = {0} WHERE CustomerNumber = {1}", VATNumber, CustNumber);

                    dbAdapter.ExecuteCommand("UPDATE TransfersIBTHeader SET VATNumber = {0} WHERE CustomerNumber = {1}", VATNumber, CustNumber);


                }
            }
            catch (Exception ex)
            {
                // The bare throw passes the original exception up with its stack trace unchanged;
                // the catch adds no handling, and the same holds for the other rethrowing catches
                // in this class.
                throw;
            }
        }

        /// <summary>
        /// Copies a customer's name, four address lines and address code onto every header table
        /// that stores them: invoices, consignment invoices, credit notes, quotes, job cards,
        /// credit exchanges, back orders and transfers. Each table gets its own context and
        /// statement, so each commits on its own. A failure stops the sequence, and the tables
        /// already done keep the new values. The VAT number is not changed here;
        /// UpdateCustVATNumberInvoice handles it on fewer tables.
        /// </summary>
        public static void UpdateCustNameInvoiceAndCred(String CustNumber, String CustName, String Add1, String Add2, String Add3, String Add4, String AddCode)
        {
            try
            {

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    // Placeholders map in order: {0} is the name, {1} to {4} the address lines,
                    // {5} the address code and {6} the customer number in the WHERE clause; the
                    // same mapping repeats for each table below.
                    dbAdapter.ExecuteCommand("UPDATE InvoiceHeader SET CustomerName = {0}, Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }


                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE InvoiceHeaderCons SET CustomerName = {0}, Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }


                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE CreditNoteHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }


                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE QuoteHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE JobCard SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE CreditExchangeHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }


                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrder SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }


                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE TransfersIBTHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);

                }



            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes invoice lines that have no part number, across all invoices. Two statements are
        /// needed because an SQL equality test never matches NULL: the first delete leaves rows
        /// whose PartNumber is NULL, and the second removes them.
        /// </summary>
        public static void DeleteInvoiceLinesPartnumberEmpty()
        {
            try
            {

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {
                    dbAdapter.ExecuteCommand("DELETE FROM InvoiceLine WHERE PartNumber = ''");

                    dbAdapter.ExecuteCommand("DELETE FROM InvoiceLine WHERE PartNumber IS NULL");

                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Header fields of one invoice, gathered to seed a credit exchange; the fields line up
        /// with the parameters of InsertCreditExchangeHeader.
        /// </summary>
        public class CreditExchangeInvoiceInfo
        {
            public string InvoiceNumber { get; set; }
            public DateTime ClosedDate { get; set; }
            public string PaymentType { get; set; }
            public string SalesPerson { get; set; }
            /// <summary>
            /// GetCredExchCustInfo fills this from the invoice's NoVat column, so it holds that
            /// flag exactly as stored.
            /// </summary>
            public bool VAT { get; set; }
            public bool IsWholesale { get; set; }
            public string CustNumber { get; set; }
            public string CustName { get; set; }
            public string Add1 { get; set; }
            public string Add2 { get; set; }
            public string Add3 { get; set; }
            public string Add4 { get; set; }
            public string AddCode { get; set; }
            public string Warehouse { get; set; }

        }

        /// <summary>
        /// Returns the header fields of the invoice with this number, or null when none matches,
        /// since FirstOrDefault yields null for a reference type. The projection runs in SQL, so
        /// only these columns are fetched. ClosedDate is cast to DateTime and NoVat and IsWholesale
        /// are read as bool, so all three must be non-null on the matching row. If any is NULL,
        /// materialising the row throws and the exception is rethrown to the caller.
        /// </summary>
        public static CreditExchangeInvoiceInfo GetCredExchCustInfo(String InvoiceNumber)
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {


                    var ExchangeInfo = default(TransactionsDLLinq.CreditExchangeInvoiceInfo);

                    
                    

                    ExchangeInfo = dbAdapter.InvoiceHeaders
                       .Where(CustInfo => CustInfo.InvoiceNumber == InvoiceNumber)
                       .Select(CustInfo => new TransactionsDLLinq.CreditExchangeInvoiceInfo()
                       {
                           InvoiceNumber = InvoiceNumber
                           ,
                           ClosedDate = (System.DateTime)CustInfo.ClosedDate
                           ,
                           PaymentType = CustInfo.PaymentType
                           ,
                           SalesPerson = CustInfo.Salesman
                           ,
                           VAT = CustInfo.NoVat
                           ,
                           IsWholesale = CustInfo.IsWholesale
                           ,
                           CustNumber = CustInfo.CustomerNumber
                           ,
                           CustName = CustInfo.CustomerName
                           ,
                           Add1 = CustInfo.Address1
                           ,
                           Add2 = CustInfo.Address2
                           ,
                           Add3 = CustInfo.Address3
                           ,
                           Add4 = CustInfo.Address4
                           ,
                           AddCode = CustInfo.AddressCode
                           ,
                           Warehouse = CustInfo.Warehouse
                       }
                       ).FirstOrDefault();




                    return ExchangeInfo;


                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts a new credit exchange header that points back at an existing invoice; the
        /// customer and flag values correspond to the fields GetCredExchCustInfo returns. Every
        /// money total starts at zero, Closed and Invoiced start false, Notes is empty and
        /// NewInvoiceNumber holds the marker NONE. SubmitChanges sends a single INSERT, and a key
        /// clash or a rejected column value makes it throw, which is rethrown.
        /// </summary>
        public static void InsertCreditExchangeHeader(String _CreditExchangeNumber, String _InvoiceNumber, DateTime _InvInvoiceDate, String _PaymentType, String _UserName,
           String _CustomerNumber, String _CustomerName, String _Address1, String _Address2, String _Address3, String _Address4, String _AddressCode, String _Warehouse,
          String _Salesman, Boolean _NoVat, Boolean _IsWholeSale, String PMMethod)
        {
            try
            {

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    #region Credit Exchange

                    var ChargeCE = new CreditExchangeHeader
                    {

                        CreditExchangeNumber = _CreditExchangeNumber,
                        InvoiceNumber = _InvoiceNumber,
                        InvInvoiceDate = _InvInvoiceDate,
                        PaymentType = _PaymentType,
                        NewInvoiceNumber = "NONE",
                        ExchInvDate = DateTime.Now,
                        UserName = _UserName,
                        CreditExchangeDate = DateTime.Now,
                        CustomerNumber = _CustomerNumber,
                        CustomerName = _CustomerName,
                        Address1 = _Address1,
                        Address2 = _Address2,
                        Address3 = _Address3,
                        Address4 = _Address4,
                        AddressCode = _AddressCode,
                        Warehouse = _Warehouse,
                        Salesman = _Salesman,
                        Notes = "",
                        NoVat = _NoVat,
                        IsWholeSale = _IsWholeSale,
                        ExclusiveCred = 0,
                        VATCred = 0,
                        InclusiveCred = 0,
                        ExclusiveInv = 0,
                        VATInv = 0,
                        InclusiveInv = 0,
                        TotalExchange = 0,
                        Closed = false,
                        Invoiced = false,
                        PaymentMethod = PMMethod
                    };
                    dbAdapter.CreditExchangeHeaders.InsertOnSubmit(ChargeCE);
                    dbAdapter.SubmitChanges();

                    #endregion

                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes only the header row with this exchange number; credit-side and invoice-side
        /// lines that carry the same number are not removed by this statement.
        /// </summary>
        public static void DeleteCreditExchangeHeader(String CreditExchangeNumber)
        {
            try
            {

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {
                    dbAdapter.ExecuteCommand("DELETE FROM CreditExchangeHeader WHERE CreditExchangeNumber = {0}", CreditExchangeNumber);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }



      
        /// <summary>
        /// One row of GetInvoicelineInfo for an invoice line that still has quantity left to
        /// credit; UnitPrice is derived there, not read from a column.
        /// </summary>
        public class InvoicelineCE
        {
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public double InvoiceQty { get; set; }
            public double DiscountedTotal { get; set; }
            public double UnitPrice { get; set; }
            public double Total { get; set; }
            public string Warehouse { get; set; }
            public double CreditQty { get; set; }
            public string Serialnumber { get; set; }
            public double TAX { get; set; }

        }

        /// <summary>
        /// Lists the lines of one invoice that can still be credited. It first replaces NULL
        /// CreditQty with 0 across the whole InvoiceLine table, not only this invoice. Without
        /// that, a comparison with NULL is never true in SQL and those lines would drop out of the
        /// filter. A line is kept while Quantity exceeds CreditQty: Quantity 5 with CreditQty 2 is
        /// listed, but 3 and 3 is not. An invoice with no such lines gives an empty list.
        /// </summary>
        public static List<InvoicelineCE> GetInvoicelineInfo(String InvoiceNumber)
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    dbAdapter.ExecuteCommand("UPDATE InvoiceLine SET CreditQty = 0  WHERE CreditQty IS NULL");


                    List<InvoicelineCE> InvoicelineInfo = new List<InvoicelineCE>();

                    InvoicelineInfo = dbAdapter.InvoiceLines
                       .Where(InvoiceLineInfo => InvoiceLineInfo.InvoiceNumber == InvoiceNumber && InvoiceLineInfo.Quantity > Convert.ToDouble(InvoiceLineInfo.CreditQty))
                       .Select(InvoiceLineInfo => new TransactionsDLLinq.InvoicelineCE()
                       {
                           PartNumber = InvoiceLineInfo.PartNumber,
                           Description = InvoiceLineInfo.Description,
                           InvoiceQty = (double)InvoiceLineInfo.Quantity,
                           DiscountedTotal = (double)InvoiceLineInfo.Discounted_Total,
                           UnitPrice = (double)InvoiceLineInfo.Discounted_Total / (double)InvoiceLineInfo.Quantity,
                           Total = (double)InvoiceLineInfo.Discounted_Total,
                           Warehouse = InvoiceLineInfo.Warehouse,
                           CreditQty = (double)InvoiceLineInfo.CreditQty,
                           Serialnumber = InvoiceLineInfo.Serialnumber,
                           TAX = InvoiceLineInfo.TAX

                       }).ToList();


                    return InvoicelineInfo;


                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclusive, VAT and inclusive amounts with a quantity, for one set of lines.
        /// </summary>
        public class ExclVATInl
        {
            public double ExclVAT { get; set; }
            public double VAT { get; set; }
            public double InclVAT { get; set; }
            public double Qty { get; set; }

        }

        public class ExclVATInlALL
        {
            public double ExclVATC { get; set; }
            public double VATC { get; set; }
            public double InclVATC { get; set; }

            public double ExclVATI { get; set; }
            public double VATI { get; set; }
            public double InclVATI { get; set; }

            public double AmountDue { get; set; }

            public double TotalCreditQty { get; set; }
            public double TotalInvQty { get; set; }
        }


        /// <summary>
        /// Inserts one invoice-side line of a credit exchange, with its own context and submit.
        /// Nothing here checks whether the part is already on the exchange. IsItemInCEInvoiceLine
        /// can find an existing line, and UpdateCreditExchangeInvoiceLinesValueLine can change its
        /// values instead.
        /// </summary>
        public static void InsertCreditExchangeInvoiceLine(String _CreditExchangeNumber, String _PartNumber, String _Description, double _Quantity, double _UnitPrice, double _Total,
            double _Discount, double _DiscountedTotal, String _Warehouse, String _Serialnumber, bool _IsConsignment, double _InvQty, double _ConsQty, double _TAX)
        {
            try
            {

                CreditExchangeInvoiceLine CECLine = new CreditExchangeInvoiceLine();

                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    // Descriptions longer than 49 characters keep only their first 49, so a
                    // 60-character text loses its last 11; shorter text passes unchanged. A null
                    // description throws here, before anything is written.
                    if (_Description.Length > 49)
                    {
                        _Description = _Description.Substring(0, 49);
                    }

                    CECLine.CreditExchangeNumber = _CreditExchangeNumber;
                    CECLine.PartNumber = _PartNumber;
                    CECLine.Description = _Description;
                    CECLine.Quantity = _Quantity;
                    CECLine.UnitPrice = _UnitPrice;
                    CECLine.Total = _Total;
                    CECLine.Discount = _Discount;
                    CECLine.DiscountedTotal = _DiscountedTotal;
                    CECLine.Warehouse = _Warehouse;
                    CECLine.Serialnumber = _Serialnumber;
                    CECLine.IsConsignment = _IsConsignment;
                    CECLine.InvQty = _InvQty;
                    CECLine.ConsQty = _ConsQty;
                    CECLine.TAX = _TAX;



                    dbAdapter.CreditExchangeInvoiceLines.InsertOnSubmit(CECLine);
                    dbAdapter.SubmitChanges();


                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }



        /// <summary>
        /// Overwrites quantity, total, discount and discounted total on the exchange invoice lines
        /// matched by part number and exchange number. If the exchange holds several lines for the
        /// same part, all of them get the same values; if none match, nothing changes.
        /// </summary>
        public static void UpdateCreditExchangeInvoiceLinesValueLine(string ItemCode, string CreditExchangeNumber, double Qty, double Total, double Discount, double DiscountedTotal)
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {
                    dbAdapter.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET Quantity = {0}, Total = {1}, Discount = {2}, DiscountedTotal = {3} WHERE PartNumber = {4} AND CreditExchangeNumber = {5}", Qty, Total, Discount, DiscountedTotal, ItemCode, CreditExchangeNumber);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// True when at least one invoice-side line of the exchange has this part number;
        /// FirstOrDefault fetches one row to test it against null.
        /// </summary>
        public static Boolean IsItemInCEInvoiceLine(String ItemCode, String CreditExchangeNumber)
        {
            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                return dbAdapter.CreditExchangeInvoiceLines.Where(CEI => CEI.PartNumber == ItemCode && CEI.CreditExchangeNumber == CreditExchangeNumber).FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// Returns the quantity of the one exchange invoice line for this part, or 0. Single throws
        /// when no line or more than one line matches, and the cast throws when Quantity is NULL.
        /// The empty catch turns each of these into 0, so a result of 0 cannot tell a missing line
        /// from a line with zero quantity.
        /// </summary>
        public static double GetCEInvoiceLineQty(String ItemCode, String CreditExchangeNumber)
        {
            double Qty = 0;

            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    Qty = dbAdapter.CreditExchangeInvoiceLines
                          .Where(CEInvoiceLines => CEInvoiceLines.PartNumber == ItemCode && CEInvoiceLines.CreditExchangeNumber == CreditExchangeNumber)
                        .Select(CEInvoiceLines => (double)CEInvoiceLines.Quantity).Single();
                }
            }
            catch (Exception ex)
            {

            }
            return Qty;
        }


        /// <summary>
        /// Explicit values 1 to 7 keep each member's number fixed even if the members are
        /// reordered.
        /// </summary>
        public enum PaymentMethod { CASH = 1, CHEQUE = 2, CCARD = 3, GCARD = 4, BTR = 5, ACC = 6, LOYAL = 7 }

        /// <summary>
        /// Picks one payment method for an invoice from its first Payments row. An Account payment
        /// type wins outright; otherwise the first positive amount decides, in the order cash,
        /// cheque, credit card, voucher, bank transfer. For example, Cash 0, Cheque 0 and
        /// CreditCard 150 gives CCARD. With no row, all amounts zero, or any failure, the result
        /// stays CASH; LOYAL is never returned here.
        /// </summary>
        public static PaymentMethod GetInvoicePaymentMethod(string InvoiceNumber)
        {
            PaymentMethod PaymentType = PaymentMethod.CASH;

            Double Cash = 0;
            Double Cheque = 0;
            Double CCard = 0;
            Double Voucher = 0;
            Double BTR = 0;


            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

                    var PaymentInfo = dbAdapter.Payments.Where(P => P.InvoiceNumber == InvoiceNumber).FirstOrDefault();

                    if (PaymentInfo != null)
                    {
                        // Each .Value throws if its column is NULL. That happens before
                        // PaymentType is assigned, and the empty catch absorbs it, so the method
                        // then returns CASH.
                        Cash = PaymentInfo.Cash.Value;
                        Cheque = PaymentInfo.Cheque.Value;
                        CCard = PaymentInfo.CreditCard.Value;
                        Voucher = PaymentInfo.Voucher.Value;
                        BTR = PaymentInfo.BankTransfer.Value;

                        if (PaymentInfo.Payment_Type == "Account")
                        {
                            PaymentType = PaymentMethod.ACC;
                        }
                        else if (Cash > 0)
                        {
                            PaymentType = PaymentMethod.CASH;
                        }
                        else if (Cheque > 0)
                        {
                            PaymentType = PaymentMethod.CHEQUE;
                        }
                        else if (CCard > 0)
                        {
                            PaymentType = PaymentMethod.CCARD;
                        }
                        else if (Voucher > 0)
                        {
                            PaymentType = PaymentMethod.GCARD;
                        }
                        else if (BTR > 0)
                        {
                            PaymentType = PaymentMethod.BTR;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return PaymentType;
        }



        /// <summary>
        /// Returns every invoice-side line of one credit exchange as entities. ToList runs the
        /// query while the context is still open; the using block disposes it right after.
        /// </summary>
        public static List<CreditExchangeInvoiceLine> GetCredExchInvLines(String CreditExchangeNumber)
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {
                    List<CreditExchangeInvoiceLine> CExchLines = new List<CreditExchangeInvoiceLine>();

                    CExchLines = dbAdapter.CreditExchangeInvoiceLines
                         .Where(CredExchI => CredExchI.CreditExchangeNumber == CreditExchangeNumber).ToList();

                    return CExchLines;

                   

                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets quantity and total on a credit-side line found by its CNLineID key rather than by
        /// part number.
        /// </summary>
        public static void UpdateCreditExchangeCreditLinesValue(int LineID, double Qty, double Total)
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {
                    dbAdapter.ExecuteCommand("UPDATE CreditExchangeCreditLine SET Quantity = {0}, Total = {1} WHERE CNLineID = {2}", Qty, Total, LineID);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Query-syntax counterpart of GetCredExchInvLines for the credit side; ToList executes it
        /// inside the using block.
        /// </summary>
        public static List<CreditExchangeCreditLine> GetCreditExchangeCreditLines(String CreditExchangeNumber)
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {
                    var CECLines = new List<CreditExchangeCreditLine>();

                    var ExchangeCreditLines = from CreditExchangeCreditLines in dbAdapter.CreditExchangeCreditLines
                                              where CreditExchangeCreditLines.CreditExchangeNumber == CreditExchangeNumber
                                              select CreditExchangeCreditLines;

                    CECLines = ExchangeCreditLines.ToList();

                    return CECLines;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }



        /// <summary>
        /// Flat back-order record with customer, item, ordering, receiving, delivery and invoicing
        /// fields; its dates and quantities are non-nullable DateTime and double.
        /// </summary>
        public class BOFilter
        {
            public DateTime BODate { get; set; }
            public String BONumber { get; set; }
            public String CustomerNumber { get; set; }
            public String CustomerName { get; set; }
            public String PartNumber { get; set; }
            public String Description { get; set; }
            public double RequiredQty { get; set; }
            public String PONumber { get; set; }
            public double ReceivedQty { get; set; }
            public String GRVNumber { get; set; }
            public Boolean Invoiced { get; set; }
            public String InvoiceNumber { get; set; }
            public bool CustDelivered { get; set; }
            public bool Ordered { get; set; }
            public String SupplierID { get; set; }
            public bool OrderPlaced { get; set; }
            public DateTime OrderPlacedDate { get; set; }
            public bool NotAvailable { get; set; }
            public bool GRVed { get; set; }
            public DateTime ExpectedDate { get; set; }
            public DateTime GRVDate { get; set; }
            public DateTime DeliverDate { get; set; }
            public double OutstandingQty { get; set; }
            public String InventoryGroup { get; set; }
            public String InventoryType { get; set; }
            public String InventoryCategory { get; set; }
            public String OrderUser { get; set; }
            public DateTime RequiredDate { get; set; }
            public double InvoiceQty { get; set; }

        }

        /// <summary>
        /// This and the three single-field classes after it each carry only the number of an open
        /// document, as returned by GetOpenInvoices, GetOpenBackOrders, GetOpenPurchaseOrders and
        /// GetNotAcceptedQuotes.
        /// </summary>
        public class OpenInvoiceList
        {
            public string InvoiceNumber { get; set; }
        }
        public class OpenBOList
        {
            public string BONumber { get; set; }
        }
        public class OpenPOList
        {
            public string OrderNumber { get; set; }
        }
        public class OpenQuoteList
        {
            public string QuoteNumber { get; set; }
        }

        /// <summary>
        /// Holds one customer number.
        /// </summary>
        public class SalesByCustomerNumbers
        {
            public string CustomerNumber { get; set; }
        }

        /// <summary>
        /// Per-item sales row for a customer's invoice, with classification fields, quantity,
        /// average cost and selling price, and cost and exclusive selling totals.
        /// </summary>
        public class SalesByCustomer
        {
            public string InvoiceNumber { get; set; }
            public DateTime InvoiceClosedDate { get; set; }
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
            public string ItemCode { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }
            public string Division { get; set; }
            public string InventoryGroup { get; set; }
            public string InventoryType { get; set; }
            public string InventoryCategory { get; set; }
            public double SellingQty { get; set; }
            public double AvgCost { get; set; }
            public double AvgSelling { get; set; }
            public double SellingCost { get; set; }
            public double SellingPriceExcl { get; set; }
        }

        /// <summary>
        /// Inserts a purchase order header from the given values and sets its status fields to
        /// their starting state. It is not yet received, closed, cancelled or completed. The
        /// receipt count and both discount fields start at zero, and notes, stock list and cancel
        /// reason start empty. A single SubmitChanges writes the row, and any failure is rethrown.
        /// </summary>
        public static void InsertPurchaseOrderHeader(String OrderNumber, String SupplierNumber, String SupplierName, String AccountNumber, String Address1, String Address2, String Address3,
            String Address4, String AddressCode, String User, String Type, DateTime OrderDate, double SubTotal, double Discount, double Exclusive, double VAT, double Inclusive,
            String WarehouseShortName, Boolean NoVat, Boolean PPO, DateTime EDDate, Boolean IsInternational, double InternationalCost, String SCurrency, Double ExchRate, bool POPO ,bool IsConsignment, Boolean UseAddr2)
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {

              
                    OrderHeader transaction = new OrderHeader();

                    transaction.OrderNumber = OrderNumber;
                    transaction.SupplierNumber = SupplierNumber;
                    transaction.SupplierName = SupplierName;
                    transaction.AccountNumber = AccountNumber;
                    transaction.Address1 = Address1;
                    transaction.Address2 = Address2;
                    transaction.Address3 = Address3;
                    transaction.Address4 = Address4;
                    transaction.AddressCode = AddressCode;
                    transaction.User = User;
                    transaction.Type = Type;
                    transaction.OrderDate = OrderDate;
                    transaction.SubTotal = SubTotal;
                    transaction.Discount = Discount;
                    transaction.Exclusive = Exclusive;
                    transaction.VAT = VAT;
                    transaction.Inclusive = Inclusive;
                    transaction.Notes = "";
                    transaction.GRV = false;
                    transaction.Closed = false;
                    transaction.WarehouseShortName = WarehouseShortName;
                    transaction.NoVat = NoVat;
                    transaction.PPO = PPO;
                    // EDDate is stored exactly as the caller supplies it.
                    transaction.EDDate = EDDate;
                    transaction.Cancelled = false;
                    transaction.CancelReason = "";
                    transaction.IsInternational = IsInternational;
                    transaction.InternationalCost = InternationalCost;
                    transaction.SCurrency = SCurrency;
                    transaction.Completed = false;
                    transaction.ExchRate = ExchRate;
                    transaction.POPO = POPO;
                    transaction.GRVCount = 0;
                    transaction.StockList = "";
                    transaction.IsConsignment = IsConsignment;
                    transaction.UseAddr2 = UseAddr2;
                    transaction.DiscountPerc = 0;
                    transaction.InternationalDiscount = 0;

                    dbAdapter.OrderHeaders.InsertOnSubmit(transaction);
                    dbAdapter.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts one purchase order line with receipt tracking reset (GRVComplete false, GRVQty
        /// 0) and stock figures taken from inventoryStats. BOQty is stored as 0 and BONumber as
        /// empty. The array needs at least six entries, or indexing throws and the rethrow passes
        /// it on.
        /// </summary>
        public static void InsertPurchaseOrderLine(String OrderNumber, String PartNumber, String Description, double Quantity, double IntPrice, double IntTotal, double Price, double Total, 
            double MovementQty, String Warehouse, String InventoryType, double BOQty, String BONumber, double TAX, Boolean IsAlias, String Colour, String Size, String AliasItemcode,double[] inventoryStats)


        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {


                    OrderLine OLines = new OrderLine();


                    // Same 49-character cut as credit exchange lines; a null Description throws
                    // here.
                    if (Description.Length > 49)
                    {
                        Description = Description.Substring(0, 49);
                    }

                    var Stats = inventoryStats;

                    OLines.OrderNumber = OrderNumber;
                    OLines.PartNumber = PartNumber;
                    OLines.Description = Description;
                    OLines.Quantity = Quantity;
                    OLines.IntPrice = IntPrice;
                    OLines.IntTotal = IntTotal;
                    OLines.Price = Price;
                    OLines.Total = Total;
                    OLines.MovementQty = MovementQty;
                    OLines.Warehouse = Warehouse;
                    OLines.GRVComplete = false;
                    OLines.GRVQty = 0;
                    OLines.InventoryType = InventoryType;
                    OLines.BOQty = 0;
                    OLines.BONumber = "";
                    OLines.TAX = TAX;
                    OLines.IsAlias = IsAlias;
                    OLines.Colour = Colour;
                    OLines.Size = Size;
                    OLines.AliasItemcode = AliasItemcode;
                    // Index map of inventoryStats: 5 is OnHandQty, 0 STRatio, 1 InvDaysRatio, 2
                    // OverStock, 3 ROL, 4 ROQ. For {1.5, 30, 0, 10, 20, 8}, OnHandQty is 8 and ROQ
                    // 20, each narrowed from double to float.
                    OLines.OnHandQty = (float)Stats[5];
                    OLines.STRatio = (float)Stats[0];
                    OLines.InvDaysRatio = (float)Stats[1];
                    OLines.OverStock = (float)Stats[2];
                    OLines.ROL = (float)Stats[3];
                    OLines.ROQ = (float)Stats[4];

                    dbAdapter.OrderLines.InsertOnSubmit(OLines);
                    dbAdapter.SubmitChanges();

                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces NULLs in back-order columns: the dates get one fixed early date and the
        /// quantities get 0. Back-order headers with no customer number are then deleted.
        /// Afterwards these columns can be read into non-nullable DateTime and double values, such
        /// as those in BOFilter, without a null check. Each statement commits on its own; if one
        /// throws, the empty catch ends the method quietly and the later statements do not run.
        /// </summary>
        public static void CleanupBO()
        {
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {
                    // Style 103 makes SQL Server read the literal as dd/mm/yyyy, so the stored
                    // value does not depend on the server's language or date-format settings.
                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET DeliverDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE DeliverDate IS NULL");
                   
                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrder SET RequiredDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE RequiredDate IS NULL");

                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET ExpectedDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE ExpectedDate IS NULL");
           
                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET GRVDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE GRVDate IS NULL");
                    
                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET OrderPlacedDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE OrderPlacedDate IS NULL");
                 
                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET InvoiceQty = 0  WHERE InvoiceQty IS NULL");

                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET OutstandingQty = 0  WHERE OutstandingQty IS NULL");

                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET ReceivedQty = 0  WHERE ReceivedQty IS NULL");

                    dbAdapter.ExecuteCommand("UPDATE InventoryBackOrderLine SET RequiredQty = 0  WHERE RequiredQty IS NULL");

                    // Runs last and removes header rows only; lines are not touched by this
                    // statement.
                    dbAdapter.ExecuteCommand("DELETE FROM InventoryBackOrder  WHERE CustomerNumber IS NULL");

                  
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Lists the invoice numbers of a user's invoices that are neither closed nor cancelled.
        /// Upper-casing both sides makes the user match case-insensitive whatever the column
        /// collation, and a row whose User is NULL never matches. ToList runs the query before the
        /// context closes.
        /// </summary>
        public static List<TransactionsDLLinq.OpenInvoiceList> GetOpenInvoices(string UserName)
        {
            var OpenInvoices = new List<TransactionsDLLinq.OpenInvoiceList>();

            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                OpenInvoices = dbAdapter.InvoiceHeaders
                                .Where(T => T.TransactionClosed == false && T.Cancelled == false && T.User.ToUpper() == UserName.ToUpper())
                                .Select(T => new TransactionsDLLinq.OpenInvoiceList()
                                {
                                    InvoiceNumber = T.InvoiceNumber
                                }).ToList();
            }

            return OpenInvoices;

        }

        /// <summary>
        /// Same pattern for back orders, matched on OrderUser and requiring Closed, Cancelled and
        /// Completed all to be false.
        /// </summary>
        public static List<TransactionsDLLinq.OpenBOList> GetOpenBackOrders(string UserName)
        {
            var OpenBOs = new List<TransactionsDLLinq.OpenBOList>();

            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                OpenBOs = dbAdapter.InventoryBackOrders
                                .Where(T => T.Closed == false && T.Cancelled == false && T.Completed == false  && T.OrderUser.ToUpper() == UserName.ToUpper())
                                .Select(T => new TransactionsDLLinq.OpenBOList()
                                {
                                    BONumber = T.BONumber
                                }).ToList();
            }

            return OpenBOs;

        }

        /// <summary>
        /// A purchase order counts as open when it is neither cancelled nor closed; Completed and
        /// GRV are not checked.
        /// </summary>
        public static List<TransactionsDLLinq.OpenPOList> GetOpenPurchaseOrders(string UserName)
        {
            var OpenPOs = new List<TransactionsDLLinq.OpenPOList>();

            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                OpenPOs = dbAdapter.OrderHeaders
                                .Where(T => T.Cancelled == false  && T.Closed == false  && T.User.ToUpper() == UserName.ToUpper())
                                .Select(T => new TransactionsDLLinq.OpenPOList()
                                {
                                    OrderNumber = T.OrderNumber
                                }).ToList();
            }

            return OpenPOs;

        }

        /// <summary>
        /// A quote is listed only while it is not accepted, not closed and has DNPrinted false.
        /// QuoteReject sets DNPrinted, which drops the quote from this list without changing
        /// Accepted or TransactionClosed.
        /// </summary>
        public static List<TransactionsDLLinq.OpenQuoteList> GetNotAcceptedQuotes(string UserName)
        {
            var NotAcceptedQuotes = new List<TransactionsDLLinq.OpenQuoteList>();

            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                NotAcceptedQuotes = dbAdapter.QuoteHeaders
                                .Where(T => T.Accepted == false && T.TransactionClosed == false && T.DNPrinted == false && T.User.ToUpper() == UserName.ToUpper())
                                .Select(T => new TransactionsDLLinq.OpenQuoteList()
                                {
                                    QuoteNumber = T.QuoteNumber
                                }).ToList();
            }

            return NotAcceptedQuotes;

        }

        /// <summary>
        /// Rejects a quote by setting DNPrinted, the flag GetNotAcceptedQuotes filters on; a number
        /// that matches no quote changes nothing.
        /// </summary>
        public static void QuoteReject(String QuoteNumber)
        {
            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                dbAdapter.ExecuteCommand("Update QuoteHeader set DNPrinted = 1 WHERE QuoteNumber  = {0}", QuoteNumber);
            }
        }

        /// <summary>
        /// Records a deposit by adding Amount to both AmountPaid and Deposit and flagging
        /// DepositPaid. With AmountPaid 100, Deposit 50 and Amount 30, the row ends at 130 and 80.
        /// In SQL, NULL plus a number is NULL, so a NULL column stays NULL. The optional connection
        /// and the named parameters go straight to SharedConnection.Execute.
        /// </summary>
        public static void UpdateInvoiceDepositPaid(String InvoiceNumber, Double Amount, SqlConnection externalConn = null)
        {
            SharedConnection.Execute(externalConn,
                @"UPDATE InvoiceHeader SET DepositPaid = 1, AmountPaid = AmountPaid + @Amount, Deposit = Deposit + @Amount WHERE InvoiceNumber = @InvoiceNumber", new { Amount = Amount, InvoiceNumber = InvoiceNumber });
        }

        /// <summary>
        /// Sets only the Paid flag; Balance, AmountPaid and CustPaidInFull keep their current
        /// values.
        /// </summary>
        public static void UpdateInvoicePaid(String InvoiceNumber, SqlConnection externalConn = null)
        {
            SharedConnection.Execute(externalConn,
                @"UPDATE InvoiceHeader SET Paid = 1 WHERE InvoiceNumber = @InvoiceNumber", new { InvoiceNumber = InvoiceNumber });
        }
        /// <summary>
        /// Settles the invoice: Paid and CustPaidInFull are set, Balance is set to 0, and Amount is
        /// added to AmountPaid.
        /// </summary>
        public static void UpdateCashInvoicePaid(String InvoiceNumber, double Amount, SqlConnection externalConn = null)
        {
            SharedConnection.Execute(externalConn,
                @"UPDATE InvoiceHeader SET Paid = 1, CustPaidInFull = 1, Balance = 0, AmountPaid = AmountPaid + @Amount WHERE InvoiceNumber = @InvoiceNumber", new { Amount = Amount, InvoiceNumber = InvoiceNumber });
        }

        /// <summary>
        /// Sums Inclusive over a customer's closed, uncancelled invoices that are not paid in full.
        /// SQL SUM over no rows gives NULL, which cannot be read as double and throws. The empty
        /// catch then leaves 0, so a customer with no such invoices yields 0, as does any query
        /// failure.
        /// </summary>
        public static double GetSumUnpaidInv(string CustomerNumber)
        {
            double SumAmount = 0;
            try
            {
                using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
                {



                    SumAmount = dbAdapter.InvoiceHeaders
                          .Where(IH => IH.CustomerNumber == CustomerNumber && IH.CustPaidInFull == 0 && IH.TransactionClosed == true && IH.Cancelled == false)
                        .Select(IH => (double)IH.Inclusive).Sum();
                }
            }
            catch (Exception ex)
            {

            }
            return SumAmount;
        }

        /// <summary>
        /// One open invoice for payment allocation; only the final query of GetUnpaidInvoiceList
        /// fills DiscountAmount.
        /// </summary>
        public class LookupInvoiceList
        {
            public string InvoiceNumber { get; set; }
            public DateTime ClosedDate { get; set; }
            public double InvoiceAmount { get; set; }
            public double Balance { get; set; }
            public double AmountPaid { get; set; }
            public double DiscountAmount { get; set; }
        }

        /// <summary>
        /// Allocates a customer's payments to unpaid invoices and returns those still open, oldest
        /// first. First, NULLs in Paid, CustPaidInFull, Balance and AmountPaid become 0 for this
        /// customer, so the filters and arithmetic below see numbers. Invoices already paid in full
        /// are then set to Balance 0 and AmountPaid equal to Inclusive. Any exception is swallowed
        /// and an empty list returned, while updates already run stay committed.
        /// </summary>
        public static List<TransactionsDLLinq.LookupInvoiceList> GetUnpaidInvoiceList(String CustomerNumber)
        {

            List<TransactionsDLLinq.LookupInvoiceList> LookupInvoiceList = new List<TransactionsDLLinq.LookupInvoiceList>();

            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    db.ExecuteCommand("UPDATE InvoiceHeader SET Paid = 0  WHERE CustomerNumber = {0} AND Paid IS NULL", CustomerNumber);
                    db.ExecuteCommand("UPDATE InvoiceHeader SET CustPaidInFull = 0  WHERE CustomerNumber = {0} AND CustPaidInFull IS NULL", CustomerNumber);
                    db.ExecuteCommand("UPDATE InvoiceHeader SET Balance = 0  WHERE CustomerNumber = {0} AND Balance IS NULL", CustomerNumber);
                    db.ExecuteCommand("UPDATE InvoiceHeader SET AmountPaid = 0  WHERE CustomerNumber = {0} AND AmountPaid IS NULL", CustomerNumber);
                    db.ExecuteCommand("UPDATE InvoiceHeader SET Balance = 0, AmountPaid = Inclusive  WHERE CustomerNumber = {0} AND CustPaidInFull = 1", CustomerNumber);
                    // Unlike the statements above, this one has no customer filter and fills
                    // Reference on every invoice in the table.
                    db.ExecuteCommand("UPDATE InvoiceHeader SET Reference = 'NONE' WHERE Reference IS NULL");

                    Double SumAmount = GetSumUnpaidInv(CustomerNumber);

                    Double CurrentBal = Math.Round(Customers.GetCurrentBalance(CustomerNumber), 2);

                    // The pool to allocate is the rounded unpaid total minus the rounded result of
                    // Customers.GetCurrentBalance. With unpaid invoices of 100, 200 and 50 and a
                    // balance of 120, the pool is 350 − 120 = 230.
                    Double SumAmountUnpaid = (Math.Round(SumAmount, 2)) - CurrentBal;

                    // ToList runs the query once, so the list is ordered by ClosedDate in memory
                    // and is not affected by the updates issued inside the loop.
                    var UnpaidInvoices = db.InvoiceHeaders
                            .Where(IH => IH.CustomerNumber == CustomerNumber && IH.CustPaidInFull == 0 && IH.TransactionClosed == true && IH.Cancelled == false)
                            .Select(IH => new TransactionsDLLinq.LookupInvoiceList
                            {
                                InvoiceNumber = IH.InvoiceNumber,
                                ClosedDate = (DateTime)IH.ClosedDate,
                                InvoiceAmount = (double)IH.Inclusive,
                                AmountPaid = (double)IH.AmountPaid,
                                Balance = (double)IH.Balance
                            }
                            ).ToList().OrderBy(x => x.ClosedDate);

                    foreach (var UnpaidInvoice in UnpaidInvoices)
                    {
                        // The amount outstanding on an invoice is Inclusive minus AmountPaid,
                        // rounded to cents: an invoice of 100 with nothing paid gives 100.
                        var DiffAmount = Math.Round(UnpaidInvoice.InvoiceAmount - UnpaidInvoice.AmountPaid, 2);
                        // In the example, invoice A, with 100 outstanding, is covered by the pool
                        // of 230. It is marked paid in full with AmountPaid 100, and the pool
                        // drops to 130.
                        if (SumAmountUnpaid >= DiffAmount)
                        {

                            db.ExecuteCommand("UPDATE InvoiceHeader SET Paid = 1, CustPaidInFull = 1,Balance = 0, AmountPaid = {0}  WHERE InvoiceNumber = {1}", UnpaidInvoice.InvoiceAmount, UnpaidInvoice.InvoiceNumber);

                            SumAmountUnpaid -= DiffAmount;
                        }
                        else if (SumAmountUnpaid > 0)
                        {
                            // When the pool is positive but too small, it is applied as a part
                            // payment. Invoice B of 200 with a pool of 130 gets AmountPaid 130 and
                            // Balance 70, and the pool becomes 0. Later invoices, such as C of 50,
                            // match neither branch and stay unchanged, and a pool that starts at
                            // zero or below changes nothing.
                            double NewBalance = Math.Round(UnpaidInvoice.InvoiceAmount - (SumAmountUnpaid), 2);
                            db.ExecuteCommand("UPDATE InvoiceHeader SET Paid = 1 ,CustPaidInFull = 0,Balance = {0},AmountPaid = {1}  WHERE InvoiceNumber = {2}", NewBalance, SumAmountUnpaid, UnpaidInvoice.InvoiceNumber);

                            SumAmountUnpaid = 0;
                        }

                    }

                    // Re-reads the same set after the updates, now with DiscountAmount, so the
                    // result reflects the allocation; in the example only B and C remain, since A
                    // is paid in full.
                    LookupInvoiceList = db.InvoiceHeaders
                           .Where(IH => IH.CustomerNumber == CustomerNumber && IH.CustPaidInFull == 0 && IH.TransactionClosed == true && IH.Cancelled == false)
                           .Select(IH => new TransactionsDLLinq.LookupInvoiceList
                           {
                               InvoiceNumber = IH.InvoiceNumber,
                               ClosedDate = (DateTime)IH.ClosedDate,
                               InvoiceAmount = (double)IH.Inclusive,
                               AmountPaid = (double)IH.AmountPaid,
                               Balance = (double)IH.Balance,
                               DiscountAmount = Convert.ToDouble(IH.Discount)
                           }
                           ).ToList().OrderBy(x => x.ClosedDate).ToList();


                }

            }
            catch (Exception ex)
            {

            }

            return LookupInvoiceList;
        }

        /// <summary>
        /// True when an invoice header with this number exists.
        /// </summary>
        public static Boolean IsInvoice(String InvoiceNumber)
        {
            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                return dbAdapter.InvoiceHeaders.Where(I => I.InvoiceNumber == InvoiceNumber).FirstOrDefault() != null;
            }

        }

        /// <summary>
        /// Returns the invoice's PaymentType as stored. When no invoice matches, FirstOrDefault
        /// yields null and that replaces the starting value "Cash", so the caller receives null.
        /// </summary>
        public static String GetInvoiceCashOrAcc(String InvoiceNumber)
        {
            String PType = "Cash";

            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                PType = dbAdapter.InvoiceHeaders.Where(I => I.InvoiceNumber == InvoiceNumber).Select(I => I.PaymentType).FirstOrDefault();
            }

            return PType;

        }

        /// <summary>
        /// Looks a payment up by Receipt_Number, whereas GetInvoicePaymentMethod finds payments by
        /// InvoiceNumber.
        /// </summary>
        public static Boolean IsPayment(String RefNumber)
        {
            using (MelvinixDataContext dbAdapter = new MelvinixDataContext())
            {
                return dbAdapter.Payments.Where(I => I.Receipt_Number == RefNumber).FirstOrDefault() != null;
            }

        }
    }
}
