/*
 * Posts customer and supplier journal rows that no source document posts for itself. Customer
 * journals and ordinary supplier journals take their contra account and VAT setting from a journal
 * template found by type and description, with fallbacks for lay-by and percentage-discount rows,
 * then hand the row to JournalBatch. Supplier stock journals cover used firearm purchases,
 * consignment invoices and consignment or cancelled returns. The first two and consignment returns
 * also go through JournalBatch, while a cancelled ordinary return is rebuilt from the return's own
 * lines and its VAT ratio. Which rule owns a row is decided by its description, both in the
 * queries and again in each Build.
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
        // ------------------ a. Customer journals (Journal) --------------------
        // Customer journals that no document posts: the customer's control account against
        // the contra account of the journal's template.
        internal sealed class CustomerJournalRule : RuleBase
        {
            public override string DocType { get { return DocTypes.CustomerJournal; } }
            public override string Name { get { return "Customer journals"; } }

            /// <summary>
            /// ISNULL keeps rows with no description in the list, where a NOT IN test against NULL
            /// would drop them.
            /// </summary>
            protected override string UnpostedSql
            {
                get
                {
                    // Negative journal amounts are real too, so the test for rounding dust is on
                    // the rounded amount.
                    return @"SELECT CAST(j.JournalKey AS nvarchar(20)) FROM dbo.Journal j
                             WHERE j.JournalDate >= @From AND j.JournalDate < DATEADD(day, 1, @To) AND ROUND(ISNULL(j.Amount, 0), 2) <> 0
                               AND ISNULL(j.JournalDesc, '') NOT IN (" + string.Join(", ", CustomerJournalsFromDocuments.Select(d => "N'" + d + "'")) + @")
                               AND " + NotPosted("CAST(j.JournalKey AS nvarchar(20))") + " ORDER BY j.JournalDate, j.JournalKey;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> j = JournalRow(conn, "dbo.Journal", "Client", key, this);
                string desc = Text(j, "JournalDesc") ?? "";
                string customer = Text(j, "Party");
                // The debtors leg is sub-coded by customer, so the customer must exist.
                if (!c.IsCustomer(customer))
                    throw new AccPostingException("Journal " + key + ": customer '" + customer + "' does not exist.");

                string contra; bool hasVat;
                // The CLNT template for this description supplies the contra account and whether
                // the journal carries VAT.
                if (!c.TryTemplate("CLNT", desc, out contra, out hasVat))
                {
                    // A lay-by journal without a template of its own goes against the lay-by
                    // deposits.
                    if (desc.StartsWith("LB", StringComparison.OrdinalIgnoreCase))
                        contra = c.Account(c.Config.LayByDeposits, "lay-by deposits");
                    else
                        throw new AccPostingException("There is no customer journal template for '" + desc
                                                      + "'; add one (type CLNT) to post these rows.");
                }
                // Debtors is the control account, and JournalBatch puts the journal amount on it
                // with its own sign.
                return JournalBatch(c, j, key, desc, "CJNL", c.Debtors, "C", customer, contra, hasVat, this);
            }
        }

        // ------------------ a2. Stock journals placed on suppliers ------------
        // Supplier journals that stand for stock: a used firearm bought, consignment stock
        // invoiced, and consignment or cancelled CCVs.
        internal sealed class SupplierStockJournalRule : RuleBase
        {
            /// <summary>
            /// Both descriptions are also in SupplierJournalsFromDocuments, which keeps
            /// SupplierJournalRule off these rows.
            /// </summary>
            public const string ConsignmentInvoice = "Consignment Invoice";
            public const string FirearmPurchase = "FA Purchase";

            public override string DocType { get { return DocTypes.SupplierStockJournal; } }
            public override string Name { get { return "Supplier stock journals"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // Picks firearm purchases, consignment invoices, consignment returns
                    // (descriptions starting CCV Cons), and cancelled ordinary returns whose CCV
                    // has already been posted. CCV rows that are neither consignment nor cancelled
                    // match nothing here, and SupplierJournalRule skips every CCV row, so only the
                    // CCV rule posts those.
                    return @"SELECT CAST(j.JournalKey AS nvarchar(20)) FROM dbo.SupplierJournal j
                             WHERE j.JournalDate >= @From AND j.JournalDate < DATEADD(day, 1, @To) AND ROUND(ISNULL(j.Amount, 0), 2) <> 0
                               AND (j.JournalDesc IN (N'Consignment Invoice', N'FA Purchase') OR j.JournalDesc LIKE N'CCV Cons%'
                                    OR (j.JournalDesc LIKE N'CCV%' AND j.JournalDesc LIKE N'%CANCEL%'
                                        -- a cancelled CCV is reversed only once the CCV itself was posted (CCVs post when
                                        -- finalised, so one cancelled before that never reached the GL)
                                        AND (j.JournalDesc LIKE N'CCV Cons%'
                                             OR EXISTS (SELECT 1 FROM dbo.AccPostedDocument pd WHERE pd.DocType = N'CCVHeader' AND pd.DocKey = j.RefInv))))
                               AND " + NotPosted("CAST(j.JournalKey AS nvarchar(20))") + " ORDER BY j.JournalDate, j.JournalKey;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                int journalId;
                if (!int.TryParse(key, out journalId)) throw Missing(key);
                // Selects RefInv, which JournalRow doesn't, hence this query of its own.
                Dictionary<string, object> j = Single(conn, @"SELECT JournalKey, Supplier AS Party, JournalDate, JournalDesc, Reference, RefInv, Amount FROM dbo.SupplierJournal WHERE JournalKey = @Id;",
                                                      new { Id = journalId }, this, key);
                string desc = Text(j, "JournalDesc") ?? "";
                string supplier = Text(j, "Party");
                string refInv = Text(j, "RefInv") ?? "";
                if (string.IsNullOrWhiteSpace(supplier)) throw new AccPostingException("SupplierJournal " + key + " has no supplier.");
                string purchaseContra = c.Account(c.Config.DefaultCOS, "default cost of sales");

                if (desc.Equals(SupplierStockJournalRule.FirearmPurchase, StringComparison.OrdinalIgnoreCase))
                {
                    // RefInv is the firearms register id; the firearm's item takes its own
                    // inventory account.
                    var register = Rows(conn, @"SELECT TOP 1 ItemCode FROM dbo.FirearmRETFirearms WHERE CAST(FARegID AS nvarchar(20)) = @Ref ORDER BY FARegID;", new { Ref = refInv });
                    string item = register.Count > 0 ? Text(register[0], "ItemCode") : null;
                    // With no register row, or no item code on it, the purchase goes to inventory
                    // control.
                    string contra = !string.IsNullOrEmpty(item) ? c.InventoryAccount(item, null) : c.Account(c.Config.InventoryControl, "inventory control");
                    // hasVat is false, so the whole amount goes to the contra with no VAT leg.
                    return JournalBatch(c, j, key, "Used firearm bought", "SJNL", c.Creditors, "S", supplier, contra,
                                        false, this);
                }
                if (desc.Equals(SupplierStockJournalRule.ConsignmentInvoice, StringComparison.OrdinalIgnoreCase))
                {
                    // Consignment stock invoiced carries VAT at the standard rate, which
                    // JournalBatch splits out.
                    return JournalBatch(c, j, key, "Consignment stock invoiced", "SJNL", c.Creditors, "S", supplier,
                                        purchaseContra, true, this);
                }

                // RefInv is the CCV this supplier journal belongs to.
                var ccvRows = Rows(conn, "SELECT CCVNumber, Exclusive, VAT, Inclusive, ISNULL(IsConsignment, 0) AS IsConsignment FROM dbo.CCVHeader WHERE CCVNumber = @Ref;", new { Ref = refInv });
                // Exactly one CCV must match RefInv, and the message says whether none or several
                // did.
                if (ccvRows.Count != 1)
                    throw new AccPostingException("SupplierJournal " + key + " ('" + desc + "'): CCV '" + refInv + "' " + (ccvRows.Count == 0 ? "does not exist" : "is there more than once") + ".");
                Dictionary<string, object> ccv = ccvRows[0];
                decimal incl = Money(ccv, "Inclusive"), vat = Money(ccv, "VAT");
                // A row counts as consignment if its description says so or if the CCV itself is
                // flagged.
                bool supplierHeld = desc.StartsWith("CCV Cons", StringComparison.OrdinalIgnoreCase) || Flag(ccv, "IsConsignment");
                // VAT is split out only when the CCV had VAT.
                if (supplierHeld)
                    // Consignment stock returned: against cost of sales.
                    return JournalBatch(c, j, key, desc, "CCV", c.Creditors, "S", supplier, purchaseContra,
                                        vat != 0m, this);

                DateTime date = Date(j, "JournalDate");
                decimal amount = Money(j, "Amount");
                // The journal's share of the CCV's VAT, at the CCV's ratio of VAT to inclusive.
                // For example, an amount of -230.00 against a CCV of 230.00 with 30.00 VAT gives
                // orderVat 30.00 and orderExclusive 200.00. Creditors are credited 230.00 while
                // VAT and inventory are debited back.
                decimal orderVat = incl == 0m ? 0m : AccMoney.Round(-amount * vat / incl);
                decimal orderExclusive = -amount - orderVat;
                var b = new AccBatchBuilder();
                b.Add(c.Creditors, amount, desc, blockType: "S", blockCode: supplier);
                int? taxTypeId = AddVat(b, c, date, orderVat, orderExclusive);
                var weights = Rows(conn, @"SELECT PartNumber, Total, WareHouse FROM dbo.CCVLine WHERE CCVNumber = @Ref ORDER BY CCVLineID;",
                                           new { Ref = refInv })
                              .Select(l => new KeyValuePair<string, decimal>(
                                        c.InventoryAccount(Text(l, "PartNumber"), Text(l, "WareHouse")),
                                        (decimal)Num(l, "Total"))).ToList();
                // Each CCV line takes its inventory account, weighted by line total, reversing the
                // CCV rule's credit.
                AddSplit(b, orderExclusive, weights, c.Account(c.Config.InventoryControl, "inventory control"), "Stock back: CCV cancelled", taxTypeId);
                // The reference is the CCV number, not the journal key.
                var request = NewBatch("CCV", date, key, refInv, "CCV " + refInv + " cancelled, supplier " + supplier);
                b.BuildInto(request, c.Rounding, DocumentRounding);
                return request;
            }
        }

        // ------------------ a3. Supplier journals -----------------------------
        // Supplier journals that no document posts: the supplier's control account against
        // the contra account of the journal's template.
        internal sealed class SupplierJournalRule : RuleBase
        {
            public override string DocType { get { return DocTypes.SupplierJournal; } }
            public override string Name { get { return "Supplier journals"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // ISNULL keeps rows with no description; every description starting CCV is
                    // excluded, whatever follows.
                    return @"SELECT CAST(j.JournalKey AS nvarchar(20)) FROM dbo.SupplierJournal j
                             WHERE j.JournalDate >= @From AND j.JournalDate < DATEADD(day, 1, @To) AND ROUND(ISNULL(j.Amount, 0), 2) <> 0
                               AND ISNULL(j.JournalDesc, '') NOT IN (" + string.Join(", ", SupplierJournalsFromDocuments.Select(d => "N'" + d + "'")) + @")
                               AND ISNULL(j.JournalDesc, '') NOT LIKE N'CCV%'
                               AND " + NotPosted("CAST(j.JournalKey AS nvarchar(20))") + " ORDER BY j.JournalDate, j.JournalKey;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                Dictionary<string, object> j = JournalRow(conn, "dbo.SupplierJournal", "Supplier", key, this);
                string desc = Text(j, "JournalDesc") ?? "";
                // The same exclusions as the query, tested again case-insensitively.
                if (desc.StartsWith("CCV", StringComparison.OrdinalIgnoreCase)
                    || SupplierJournalsFromDocuments.Contains(desc, StringComparer.OrdinalIgnoreCase))
                    throw new AccPostingException("SupplierJournal " + key + " ('" + desc + "') is posted by its document or by the stock journal rule.");
                string supplier = Text(j, "Party");
                if (string.IsNullOrWhiteSpace(supplier)) throw new AccPostingException("SupplierJournal " + key + " has no supplier.");

                string contra; bool hasVat;
                // For example, a "2.5% Discount" row with no template of its own uses the contra
                // and VAT setting of the "Supplier Discount" template.
                if (!c.TryTemplate("SPLR", desc, out contra, out hasVat))
                {
                    // A '... % Discount' row without a template of its own takes the
                    // 'Supplier Discount' template.
                    if (!desc.EndsWith("% Discount", StringComparison.OrdinalIgnoreCase)
                        || !c.TryTemplate("SPLR", "Supplier Discount", out contra, out hasVat))
                        throw new AccPostingException("There is no supplier journal template for '" + desc
                                                      + "'; add one (type SPLR) to post these rows.");
                }
                // Creditors is the control account, and JournalBatch puts the amount on it with
                // its own sign.
                return JournalBatch(c, j, key, desc, "SJNL", c.Creditors, "S", supplier, contra, hasVat, this);
            }
        }
    }
}
