/*
 * Posts purchasing documents against the creditors control, tagged with the supplier: goods
 * received, goods returned, supplier invoices, debit notes and supplier payments. Received and
 * returned goods split their exclusive value across inventory or cost accounts by line totals.
 * Supplier invoices and debit notes share one base class that differs only in table and column
 * names, labels and a sign, and they split across each line's expense account. Returns, invoices
 * and debit notes may post on a later date than their own when that date falls before the cut-over
 * or in a closed period. Payments are a plain two-leg batch against the bank account that the
 * journal type selects.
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
        // ------------------ 8. GRVs: STOCK received (GRVHeader) ---------------
        internal sealed class GrvRule : RuleBase
        {
            public override string DocType { get { return DocTypes.Grv; } }
            public override string Name { get { return "GRVs"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // Leaves out pre-GRV, consignment and zero-value rows, and dates each document
                    // on DeliveryDate.
                    return @"SELECT h.GRVNumber FROM dbo.GRVHeader h
                             WHERE ISNULL(h.PreGrv, 0) = 0 AND ISNULL(h.IsConsignment, 0) = 0 AND ISNULL(h.Inclusive, 0) <> 0
                               AND h.DeliveryDate >= @From AND h.DeliveryDate < DATEADD(day, 1, @To)
                               AND " + NotPosted("h.GRVNumber") + " ORDER BY h.DeliveryDate, h.GRVID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> h = Single(conn, @"SELECT GRVNumber, SupplierNumber, SupplierName, DeliveryDate, Exclusive, VAT, Inclusive, WarehouseShortName, InvoiceNo,
                                         ISNULL(IsConsignment, 0) AS IsConsignment FROM dbo.GRVHeader WHERE GRVNumber = @Key;", new { Key = key }, this, key);
                // Tested again at build time, because the flag may change after the key was found.
                if (Flag(h, "IsConsignment"))
                    throw new AccPostingException("GRV " + key + " is consignment stock: nothing is owed until the consignment is invoiced.");
                string supplier = RequireSupplier(h, key);
                var date = Date(h, "DeliveryDate");
                decimal incl = Money(h, "Inclusive"), excl = Money(h, "Exclusive"), vat = Money(h, "VAT");

                var b = new AccBatchBuilder();
                // Creditors are credited with the inclusive amount, while VAT and received stock
                // are debited with the signs of the header.
                b.Add(c.Creditors, -incl, "GRV " + key, blockType: "S", blockCode: supplier);
                int? taxTypeId = AddVat(b, c, date, vat, excl);

                // Each line names its own debit account through GrvLineAccount and weights it by
                // discounted total; lines with no value drop out in AddSplit.
                var weights = Rows(conn, @"SELECT PartNumber, InventoryType, DiscountedTotal, Warehouse FROM dbo.GRVLine WHERE GRVNumber = @Key ORDER BY GLineID;", new { Key = key })
                              .Select(l => new KeyValuePair<string, decimal>(
                                  GrvLineAccount(c, l, Text(h, "WarehouseShortName")),
                                  (decimal)Num(l, "DiscountedTotal"))).ToList();
                // If every weight is zero, the whole exclusive value goes to inventory control.
                AddSplit(b, excl, weights, c.Account(c.Config.InventoryControl, "inventory control"), "Stock received", taxTypeId);

                var request = NewBatch("GRV", date, key, key, "GRV " + key + " " + Text(h, "SupplierName") + " inv " + Text(h, "InvoiceNo"));
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }

            /// <summary>
            /// Picks a received line's debit account. Transport and discount lines come first,
            /// matched on InventoryType or part number in any case, so a part number of "transport"
            /// goes to transport on purchases. Known non-stock items go next, and everything else
            /// goes to inventory.
            /// </summary>
            private static string GrvLineAccount(AccPostingContext c, Dictionary<string, object> line, string headerWarehouse)
            {
                string item = (Text(line, "PartNumber") ?? "").ToUpperInvariant();
                string kind = (Text(line, "InventoryType") ?? "").ToUpperInvariant();
                if (kind == "TRANSPORT" || item == "TRANSPORT") return c.Account(c.Config.TransportIn, "transport on purchases");
                if (kind == "DISCOUNT" || item == "DISCOUNT") return c.Account(c.Config.GrvDiscount, "GRV discount");
                // A known non-stock item is a cost, not stock: the service cost account, or
                // the default cost of sales. Everything else takes its inventory account.
                if (!c.IsStockItem(Text(line, "PartNumber")) && c.FindItem(Text(line, "PartNumber")) != null)
                {
                    if (!string.IsNullOrWhiteSpace(c.Config.ServiceCostAccount))
                        return c.Account(c.Config.ServiceCostAccount, "service cost");
                    return c.Account(c.Config.DefaultCOS, "default cost of sales");
                }
                // Stock items and part numbers unknown to FindItem both reach this point, so an
                // unknown part is booked to inventory for the line's warehouse, or the header's.
                return c.InventoryAccount(Text(line, "PartNumber"), Text(line, "Warehouse") ?? headerWarehouse);
            }
        }

        // ------------------ 9. CCVs: returns to supplier (CCVHeader) ----------
        // Dated on the CCV date, unless that falls before the cut-over or in a closed period
        // and the CCV was finalised later: then it posts on its finalisation date.
        internal sealed class CcvRule : RuleBase
        {
            /// <summary>
            /// Computes PostDate per document for both the query that finds keys and Build, so a
            /// batch is dated inside the range it was found in. A CCV dated in a closed period and
            /// processed later posts on its processed date; one dated in an open period after the
            /// cut-over keeps its own date. With no AccConfig row the cut-over test is never true.
            /// </summary>
            private const string DatedSource = @"dbo.CCVHeader h
                CROSS APPLY (SELECT CASE WHEN h.ProcessedDate > h.CCVDate
                                          AND (CAST(h.CCVDate AS date) < (SELECT TOP 1 CutoverDate FROM dbo.AccConfig)
                                               OR EXISTS (SELECT 1 FROM dbo.AccPeriod p JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
                                                          WHERE CAST(h.CCVDate AS date) BETWEEN p.StartDate AND p.EndDate
                                                            AND (p.Status = N'Closed' OR y.Status = N'Closed')))
                                         THEN h.ProcessedDate ELSE h.CCVDate END AS PostDate) d";

            public override string DocType { get { return DocTypes.Ccv; } }
            public override string Name { get { return "CCVs"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // The CCV must be closed and processed and not consignment; consignment and
                    // cancelled CCVs are posted by the supplier stock journal rule.
                    return @"SELECT h.CCVNumber FROM " + DatedSource + @"
                             WHERE h.TransactionClosed = 1 AND h.Processed = 1 AND ISNULL(h.IsConsignment, 0) = 0 AND ISNULL(h.Inclusive, 0) <> 0
                               AND d.PostDate >= @From AND d.PostDate < DATEADD(day, 1, @To)
                               AND " + NotPosted("h.CCVNumber") + " ORDER BY d.PostDate, h.ID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> h = Single(conn, @"SELECT h.CCVNumber, h.SupplierNumber, h.SupplierName, d.PostDate AS TxDate, h.Exclusive, h.VAT, h.Inclusive, h.TransactionClosed,
                                         ISNULL(h.Processed, 0) AS Processed, ISNULL(h.IsConsignment, 0) AS IsConsignment FROM " + DatedSource + @"
                                       WHERE h.CCVNumber = @Key;", new { Key = key }, this, key);
                // Each state is tested again, with its own message, because it may change after
                // the key was found.
                if (!Flag(h, "TransactionClosed")) throw new AccPostingException("CCV " + key + " is not closed.");
                if (!Flag(h, "Processed")) throw new AccPostingException("CCV " + key + " is not finalised yet; it posts once it is.");
                if (Flag(h, "IsConsignment")) throw new AccPostingException("CCV " + key + " returns consignment stock; its supplier journal posts it.");
                string supplier = RequireSupplier(h, key);
                var date = Date(h, "TxDate");
                decimal incl = Money(h, "Inclusive"), excl = Money(h, "Exclusive"), vat = Money(h, "VAT");

                var b = new AccBatchBuilder();
                // The mirror of a GRV: creditors are debited, while VAT and inventory are
                // credited.
                b.Add(c.Creditors, incl, "CCV " + key, blockType: "S", blockCode: supplier);
                int? taxTypeId = AddVat(b, c, date, -vat, excl);

                var lines = Rows(conn, @"SELECT PartNumber, Total, WareHouse FROM dbo.CCVLine WHERE CCVNumber = @Key ORDER BY CCVLineID;", new { Key = key });
                // Each line takes the inventory account for its part and warehouse, weighted by
                // line total.
                var weights = lines.Select(l => new KeyValuePair<string, decimal>(
                                    c.InventoryAccount(Text(l, "PartNumber"), Text(l, "WareHouse")),
                                    (decimal)Num(l, "Total"))).ToList();
                AddSplit(b, -excl, weights, c.Account(c.Config.InventoryControl, "inventory control"), "Stock returned to supplier", taxTypeId);

                var request = NewBatch("CCV", date, key, key, "CCV " + key + " " + Text(h, "SupplierName"));
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }
        }

        // ------------------ 10/11. Supplier invoices / debit notes ------------
        internal abstract class SupplierDocumentRule : RuleBase
        {
            /// <summary>
            /// Header, LinesTable, LinesKey, DateColumn and NumberColumn are pasted into the SQL as
            /// table and column names.
            /// </summary>
            protected abstract string Header { get; }
            protected abstract string LinesTable { get; }
            protected abstract string LinesKey { get; }
            protected abstract string DateColumn { get; }
            protected abstract string NumberColumn { get; }
            protected abstract string BatchType { get; }
            protected abstract string Label { get; }
            /// <summary>
            /// +1 for an invoice and -1 for a debit note; it flips every leg, so an invoice credits
            /// creditors and a debit note debits them.
            /// </summary>
            protected abstract int Sign { get; }

            // The supplier journal description written when this document is captured; that row's
            // date is the capture date.
            protected abstract string JournalType { get; }

            /// <summary>
            /// When journal rows tie on the amount test and on distance in days, the lowest
            /// JournalKey wins. For example, an invoice dated in a closed period whose matching
            /// journal row is dated later posts on the journal date. If no journal row matches,
            /// CaptureDate is NULL, the comparison fails and the document's own date is used.
            /// DocumentDate is carried along so Build can show both dates.
            /// </summary>
            private string DatedSource
            {
                get
                {
                    // The capture date is taken from the supplier's matching journal row, the same
                    // amount first and then the nearest date. It replaces the document's own date
                    // only when that falls before the cut-over or in a closed period.
                    return string.Format(@"dbo.{0} h
                        OUTER APPLY (SELECT TOP 1 j.JournalDate AS CaptureDate FROM dbo.SupplierJournal j
                                     WHERE j.Supplier = h.SupplierNumber AND j.RefInv = h.{1} AND j.JournalDesc = N'{2}'
                                     ORDER BY CASE WHEN ABS(ABS(j.Amount) - ABS(h.Inclusive)) < 0.01 THEN 0 ELSE 1 END,
                                              ABS(DATEDIFF(day, h.{3}, j.JournalDate)), j.JournalKey) cap
                        CROSS APPLY (SELECT CASE WHEN cap.CaptureDate > h.{3}
                                                  AND (CAST(h.{3} AS date) < (SELECT TOP 1 CutoverDate FROM dbo.AccConfig)
                                                       OR EXISTS (SELECT 1 FROM dbo.AccPeriod p JOIN dbo.AccFinYear y ON y.Id = p.FinYearId
                                                                  WHERE CAST(h.{3} AS date) BETWEEN p.StartDate AND p.EndDate
                                                                    AND (p.Status = N'Closed' OR y.Status = N'Closed')))
                                                 THEN cap.CaptureDate ELSE h.{3} END AS PostDate,
                                            h.{3} AS DocumentDate) d",
                        Header, NumberColumn, JournalType, DateColumn);
                }
            }

            protected override string UnpostedSql
            {
                get
                {
                    // Keys are header IDs cast to text, not document numbers; Build parses them
                    // back.
                    return @"SELECT CAST(h.ID AS nvarchar(20)) FROM " + DatedSource + @"
                             WHERE ISNULL(h.Inclusive, 0) <> 0 AND d.PostDate >= @From AND d.PostDate < DATEADD(day, 1, @To)
                               AND " + NotPosted("CAST(h.ID AS nvarchar(20))") + " ORDER BY d.PostDate, h.ID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                int recordId;
                // A key that isn't an integer can't name a header and is reported as missing.
                if (!int.TryParse(key, out recordId)) throw Missing(key);
                Dictionary<string, object> h = Single(conn, "SELECT h.ID, h." + NumberColumn + @" AS Number, h.SupplierNumber, h.SupplierName, d.PostDate AS TxDate, d.DocumentDate,"
                                + @"
                        h.Exclusive, h.VAT, h.Inclusive, h.DefaultExpenseAccount FROM " + DatedSource + @" WHERE h.ID = @Id;", new { Id = recordId }, this, key);
                string supplier = RequireSupplier(h, key);
                var date = Date(h, "TxDate");
                decimal incl = Money(h, "Inclusive"), excl = Money(h, "Exclusive"), vat = Money(h, "VAT");
                var number = Text(h, "Number");
                var fromHeader = Text(h, "DefaultExpenseAccount");

                // Lines are matched on LinesKey equal to the header ID, in ID order.
                var lines = Rows(conn, "SELECT Total, DefaultExpenseAccount FROM dbo." + LinesTable + " WHERE " + LinesKey + " = @Id ORDER BY ID;", new { Id = recordId });
                var weights = new List<KeyValuePair<string, decimal>>();
                foreach (Dictionary<string, object> l in lines)
                {
                    string account = Text(l, "DefaultExpenseAccount");
                    // A line with no account of its own takes the header's; with neither, the
                    // document is refused.
                    if (string.IsNullOrWhiteSpace(account)) account = fromHeader;
                    if (string.IsNullOrWhiteSpace(account)) throw new AccPostingException(Label + " " + number + ": a line has no expense account.");
                    weights.Add(new KeyValuePair<string, decimal>(account, (decimal)Num(l, "Total")));
                }
                // No lines: the whole value goes to the header account.
                if (weights.Count == 0 && string.IsNullOrWhiteSpace(fromHeader))
                    throw new AccPostingException(Label + " " + number + " has no lines and no expense account.");

                var b = new AccBatchBuilder();
                // For an invoice of 115.00 with 15.00 VAT, creditors get -115.00, VAT +15.00 and
                // expenses +100.00. A debit note with the same totals posts each of these with the
                // opposite sign.
                b.Add(c.Creditors, -Sign * incl, Label + " " + number, blockType: "S", blockCode: supplier);
                int? taxTypeId = AddVat(b, c, date, Sign * vat, excl);
                // The header account is the fallback when no line has a non-zero total.
                AddSplit(b, Sign * excl, weights, fromHeader, Label, taxTypeId);
                DateTime documentDate = Date(h, "DocumentDate");
                // The description states both dates whenever the capture date replaced the
                // document date.
                var request = NewBatch(BatchType, date, key, number,
                        Label + " " + number + " " + Text(h, "SupplierName")
                              + (documentDate.Date != date.Date ? " (dated " + documentDate.ToString("yyyy-MM-dd") + ", captured " + date.ToString("yyyy-MM-dd") + ")" : ""));
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }
        }

        internal sealed class SupplierInvoiceRule : SupplierDocumentRule
        {
            public override string DocType { get { return DocTypes.SupplierInvoice; } }
            public override string Name { get { return "Supplier invoices"; } }
            protected override string Header { get { return "SupplierInvoiceHeader"; } }
            protected override string LinesTable { get { return "SupplierInvoiceLines"; } }
            protected override string LinesKey { get { return "InvoiceID"; } }
            protected override string DateColumn { get { return "InvoiceDate"; } }
            protected override string NumberColumn { get { return "SupplierInvoiceNumber"; } }
            protected override string BatchType { get { return "SINV"; } }
            protected override string Label { get { return "Supplier invoice"; } }
            protected override int Sign { get { return 1; } }
            protected override string JournalType { get { return "Non Stock Supplier Invoice"; } }
        }

        internal sealed class SupplierDebitNoteRule : SupplierDocumentRule
        {
            public override string DocType { get { return DocTypes.SupplierDebitNote; } }
            public override string Name { get { return "Supplier debit notes"; } }
            protected override string Header { get { return "SupplierDebitNoteHeader"; } }
            protected override string LinesTable { get { return "SupplierDebitNoteLines"; } }
            protected override string LinesKey { get { return "DebitNoteID"; } }
            protected override string DateColumn { get { return "DebitNoteDate"; } }
            protected override string NumberColumn { get { return "DebitNoteNumber"; } }
            protected override string BatchType { get { return "SDN"; } }
            protected override string Label { get { return "Supplier debit note"; } }
            protected override int Sign { get { return -1; } }
            protected override string JournalType { get { return "Non Stock Debit Note"; } }
        }

        // ------------------ 12. Supplier payments (SupplierJournal) -----------
        // A payment to a supplier: the supplier's control account against the bank the
        // journal type names.
        internal sealed class SupplierPaymentRule : RuleBase
        {
            /// <summary>
            /// Shares its DocType with SupplierJournalRule. Their rows never overlap, because both
            /// payment descriptions sit in SupplierJournalsFromDocuments, which that rule excludes.
            /// </summary>
            public override string DocType { get { return DocTypes.SupplierJournal; } }
            public override string Name { get { return "Supplier payments"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // Only Payment and Contra Payment rows whose amount doesn't round to zero.
                    return @"SELECT CAST(j.JournalKey AS nvarchar(20)) FROM dbo.SupplierJournal j
                             WHERE j.JournalDate >= @From AND j.JournalDate < DATEADD(day, 1, @To) AND ROUND(ISNULL(j.Amount, 0), 2) <> 0
                               AND j.JournalDesc IN (" + string.Join(", ", SupplierPaymentDescriptions.Select(d => "N'" + d + "'")) + @")
                               AND " + NotPosted("CAST(j.JournalKey AS nvarchar(20))") + " ORDER BY j.JournalDate, j.JournalKey;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> j = JournalRow(conn, "dbo.SupplierJournal", "Supplier", key, this);
                string desc = Text(j, "JournalDesc") ?? "";
                // The description is tested against the same list again, case-insensitively,
                // before anything posts.
                if (!SupplierPaymentDescriptions.Contains(desc, StringComparer.OrdinalIgnoreCase))
                    throw new AccPostingException("SupplierJournal " + key + " is a '" + desc + "', not a payment.");
                string supplier = Text(j, "Party");
                if (string.IsNullOrWhiteSpace(supplier)) throw new AccPostingException("SupplierJournal " + key + " has no supplier.");

                decimal amount = Money(j, "Amount");
                var b = new AccBatchBuilder();
                // The amount keeps its sign: a positive amount debits creditors and credits the
                // bank account named by JournalType.
                b.Add(c.Creditors, amount, desc, blockType: "S", blockCode: supplier);
                b.Add(c.BankAccount(Text(j, "JournalType")), -amount, desc + " " + Text(j, "Reference"));
                var request = NewBatch("PAY", Date(j, "JournalDate"), key, Text(j, "Reference"),
                                       desc + " to supplier " + supplier + " from " + Text(j, "JournalType"));
                // Two equal and opposite legs, so no rounding account or tolerance is passed.
                b.BuildInto(request, null, 0m);
                return request;
            }
        }
    }
}
