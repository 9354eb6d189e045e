/*
 * Posts sales-side documents: closed invoices, consignment usage invoices and credit notes, plus
 * the reversal of invoices cancelled after they were posted. Each Build re-reads the header and
 * lines and puts the inclusive total on the debtors control, tagged with the customer. It then
 * adds a VAT leg or takes a zero-rated tax type, splits the exclusive total across sales accounts
 * weighted by line values, and moves the cost of stock items between inventory and cost of sales.
 * Credit notes mirror invoices with every sign reversed. Header totals and line-based costs come
 * from separate sources, so these batches let BuildInto settle small differences through the
 * rounding account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia.Accounting
{
    public static partial class AccPostingRules
    {
        // ------------------ 1. Sales invoices (InvoiceHeader) -----------------
        internal sealed class InvoiceRule : RuleBase
        {
            public override string DocType { get { return DocTypes.Invoice; } }
            public override string Name { get { return "Invoices"; } }

            protected override string UnpostedSql
            {
                get
                {
                    return @"SELECT h.InvoiceNumber FROM dbo.InvoiceHeader h
                             WHERE h.TransactionClosed = 1 AND ISNULL(h.Cancelled, 0) = 0 AND ISNULL(h.Inclusive, 0) <> 0
                               AND COALESCE(h.ClosedDate, h.InvoiceDate) >= @From AND COALESCE(h.ClosedDate, h.InvoiceDate) < DATEADD(day, 1, @To)
                               AND " + NotPosted("h.InvoiceNumber") + @"
                             ORDER BY COALESCE(h.ClosedDate, h.InvoiceDate), h.InvID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> h = Single(conn, @"SELECT InvoiceNumber, CustomerNumber, CustomerName, COALESCE(ClosedDate, InvoiceDate) AS TxDate, Exclusive, VAT, Inclusive,
                                         Warehouse, TransactionClosed, Cancelled FROM dbo.InvoiceHeader WHERE InvoiceNumber = @Key;", new { Key = key }, this, key);
                // The invoice may have been reopened or cancelled since the key was found, so the
                // state is tested again before anything posts.
                if (!Flag(h, "TransactionClosed") || Flag(h, "Cancelled"))
                    throw new AccPostingException("Invoice " + key + " is not closed, or is cancelled.");
                var customer = Text(h, "CustomerNumber");
                // The debtors leg is sub-coded by customer number, so that customer must exist in
                // the context.
                if (!c.IsCustomer(customer))
                    throw new AccPostingException("Invoice " + key + ": customer '" + customer + "' does not exist.");

                var date = Date(h, "TxDate");
                // Header totals, not line sums, drive the debtors, VAT and sales legs; the lines
                // only weight the sales split.
                decimal incl = Money(h, "Inclusive"), excl = Money(h, "Exclusive"), vat = Money(h, "VAT");
                var lines = Rows(conn, @"SELECT PartNumber, Quantity, [Discounted Total] AS DiscountedTotal, CostPrice, LastReceivedCost, Warehouse, ISNULL(IsConsignment, 0) AS IsConsignment
                                         FROM dbo.InvoiceLine WHERE InvoiceNumber = @Key ORDER BY ILineID;", new { Key = key });

                var b = new AccBatchBuilder();
                // Debits the debtors control with the full inclusive amount, tagged with block
                // type C and the customer number.
                b.Add(c.Debtors, incl, "Invoice " + key, blockType: "C", blockCode: customer);
                // VAT and sales are credits, hence -vat and -excl. A sale made up only of loyalty
                // redemptions skips AddVat, so its sales legs carry no tax code at all.
                int? salesTaxTypeId = OutsideVat(vat, lines) ? null : AddVat(b, c, date, -vat, excl);

                // Each line weights its sales account by its discounted total, with the account
                // chosen by part number and by the line's warehouse or, failing that, the
                // header's. If every weight is zero, the whole exclusive total goes to the
                // configured default sales account.
                AddSplit(b, -excl, lines.Select(l =>
                        new KeyValuePair<string, decimal>(c.SalesAccount(Text(l, "PartNumber"),
                                                                          Text(l, "Warehouse") ?? Text(h, "Warehouse")),
                                                          (decimal)Num(l, "DiscountedTotal"))).ToList(),
                         c.Account(c.Config.DefaultSales, "default sales"), "Sales", salesTaxTypeId);

                // Stock items only: the sale's cost must be removed from inventory; non-stock lines
                // (delivery, services, gift cards) never were in it.
                foreach (Dictionary<string, object> l in lines)
                {
                    string item = Text(l, "PartNumber");
                    // Consignment lines and non-stock items move no inventory in this batch.
                    if (Flag(l, "IsConsignment") || !c.IsStockItem(item)) continue;
                    string warehouse = Text(l, "Warehouse") ?? Text(h, "Warehouse");
                    // Quantity times the unit cost that UnitCost picks from the line's cost price
                    // and last received cost. For example, 3 units at 12.50 give 37.50, which is
                    // debited to cost of sales and credited to inventory, so each pair nets to
                    // zero.
                    decimal cost = (decimal)Num(l, "Quantity") * c.UnitCost(item, Num(l, "CostPrice"), Num(l, "LastReceivedCost"));
                    b.Add(c.CostOfSalesAccount(item, warehouse), cost, "Cost of sales");
                    b.Add(c.InventoryAccount(item, warehouse), -cost, "Stock sold");
                }

                var request = NewBatch("INV", date, key, key, "Invoice " + key + " " + Text(h, "CustomerName"));
                // Sales and VAT come from header totals while costs come from lines, so
                // differences up to DocumentRounding are settled through the rounding account.
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }
        }

        // ------------------ 1b. Invoice cancellations -------------------------
        // A cancelled invoice that was posted is reversed.
        internal sealed class InvoiceCancelRule : RuleBase
        {
            public override string DocType { get { return DocTypes.InvoiceCancel; } }
            public override string Name { get { return "Invoice cancellations"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // Finds invoices posted under InvoiceHeader whose header is now cancelled and
                    // that have no InvoiceHeader.Cancel record yet. There is no date filter, so
                    // every such invoice is found whatever range is asked for, oldest posting
                    // first.
                    return @"SELECT p.DocKey FROM dbo.AccPostedDocument p JOIN dbo.InvoiceHeader h ON h.InvoiceNumber = p.DocKey COLLATE DATABASE_DEFAULT
                             WHERE p.DocType = N'InvoiceHeader' AND h.Cancelled = 1 AND " + NotPosted("p.DocKey") + " ORDER BY p.PostedOn;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                // Reverses the batch recorded for the invoice key rather than rebuilding it from
                // the invoice, passing today as the date and recording it under this rule's
                // DocType.
                return AccEngine.BuildDocumentReversal(conn, DocTypes.Invoice, key, DocType, DateTime.Today,
                                                       "invoice " + key + " cancelled");
            }
        }

        // ------------------ 1c. Consignment usage invoices -------------------
        // A consignment usage invoice posts its sale and, from its own lines, the cost of the
        // consignment stock used.
        internal sealed class ConsignmentUsageRule : RuleBase
        {
            public override string DocType { get { return DocTypes.ConsignmentUsage; } }
            public override string Name { get { return "Consignment usage invoices"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // The same selection as for invoices, applied to dbo.InvoiceHeaderCons and its
                    // own numbering.
                    return @"SELECT h.ConsInvoiceNumber FROM dbo.InvoiceHeaderCons h
                             WHERE h.TransactionClosed = 1 AND ISNULL(h.Cancelled, 0) = 0 AND ISNULL(h.Inclusive, 0) <> 0
                               AND COALESCE(h.ClosedDate, h.InvoiceDate) >= @From AND COALESCE(h.ClosedDate, h.InvoiceDate) < DATEADD(day, 1, @To)
                               AND " + NotPosted("h.ConsInvoiceNumber") + @"
                             ORDER BY COALESCE(h.ClosedDate, h.InvoiceDate), h.InvID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> h = Single(conn, @"SELECT ConsInvoiceNumber, CustomerNumber, CustomerName, COALESCE(ClosedDate, InvoiceDate) AS TxDate, Exclusive, VAT, Inclusive,
                                         TransactionClosed, Cancelled FROM dbo.InvoiceHeaderCons WHERE ConsInvoiceNumber = @Key;", new { Key = key }, this, key);
                if (!Flag(h, "TransactionClosed") || Flag(h, "Cancelled"))
                    throw new AccPostingException("Consignment invoice " + key + " is not closed, or is cancelled.");
                var customer = Text(h, "CustomerNumber");
                if (!c.IsCustomer(customer))
                    throw new AccPostingException("Consignment invoice " + key + ": customer '" + customer + "' does not exist.");

                var date = Date(h, "TxDate");
                decimal incl = Money(h, "Inclusive"), excl = Money(h, "Exclusive"), vat = Money(h, "VAT");
                // Lines weight by Total and take their warehouse from the line only; this header
                // has no warehouse selected.
                var lines = Rows(conn, @"SELECT PartNumber, Quantity, Total, LastReceivedCost, Warehouse FROM dbo.InvoiceLineCons WHERE ConsInvoiceNumber = @Key ORDER BY LineID;", new { Key = key });

                var b = new AccBatchBuilder();
                b.Add(c.Debtors, incl, "Consignment invoice " + key, blockType: "C", blockCode: customer);
                // There is no loyalty check here, so a document with value but no VAT is always
                // coded zero-rated.
                int? salesTaxTypeId = AddVat(b, c, date, -vat, excl);

                AddSplit(b, -excl, lines.Select(l =>
                        new KeyValuePair<string, decimal>(c.SalesAccount(Text(l, "PartNumber"), Text(l, "Warehouse")),
                                                          (decimal)Num(l, "Total"))).ToList(),
                         c.Account(c.Config.DefaultSales, "default sales"), "Sales", salesTaxTypeId);

                foreach (Dictionary<string, object> l in lines)
                {
                    string item = Text(l, "PartNumber");
                    if (!c.IsStockItem(item)) continue;
                    string warehouse = Text(l, "Warehouse");
                    // Passes 0 for the cost price, leaving the last received cost as the only cost
                    // the line supplies.
                    decimal cost = (decimal)Num(l, "Quantity") * c.UnitCost(item, 0d, Num(l, "LastReceivedCost"));
                    b.Add(c.CostOfSalesAccount(item, warehouse), cost, "Cost of sales");
                    b.Add(c.InventoryAccount(item, warehouse), -cost, "Consignment stock used");
                }

                var request = NewBatch("INV", date, key, key, "Consignment invoice " + key + " " + Text(h, "CustomerName"));
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }
        }

        // ------------------ 4. Credit notes (CreditNoteHeader) ----------------
        internal sealed class CreditNoteRule : RuleBase
        {
            public override string DocType { get { return DocTypes.CreditNote; } }
            public override string Name { get { return "Credit notes"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // No closed or cancelled flag applies: any credit note with a non-zero total,
                    // dated on CreditNoteDate inside the range, qualifies.
                    return @"SELECT h.CreditNoteNumber FROM dbo.CreditNoteHeader h
                             WHERE ISNULL(h.Inclusive, 0) <> 0 AND h.CreditNoteDate >= @From AND h.CreditNoteDate < DATEADD(day, 1, @To)
                               AND " + NotPosted("h.CreditNoteNumber") + " ORDER BY h.CreditNoteDate, h.ID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> h = Single(conn, @"SELECT CreditNoteNumber, InvoiceNumber, CustomerNumber, CustomerName, CreditNoteDate, Exclusive, VAT, Inclusive, Warehouse
                                       FROM dbo.CreditNoteHeader WHERE CreditNoteNumber = @Key;", new { Key = key }, this, key);
                var customer = Text(h, "CustomerNumber");
                if (!c.IsCustomer(customer))
                    throw new AccPostingException("Credit note " + key + ": customer '" + customer + "' does not exist.");

                var date = Date(h, "CreditNoteDate");
                decimal incl = Money(h, "Inclusive"), excl = Money(h, "Exclusive"), vat = Money(h, "VAT");
                // InvoiceCost is the first positive cost price of the same part on the original
                // invoice, so returned stock goes back at the cost it left at. A credit note with
                // no invoice number binds an empty string rather than NULL.
                var lines = Rows(conn, @"SELECT l.PartNumber, l.Quantity, l.Total, l.Warehouse,
                                           (SELECT TOP 1 il.CostPrice FROM dbo.InvoiceLine il WHERE il.InvoiceNumber = @Invoice AND il.PartNumber = l.PartNumber AND il.CostPrice > 0) AS InvoiceCost
                                         FROM dbo.CreditNoteLine l WHERE l.CreditNoteNumber = @Key ORDER BY l.CNLineID;",
                                 new { Key = key, Invoice = Text(h, "InvoiceNumber") ?? "" });

                var b = new AccBatchBuilder();
                // Every leg mirrors the invoice: debtors are credited, while VAT and sales
                // returned are debited with the signs of the header.
                b.Add(c.Debtors, -incl, "Credit note " + key, blockType: "C", blockCode: customer);
                int? salesTaxTypeId = OutsideVat(vat, lines) ? null : AddVat(b, c, date, vat, excl);

                AddSplit(b, excl, lines.Select(l =>
                        new KeyValuePair<string, decimal>(c.SalesAccount(Text(l, "PartNumber"),
                                                                          Text(l, "Warehouse") ?? Text(h, "Warehouse")),
                                                          (decimal)Num(l, "Total"))).ToList(),
                         c.Account(c.Config.DefaultSales, "default sales"), "Sales returned", salesTaxTypeId);

                foreach (Dictionary<string, object> l in lines)
                {
                    string item = Text(l, "PartNumber");
                    // Lines with zero or negative quantity skip the cost reversal, though their
                    // value still counts in the sales split.
                    if (!c.IsStockItem(item) || Num(l, "Quantity") <= 0) continue;
                    string warehouse = Text(l, "Warehouse") ?? Text(h, "Warehouse");
                    // A null InvoiceCost reads as 0, and no last received cost is passed, so the
                    // invoice's cost is the only cost this line supplies.
                    decimal cost = (decimal)Num(l, "Quantity") * c.UnitCost(item, Num(l, "InvoiceCost"), 0);
                    b.Add(c.InventoryAccount(item, warehouse), cost, "Stock returned");
                    b.Add(c.CostOfSalesAccount(item, warehouse), -cost, "Cost of sales returned");
                }

                var request = NewBatch("CRN", date, key, key, "Credit note " + key + " " + Text(h, "CustomerName"));
                // Differences between header totals and line costs up to DocumentRounding go to
                // the rounding account.
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }
        }
    }
}
