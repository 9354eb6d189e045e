/*
 * Sums an item's stock quantities from paired header and line tables with LINQ to SQL, where each
 * query becomes one database aggregate over an inclusive date range. GetTransactionQuantities
 * returns five totals in fixed array slots. GetCreditQtyForPeriod returns one credit-note total,
 * matching on part number only. Each method opens and disposes its own data context, so the two
 * share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace EldaRia
{
	public static partial class InventoryDLLINQ
	{
		public static double[] GetTransactionQuantities(DateTime startDate, DateTime endDate, string itemCode, bool isAlias, string aliasItemCode, bool byDivision, string division, bool isConsignment = false)
		{
			// Slots are 0 invoiced sales, 1 CCV lines, 2 goods received, 3 credit notes, 4
			// transfers. If a query throws, the exception reaches the caller.
			double[] results = new double[5];
			try
			{
				using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
				{
					// Only closed, uncancelled invoices count. isAlias picks which column is
					// compared, and byDivision false skips the warehouse test. Non-consignment
					// counts Quantity minus ConsQty, so 10 with 3 on consignment gives 7.
					// Consignment counts only ConsQty. The cast to double? makes Sum give null on
					// no rows, which becomes 0.
					results[0] = melvinixDataContext.InvoiceLines.Join(melvinixDataContext.InvoiceHeaders, (InvoiceLine l) => l.InvoiceNumber, (InvoiceHeader h) => h.InvoiceNumber, (InvoiceLine l, InvoiceHeader h) => new
					{
						l = l,
						h = h
					}).Where(h => h.h.ClosedDate >= startDate && h.h.ClosedDate <= endDate && h.h.TransactionClosed == true && h.h.Cancelled == false && ((!isAlias) ? (h.l.PartNumber == itemCode) : (h.l.AliasItemcode == aliasItemCode)) && (!byDivision || h.l.Warehouse == division) && ((isConsignment ? (h.h.IsConsignment == true) : (h.h.IsConsignment == false)))).Select(h => (double?)((!isConsignment) ? (h.l.Quantity - h.l.ConsQty) : h.l.ConsQty)).Sum().GetValueOrDefault();
					results[1] = melvinixDataContext.CCVLines.Join(melvinixDataContext.CCVHeaders, (CCVLine l) => l.CCVNumber, (CCVHeader h) => h.CCVNumber, (CCVLine l, CCVHeader h) => new
					{
						l = l,
						h = h
					}).Where(h => h.h.CCVDate >= startDate && h.h.CCVDate <= endDate && ((!isAlias) ? (h.l.PartNumber == itemCode) : (h.l.AliasItemcode == aliasItemCode)) && (!byDivision || h.l.WareHouse == division) && ((isConsignment ? (h.h.IsConsignment == true) : (h.h.IsConsignment == false)))).Select(h => (double?)h.l.Quantity).Sum().GetValueOrDefault();
					// Lines with zero or negative quantity or price are left out of the received
					// total.
					results[2] = melvinixDataContext.GRVHeaders.Join(melvinixDataContext.GRVLines, (GRVHeader h) => h.GRVNumber, (GRVLine l) => l.GRVNumber, (GRVHeader h, GRVLine l) => new
					{
						h = h,
						l = l
					}).Where(h => h.h.DeliveryDate >= startDate && h.h.DeliveryDate <= endDate && h.l.Qty > 0 && h.l.Price > 0 && ((!isAlias) ? (h.l.PartNumber == itemCode) : (h.l.AliasItemcode == aliasItemCode)) && (!byDivision || h.l.Warehouse == division) && ((isConsignment ? (h.h.IsConsignment == true) : (h.h.IsConsignment == false)))).Select(h => (double?)h.l.Qty).Sum().GetValueOrDefault();
					// With isConsignment false, credit notes are not filtered on consignment, so
					// both kinds are summed.
					results[3] = melvinixDataContext.CreditNoteLines.Join(melvinixDataContext.CreditNoteHeaders, (CreditNoteLine l) => l.CreditNoteNumber, (CreditNoteHeader h) => h.CreditNoteNumber, (CreditNoteLine l, CreditNoteHeader h) => new
					{
						l = l,
						h = h
					}).Where(h => h.h.CreditNoteDate >= startDate && h.h.CreditNoteDate <= endDate && ((!isAlias) ? (h.l.PartNumber == itemCode) : (h.l.AliasItemcode == aliasItemCode)) && (!byDivision || h.l.Warehouse == division) && (!isConsignment || h.h.IsConsignment == true)).Select(h => (double?)h.l.Quantity).Sum().GetValueOrDefault();
					// Transfers have no header consignment test; the flag only picks OHTransQty or
					// ConsTransQty.
					results[4] = melvinixDataContext.TransfersIBTLines.Join(melvinixDataContext.TransfersIBTHeaders, (TransfersIBTLine l) => l.IBTNumber, (TransfersIBTHeader h) => h.IBTNumber, (TransfersIBTLine l, TransfersIBTHeader h) => new
					{
						l = l,
						h = h
					}).Where(h => h.h.IBTDate >= startDate && h.h.IBTDate <= endDate && ((!isAlias) ? (h.l.PartNumber == itemCode) : (h.l.AliasItemcode == aliasItemCode)) && (!byDivision || h.l.Warehouse == division)).Select(h => (double?)((!isConsignment) ? h.l.OHTransQty : h.l.ConsTransQty)).Sum().GetValueOrDefault();
				}
			}
			catch (Exception) { throw; }
			return results;
		}

		/// <summary>
		/// Applies no alias, warehouse or consignment filter.
		/// </summary>
		public static double GetCreditQtyForPeriod(DateTime FromDate, DateTime ToDate, string Itemcode)
		{
			double result = 0;
			try
			{
				using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
				{
					var credits = melvinixDataContext.CreditNoteLines
						.Join(
							melvinixDataContext.CreditNoteHeaders,
							CNL => CNL.CreditNoteNumber,
							CNH => CNH.CreditNoteNumber,
							(CNL, CNH) => new  
							{
								CNL = CNL,
								CNH = CNH
							}).
						Where(match => match.CNH.CreditNoteDate >= FromDate &&
							          match.CNH.CreditNoteDate <= ToDate && 
									match.CNL.PartNumber == Itemcode).
						Select(match => (double?)match.CNL.Quantity);
					// Sum runs the query here; no rows give 0, and any exception it throws
					// reaches the caller.
					result = credits.Sum().GetValueOrDefault();
				}
			}
			catch (Exception)
			{
				throw;
			}
			return result;
		}

	}
}
