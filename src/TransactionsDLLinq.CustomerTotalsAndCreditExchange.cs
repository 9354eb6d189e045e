/*
 * Sums customer document totals, reads and updates credit exchange headers, and builds, prices and
 * removes the two line sets of a credit exchange: credit lines for returned goods and invoice
 * lines for new goods. It also updates invoice payment flags. Most methods open a
 * MelvinixDataContext in a using block and finish their work before it is disposed. A credit
 * exchange usually goes through ProcessNewCreditExchangeCreditLines (lines inserted at Quantity
 * 0), then per-line updates, then DeleteCreditExchangeCreditLinesNULL, and then
 * CalculateCreditExchangeALL. That last method combines CalculateCreditExchangeCreditLines and
 * CalculateCreditExchangeInvoiceLines into the figures that
 * UpdateCreditExchangeExchangeHeaderValues can store.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
  public static partial class TransactionsDLLinq
  {



    /// <summary>
    /// Adds up Inclusive over this customer's invoice headers whose TransactionClosed and Cancelled
    /// both equal the given flags. For example, false and false counts only open, uncancelled
    /// invoices. Each Inclusive is cast to double before summing.
    /// </summary>
    public static double GetCustInvoiceTotal(string CustNumber, bool TransClosed, bool Cancelled)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        // Sum over no rows throws, so the count check first returns 0.0 for a customer with no
        // matching invoices. This makes two trips to the database.
        if (melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>(InvH => InvH.CustomerNumber == CustNumber && InvH.TransactionClosed == TransClosed && InvH.Cancelled == Cancelled).Select<InvoiceHeader, string>(InvH => InvH.InvoiceNumber).ToList<string>().Count > 0)
          total = melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>(InvH => InvH.CustomerNumber == CustNumber && InvH.TransactionClosed == TransClosed && InvH.Cancelled == Cancelled).Select<InvoiceHeader, double>(InvH => (double) InvH.Inclusive).Sum();
        return total;
      }
    }

    /// <summary>
    /// Same as GetCustInvoiceTotal but with no flag filter, so closed and cancelled invoices are
    /// counted too. It uses the same count-then-sum pattern and returns 0.0 when the customer has
    /// no invoices.
    /// </summary>
    public static double GetCustInvoiceTotalALL(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>(InvH => InvH.CustomerNumber == CustNumber).Select<InvoiceHeader, string>(InvH => InvH.InvoiceNumber).ToList<string>().Count > 0)
          total = melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>(InvH => InvH.CustomerNumber == CustNumber).Select<InvoiceHeader, double>(InvH => (double) InvH.Inclusive).Sum();
        return total;
      }
    }

    /// <summary>
    /// Adds up Inclusive over every credit note header for the customer. The CreditNoteNumber count
    /// guards the Sum the same way as for invoices, so a customer with no credit notes gives 0.0.
    /// </summary>
    public static double GetCustCreditTotal(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.CreditNoteHeaders.Where<CreditNoteHeader>(CredH => CredH.CustomerNumber == CustNumber).Select<CreditNoteHeader, string>(CredH => CredH.CreditNoteNumber).ToList<string>().Count > 0)
          total = melvinixDataContext.CreditNoteHeaders.Where<CreditNoteHeader>(CredH => CredH.CustomerNumber == CustNumber).Select<CreditNoteHeader, double>(CredH => (double) CredH.Inclusive).Sum();
        return total;
      }
    }

    /// <summary>
    /// Adds up Inclusive over every quote header for the customer, whatever its state, and returns
    /// 0.0 when there are none.
    /// </summary>
    public static double GetCustQuoteTotal(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.QuoteHeaders.Where<QuoteHeader>(QuoteH => QuoteH.CustomerNumber == CustNumber).Select<QuoteHeader, string>(QuoteH => QuoteH.QuoteNumber).ToList<string>().Count > 0)
          total = melvinixDataContext.QuoteHeaders.Where<QuoteHeader>(QuoteH => QuoteH.CustomerNumber == CustNumber).Select<QuoteHeader, double>(QuoteH => (double) QuoteH.Inclusive).Sum();
        return total;
      }
    }

    /// <summary>
    /// Adds up Inclusive over the customer's back order rows, counting by BONumber first, and
    /// returns 0.0 when there are none.
    /// </summary>
    public static double GetCustBackOrderTotal(string CustNumber)
    {
      using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
      {
        double total = 0.0;
        if (melvinixDataContext.InventoryBackOrders.Where<InventoryBackOrder>(BackOrderH => BackOrderH.CustomerNumber == CustNumber).Select<InventoryBackOrder, string>(BackOrderH => BackOrderH.BONumber).ToList<string>().Count > 0)
          total = melvinixDataContext.InventoryBackOrders.Where<InventoryBackOrder>(BackOrderH => BackOrderH.CustomerNumber == CustNumber).Select<InventoryBackOrder, double>(BackOrderH => (double) BackOrderH.Inclusive).Sum();
        return total;
      }
    }



    /// <summary>
    /// Returns the OrderNumber column of the invoice with this number, or null when no invoice
    /// matches, since FirstOrDefault on strings gives null.
    /// </summary>
    public static string GetCredExchNumberFromInvoice(string InvoiceNumber)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.InvoiceHeaders.Where<InvoiceHeader>(CustInfo => CustInfo.InvoiceNumber == InvoiceNumber).Select<InvoiceHeader, string>(CustInfo => CustInfo.OrderNumber).FirstOrDefault<string>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }


    /// <summary>
    /// Returns the first header with this exchange number, or null when none exists.
    /// </summary>
    public static CreditExchangeHeader GetCredExchHeader(string CreditExchangeNumber)
    {
      try
      {
        // The data context is not disposed here, so the returned entity stays attached to it and
        // can still load related data.
        return new MelvinixDataContext().CreditExchangeHeaders.Where<CreditExchangeHeader>(CredExchH => CredExchH.CreditExchangeNumber == CreditExchangeNumber).FirstOrDefault<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Compares the nullable CreditExchangeDate in SQL, so headers with no date never match any
    /// range.
    /// </summary>
    public static List<CreditExchangeHeader> GetCredExchHeader(DateTime DateFrom, DateTime DateTo)
    {
      try
      {
        // Both ends of the date range are included. A DateTo with no time part leaves out records
        // later on that day.
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>(CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Same date range as the two-argument overload, and Salesman must also equal Salesperson
    /// exactly.
    /// </summary>
    public static List<CreditExchangeHeader> GetCredExchHeader(DateTime DateFrom, DateTime DateTo, string Salesperson)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>(CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo && CredExchH.Salesman == Salesperson).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// UserName comes before Salesperson in the argument list, and a header must match both as well
    /// as the date range.
    /// </summary>
    public static List<CreditExchangeHeader> GetCredExchHeader(DateTime DateFrom, DateTime DateTo, string UserName, string Salesperson)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>(CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo && CredExchH.Salesman == Salesperson && CredExchH.UserName == UserName).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Date range plus an exact UserName match, with no salesperson filter.
    /// </summary>
    public static List<CreditExchangeHeader> GetCredExchHeaderUserName(DateTime DateFrom, DateTime DateTo, string UserName)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>(CredExchH => CredExchH.CreditExchangeDate >= (DateTime?) DateFrom && CredExchH.CreditExchangeDate <= (DateTime?) DateTo && CredExchH.UserName == UserName).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Every header for this salesperson, whatever its date.
    /// </summary>
    public static List<CreditExchangeHeader> GetCredExchHeaderSalesPerson(string Salesperson)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
          return melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>(CredExchH => CredExchH.Salesman == Salesperson).ToList<CreditExchangeHeader>();
      }
      catch (Exception ex)
      {
        throw;
      }
    }


    /// <summary>
    /// Stores the nine values exactly as passed, with no recalculation. Nothing here checks that
    /// InclusiveCred equals ExclusiveCred plus VATCred, or that TotalExchange agrees with the two
    /// sides. The figures from CalculateCreditExchangeALL must be passed in by the caller.
    /// </summary>
    public static void UpdateCreditExchangeExchangeHeaderValues(string CreditExchangeNumber, double ExclusiveCred, double VATCred, double InclusiveCred, double ExclusiveInv, double VATInv, double InclusiveInv, double TotalExchange, string Notes, string PaymentMthd)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Throws when no header has this number, since the result is used without a null check.
          CreditExchangeHeader exchangeHeader = melvinixDataContext.CreditExchangeHeaders.Where<CreditExchangeHeader>(CredExchH => CredExchH.CreditExchangeNumber == CreditExchangeNumber).FirstOrDefault<CreditExchangeHeader>();
          exchangeHeader.ExclusiveCred = ExclusiveCred;
          exchangeHeader.VATCred = VATCred;
          exchangeHeader.InclusiveCred = InclusiveCred;
          exchangeHeader.ExclusiveInv = ExclusiveInv;
          exchangeHeader.VATInv = VATInv;
          exchangeHeader.InclusiveInv = InclusiveInv;
          exchangeHeader.TotalExchange = TotalExchange;
          exchangeHeader.Notes = Notes;
          exchangeHeader.PaymentMethod = PaymentMthd;
          // One SubmitChanges writes all nine fields together.
          melvinixDataContext.SubmitChanges();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// ExecuteCommand sends the {0} value as a SQL parameter. If no header has this number, no row
    /// changes and no error is raised.
    /// </summary>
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

    /// <summary>
    /// Sets the Invoiced flag and records which invoice the exchange produced. InvoiceNumber fills
    /// {0} and CreditExchangeNumber fills {1}, so the argument order must match the placeholders.
    /// </summary>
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

    /// <summary>
    /// Writes the same PaymentMethod column that UpdateCreditExchangeExchangeHeaderValues sets from
    /// a plain string, so whichever runs last decides the stored value.
    /// </summary>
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

    /// <summary>
    /// Adds to the invoice line's running credited quantity rather than replacing it, so each
    /// credit is recorded against the original invoice.
    /// </summary>
    public static void UpdateInvoiceLineCreditQty(string ItemCode, string InvoiceNumber, int CredQty)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Adds to the first invoice line with this part number. If the invoice has the same part
          // on several lines, the others are not touched; if none match, this throws.
          InvoiceLine invoiceLine = melvinixDataContext.InvoiceLines.Where<InvoiceLine>(Inv => Inv.PartNumber == ItemCode && Inv.InvoiceNumber == InvoiceNumber).FirstOrDefault<InvoiceLine>();
          // The value is added, not assigned. For example, CreditQty 2 with CredQty 3 becomes 5,
          // and a negative CredQty lowers it.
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
        // Inserting before reading back makes the returned list include the lines just added.
        // Swapping these two calls would return the list without them.
        TransactionsDLLinq.InsertCreditExchangeCreditLines(Lines, CreditExchangeNumber);
        return TransactionsDLLinq.GetCreditExchangeCreditLines(CreditExchangeNumber);
      }
      catch (Exception ex)
      {
        throw;
      }
    }


    /// <summary>
    /// Copies part number, description, invoiced quantity, unit price, already-credited quantity,
    /// warehouse, serial number and TAX from each invoice line. An empty list inserts nothing and
    /// never calls SubmitChanges.
    /// </summary>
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


    /// <summary>
    /// Removes every credit line of the exchange, whatever its quantity, unlike
    /// DeleteCreditExchangeCreditLinesNULL, which keeps lines with a quantity set.
    /// </summary>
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

    /// <summary>
    /// The SQL test Quantity = 0 does not match rows whose Quantity is NULL, so those rows stay.
    /// </summary>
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


    /// <summary>
    /// IsWholeSale decides whether Total is taken as excluding or including tax. Wholesale with TAX
    /// 15 and Total 100 gives ExclVAT 100, VAT 15, InclVAT 115. Retail with Total 115 treats it as
    /// tax-inclusive and gives ExclVAT 115/1.15 = 100, VAT 15, InclVAT 115. Qty is the sum of
    /// Quantity.
    /// </summary>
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
          return melvinixDataContext.CreditExchangeCreditLines.Where<CreditExchangeCreditLine>(ExchangeCreditLines => ExchangeCreditLines.CreditExchangeNumber == CreditExchangeNumber).GroupBy(ExchangeCreditLines => new
          {
            CreditExchangeNumber = ExchangeCreditLines.CreditExchangeNumber,
            TAX = ExchangeCreditLines.TAX
          }).Select(ExchangeCreditLinesGRP => new TransactionsDLLinq.ExclVATInl()
          {
            ExclVAT = IsWholeSale ? Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total)) : Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total / (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))),
            VAT = IsWholeSale ? Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total * (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))) - Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total)) : Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total)) - Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total / (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))),
            InclVAT = IsWholeSale ? Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total * (Convert.ToDouble(ExchangeCreditLinesGRP.Key.TAX) / 100.0 + 1.0))) : Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Total)),
            Qty = Convert.ToDouble(ExchangeCreditLinesGRP.Sum(x => x.Quantity))
          }).FirstOrDefault<TransactionsDLLinq.ExclVATInl>();
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }


    /// <summary>
    /// Overwrites all four amounts of one invoice line by ILineID.
    /// CalculateCreditExchangeInvoiceLines sums DiscountedTotal, not Total, so a new
    /// DiscountedTotal must be passed here for the exchange totals to follow.
    /// </summary>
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

    /// <summary>
    /// Changes only Quantity. Total and DiscountedTotal keep their old values, so the priced totals
    /// of the exchange stay the same and only its Qty sum moves.
    /// </summary>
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


    /// <summary>
    /// Changes only the discount pair. Quantity and Total keep their old values.
    /// </summary>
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

    /// <summary>
    /// Removes every new-goods line of the exchange. Its credit lines are left in place.
    /// </summary>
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

    /// <summary>
    /// Removes the single invoice line with this ILineID, whatever exchange it belongs to.
    /// </summary>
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




    /// <summary>
    /// Prices on DiscountedTotal. With a VAT percentage of 15, retail DiscountedTotal 230 gives
    /// ExclVAT 200, VAT 30, InclVAT 230. Wholesale 230 gives ExclVAT 230, VAT 34.5, InclVAT 264.5.
    /// </summary>
    public static TransactionsDLLinq.ExclVATInl CalculateCreditExchangeInvoiceLines(
      string CreditExchangeNumber,
      bool IsWholeSale)
    {
      try
      {
        using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
        {
          // Read once before the query, so every line in this call uses the same rate.
          decimal VAT = FinancialDLLinq.GetVatPercentage();
          // Uses the one VAT percentage from FinancialDLLinq for every line, not each line's TAX.
          // Grouping by exchange number alone gives at most one group, so this returns null when
          // the exchange has no invoice lines.
          return melvinixDataContext.CreditExchangeInvoiceLines.Where<CreditExchangeInvoiceLine>(ExchangeInvLines => ExchangeInvLines.CreditExchangeNumber == CreditExchangeNumber).GroupBy(ExchangeInvLines => new
          {
            CreditExchangeNumber = ExchangeInvLines.CreditExchangeNumber
          }).Select(ExchangeInvoiceLinesGRP => new TransactionsDLLinq.ExclVATInl()
          {
            ExclVAT = IsWholeSale ? Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)) : Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal / (Convert.ToDouble(VAT) / 100.0 + 1.0))),
            VAT = IsWholeSale ? Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal * (Convert.ToDouble(VAT) / 100.0 + 1.0))) - Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)) : Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)) - Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal / (Convert.ToDouble(VAT) / 100.0 + 1.0))),
            InclVAT = IsWholeSale ? Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal * (Convert.ToDouble(VAT) / 100.0 + 1.0))) : Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.DiscountedTotal)),
            Qty = Convert.ToDouble(ExchangeInvoiceLinesGRP.Sum(x => x.Quantity))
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
          // Both sides use the same IsWholeSale flag, so returned and new goods are priced on the
          // same tax basis.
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










    /// <summary>
    /// DepositPaid is set to 1 on every call. For example, AmountPaid 50, Deposit 0 and Amount 20
    /// give AmountPaid 70 and Deposit 20.
    /// </summary>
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

    /// <summary>
    /// Sets only the Paid flag. AmountPaid, Balance and CustPaidInFull are left unchanged, unlike
    /// in UpdateCashInvoicePaid.
    /// </summary>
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

    /// <summary>
    /// Balance is set to 0 whatever Amount is. For example, Balance 100 and Amount 40 leave Balance
    /// 0, with AmountPaid raised by 40.
    /// </summary>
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





















  }
}
