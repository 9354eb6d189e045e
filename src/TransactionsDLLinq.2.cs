using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
  public static class TransactionsDLLinq
  {
    public static List<TransactionsDLLinq.InvoiceLineList> InvLineList = new List<TransactionsDLLinq.InvoiceLineList>();
    public static List<TransactionsDLLinq.CreditNoteLineList> CredLineList = new List<TransactionsDLLinq.CreditNoteLineList>();
    public static List<TransactionsDLLinq.GRVLineList> GRVLinesList = new List<TransactionsDLLinq.GRVLineList>();

    public static void UpdateCustVATNumberInvoice(string CustNumber, string VATNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Copies the customer's VAT number onto every document of that customer in these three
          // tables, open or closed. The updates are separate commands, so a failure partway leaves
          // the earlier tables changed.
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET VATNumber = {0} WHERE CustomerNumber = {1}", VATNumber, CustNumber);
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeaderCons SET VATNumber = {0} WHERE CustomerNumber = {1}", VATNumber, CustNumber);
          melvinixDataContext.ExecuteCommand("UPDATE TransfersIBTHeader SET VATNumber = {0} WHERE CustomerNumber = {1}", VATNumber, CustNumber);
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Copies the customer's name and address onto every document of that customer in eight tables.
    /// Each table uses its own context and command, so a failure partway leaves the earlier tables
    /// updated.
    /// </summary>
    public static void UpdateCustNameInvoiceAndCred(string CustNumber, string CustName, string Add1, string Add2, string Add3, string Add4, string AddCode)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET CustomerName = {0}, Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeaderCons SET CustomerName = {0}, Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditNoteHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE QuoteHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE JobCard SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrder SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE TransfersIBTHeader SET CustomerName = {0}  , Address1 ={1} , Address2 ={2}, Address3 ={3}, Address4 ={4}, AddressCode ={5} WHERE CustomerNumber = {6}", CustName, Add1, Add2, Add3, Add4, AddCode, CustNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static double GetCustInvoiceTotal(string CustNumber, bool TransClosed, bool Cancelled)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        // Sum over no rows throws, so the count check first returns 0.0 for a customer with no
        // matching invoices. This makes two trips to the database.
        if (melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (InvH => InvH.CustomerNumber == CustNumber && InvH.TransactionClosed == TransClosed && InvH.Cancelled == Cancelled)).Select<InvoiceHeader, string>((System.Linq.Expressions.Expression<Func<InvoiceHeader, string>>) (InvH => InvH.InvoiceNumber)).ToList<string>().Count > 0)
          total = (double) melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (InvH => InvH.CustomerNumber == CustNumber && InvH.TransactionClosed == TransClosed && InvH.Cancelled == Cancelled)).Select<InvoiceHeader, double>((System.Linq.Expressions.Expression<Func<InvoiceHeader, double>>) (InvH => (double) InvH.Inclusive)).Sum();
        return total;
      }
    }

    public static double GetCustInvoiceTotalALL(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (InvH => InvH.CustomerNumber == CustNumber)).Select<InvoiceHeader, string>((System.Linq.Expressions.Expression<Func<InvoiceHeader, string>>) (InvH => InvH.InvoiceNumber)).ToList<string>().Count > 0)
          total = (double) melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (InvH => InvH.CustomerNumber == CustNumber)).Select<InvoiceHeader, double>((System.Linq.Expressions.Expression<Func<InvoiceHeader, double>>) (InvH => (double) InvH.Inclusive)).Sum();
        return total;
      }
    }

    public static double GetCustCreditTotal(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.CreditNoteHeaders.Where<CreditNoteHeader>((System.Linq.Expressions.Expression<Func<CreditNoteHeader, bool>>) (CredH => CredH.CustomerNumber == CustNumber)).Select<CreditNoteHeader, string>((System.Linq.Expressions.Expression<Func<CreditNoteHeader, string>>) (CredH => CredH.CreditNoteNumber)).ToList<string>().Count > 0)
          total = melvinixDataContext.CreditNoteHeaders.Where<CreditNoteHeader>((System.Linq.Expressions.Expression<Func<CreditNoteHeader, bool>>) (CredH => CredH.CustomerNumber == CustNumber)).Select<CreditNoteHeader, double>((System.Linq.Expressions.Expression<Func<CreditNoteHeader, double>>) (CredH => (double) CredH.Inclusive)).Sum();
        return total;
      }
    }

    public static double GetCustQuoteTotal(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.QuoteHeaders.Where<QuoteHeader>((System.Linq.Expressions.Expression<Func<QuoteHeader, bool>>) (QuoteH => QuoteH.CustomerNumber == CustNumber)).Select<QuoteHeader, string>((System.Linq.Expressions.Expression<Func<QuoteHeader, string>>) (QuoteH => QuoteH.QuoteNumber)).ToList<string>().Count > 0)
          total = (double) melvinixDataContext.QuoteHeaders.Where<QuoteHeader>((System.Linq.Expressions.Expression<Func<QuoteHeader, bool>>) (QuoteH => QuoteH.CustomerNumber == CustNumber)).Select<QuoteHeader, double>((System.Linq.Expressions.Expression<Func<QuoteHeader, double>>) (QuoteH => (double) QuoteH.Inclusive)).Sum();
        return total;
      }
    }

    public static double GetCustBackOrderTotal(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.InventoryBackOrders.Where<InventoryBackOrder>((System.Linq.Expressions.Expression<Func<InventoryBackOrder, bool>>) (BackOrderH => BackOrderH.CustomerNumber == CustNumber)).Select<InventoryBackOrder, string>((System.Linq.Expressions.Expression<Func<InventoryBackOrder, string>>) (BackOrderH => BackOrderH.BONumber)).ToList<string>().Count > 0)
          total = melvinixDataContext.InventoryBackOrders.Where<InventoryBackOrder>((System.Linq.Expressions.Expression<Func<InventoryBackOrder, bool>>) (BackOrderH => BackOrderH.CustomerNumber == CustNumber)).Select<InventoryBackOrder, double>((System.Linq.Expressions.Expression<Func<InventoryBackOrder, double>>) (BackOrderH => (double) BackOrderH.Inclusive)).Sum();
        return total;
      }
    }

    public static void DeleteInvoiceLinesPartnumberEmpty()
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Empty and NULL part numbers need separate deletes, since = '' does not match NULL in
          // SQL.
          melvinixDataContext.ExecuteCommand("DELETE FROM InvoiceLine WHERE PartNumber = ''");
          melvinixDataContext.ExecuteCommand("DELETE FROM InvoiceLine WHERE PartNumber IS NULL");
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static TransactionsDLLinq.CreditExchangeInvoiceInfo GetCredExchCustInfo(string InvoiceNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Returns null when the invoice is not found. The casts to DateTime and bool fail if
          // ClosedDate, NoVat or IsWholesale is NULL. The VAT field holds NoVat, so true means no
          // VAT.
          return melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (CustInfo => CustInfo.InvoiceNumber == InvoiceNumber)).Select<InvoiceHeader, TransactionsDLLinq.CreditExchangeInvoiceInfo>((System.Linq.Expressions.Expression<Func<InvoiceHeader, TransactionsDLLinq.CreditExchangeInvoiceInfo>>) (CustInfo => new TransactionsDLLinq.CreditExchangeInvoiceInfo()
          {
            InvoiceNumber = InvoiceNumber,
            ClosedDate = (DateTime) CustInfo.ClosedDate,
            PaymentType = CustInfo.PaymentType,
            SalesPerson = CustInfo.Salesman,
            VAT = (bool) CustInfo.NoVat,
            IsWholesale = (bool) CustInfo.IsWholesale,
            CustNumber = CustInfo.CustomerNumber,
            CustName = CustInfo.CustomerName,
            Add1 = CustInfo.Address1,
            Add2 = CustInfo.Address2,
            Add3 = CustInfo.Address3,
            Add4 = CustInfo.Address4,
            AddCode = CustInfo.AddressCode,
            Warehouse = CustInfo.Warehouse
          })).FirstOrDefault<TransactionsDLLinq.CreditExchangeInvoiceInfo>();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static string GetCredExchNumberFromInvoice(string InvoiceNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (CustInfo => CustInfo.InvoiceNumber == InvoiceNumber)).Select<InvoiceHeader, string>((System.Linq.Expressions.Expression<Func<InvoiceHeader, string>>) (CustInfo => CustInfo.OrderNumber)).FirstOrDefault<string>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void InsertCreditExchangeHeader(string _CreditExchangeNumber, string _InvoiceNumber, DateTime _InvInvoiceDate, string _PaymentType, string _UserName, string _CustomerNumber, string _CustomerName, string _Address1, string _Address2, string _Address3, string _Address4, string _AddressCode, string _Warehouse, string _Salesman, bool _NoVat, bool _IsWholeSale, string PMMethod)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          melvinixDataContext.CreditExchangeHeaders.InsertOnSubmit(new CreditExchangeHeader()
          {
            CreditExchangeNumber = _CreditExchangeNumber,
            InvoiceNumber = _InvoiceNumber,
            InvInvoiceDate = new DateTime?(_InvInvoiceDate),
            PaymentType = _PaymentType,
            NewInvoiceNumber = "NONE",
            ExchInvDate = new DateTime?(DateTime.Now),
            UserName = _UserName,
            CreditExchangeDate = new DateTime?(DateTime.Now),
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
            ExclusiveCred = 0.0,
            VATCred = 0.0,
            InclusiveCred = 0.0,
            ExclusiveInv = 0.0,
            VATInv = 0.0,
            InclusiveInv = 0.0,
            TotalExchange = 0.0,
            Closed = false,
            Invoiced = false,
            PaymentMethod = PMMethod
          });
          melvinixDataContext.SubmitChanges();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static CreditExchangeHeader GetCredExchHeader(string CreditExchangeNumber)
    {
      try
      {
        // The data context is not disposed here, so the returned entity stays attached to it and
        // can still load related data.
        return new MelvinixDataContext().CreditExchangeHeaders.Where<CreditExchangeHeader>((System.Linq.Expressions.Expression<Func<CreditExchangeHeader, bool>>) (CredExchH => CredExchH.CreditExchangeNumber == CreditExchangeNumber)).FirstOrDefault<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<CreditExchangeHeader> GetCredExchHeader(DateTime DateFrom, DateTime DateTo)
    {
      try
      {
        // Both ends of the date range are included. A DateTo with no time part leaves out records
        // later on that day.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>((System.Linq.Expressions.Expression<Func<CreditExchangeHeader, bool>>) (CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo)).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<CreditExchangeHeader> GetCredExchHeader(DateTime DateFrom, DateTime DateTo, string Salesperson)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>((System.Linq.Expressions.Expression<Func<CreditExchangeHeader, bool>>) (CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo && CredExchH.Salesman == Salesperson)).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<CreditExchangeHeader> GetCredExchHeader(DateTime DateFrom, DateTime DateTo, string UserName, string Salesperson)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>((System.Linq.Expressions.Expression<Func<CreditExchangeHeader, bool>>) (CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo && CredExchH.Salesman == Salesperson && CredExchH.UserName == UserName)).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<CreditExchangeHeader> GetCredExchHeaderUserName(DateTime DateFrom, DateTime DateTo, string UserName)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>((System.Linq.Expressions.Expression<Func<CreditExchangeHeader, bool>>) (CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo && CredExchH.UserName == UserName)).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<CreditExchangeHeader> GetCredExchHeaderSalesPerson(string Salesperson)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>((System.Linq.Expressions.Expression<Func<CreditExchangeHeader, bool>>) (CredExchH => CredExchH.Salesman == Salesperson)).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void DeleteCreditExchangeHeader(string CreditExchangeNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("DELETE FROM CreditExchangeHeader WHERE CreditExchangeNumber = {0}", CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeExchangeHeaderValues(string CreditExchangeNumber, double ExclusiveCred, double VATCred, double InclusiveCred, double ExclusiveInv, double VATInv, double InclusiveInv, double TotalExchange, string Notes, string PaymentMthd)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Throws when no header has this number, since the result is used without a null check.
          CreditExchangeHeader exchangeHeader = melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>((System.Linq.Expressions.Expression<Func<CreditExchangeHeader, bool>>) (CredExchH => CredExchH.CreditExchangeNumber == CreditExchangeNumber)).FirstOrDefault<CreditExchangeHeader>();
          exchangeHeader.ExclusiveCred = ExclusiveCred;
          exchangeHeader.VATCred = VATCred;
          exchangeHeader.InclusiveCred = InclusiveCred;
          exchangeHeader.ExclusiveInv = ExclusiveInv;
          exchangeHeader.VATInv = VATInv;
          exchangeHeader.InclusiveInv = InclusiveInv;
          exchangeHeader.TotalExchange = TotalExchange;
          exchangeHeader.Notes = Notes;
          exchangeHeader.PaymentMethod = PaymentMthd;
          melvinixDataContext.SubmitChanges();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeExchangeHeaderClosed(string CreditExchangeNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeHeader SET Closed = 1  WHERE CreditExchangeNumber = {0}", CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeExchangeHeaderInvoiced(string CreditExchangeNumber, string InvoiceNumber)
    {
      try
      {
        // Stamps the exchange date with the database server's clock, not this machine's.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeHeader SET Invoiced = 1, NewInvoiceNumber = {0}, ExchInvDate = GETDATE()  WHERE CreditExchangeNumber = {1}", InvoiceNumber, CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeExchangeHeaderPaymentMethod(string CreditExchangeNumber, TransactionsDLLinq.PaymentMethod PMTH)
    {
      try
      {
        // Stores the enum name, such as "CASH", not its number.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeHeader SET PaymentMethod = {0}  WHERE CreditExchangeNumber = {1}", PMTH.ToString(), CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateInvoiceLineCreditQty(string ItemCode, string InvoiceNumber, int CredQty)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Adds to the first invoice line with this part number. If the invoice has the same part
          // on several lines, the others are not touched; if none match, this throws.
          InvoiceLine invoiceLine = melvinixDataContext.InvoiceLines.Where<InvoiceLine>((System.Linq.Expressions.Expression<Func<InvoiceLine, bool>>) (Inv => Inv.PartNumber == ItemCode && Inv.InvoiceNumber == InvoiceNumber)).FirstOrDefault<InvoiceLine>();
          invoiceLine.CreditQty += (decimal) CredQty;
          melvinixDataContext.SubmitChanges();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Copies the invoice lines that can still be credited into the exchange's credit lines, then
    /// reads back everything stored for that exchange. Lines inserted by earlier calls are returned
    /// too, and calling twice inserts the lines twice.
    /// </summary>
    public static List<CreditExchangeCreditLine> ProcessNewCreditExchangeCreditLines(string InvoiceNumber, string CreditExchangeNumber)
    {
      try
      {
        List<TransactionsDLLinq.InvoicelineCE> Lines = new List<TransactionsDLLinq.InvoicelineCE>();
        Lines = TransactionsDLLinq.GetInvoicelineInfo(InvoiceNumber);
        TransactionsDLLinq.InsertCreditExchangeCreditLines(Lines, CreditExchangeNumber);
        return TransactionsDLLinq.GetCreditExchangeCreditLines(CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<TransactionsDLLinq.InvoicelineCE> GetInvoicelineInfo(string InvoiceNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceLine SET CreditQty = 0  WHERE CreditQty IS NULL");
          // Returns only lines with quantity still left to credit (Quantity greater than
          // CreditQty). The NULL-to-zero update on the line before must run first, since a NULL
          // CreditQty would make this comparison drop the line. That update is not limited to this
          // invoice.
          return melvinixDataContext.InvoiceLines.Where<InvoiceLine>((System.Linq.Expressions.Expression<Func<InvoiceLine, bool>>) (InvoiceLineInfo => InvoiceLineInfo.InvoiceNumber == InvoiceNumber && (double) InvoiceLineInfo.Quantity > Convert.ToDouble(InvoiceLineInfo.CreditQty))).Select<InvoiceLine, TransactionsDLLinq.InvoicelineCE>((System.Linq.Expressions.Expression<Func<InvoiceLine, TransactionsDLLinq.InvoicelineCE>>) (InvoiceLineInfo => new TransactionsDLLinq.InvoicelineCE()
          {
            PartNumber = InvoiceLineInfo.PartNumber,
            Description = InvoiceLineInfo.Description,
            InvoiceQty = (double) InvoiceLineInfo.Quantity,
            DiscountedTotal = Convert.ToDouble(InvoiceLineInfo.Discounted_Total),
            UnitPrice = Convert.ToDouble(InvoiceLineInfo.Discounted_Total) / (double) InvoiceLineInfo.Quantity,
            Total = Convert.ToDouble(InvoiceLineInfo.Discounted_Total),
            Warehouse = InvoiceLineInfo.Warehouse,
            CreditQty = Convert.ToDouble(InvoiceLineInfo.CreditQty),
            Serialnumber = InvoiceLineInfo.Serialnumber,
            TAX = InvoiceLineInfo.TAX
          })).ToList<TransactionsDLLinq.InvoicelineCE>();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void InsertCreditExchangeCreditLines(List<TransactionsDLLinq.InvoicelineCE> InvLineList, string CreditExchangeNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          foreach (TransactionsDLLinq.InvoicelineCE invLine in InvLineList)
          {
            // Each credit line starts with Quantity 0 and Total 0; the amounts to credit are set
            // later by line ID. Lines still at Quantity 0 are the ones
            // DeleteCreditExchangeCreditLinesNULL removes.
            melvinixDataContext.CreditExchangeCreditLines.InsertOnSubmit(new CreditExchangeCreditLine()
            {
              CreditExchangeNumber = CreditExchangeNumber,
              PartNumber = invLine.PartNumber,
              Description = invLine.Description,
              InvoiceQty = new double?(invLine.InvoiceQty),
              Quantity = new double?(0.0),
              UnitPrice = new double?(invLine.UnitPrice),
              Total = new double?(0.0),
              CreditQty = new Decimal?((Decimal) invLine.CreditQty),
              Warehouse = invLine.Warehouse,
              Serialnumber = invLine.Serialnumber,
              TAX = invLine.TAX
            });
            // SubmitChanges runs once per line, so if one insert fails the lines before it are
            // already stored.
            melvinixDataContext.SubmitChanges();
          }
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<CreditExchangeCreditLine> GetCreditExchangeCreditLines(string CreditExchangeNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeCreditLines.Where<CreditExchangeCreditLine>((System.Linq.Expressions.Expression<Func<CreditExchangeCreditLine, bool>>) (ExchangeCreditLines => ExchangeCreditLines.CreditExchangeNumber == CreditExchangeNumber)).ToList<CreditExchangeCreditLine>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void DeleteCreditExchangeCreditLinesALL(string CreditExchangeNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("DELETE FROM CreditExchangeCreditLine WHERE CreditExchangeNumber = {0}", CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void DeleteCreditExchangeCreditLinesNULL(string CreditExchangeNumber)
    {
      try
      {
        // Removes credit lines left at Quantity 0, meaning the user chose not to credit them.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("DELETE FROM CreditExchangeCreditLine WHERE CreditExchangeNumber = {0} AND Quantity = 0", CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeCreditLinesValue(int LineID, double Qty, double Total)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeCreditLine SET Quantity = {0}, Total = {1} WHERE CNLineID = {2}", Qty, Total, LineID);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static TransactionsDLLinq.ExclVATInl CalculateCreditExchangeCreditLines(
      string CreditExchangeNumber,
      bool IsWholeSale)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Lines are grouped by exchange number and TAX rate, but only the first group is
          // returned, so when lines carry different TAX rates the totals cover one rate only.
          // Returns null when the exchange has no credit lines.
          return melvinixDataContext.CreditExchangeCreditLines.Where<CreditExchangeCreditLine>((System.Linq.Expressions.Expression<Func<CreditExchangeCreditLine, bool>>) (ExchangeCreditLines => ExchangeCreditLines.CreditExchangeNumber == CreditExchangeNumber)).GroupBy(ExchangeCreditLines => new
          {
            CreditExchangeNumber = ExchangeCreditLines.CreditExchangeNumber,
            TAX = ExchangeCreditLines.TAX
          }).Select(ExchangeCreditLinesGRP => new TransactionsDLLinq.ExclVATInl()
          {
            ExclVAT = IsWholeSale ? Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total)) : Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total / (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))),
            VAT = IsWholeSale ? Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total * (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))) - Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total)) : Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total)) - Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total / (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))),
            InclVAT = IsWholeSale ? Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total * (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))) : Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Total)),
            Qty = Convert.ToDouble((object) ExchangeCreditLinesGRP.Sum(x => x.Quantity))
          }).FirstOrDefault<TransactionsDLLinq.ExclVATInl>();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void InsertCreditExchangeInvoiceLine(string _CreditExchangeNumber, string _PartNumber, string _Description, double _Quantity, double _UnitPrice, double _Total, double _Discount, double _DiscountedTotal, string _Warehouse, string _Serialnumber, bool _IsConsignment, double _InvQty, double _ConsQty, double _TAX)
    {
      try
      {
        CreditExchangeInvoiceLine exchangeInvoiceLine = new CreditExchangeInvoiceLine();
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Descriptions are cut to 49 characters before saving.
          if (_Description.Length > 49)
            _Description = _Description.Substring(0, 49);
          exchangeInvoiceLine.CreditExchangeNumber = _CreditExchangeNumber;
          exchangeInvoiceLine.PartNumber = _PartNumber;
          exchangeInvoiceLine.Description = _Description;
          exchangeInvoiceLine.Quantity = new double?(_Quantity);
          exchangeInvoiceLine.UnitPrice = new double?(_UnitPrice);
          exchangeInvoiceLine.Total = new double?(_Total);
          exchangeInvoiceLine.Discount = new double?(_Discount);
          exchangeInvoiceLine.DiscountedTotal = new double?(_DiscountedTotal);
          exchangeInvoiceLine.Warehouse = _Warehouse;
          exchangeInvoiceLine.Serialnumber = _Serialnumber;
          exchangeInvoiceLine.IsConsignment = _IsConsignment;
          exchangeInvoiceLine.InvQty = new double?(_InvQty);
          exchangeInvoiceLine.ConsQty = new double?(_ConsQty);
          exchangeInvoiceLine.TAX = _TAX;
          melvinixDataContext.CreditExchangeInvoiceLines.InsertOnSubmit(exchangeInvoiceLine);
          melvinixDataContext.SubmitChanges();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeInvoiceLinesValueLineID(
      int LineID,
      double Qty,
      double Total,
      double Discount,
      double DiscountedTotal)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET Quantity = {0}, Total = {1},Discount = {2},DiscountedTotal = {3} WHERE ILineID = {4}", Qty, Total, Discount, DiscountedTotal, LineID);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeInvoiceLinesValueLineQty(int LineID, double Qty)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET Quantity = {0} WHERE ILineID = {1}", Qty, LineID);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeInvoiceLinesValueLine(
      string ItemCode,
      string CreditExchangeNumber,
      double Qty,
      double Total,
      double Discount,
      double DiscountedTotal)
    {
      try
      {
        // Updates every line of this part in the exchange, not just one.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET Quantity = {0}, Total = {1}, Discount = {2}, DiscountedTotal = {3} WHERE PartNumber = {4} AND CreditExchangeNumber = {5}", Qty, Total, Discount, DiscountedTotal, ItemCode, CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void UpdateCreditExchangeInvoiceLinesLineDiscount(int LineID, double Discount, double DiscountedTotal)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET Discount = {0}, DiscountedTotal = {1} WHERE ILineID = {2}", Discount, DiscountedTotal, LineID);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void DeleteCreditExchangeInvoiceLinesALL(string CreditExchangeNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("DELETE FROM CreditExchangeInvoiceLine WHERE CreditExchangeNumber = {0}", CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void DeleteCreditExchangeInvoiceLineByID(int LineID)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("DELETE FROM CreditExchangeInvoiceLine WHERE ILineID = {0}", LineID);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static bool IsItemInCEInvoiceLine(string ItemCode, string CreditExchangeNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        return melvinixDataContext.CreditExchangeInvoiceLines.Where<CreditExchangeInvoiceLine>((System.Linq.Expressions.Expression<Func<CreditExchangeInvoiceLine, bool>>) (CEI => CEI.PartNumber == ItemCode && CEI.CreditExchangeNumber == CreditExchangeNumber)).FirstOrDefault<CreditExchangeInvoiceLine>() != null;
    }

    public static double GetCEInvoiceLineQty(string ItemCode, string CreditExchangeNumber)
    {
      double qty = 0.0;
      try
      {
        // Single throws when no line or more than one line matches; the empty catch then returns
        // 0.0, so duplicates and a missing line read the same.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          qty = melvinixDataContext.CreditExchangeInvoiceLines.Where<CreditExchangeInvoiceLine>((System.Linq.Expressions.Expression<Func<CreditExchangeInvoiceLine, bool>>) (CEInvoiceLines => CEInvoiceLines.PartNumber == ItemCode && CEInvoiceLines.CreditExchangeNumber == CreditExchangeNumber)).Select<CreditExchangeInvoiceLine, double>((System.Linq.Expressions.Expression<Func<CreditExchangeInvoiceLine, double>>) (CEInvoiceLines => (double) CEInvoiceLines.Quantity)).Single<double>();
      }
      catch (Exception ex)
      {
      }
      return qty;
    }

    public static TransactionsDLLinq.PaymentMethod GetInvoicePaymentMethod(string InvoiceNumber)
    {
      TransactionsDLLinq.PaymentMethod paymentMethod = TransactionsDLLinq.PaymentMethod.CASH;
      double cash = 0.0;
      double cheque = 0.0;
      double creditCard = 0.0;
      double voucher = 0.0;
      double bankTransfer = 0.0;
      string paymentType = "NONE";
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          Payment payment = melvinixDataContext.Payments.Where<Payment>((System.Linq.Expressions.Expression<Func<Payment, bool>>) (PaymentInfo => PaymentInfo.InvoiceNumber == InvoiceNumber)).FirstOrDefault<Payment>();
          if (payment != null)
          {
            // The .Value reads throw when the column is NULL, and the empty catch then returns the
            // CASH default.
            cash = (double) payment.Cash.Value;
            cheque = (double) payment.Cheque.Value;
            creditCard = (double) payment.CreditCard.Value;
            voucher = (double) payment.Voucher.Value;
            bankTransfer = payment.BankTransfer.Value;
            paymentType = payment.Payment_Type;
            // Order of checks sets which method wins on a split payment: an Account payment type
            // first, then cash, cheque, card, voucher and bank transfer. If every amount is zero,
            // or no payment row is found, or any read fails, the result stays CASH.
            if (paymentType == "Account")
              paymentMethod = TransactionsDLLinq.PaymentMethod.ACC;
            else if (cash > 0.0)
              paymentMethod = TransactionsDLLinq.PaymentMethod.CASH;
            else if (cheque > 0.0)
              paymentMethod = TransactionsDLLinq.PaymentMethod.CHEQUE;
            else if (creditCard > 0.0)
              paymentMethod = TransactionsDLLinq.PaymentMethod.CCARD;
            else if (voucher > 0.0)
              paymentMethod = TransactionsDLLinq.PaymentMethod.GCARD;
            else if (bankTransfer > 0.0)
              paymentMethod = TransactionsDLLinq.PaymentMethod.BTR;
          }
        }
      }
      catch (Exception ex)
      {
      }
      return paymentMethod;
    }

    public static TransactionsDLLinq.ExclVATInl CalculateCreditExchangeInvoiceLines(
      string CreditExchangeNumber,
      bool IsWholeSale)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          decimal VAT = FinancialDLLinq.GetVatPercentage();
          // Uses the one VAT percentage from FinancialDLLinq for every line, not each line's TAX.
          // Grouping by exchange number alone gives at most one group, so this returns null when
          // the exchange has no invoice lines.
          return melvinixDataContext.CreditExchangeInvoiceLines.Where<CreditExchangeInvoiceLine>((System.Linq.Expressions.Expression<Func<CreditExchangeInvoiceLine, bool>>) (ExchangeInvLines => ExchangeInvLines.CreditExchangeNumber == CreditExchangeNumber)).GroupBy(ExchangeInvLines => new
          {
            CreditExchangeNumber = ExchangeInvLines.CreditExchangeNumber
          }).Select(ExchangeInvoiceLinesGRP => new TransactionsDLLinq.ExclVATInl()
          {
            ExclVAT = IsWholeSale ? Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)) : Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal / (Convert.ToDouble(VAT) / 100.0 + 1.0))),
            VAT = IsWholeSale ? Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal * (Convert.ToDouble(VAT) / 100.0 + 1.0))) - Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)) : Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)) - Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal / (Convert.ToDouble(VAT) / 100.0 + 1.0))),
            InclVAT = IsWholeSale ? Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal * (Convert.ToDouble(VAT) / 100.0 + 1.0))) : Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)),
            Qty = Convert.ToDouble((object) ExchangeInvoiceLinesGRP.Sum(x => x.Quantity))
          }).FirstOrDefault<TransactionsDLLinq.ExclVATInl>();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Combines the credit side (suffix C) and the new-invoice side (suffix I) of one credit
    /// exchange into one set of totals.
    /// </summary>
    public static TransactionsDLLinq.ExclVATInlALL CalculateCreditExchangeALL(
      string CreditExchangeNumber,
      bool IsWholeSale)
    {
      try
      {
        using (new MelvinixDataContext())
        {
          TransactionsDLLinq.ExclVATInlALL exclVatInlAll = new TransactionsDLLinq.ExclVATInlALL();
          // Credit totals are read without a null check, so an exchange with no credit lines makes
          // this throw. The invoice side may be null and is handled below.
          TransactionsDLLinq.ExclVATInl creditTotals = TransactionsDLLinq.CalculateCreditExchangeCreditLines(CreditExchangeNumber, IsWholeSale);
          TransactionsDLLinq.ExclVATInl invoiceTotals = TransactionsDLLinq.CalculateCreditExchangeInvoiceLines(CreditExchangeNumber, IsWholeSale);
          exclVatInlAll.ExclVATC = creditTotals.ExclVAT;
          exclVatInlAll.VATC = creditTotals.VAT;
          exclVatInlAll.InclVATC = creditTotals.InclVAT;
          exclVatInlAll.TotalCreditQty = creditTotals.Qty;
          if (invoiceTotals != null)
          {
            exclVatInlAll.ExclVATI = invoiceTotals.ExclVAT;
            exclVatInlAll.VATI = invoiceTotals.VAT;
            exclVatInlAll.InclVATI = invoiceTotals.InclVAT;
            // AmountDue is new goods including VAT less returned goods including VAT: positive
            // means the customer pays, negative means the customer is owed. Example: invoice 230,
            // credit 115 gives 115.
            exclVatInlAll.AmountDue = invoiceTotals.InclVAT - creditTotals.InclVAT;
            exclVatInlAll.TotalInvQty = invoiceTotals.Qty;
          }
          else
          {
            exclVatInlAll.ExclVATI = 0.0;
            exclVatInlAll.VATI = 0.0;
            exclVatInlAll.InclVATI = 0.0;
            // With no new goods, the whole credit is owed back to the customer, so AmountDue is
            // the negated credit total.
            exclVatInlAll.AmountDue = creditTotals.InclVAT * -1.0;
            exclVatInlAll.TotalInvQty = 0.0;
          }
          return exclVatInlAll;
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static List<CreditExchangeInvoiceLine> GetCredExchInvLines(string CreditExchangeNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeInvoiceLines.Where<CreditExchangeInvoiceLine>((System.Linq.Expressions.Expression<Func<CreditExchangeInvoiceLine, bool>>) (CredExchI => CredExchI.CreditExchangeNumber == CreditExchangeNumber)).ToList<CreditExchangeInvoiceLine>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void InsertPurchaseOrderHeader(string OrderNumber, string SupplierNumber, string SupplierName, string AccountNumber, string Address1, string Address2, string Address3, string Address4, string AddressCode, string User, string Type, DateTime OrderDate, double SubTotal, double Discount, double Exclusive, double VAT, double Inclusive, string WarehouseShortName, bool NoVat, bool PPO, DateTime EDDate, bool IsInternational, double InternationalCost, string SCurrency, double ExchRate, bool POPO, bool IsConsignment, bool UseAddr2)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          melvinixDataContext.OrderHeaders.InsertOnSubmit(new OrderHeader()
          {
            OrderNumber = OrderNumber,
            SupplierNumber = SupplierNumber,
            SupplierName = SupplierName,
            AccountNumber = AccountNumber,
            Address1 = Address1,
            Address2 = Address2,
            Address3 = Address3,
            Address4 = Address4,
            AddressCode = AddressCode,
            User = User,
            Type = Type,
            OrderDate = OrderDate,
            SubTotal = SubTotal,
            Discount = Discount,
            Exclusive = Exclusive,
            VAT = VAT,
            Inclusive = Inclusive,
            Notes = "",
            GRV = false,
            Closed = false,
            WarehouseShortName = WarehouseShortName,
            NoVat = NoVat,
            PPO = PPO,
            EDDate = DateTime.Now.AddDays(14.0),
            Cancelled = false,
            CancelReason = "",
            IsInternational = IsInternational,
            InternationalCost = new double?(InternationalCost),
            SCurrency = SCurrency,
            Completed = false,
            ExchRate = ExchRate,
            POPO = POPO,
            GRVCount = 0,
            StockList = "",
            IsConsignment = new bool?(IsConsignment),
            UseAddr2 = new bool?(UseAddr2),
            DiscountPerc = 0.0,
            InternationalDiscount = 0.0
          });
          melvinixDataContext.SubmitChanges();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public static void InsertPurchaseOrderLine(string OrderNumber, string PartNumber, string Description, double Quantity, double IntPrice, double IntTotal, double Price, double Total, double MovementQty, string Warehouse, string InventoryType, double BOQty, string BONumber, double TAX, bool IsAlias, string Colour, string Size, string AliasItemcode)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Descriptions are cut to 49 characters before saving.
          if (Description.Length > 49)
            Description = Description.Substring(0, 49);
          // The order line stores a snapshot of stock figures taken now, read by position from the
          // returned array: index 5 on hand, 0 to 4 into STRatio, InvDaysRatio, OverStock, ROL and
          // ROQ.
          double[] inventoryStats = MelvinixCore.Inventories.ProcessInventoryStats(PartNumber, AliasItemcode, false);
          melvinixDataContext.OrderLines.InsertOnSubmit(new OrderLine()
          {
            OrderNumber = OrderNumber,
            PartNumber = PartNumber,
            Description = Description,
            Quantity = new double?(Quantity),
            IntPrice = new double?(IntPrice),
            IntTotal = new double?(IntTotal),
            Price = new double?(Price),
            Total = new double?(Total),
            MovementQty = new double?(MovementQty),
            Warehouse = Warehouse,
            GRVComplete = false,
            GRVQty = new double?(0.0),
            InventoryType = InventoryType,
            BOQty = new double?(0.0),
            BONumber = "",
            TAX = TAX,
            IsAlias = IsAlias,
            Colour = Colour,
            Size = Size,
            AliasItemcode = AliasItemcode,
            OnHandQty = (float) inventoryStats[5],
            STRatio = (float) inventoryStats[0],
            InvDaysRatio = (float) inventoryStats[1],
            OverStock = (float) inventoryStats[2],
            ROL = (float) inventoryStats[3],
            ROQ = (float) inventoryStats[4]
          });
          melvinixDataContext.SubmitChanges();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Fills NULL dates on back orders with a fixed placeholder and NULL quantities with 0, then
    /// removes back orders that have no customer. Style 103 reads the date as day/month/year. Any
    /// failure is swallowed, leaving the steps already run in place.
    /// </summary>
    public static void CleanupBO()
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET DeliverDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE DeliverDate IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrder SET RequiredDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE RequiredDate IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET ExpectedDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE ExpectedDate IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET GRVDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE GRVDate IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET OrderPlacedDate = CONVERT(DATETIME, '01/01/2000 00:00:01', 103)  WHERE OrderPlacedDate IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET InvoiceQty = 0  WHERE InvoiceQty IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET OutstandingQty = 0  WHERE OutstandingQty IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET ReceivedQty = 0  WHERE ReceivedQty IS NULL");
          System.Threading.Thread.Sleep(500);
          melvinixDataContext.ExecuteCommand("UPDATE InventoryBackOrderLine SET RequiredQty = 0  WHERE RequiredQty IS NULL");
          System.Threading.Thread.Sleep(500);
          // Deleting the header does not remove its InventoryBackOrderLine rows in this code.
          melvinixDataContext.ExecuteCommand("DELETE FROM InventoryBackOrder  WHERE CustomerNumber IS NULL");
        }
      }
      catch (Exception ex)
      {
      }
    }

    public static List<TransactionsDLLinq.OpenInvoiceList> GetOpenInvoices(string UserName)
    {
      List<TransactionsDLLinq.OpenInvoiceList> list = new List<TransactionsDLLinq.OpenInvoiceList>();
      // User names are compared without regard to case.
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        list = melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (T => T.TransactionClosed == false && T.Cancelled == false && T.User.ToUpper() == UserName.ToUpper())).Select<InvoiceHeader, TransactionsDLLinq.OpenInvoiceList>((System.Linq.Expressions.Expression<Func<InvoiceHeader, TransactionsDLLinq.OpenInvoiceList>>) (T => new TransactionsDLLinq.OpenInvoiceList()
        {
          InvoiceNumber = T.InvoiceNumber
        })).ToList<TransactionsDLLinq.OpenInvoiceList>();
      return list;
    }

    public static List<TransactionsDLLinq.OpenBOList> GetOpenBackOrders(string UserName)
    {
      List<TransactionsDLLinq.OpenBOList> list = new List<TransactionsDLLinq.OpenBOList>();
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        list = melvinixDataContext.InventoryBackOrders.Where<InventoryBackOrder>((System.Linq.Expressions.Expression<Func<InventoryBackOrder, bool>>) (T => T.Closed == false && T.Cancelled == false && T.Completed == false && T.OrderUser.ToUpper() == UserName.ToUpper())).Select<InventoryBackOrder, TransactionsDLLinq.OpenBOList>((System.Linq.Expressions.Expression<Func<InventoryBackOrder, TransactionsDLLinq.OpenBOList>>) (T => new TransactionsDLLinq.OpenBOList()
        {
          BONumber = T.BONumber
        })).ToList<TransactionsDLLinq.OpenBOList>();
      return list;
    }

    public static List<TransactionsDLLinq.OpenPOList> GetOpenPurchaseOrders(string UserName)
    {
      List<TransactionsDLLinq.OpenPOList> list = new List<TransactionsDLLinq.OpenPOList>();
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        list = melvinixDataContext.OrderHeaders.Where<OrderHeader>((System.Linq.Expressions.Expression<Func<OrderHeader, bool>>) (T => T.Cancelled == false && T.Closed == false && T.User.ToUpper() == UserName.ToUpper())).Select<OrderHeader, TransactionsDLLinq.OpenPOList>((System.Linq.Expressions.Expression<Func<OrderHeader, TransactionsDLLinq.OpenPOList>>) (T => new TransactionsDLLinq.OpenPOList()
        {
          OrderNumber = T.OrderNumber
        })).ToList<TransactionsDLLinq.OpenPOList>();
      return list;
    }

    public static List<TransactionsDLLinq.OpenQuoteList> GetNotAcceptedQuotes(string UserName)
    {
      List<TransactionsDLLinq.OpenQuoteList> list = new List<TransactionsDLLinq.OpenQuoteList>();
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        list = melvinixDataContext.QuoteHeaders.Where<QuoteHeader>((System.Linq.Expressions.Expression<Func<QuoteHeader, bool>>) (T => T.Accepted == false && T.TransactionClosed == false && T.DNPrinted == false && T.User.ToUpper() == UserName.ToUpper())).Select<QuoteHeader, TransactionsDLLinq.OpenQuoteList>((System.Linq.Expressions.Expression<Func<QuoteHeader, TransactionsDLLinq.OpenQuoteList>>) (T => new TransactionsDLLinq.OpenQuoteList()
        {
          QuoteNumber = T.QuoteNumber
        })).ToList<TransactionsDLLinq.OpenQuoteList>();
      return list;
    }

    public static void QuoteReject(string QuoteNumber)
    {
      // Rejection is recorded through DNPrinted, which GetNotAcceptedQuotes uses to leave the
      // quote out.
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        melvinixDataContext.ExecuteCommand("Update QuoteHeader set DNPrinted = 1 WHERE QuoteNumber  = {0}", QuoteNumber);
    }

    public static void UpdateInvoiceDepositPaid(string InvoiceNumber, double Amount)
    {
      try
      {
        // Both AmountPaid and Deposit are raised by the same amount. Any failure is swallowed
        // without notice.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET DepositPaid = 1, AmountPaid = AmountPaid + {0} , Deposit = Deposit + {1}   WHERE InvoiceNumber = {2}", Amount, Amount, InvoiceNumber);
      }
      catch (Exception ex)
      {
      }
    }

    public static void UpdateInvoicePaid(string InvoiceNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Paid  = 1 WHERE  InvoiceNumber = {0}", InvoiceNumber);
      }
      catch (Exception ex)
      {
      }
    }

    public static void UpdateCashInvoicePaid(string InvoiceNumber, double Amount)
    {
      try
      {
        // Marks the invoice fully paid and clears its balance while adding Amount to AmountPaid,
        // so AmountPaid can exceed Inclusive if paid more than once. Failures are swallowed.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Paid = 1,CustPaidInFull = 1, Balance = 0, AmountPaid = AmountPaid + {0}   WHERE InvoiceNumber = {1}", Amount, InvoiceNumber);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Returns the total owed on unpaid invoices for one customer, or 0.0 when there are none or
    /// the query fails.
    /// </summary>
    public static double GetSumUnpaidInv(string CustomerNumber)
    {
      double total = 0.0;
      try
      {
        // Sums Inclusive over closed, uncancelled invoices not flagged paid in full. Sum over no
        // rows throws here, and the empty catch returns 0.0 instead.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          total = melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (IH => IH.CustomerNumber == CustomerNumber && IH.CustPaidInFull == 0 && (bool) IH.TransactionClosed && !(bool) IH.Cancelled)).Select<InvoiceHeader, double>((System.Linq.Expressions.Expression<Func<InvoiceHeader, double>>) (IH => (double) IH.Inclusive)).Sum();
      }
      catch (Exception ex)
      {
      }
      return total;
    }

    public static List<TransactionsDLLinq.LookupInvoiceList> GetUnpaidInvoiceList(string CustomerNumber)
    {
      List<TransactionsDLLinq.LookupInvoiceList> list = new List<TransactionsDLLinq.LookupInvoiceList>();
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // These null-to-zero updates must run before the queries below, because the filter
          // compares CustPaidInFull with 0 and the projection casts AmountPaid and Balance to
          // double; a NULL would drop the row from the filter or make the cast fail.
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Paid = 0  WHERE CustomerNumber = {0} AND Paid IS NULL", CustomerNumber);
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET CustPaidInFull = 0  WHERE CustomerNumber = {0} AND CustPaidInFull IS NULL", CustomerNumber);
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Balance = 0  WHERE CustomerNumber = {0} AND Balance IS NULL", CustomerNumber);
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET AmountPaid = 0  WHERE CustomerNumber = {0} AND AmountPaid IS NULL", CustomerNumber);
          // Invoices already flagged paid in full are forced to Balance 0 and AmountPaid equal to
          // Inclusive, so they agree with the flag before anything is allocated.
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Balance = 0, AmountPaid = Inclusive  WHERE CustomerNumber = {0} AND CustPaidInFull = 1", CustomerNumber);
          // This update is not limited to the customer; it fills Reference on every invoice that
          // has none.
          melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Reference = 'NONE' WHERE Reference IS NULL");
          double currentBalance = Math.Round(Customers.GetCurrentBalance(CustomerNumber), 2);
          double unpaidTotal = Math.Round(TransactionsDLLinq.GetSumUnpaidInv(CustomerNumber), 2);
          // Credit to hand out is the unpaid invoice total less the customer's current balance,
          // both rounded to cents first. Example: unpaid 500.00 and balance 320.00 gives 180.00 to
          // allocate. If the balance is at or above the unpaid total, this is zero or negative and
          // the loop below changes no invoice.
          double available = unpaidTotal - currentBalance;
          // Allocation loop below walks unpaid, closed, uncancelled invoices oldest ClosedDate
          // first. Each invoice whose outstanding amount (Inclusive minus AmountPaid) fits in the
          // remaining credit is marked paid in full and its outstanding amount is taken off; the
          // first one that does not fit gets whatever is left as a part payment and the credit
          // drops to zero. Example: available 150, invoices outstanding 100 then 80 gives the
          // first paid in full, the second AmountPaid 50, Balance 30 (for an 80 invoice with
          // nothing paid before).
          list = melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (IH => IH.CustomerNumber == CustomerNumber && IH.CustPaidInFull == 0 && (bool) IH.TransactionClosed && !(bool) IH.Cancelled)).Select<InvoiceHeader, TransactionsDLLinq.LookupInvoiceList>((System.Linq.Expressions.Expression<Func<InvoiceHeader, TransactionsDLLinq.LookupInvoiceList>>) (IH => new TransactionsDLLinq.LookupInvoiceList()
          {
            InvoiceNumber = IH.InvoiceNumber,
            InvoiceAmount = (double) IH.Inclusive,
            AmountPaid = (double) IH.AmountPaid,
            ClosedDate = Convert.ToDateTime((object) IH.ClosedDate),
            Balance = (double) IH.Balance
          })).OrderBy<TransactionsDLLinq.LookupInvoiceList, DateTime>((System.Linq.Expressions.Expression<Func<TransactionsDLLinq.LookupInvoiceList, DateTime>>) (x => x.ClosedDate)).ToList<TransactionsDLLinq.LookupInvoiceList>();
          foreach (TransactionsDLLinq.LookupInvoiceList lookupInvoiceList in list)
          {
            double outstanding = Math.Round(lookupInvoiceList.InvoiceAmount - lookupInvoiceList.AmountPaid, 2);
            if (available >= outstanding)
            {
              melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Paid = 1, CustPaidInFull = 1,Balance = 0, AmountPaid = {0}  WHERE InvoiceNumber = {1}", lookupInvoiceList.InvoiceAmount, lookupInvoiceList.InvoiceNumber);
              available -= outstanding;
            }
            else if (available > 0.0)
            {
              // Balance here is the invoice amount less this part payment, so any AmountPaid
              // recorded earlier is replaced rather than added to. Example: Inclusive 80,
              // available 50 gives Balance 30 and AmountPaid 50.
              double balance = Math.Round(lookupInvoiceList.InvoiceAmount - available, 2);
              melvinixDataContext.ExecuteCommand("UPDATE InvoiceHeader SET Paid = 1 ,CustPaidInFull = 0,Balance = {0},AmountPaid = {1}  WHERE InvoiceNumber = {2}", balance, available, lookupInvoiceList.InvoiceNumber);
              available = 0.0;
            }
          }
          // Requery after allocation so the caller gets only invoices that are still not paid in
          // full, now with their new AmountPaid and Balance, plus the discount amount, oldest
          // first.
          list = melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (IH => IH.CustomerNumber == CustomerNumber && IH.CustPaidInFull == 0 && (bool) IH.TransactionClosed && !(bool) IH.Cancelled)).Select<InvoiceHeader, TransactionsDLLinq.LookupInvoiceList>((System.Linq.Expressions.Expression<Func<InvoiceHeader, TransactionsDLLinq.LookupInvoiceList>>) (IH => new TransactionsDLLinq.LookupInvoiceList()
          {
            InvoiceNumber = IH.InvoiceNumber,
            InvoiceAmount = (double) IH.Inclusive,
            AmountPaid = (double) IH.AmountPaid,
            ClosedDate = Convert.ToDateTime((object) IH.ClosedDate),
            Balance = (double) IH.Balance,
            DiscountAmount = (double) IH.Discount
          })).OrderBy<TransactionsDLLinq.LookupInvoiceList, DateTime>((System.Linq.Expressions.Expression<Func<TransactionsDLLinq.LookupInvoiceList, DateTime>>) (x => x.ClosedDate)).ToList<TransactionsDLLinq.LookupInvoiceList>();
        }
      }
      catch (Exception ex)
      {
      }
      return list;
    }

    public static bool IsInvoice(string InvoiceNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        return melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (I => I.InvoiceNumber == InvoiceNumber)).FirstOrDefault<InvoiceHeader>() != null;
    }

    public static string GetInvoiceCashOrAcc(string InvoiceNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        return melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>((System.Linq.Expressions.Expression<Func<InvoiceHeader, bool>>) (I => I.InvoiceNumber == InvoiceNumber)).Select<InvoiceHeader, string>((System.Linq.Expressions.Expression<Func<InvoiceHeader, string>>) (I => I.PaymentType)).FirstOrDefault<string>();
    }

    public static bool IsPayment(string RefNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        return melvinixDataContext.Payments.Where<Payment>((System.Linq.Expressions.Expression<Func<Payment, bool>>) (I => I.Receipt_Number == RefNumber)).FirstOrDefault<Payment>() != null;
    }

    /// <summary>
    /// Numbers are fixed here; code and data that depend on a given number must change if these do.
    /// </summary>
    public enum PaymentMethod
    {
      CASH = 1,
      CHEQUE = 2,
      CCARD = 3,
      GCARD = 4,
      BTR = 5,
      ACC = 6,
      LOYAL = 7,
    }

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

    public class GRVLineList
    {
      public DateTime TransDate { get; set; }

      public string ItemCode { get; set; }

      public double Qty { get; set; }

      public double Total { get; set; }

      public string Warehouse { get; set; }
    }

    public class CreditExchangeInvoiceInfo
    {
      public string InvoiceNumber { get; set; }

      public DateTime ClosedDate { get; set; }

      public string PaymentType { get; set; }

      public string SalesPerson { get; set; }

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

    public class BOFilter
    {
      public DateTime BODate { get; set; }

      public string BONumber { get; set; }

      public string CustomerNumber { get; set; }

      public string CustomerName { get; set; }

      public string PartNumber { get; set; }

      public string Description { get; set; }

      public double RequiredQty { get; set; }

      public string PONumber { get; set; }

      public double ReceivedQty { get; set; }

      public string GRVNumber { get; set; }

      public bool Invoiced { get; set; }

      public string InvoiceNumber { get; set; }

      public bool CustDelivered { get; set; }

      public bool Ordered { get; set; }

      public string SupplierID { get; set; }

      public bool OrderPlaced { get; set; }

      public DateTime OrderPlacedDate { get; set; }

      public bool NotAvailable { get; set; }

      public bool GRVed { get; set; }

      public DateTime ExpectedDate { get; set; }

      public DateTime GRVDate { get; set; }

      public DateTime DeliverDate { get; set; }

      public double OutstandingQty { get; set; }

      public string InventoryGroup { get; set; }

      public string InventoryType { get; set; }

      public string InventoryCategory { get; set; }

      public string OrderUser { get; set; }

      public DateTime RequiredDate { get; set; }

      public double InvoiceQty { get; set; }
    }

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

    public class SalesByCustomerNumbers
    {
      public string CustomerNumber { get; set; }
    }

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

    public class LookupInvoiceList
    {
      public string InvoiceNumber { get; set; }

      public DateTime ClosedDate { get; set; }

      public double InvoiceAmount { get; set; }

      public double Balance { get; set; }

      public double AmountPaid { get; set; }

      public double DiscountAmount { get; set; }
    }
  }
}
