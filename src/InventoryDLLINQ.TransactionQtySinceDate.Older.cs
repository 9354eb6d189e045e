/*
 * Totals how much of one item moved since a date across five kinds of transaction, and returns the
 * five totals as an array: invoices in slot 0, CCV lines in 1, GRV receipts in 2, credit notes in
 * 3 and IBT transfers in 4. Every query applies the same item filter: it matches the part number
 * or the alias code, depending on IsAlias. It can also filter by warehouse and picks consignment
 * or normal stock.
 */
using System;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// itemCode is used only when IsAlias is false, and aliasItemCode only when it is true.
        /// division is ignored unless ByDivision is set.
        /// </summary>
        public static double[] GetTransactionQuantities(DateTime fromDate, string itemCode, bool IsAlias, string aliasItemCode, bool ByDivision, string division, bool isConsignment = false)
        {
            // Any slot whose query has no matching rows stays at zero. If a query throws, the
            // error is passed on to the caller.
            double[] transactionQuantities = new double[5];
            try
            {
                // All five queries run against this one context, which is disposed after the last
                // query.
                using (MelvinixDataContext dataContext = new MelvinixDataContext())
                {
                    // Only closed, uncancelled invoices count. A line with Quantity 10 and ConsQty
                    // 3 adds 3 when isConsignment is set and 7 otherwise.
                    transactionQuantities[0] = (from l in dataContext.InvoiceLines
                                                join h in dataContext.InvoiceHeaders on l.InvoiceNumber equals h.InvoiceNumber
                                                where (h.ClosedDate >= fromDate &&
                                                   h.TransactionClosed == true &&
                                                   h.Cancelled == false &&
                                                   (!IsAlias ? (l.PartNumber == itemCode) : (l.AliasItemcode == aliasItemCode)) &&
                                                   (!ByDivision || l.Warehouse == division) &&
                                                   (isConsignment ? h.IsConsignment == true : h.IsConsignment == false))
                                                select isConsignment ? l.ConsQty : l.Quantity - l.ConsQty).Sum() ?? 0;

                    // Unlike invoices, CCV totals do not check whether the header is closed or
                    // cancelled. Every CCV dated from fromDate on counts.
                    transactionQuantities[1] = (from l in dataContext.CCVLines
                                                join h in dataContext.CCVHeaders on l.CCVNumber equals h.CCVNumber
                                                where (h.CCVDate >= fromDate &&
                                                   (!IsAlias ? (l.PartNumber == itemCode) : (l.AliasItemcode == aliasItemCode)) &&
                                                   (!ByDivision || l.WareHouse == division) &&
                                                   (isConsignment ? h.IsConsignment == true : h.IsConsignment == false))
                                                select l.Quantity).Sum() ?? 0;

                    // A GRV line must have both a positive quantity and a positive price.
                    // Zero-price receipts are left out of this total.
                    transactionQuantities[2] = (from h in dataContext.GRVHeaders
                                                join l in dataContext.GRVLines on h.GRVNumber equals l.GRVNumber
                                                where  (h.DeliveryDate >= fromDate) && 
                                                       (l.Qty > 0) && (l.Price > 0) &&
                                                   (!IsAlias ? (l.PartNumber == itemCode) : (l.AliasItemcode == aliasItemCode)) &&
                                                   (!ByDivision || l.Warehouse == division) &&
                                                   (isConsignment ? (h.IsConsignment == true) : (h.IsConsignment == false))
                                                select l.Qty).Sum() ?? 0;

                    // The consignment test here is one-sided. When isConsignment is false, credit
                    // notes count whether or not they are consignment notes.
                    transactionQuantities[3] = (from l in dataContext.CreditNoteLines
                                                join h in dataContext.CreditNoteHeaders on l.CreditNoteNumber equals h.CreditNoteNumber
                                                where (h.CreditNoteDate >= fromDate &&
                                                   (!IsAlias ? (l.PartNumber == itemCode) : (l.AliasItemcode == aliasItemCode)) &&
                                                   (!ByDivision || l.Warehouse == division) &&
                                                   (!isConsignment || h.IsConsignment == true))
                                                select l.Quantity).Sum() ?? 0;

                    // Transfer headers have no consignment filter. The flag only chooses which
                    // quantity column is summed: ConsTransQty or OHTransQty.
                    transactionQuantities[4] = (from l in dataContext.TransfersIBTLines
                                                join h in dataContext.TransfersIBTHeaders on l.IBTNumber equals h.IBTNumber
                                                where (h.IBTDate >= fromDate &&
                                                    (!IsAlias ? (l.PartNumber == itemCode) : (l.AliasItemcode == aliasItemCode)) &&
                                                    (!ByDivision || l.Warehouse == division))
                                                select isConsignment ? l.ConsTransQty : l.OHTransQty).Sum() ?? 0;
                }
            }
            catch (Exception) { throw; }

            // Callers read the totals by slot position, so the slot order above must stay fixed.
            return transactionQuantities;
        }
    }
}
