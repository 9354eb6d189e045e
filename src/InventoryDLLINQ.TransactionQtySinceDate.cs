/*
 * Totals one item's stock movements since a start date into five slots, each from a query joining
 * a line table to its header. All five queries share one data context and the same item and
 * warehouse filters. The consignment flag changes which headers qualify and, for invoices and
 * transfers, which quantity column is summed.
 */
using System;
using System.Data.Linq;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {    
        /// <summary>
        /// Fills fixed slots: 0 invoices, 1 CCV, 2 GRV, 3 credit notes, 4 IBT transfers. When
        /// IsAlias is true, itemCode is ignored and lines match on AliasItemcode; when ByDivision
        /// is false, division is ignored and every warehouse counts.
        /// </summary>
        public static double[] GetTransactionQuantities(DateTime fromDate, string itemCode, bool IsAlias, string aliasItemCode, bool ByDivision, string division, bool isConsignment = false)
        {
            var results = new double[5];
            try
            {
                using (var _db = new MelvinixDataContext())
                {
                    // Only closed, uncancelled invoices whose header consignment flag equals
                    // isConsignment are counted. A line with Quantity 10 and ConsQty 3 adds 3 in
                    // consignment mode and 7 otherwise. Sum gives null when no rows match, and ??
                    // turns that into 0.
                    results[0] = (from l in _db.InvoiceLines
                                  join h in _db.InvoiceHeaders on l.InvoiceNumber equals h.InvoiceNumber
                                  where
                                  h.ClosedDate >= fromDate && h.TransactionClosed == true && h.Cancelled == false &&
                                  (IsAlias ? l.AliasItemcode == aliasItemCode : l.PartNumber == itemCode) &&
                                  (ByDivision ? l.Warehouse == division : true)
                                  &&
                                  (isConsignment ? (h.IsConsignment == true) : (h.IsConsignment == false))
                                  select isConsignment ? l.ConsQty : (l.Quantity - l.ConsQty)
                                  ).Sum() ?? 0;

                    // Unlike invoices, no closed or cancelled check applies here, and the full
                    // Quantity is summed in both modes.
                    results[1] = (from l in _db.CCVLines
                                  join h in _db.CCVHeaders on l.CCVNumber equals h.CCVNumber
                                  where 
                                  h.CCVDate >= fromDate &&
                                  (IsAlias ? l.AliasItemcode == aliasItemCode : l.PartNumber == itemCode) &&
                                  (ByDivision ? l.WareHouse == division : true)
                                  &&
                                  (isConsignment ? (h.IsConsignment == true) : (h.IsConsignment == false))
                                  select l.Quantity
                                  ).Sum() ?? 0;

                    // Lines with zero or negative Qty or Price are left out, so a line of 5 units
                    // at price 0 adds nothing.
                    results[2] = (from h in _db.GRVHeaders
                                  join l in _db.GRVLines on h.GRVNumber equals l.GRVNumber
                                  where 
                                  h.DeliveryDate >= fromDate &&
                                  l.Qty > 0 && l.Price > 0 &&
                                  (IsAlias ? l.AliasItemcode == aliasItemCode : l.PartNumber == itemCode) &&
                                  (ByDivision ? l.Warehouse == division : true)
                                  &&
                                  (isConsignment ? h.IsConsignment == true : h.IsConsignment == false)
                                  select l.Qty
                                  ).Sum() ?? 0;

                    // Outside consignment mode the header flag is not checked, so consignment and
                    // ordinary credit notes both count.
                    results[3] = (from l in _db.CreditNoteLines
                                  join h in _db.CreditNoteHeaders on l.CreditNoteNumber equals h.CreditNoteNumber
                                  where 
                                  h.CreditNoteDate >= fromDate &&
                                  (IsAlias ? l.AliasItemcode == aliasItemCode : l.PartNumber == itemCode) &&
                                  (ByDivision ? l.Warehouse == division : true)
                                  &&
                                  (isConsignment ? h.IsConsignment == true : true)
                                  select l.Quantity
                                  ).Sum() ?? 0;


                    // No header consignment filter applies; the mode only picks whether
                    // ConsTransQty or OHTransQty is summed.
                    results[4] = (from l in _db.TransfersIBTLines
                                  join h in _db.TransfersIBTHeaders on l.IBTNumber equals h.IBTNumber
                                  where
                                  h.IBTDate >= fromDate &&
                                  (IsAlias ? l.AliasItemcode == aliasItemCode : l.PartNumber == itemCode) &&
                                  (ByDivision ? l.Warehouse == division : true)
                                  select isConsignment ? (double?)l.ConsTransQty : l.OHTransQty
                                  ).Sum() ?? 0;

                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return results;
        }
    }
}
