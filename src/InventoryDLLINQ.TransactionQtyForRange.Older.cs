/*
 * Totals item quantities over an inclusive date range, read from several transaction document
 * types through the data context. GetTransactionQuantities runs five separate summed queries. Each
 * joins lines to headers, filters by header date, item, optional warehouse division and
 * consignment status, and writes its total into a fixed slot of a five-element array.
 * GetCreditQtyForPeriod sums credit note lines for a part number alone. Each method opens its own
 * data context, disposes it before returning, and passes exceptions on unchanged.
 */
using MelvinixDMS;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Both date bounds are inclusive. When isAlias is true, lines are matched on aliasItemCode
        /// and itemCode is ignored; otherwise the reverse. The division is only applied when
        /// byDivision is true.
        /// </summary>
        public static double[] GetTransactionQuantities(
            DateTime startDate,
            DateTime endDate,
            string itemCode,
            bool isAlias,
            string aliasItemCode,
            bool byDivision,
            string division,
            bool isConsignment = false)
        {
            // 1. Initialize storage and local parameter container
            double[] transactionarr = new double[5];
            // Gathers the parameters into one object that all five queries read their filter
            // values from.
            var q = new
            {
                startDate,
                endDate,
                isAlias,
                itemCode,
                aliasItemCode,
                byDivision,
                division,
                isConsignment,
            };

            // Any database or translation error is passed on to the caller.
            try
            {
                // All five queries share this one context, which is disposed when the block ends,
                // whether or not a query throws.
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // --- INDEX 0: INVOICES + CONSIGNMENT ---
                    transactionarr[0] = ((
                        from l in dc.InvoiceLines
                        join h in dc.InvoiceHeaders on l.InvoiceNumber equals h.InvoiceNumber
                        where h.ClosedDate >= q.startDate
                           && h.ClosedDate <= q.endDate
                           && h.TransactionClosed == true
                           && h.Cancelled == false
                           && (q.isAlias ? l.AliasItemcode == q.aliasItemCode : l.PartNumber == q.itemCode)
                           && (!q.byDivision || l.Warehouse == q.division)
                           && (q.isConsignment ? h.IsConsignment == true : h.IsConsignment == false)
                        select new
                        {
                            // For a line with Quantity 10 and ConsQty 3, a consignment request
                            // counts 3 and a non-consignment request counts 7.
                            Qty = q.isConsignment ? l.ConsQty : (l.Quantity - l.ConsQty)
                        }
                    ).Sum(x => (double?)x.Qty)) ?? 0;

                    // --- INDEX 1: CCVs ---
                    transactionarr[1] = ((
                        from l in dc.CCVLines
                        join h in dc.CCVHeaders on l.CCVNumber equals h.CCVNumber
                        where h.CCVDate >= q.startDate
                           && h.CCVDate <= q.endDate
                           && (q.isAlias ? l.AliasItemcode == q.aliasItemCode : l.PartNumber == q.itemCode)
                           && (!q.byDivision || l.WareHouse == q.division)
                           && (q.isConsignment ? h.IsConsignment == true : h.IsConsignment == false)
                        select new
                        {
                            // Unlike invoices, CCV lines are not filtered on a closed or cancelled
                            // flag, so every matching line in the date range counts in full.
                            Qty = l.Quantity
                        }
                    ).Sum(x => (double?)x.Qty)) ?? 0;

                    // --- INDEX 2: GRVs ---
                    transactionarr[2] = ((from h in dc.GRVHeaders join l in dc.GRVLines on h.GRVNumber equals l.GRVNumber where h.DeliveryDate >= q.startDate && h.DeliveryDate <= q.endDate && l.Qty > 0 && l.Price > 0 && (!q.isAlias ? l.PartNumber == q.itemCode : l.AliasItemcode == q.aliasItemCode) && (!q.byDivision || l.Warehouse == q.division) && (q.isConsignment ? h.IsConsignment == true : h.IsConsignment == false) select new { Qty = l.Qty }).Sum(x => (double?)x.Qty)) ?? 0;

                    // --- INDEX 3: CreditNotes ---
                    transactionarr[3] = ((
                        from l in dc.CreditNoteLines
                        join h in dc.CreditNoteHeaders on l.CreditNoteNumber equals h.CreditNoteNumber
                        where h.CreditNoteDate >= q.startDate
                           && h.CreditNoteDate <= q.endDate
                           && (q.isAlias ? l.AliasItemcode == q.aliasItemCode : l.PartNumber == q.itemCode)
                           && (!q.byDivision || l.Warehouse == q.division)
                           && (!q.isConsignment || h.IsConsignment == true)
                        select new
                        {
                            // When isConsignment is false, this filter lets both consignment and
                            // non-consignment credit notes through, unlike the other slots, which
                            // match the flag exactly.
                            Qty = l.Quantity
                        }
                    ).Sum(x => (double?)x.Qty)) ?? 0;

                    // --- INDEX 4: IBTs ---
                    transactionarr[4] = ((
                        from l in dc.TransfersIBTLines
                        join h in dc.TransfersIBTHeaders on l.IBTNumber equals h.IBTNumber
                        where h.IBTDate >= q.startDate
                           && h.IBTDate <= q.endDate
                           && (q.isAlias ? l.AliasItemcode == q.aliasItemCode : l.PartNumber == q.itemCode)
                           && (!q.byDivision || l.Warehouse == q.division)
                        select new
                        {
                            // IBT headers are not filtered on consignment; the flag only chooses
                            // which transfer quantity column is summed.
                            Qty = q.isConsignment ? l.ConsTransQty : l.OHTransQty
                        }
                    ).Sum(x => (double?)x.Qty)) ?? 0;
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }

            // The slots hold invoices, CCVs, GRVs, credit notes and IBTs, in that order. A slot
            // with no matching lines holds 0.
            return transactionarr;
        }

        /// <summary>
        /// Filters on PartNumber only, with no alias, division or consignment filter, so it can
        /// differ from slot 3 of GetTransactionQuantities.
        /// </summary>
        public static double GetCreditQtyForPeriod(DateTime FromDate, DateTime ToDate, string Itemcode)
        {
            double qty = 0;
            try
            {
                using (MelvinixDataContext dc = new MelvinixDataContext())
                {
                    // The sum is taken as a nullable double, so a period with no matching
                    // lines gives zero.
                    qty = dc.CreditNoteLines.Join(
                        dc.CreditNoteHeaders, CNL => CNL.CreditNoteNumber, CNH => CNH.CreditNoteNumber, (CNL, CNH) => new { CNL, CNH })
                        .Where(x => x.CNH.CreditNoteDate >= FromDate && x.CNH.CreditNoteDate <= ToDate && x.CNL.PartNumber == Itemcode)
                        .Sum(x => (double?)x.CNL.Quantity) ?? 0;
                }

            }
            catch (Exception)
            {
                throw;
            }
            // Returns 0 when no credit note line falls in the period.
            return qty;
        }
    }
}
