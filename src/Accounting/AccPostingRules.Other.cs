/*
 * Posts reversals of cancelled inter-branch transfers, stock adjustments and cash-up differences.
 * Transfer cancellations are found through the posted-document records and reversed through
 * AccEngine rather than rebuilt. A stock adjustment values its quantity change at the item's unit
 * cost and moves it between the item's inventory account and the stock adjustment account. A
 * cash-up posts each accepted tender difference against cash over/short. Adjustments and cash-ups
 * write two equal and opposite legs per amount, so neither needs a rounding account.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;

namespace EldaRia.Accounting
{
    public static partial class AccPostingRules
    {
        // ------------------ 15. IBT cancellations (TransfersIBT) --------------
        // A cancelled IBT that was posted is reversed.
        internal sealed class IbtCancelRule : RuleBase
        {
            public override string DocType { get { return DocTypes.IbtCancel; } }
            public override string Name { get { return "IBT cancellations"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // Candidates are posted transfers now cancelled whose batch hasn't been
                    // reversed and which have no cancellation record yet. Like invoice
                    // cancellations, there is no date filter.
                    return @"SELECT p.DocKey FROM dbo.AccPostedDocument p
                             WHERE p.DocType = N'TransfersIBTHeader'
                               AND EXISTS (SELECT 1 FROM dbo.TransfersIBTHeader h WHERE h.IBTNumber = p.DocKey COLLATE DATABASE_DEFAULT AND h.TransactionCancelled = 1)
                               -- A batch already reversed (e.g. a consignment IBT posted before rule 15 skipped them) has nothing left to undo.
                               AND NOT EXISTS (SELECT 1 FROM dbo.AccBatch b WHERE b.Id = p.BatchId AND b.ReversedByBatchId IS NOT NULL)
                               AND " + NotPosted("p.DocKey") + @" ORDER BY p.PostedOn
                             -- IBTNumber has no index of its own: without the hint SQL Server loops over the headers for every posted
                             -- IBT (84 s on a copy with 20,000 IBTs; 0.2 s hashed).
                             OPTION (HASH JOIN);";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                // Reverses the transfer's posted batch, passing today as the date and recording it
                // under this rule's DocType.
                return AccEngine.BuildDocumentReversal(conn, DocTypes.Ibt, key, DocType, DateTime.Today,
                                                       "IBT " + key + " cancelled");
            }
        }

        // ------------------ 16. Stock adjustments (InventoryTransaction) -------
        internal sealed class StockAdjustmentRule : RuleBase
        {
            public override string DocType { get { return DocTypes.StockAdjustment; } }
            public override string Name { get { return "Stock adjustments"; } }

            protected override string UnpostedSql
            {
                get
                {
                    // The [DateTime] column is converted only when ISDATE accepts it, so
                    // unreadable values become NULL, fail both comparisons and are never found.
                    // Results are ordered by ID, not by date.
                    return @"SELECT CAST(t.ID AS nvarchar(20)) FROM dbo.InventoryTransaction t
                             WHERE t.TransactionType = N'STOCK ADJUSTMENT' AND ISNULL(t.Quantity, 0) <> 0
                               AND t.QtyAfter IS NOT NULL -- older rows hold the stock it was set to, not the change, so they have no value to post
                               AND (CASE WHEN ISDATE(t.[DateTime]) = 1 THEN CONVERT(datetime, t.[DateTime]) END) >= @From AND (CASE WHEN ISDATE(t.[DateTime]) = 1 THEN CONVERT(datetime, t.[DateTime]) END) < DATEADD(day, 1, @To)
                               AND " + NotPosted("CAST(t.ID AS nvarchar(20))") + " ORDER BY t.ID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                int transactionId;
                // A key that isn't an integer can't name a row and is reported as missing.
                if (!int.TryParse(key, out transactionId)) throw Missing(key);
                Dictionary<string, object> t = Single(conn, @"SELECT ID, Warehouse, TransactionType, PartNumber, Quantity, QtyAfter, UnitCostPrice, Reason, [User] AS UserName,
                                         CASE WHEN ISDATE([DateTime]) = 1 THEN CONVERT(datetime, [DateTime]) END AS TxDate FROM dbo.InventoryTransaction WHERE ID = @Id;", new { Id = transactionId }, this, key);
                // Each condition of the query is tested again here, since the row may have
                // changed.
                if (!string.Equals(Text(t, "TransactionType"), "STOCK ADJUSTMENT", StringComparison.OrdinalIgnoreCase))
                    throw new AccPostingException("Inventory transaction " + key + " is not a stock adjustment.");
                if (t["QtyAfter"] == null || t["QtyAfter"] == DBNull.Value)
                    throw new AccPostingException("Stock adjustment " + key + " is an older row that holds the stock it was set to, not the change, so it can't be posted.");
                // TxDate is NULL when the stored text isn't a date, and Date would return
                // DateTime.MinValue instead of failing.
                if (t["TxDate"] == null)
                    throw new AccPostingException("Inventory transaction " + key + " has no readable date.");
                string item = Text(t, "PartNumber");
                if (!c.IsStockItem(item)) throw new AccPostingException("Stock adjustment " + key + ": '" + item + "' is not a stock item.");
                // Negative quantities (damage, loss) are real, and post with the sign they carry.
                decimal value = AccMoney.Round((decimal)Num(t, "Quantity") * c.UnitCost(item, Num(t, "UnitCostPrice"), 0d));
                // For example, a quantity of -2 at a unit cost of 15.00 gives -30.00: inventory is
                // credited 30.00 and stock adjustment debited. A value of zero means no usable
                // cost, and the adjustment is refused rather than posted empty.
                if (value == 0m) throw new AccPostingException("Stock adjustment " + key + ": item '" + item + "' has no cost, so the adjustment has no value.");

                var b = new AccBatchBuilder();
                b.Add(c.InventoryAccount(item, Text(t, "Warehouse")), value, "Stock adjustment " + item);
                b.Add(c.Account(c.Config.StockAdjustment, "stock adjustment"), -value, Text(t, "Reason") ?? "Stock adjustment");
                // The reference is the part number.
                var request = NewBatch("STKADJ", Date(t, "TxDate"), key, item, "Stock adjustment " + Num(t, "Quantity")
                    + " x " + item + " by " + Text(t, "UserName") + ": " + Text(t, "Reason"));
                b.BuildInto(request, null, 0m);
                return request;
            }
        }

        // ------------------ 19. Cash-up differences ---------------------------
        internal sealed class CashUpRule : RuleBase
        {
            public override string DocType { get { return DocTypes.CashUp; } }
            public override string Name { get { return "Cash-up differences"; } }

            /// <summary>
            /// A row qualifies when at least one reconciled tender has a difference; differences on
            /// unreconciled tenders don't count.
            /// </summary>
            protected override string UnpostedSql
            {
                get
                {
                    // The filter is on the rounded amount: only sub-cent dust stays unposted.
                    return @"SELECT CAST(c.ID AS nvarchar(20)) FROM dbo.CashUpRecon c
                             WHERE c.CashUpDate >= @From AND c.CashUpDate < DATEADD(day, 1, @To)
                               AND ((c.CashReconciled = 1 AND ROUND(ISNULL(c.Difference, 0), 2) <> 0)
                                 OR (c.CreditCardReconciled = 1 AND ROUND(ISNULL(c.CreditCardDifference, 0), 2) <> 0)
                                 OR (c.BankTransferReconciled = 1 AND ROUND(ISNULL(c.BankTransferDifference, 0), 2) <> 0))
                               AND " + NotPosted("CAST(c.ID AS nvarchar(20))") + " ORDER BY c.CashUpDate, c.ID;";
                }
            }

            protected override AccBatchRequest Build(SqlConnection conn, AccPostingContext c, string key)
            {
                int cashUpId;
                // A key that isn't an integer can't name a cash-up and is reported as missing.
                if (!int.TryParse(key, out cashUpId)) throw Missing(key);
                Dictionary<string, object> x = Single(conn, @"SELECT ID, CashUpDate, CashDrawer, Branch, Difference, CashReconciled, CreditCardDifference, CreditCardReconciled,
                                           BankTransferDifference, BankTransferReconciled FROM dbo.CashUpRecon WHERE ID = @Id;", new { Id = cashUpId }, this, key);
                // A branch of 'NA' names no branch.
                string reportedBranch = Text(x, "Branch");
                string branch = reportedBranch == "NA" ? null : reportedBranch;
                // All differences post against this one account, whatever the tender.
                string control = c.Account(c.Config.CashOverShort, "cash over/short");

                var b = new AccBatchBuilder();
                foreach (var leg in new[] {
                            new { Tender = "Cash", Accepted = Flag(x, "CashReconciled"), Difference = Money(x, "Difference") },
                            new { Tender = "CreditCard", Accepted = Flag(x, "CreditCardReconciled"), Difference = Money(x, "CreditCardDifference") },
                            new { Tender = "BankTransfer", Accepted = Flag(x, "BankTransferReconciled"), Difference = Money(x, "BankTransferDifference") },
                         })
                {
                    // Only reconciled tenders with a difference post. For example, cash short by
                    // 5.00 (Difference -5.00) credits the branch's cash tender account 5.00 and
                    // debits over/short 5.00.
                    if (!leg.Accepted || leg.Difference == 0m) continue;
                    // Over (positive) debits the tender account and credits over/short;
                    // short is the mirror image.
                    string reference = leg.Tender + " " + (leg.Difference > 0 ? "over" : "short") + " on cash-up";
                    b.Add(c.TenderAccount(leg.Tender, branch), leg.Difference, reference);
                    b.Add(control, -leg.Difference, reference);
                }

                // The reference is CU followed by the row ID.
                var request = NewBatch("CASHUP", Date(x, "CashUpDate"), key, "CU" + key,
                                       "Cash-up difference, drawer " + Text(x, "CashDrawer"));
                // Null when the row says NA, the same branch used to look up the tender accounts.
                request.BranchCode = branch;
                // Each difference has its exact offset, so no rounding account or tolerance is
                // passed.
                b.BuildInto(request, null, 0m);
                return request;
            }
        }
    }
}
