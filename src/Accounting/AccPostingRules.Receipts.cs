/*
 * Posts till payment rows and inter-branch transfers. A payment row becomes a batch that debits
 * each non-zero tender to that tender's account for the branch and credits the total to whichever
 * account the payment type and customer call for. A gift card sold on account adds its own
 * debtors-and-liability pair. A transfer debits the receiving branch's customer, credits VAT and
 * inter-branch sales, and moves each stock line's cost out of inventory. Payment batches must
 * balance exactly, while transfers may use the rounding account.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace EldaRia.Accounting
{
    public static partial class AccPostingRules
    {
        // ------------------ 5. Receipts / payments / refunds (Payment) --------
        internal sealed class ReceiptRule : RuleBase
        {
            // The net amount tendered on a payment row.
            const string Tenders = "ISNULL(p.Cash,0) + ISNULL(p.Cheque,0) + ISNULL(p.CreditCard,0) + ISNULL(p.Voucher,0) + ISNULL(p.BankTransfer,0) - ISNULL(p.Change,0) + ISNULL(p.Loyalty,0)";

            public override string DocType { get { return DocTypes.Receipt; } }
            public override string Name { get { return "Receipts"; } }

            /// <summary>
            /// Keys are payment IDs cast to text, so NotPosted casts the same way and Build parses
            /// them back. For example, a row with Cash 50.00 and Change 50.00 tenders nothing and
            /// is left out unless it sells a gift card on account.
            /// </summary>
            protected override string UnpostedSql
            {
                get
                {
                    // Rows whose tenders round to nothing have no value to post; a gift card sold
                    // on account posts without any tender.
                    return @"SELECT CAST(p.ID AS nvarchar(20)) FROM dbo.Payment p
                             WHERE p.PaymentDate >= @From AND p.PaymentDate < DATEADD(day, 1, @To)
                               AND (ROUND(" + Tenders + @", 2) <> 0 OR (p.[Payment Type] = N'Acc Gift Card Sale' AND ISNULL(p.Account, 0) <> 0))
                               AND " + NotPosted("CAST(p.ID AS nvarchar(20))") + " ORDER BY p.PaymentDate, p.ID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                int paymentId;
                // A key that isn't an integer can't name a payment and is reported as missing.
                if (!int.TryParse(key, out paymentId)) throw Missing(key);
                var p = Single(conn, @"SELECT ID, PaymentDate, CustomerNumber, CustomerName, [Payment Type] AS PaymentType, [Receipt Number] AS ReceiptNumber, InvoiceNumber,
                                           Cash, Cheque, CreditCard, Voucher, BankTransfer, Change, Loyalty, Account, BranchCode FROM dbo.Payment WHERE ID = @Id;", new { Id = paymentId }, this, key);

                string type = Text(p, "PaymentType") ?? "";
                var customer = Text(p, "CustomerNumber");
                var branch = Text(p, "BranchCode");
                // The batch reference falls back from receipt number to invoice number to the
                // payment ID.
                var receiptNumber = Text(p, "ReceiptNumber") ?? Text(p, "InvoiceNumber") ?? key;
                var b = new AccBatchBuilder();

                // This is not exclusive of the tender handling below: the on-account part posts
                // here, and any tender on the same row still posts after it.
                if (type.Equals("Acc Gift Card Sale", StringComparison.OrdinalIgnoreCase))
                {
                    // Only the Account column is used: debtors are debited and the gift card
                    // liability is credited by the same amount.
                    decimal onAccount = Money(p, "Account");
                    RequireCustomer(c, customer, key);
                    b.Add(c.Debtors, onAccount, "Gift card sold on account", blockType: "C", blockCode: customer);
                    b.Add(c.Account(c.Config.GiftCardLiability, "gift-card liability"), -onAccount, "Gift card sold");
                }

                decimal tendered = 0m;
                // Change is netted against cash only, so cash 100.00 with change 20.00 debits
                // 80.00 to the cash tender account. A negative tender credits its account.
                foreach (KeyValuePair<string, decimal> tender in new[] {
                            new KeyValuePair<string, decimal>("Cash", Money(p, "Cash") - Money(p, "Change")),
                            new KeyValuePair<string, decimal>("Cheque", Money(p, "Cheque")),
                            new KeyValuePair<string, decimal>("CreditCard", Money(p, "CreditCard")),
                            new KeyValuePair<string, decimal>("Voucher", Money(p, "Voucher")),
                            new KeyValuePair<string, decimal>("BankTransfer", Money(p, "BankTransfer")),
                            new KeyValuePair<string, decimal>("Loyalty", Money(p, "Loyalty")),
                         })
                {
                    // Zero tenders add no leg and nothing to the total.
                    if (tender.Value == 0m) continue;
                    b.Add(c.TenderAccount(tender.Key, branch), tender.Value, tender.Key);
                    tendered += tender.Value;
                }

                // The offset is always the sum of the tender legs just added, so the batch
                // balances exactly. With no tender there is nothing to offset.
                if (tendered != 0m)
                {
                    // Payment types are compared case-insensitively. A gift card sale or a lay-by
                    // payment goes to its liability whether or not a customer is named.
                    if (type.Equals("GiftCard Sale", StringComparison.OrdinalIgnoreCase))
                        b.Add(c.Account(c.Config.GiftCardLiability, "gift-card liability"), -tendered, "Gift card sold");
                    else if (type.Equals("Lay-by Payment", StringComparison.OrdinalIgnoreCase))
                        b.Add(c.Account(c.Config.LayByDeposits, "lay-by deposits"), -tendered, "Lay-by payment");
                    else if (string.IsNullOrWhiteSpace(customer) || customer.Equals("NONE", StringComparison.OrdinalIgnoreCase))
                    {
                        // A till row with no customer: there is no customer's account to reduce,
                        // so a pay-out goes to petty cash and anything else to suspense.
                        string pettyCash = tendered < 0 ? c.TryTenderAccount("PettyCash", branch) : null;
                        string reference = Text(p, "InvoiceNumber") ?? "";
                        // Only a negative total, money paid out of the till, looks up a PettyCash
                        // tender account for the branch. When that lookup finds none, the amount
                        // falls through to suspense.
                        if (pettyCash != null)
                            b.Add(pettyCash, -tendered, "Till pay-out: " + reference);
                        else
                            b.Add(c.SuspenseAccount, -tendered, "Till payment without a customer: " + reference);
                    }
                    else
                    {
                        // Any other payment reduces the named customer's debtors balance by the
                        // amount tendered, coded with the payment type.
                        RequireCustomer(c, customer, key);
                        b.Add(c.Debtors, -tendered, type, blockType: "C", blockCode: customer);
                    }
                }

                var request = NewBatch("RCPT", Date(p, "PaymentDate"), key, receiptNumber, type + " " + receiptNumber + " " + Text(p, "CustomerName"));
                // Set after NewBatch, which takes no branch.
                request.BranchCode = branch;
                // Every leg has an exact offset in this batch, so no rounding account or tolerance
                // is passed.
                b.BuildInto(request, null, 0m);
                return request;
            }

            private static void RequireCustomer(AccPostingContext c, string customer, string key)
            {
                if (!c.IsCustomer(customer))
                    throw new AccPostingException("Payment " + key + ": customer '" + customer + "' does not exist.");
            }
        }

        // ------------------ 7c. Inter-branch transfers (TransfersIBT) ---------
        // Branch to branch. CustomerNumber is the receiving branch's own branch-customer
        // record. A consignment IBT moves stock the way any IBT does, but the branch does
        // NOT own the stock yet, so this rule skips it and its consignment invoice posts it
        // instead.
        internal sealed class IbtRule : RuleBase
        {
            public override string DocType { get { return DocTypes.Ibt; } }
            public override string Name { get { return "IBTs"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // Only processed, uncancelled, non-consignment transfers with a value qualify,
                    // dated on IBTDate.
                    return @"SELECT h.IBTNumber FROM dbo.TransfersIBTHeader h
                             WHERE h.Processed = 1 AND ISNULL(h.TransactionCancelled, 0) = 0 AND ISNULL(h.Inclusive, 0) <> 0
                               AND ISNULL(h.IsConsignment, 0) = 0
                               AND h.IBTDate >= @From AND h.IBTDate < DATEADD(day, 1, @To)
                               AND " + NotPosted("h.IBTNumber") + " ORDER BY h.IBTDate, h.ID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> h = Single(conn, @"SELECT IBTNumber, IBTDate, CustomerNumber, CustomerName, VAT, Inclusive, Processed, TransactionCancelled,
                                         ISNULL(IsConsignment, 0) AS IsConsignment
                                       FROM dbo.TransfersIBTHeader WHERE IBTNumber = @Key;", new { Key = key }, this, key);
                // The transfer may have been cancelled or flagged as consignment after the query
                // ran, so both are tested again.
                if (!Flag(h, "Processed") || Flag(h, "TransactionCancelled"))
                    throw new AccPostingException("IBT " + key + " is not processed, or is cancelled.");
                if (Flag(h, "IsConsignment"))
                    throw new AccPostingException("IBT " + key + " is a consignment IBT; it is posted when the branch's consignment invoice is.");
                string customer = Text(h, "CustomerNumber");
                if (!c.IsCustomer(customer))
                    throw new AccPostingException("IBT " + key + ": branch customer '" + customer + "' does not exist.");

                DateTime date = Date(h, "IBTDate");
                // The exclusive value is Inclusive minus VAT, not a stored column: 1150.00 with
                // 150.00 VAT credits 1000.00 to inter-branch sales.
                decimal incl = Money(h, "Inclusive"), vat = Money(h, "VAT");
                // When no inter-branch cost account is configured, each line's cost goes to its
                // item's cost of sales account for the warehouse.
                string ibtContra = string.IsNullOrWhiteSpace(c.Config.InterBranchCost) ? null
                                                                                       : c.Account(c.Config.InterBranchCost, "inter-branch cost of sales");
                var b = new AccBatchBuilder();
                b.Add(c.Debtors, incl, "IBT " + key, blockType: "C", blockCode: customer);
                int? ibtTaxTypeId = AddVat(b, c, date, -vat, incl - vat);
                // Carries the zero-rated tax type only when the transfer had no VAT; otherwise the
                // tax code sits on the VAT leg and this leg carries none.
                b.Add(c.Account(c.Config.InterBranchSales, "inter-branch sales"), -(incl - vat),
                      "Inter-branch sale", tax: ibtTaxTypeId,
                      taxExclusive: ibtTaxTypeId.HasValue ? -(incl - vat) : (decimal?)null);

                foreach (Dictionary<string, object> l in Rows(conn, @"SELECT PartNumber, OHTransQty, UnitCost, Warehouse FROM dbo.TransfersIBTLines WHERE IBTNumber = @Key ORDER BY ID;", new { Key = key }))
                {
                    string item = Text(l, "PartNumber");
                    if (!c.IsStockItem(item)) continue;
                    // Quantity moved times the unit cost that UnitCost picks from the line;
                    // non-stock lines were skipped above.
                    decimal cost = (decimal)Num(l, "OHTransQty") * c.UnitCost(item, Num(l, "UnitCost"), 0);
                    b.Add(ibtContra ?? c.CostOfSalesAccount(item, Text(l, "Warehouse")), cost, "Cost of IBT");
                    b.Add(c.InventoryAccount(item, Text(l, "Warehouse")), -cost, "Stock transferred");
                }

                var request = NewBatch("IBT", date, key, key, "IBT " + key + " to " + Text(h, "CustomerName"));
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }
        }
    }
}
