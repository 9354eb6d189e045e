/*
 * Reads, writes and clears the per-period statistics on an item's row for one warehouse, working
 * through MelvinixDataContext. Each public method opens its own context, finds the row by part
 * number and warehouse, and disposes the context before returning. No state is shared between
 * calls, so they can be made in any order. The buy-quantity reader and writer choose one of 24
 * columns from a signed period number, while the reset zeroes many series in one save. The reader
 * turns failures into a 0 result, while the reset and the writer pass exceptions on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia {
	public static partial class InventoryDLLINQ
	{
        /// <summary>
        /// Clears the period statistics for one item in one warehouse. On-hand quantity is not
        /// touched. The "This" cost, adjustment, sell-amount, buy-quantity and sell-quantity series
        /// have 13 slots; every "Last" series and the received and sales "This" series have 12. All
        /// 13 or 12 slots are cleared.
        /// </summary>
        public static void ResetInventoryWarehouseStats(string ItemCode, string Warehouse)
        {
            // The try adds no handling of its own, so any lookup or save error reaches the caller
            // as it was raised.
            try
            {
                // The row is loaded and tracked by this context, and the changes are written only
                // by the SubmitChanges below. The context is disposed on leaving the block, even
                // when an exception is thrown.
                using (MelvinixDataContext DB = new MelvinixDataContext())
                {
                    // Matches the item code and warehouse exactly, with no trimming or case
                    // folding, unlike the quantity totals further down. If several rows match,
                    // only the first is reset.
                    InventoryWarehouse IW = DB.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == Warehouse).FirstOrDefault();

                    // A matching row must exist. If FirstOrDefault found none, IW is null and this
                    // first assignment throws, so no field is cleared and nothing is saved.
                    IW.CostThis01 = 0; IW.CostThis02 = 0; IW.CostThis03 = 0; IW.CostThis04 = 0; IW.CostThis05 = 0; IW.CostThis06 = 0; IW.CostThis07 = 0; IW.CostThis08 = 0; IW.CostThis09 = 0; IW.CostThis10 = 0; IW.CostThis11 = 0; IW.CostThis12 = 0; IW.CostThis13 = 0;
                    
                    IW.QtyAdjustThis01 = 0; IW.QtyAdjustThis02 = 0; IW.QtyAdjustThis03 = 0; IW.QtyAdjustThis04 = 0; IW.QtyAdjustThis05 = 0; IW.QtyAdjustThis06 = 0; IW.QtyAdjustThis07 = 0; IW.QtyAdjustThis08 = 0; IW.QtyAdjustThis09 = 0; IW.QtyAdjustThis10 = 0; IW.QtyAdjustThis11 = 0; IW.QtyAdjustThis12 = 0; IW.QtyAdjustThis13 = 0;

                    IW.AmtSellThis01 = 0; IW.AmtSellThis02 = 0; IW.AmtSellThis03 = 0; IW.AmtSellThis04 = 0; IW.AmtSellThis05 = 0; IW.AmtSellThis06 = 0; IW.AmtSellThis07 = 0; IW.AmtSellThis08 = 0; IW.AmtSellThis09 = 0; IW.AmtSellThis10 = 0; IW.AmtSellThis11 = 0; IW.AmtSellThis12 = 0; IW.AmtSellThis13 = 0;

                    IW.ReceivedLast01 = 0; IW.ReceivedLast02 = 0; IW.ReceivedLast03 = 0; IW.ReceivedLast04 = 0; IW.ReceivedLast05 = 0; IW.ReceivedLast06 = 0; IW.ReceivedLast07 = 0; IW.ReceivedLast08 = 0; IW.ReceivedLast09 = 0; IW.ReceivedLast10 = 0; IW.ReceivedLast11 = 0; IW.ReceivedLast12 = 0;

                    IW.ReceivedThis01 = 0; IW.ReceivedThis02 = 0; IW.ReceivedThis03 = 0; IW.ReceivedThis04 = 0; IW.ReceivedThis05 = 0; IW.ReceivedThis06 = 0; IW.ReceivedThis07 = 0; IW.ReceivedThis08 = 0; IW.ReceivedThis09 = 0; IW.ReceivedThis10 = 0; IW.ReceivedThis11 = 0; IW.ReceivedThis12 = 0;

                    IW.SalesLast01 = 0; IW.SalesLast02 = 0; IW.SalesLast03 = 0; IW.SalesLast04 = 0; IW.SalesLast05 = 0; IW.SalesLast06 = 0; IW.SalesLast07 = 0; IW.SalesLast08 = 0; IW.SalesLast09 = 0; IW.SalesLast10 = 0; IW.SalesLast11 = 0; IW.SalesLast12 = 0;

                    IW.SalesThis01 = 0; IW.SalesThis02 = 0; IW.SalesThis03 = 0; IW.SalesThis04 = 0; IW.SalesThis05 = 0; IW.SalesThis06 = 0; IW.SalesThis07 = 0; IW.SalesThis08 = 0; IW.SalesThis09 = 0; IW.SalesThis10 = 0; IW.SalesThis11 = 0; IW.SalesThis12 = 0;

                    // QtyBuyLast and QtyBuyThis are the same columns that
                    // GetCurrentQtyBuyPeriodValue reads and UpdateQtyBuyPeriodValue writes, so
                    // after a reset the reader returns 0 for every period from -12 to 12.
                    IW.QtyBuyLast01 = 0; IW.QtyBuyLast02 = 0; IW.QtyBuyLast03 = 0; IW.QtyBuyLast04 = 0; IW.QtyBuyLast05 = 0; IW.QtyBuyLast06 = 0; IW.QtyBuyLast07 = 0; IW.QtyBuyLast08 = 0; IW.QtyBuyLast09 = 0; IW.QtyBuyLast10 = 0; IW.QtyBuyLast11 = 0; IW.QtyBuyLast12 = 0;

                    // QtyBuyThis13 is cleared here, but neither the reader nor the writer below
                    // can reach it, since their Period cases stop at 12.
                    IW.QtyBuyThis01 = 0; IW.QtyBuyThis02 = 0; IW.QtyBuyThis03 = 0; IW.QtyBuyThis04 = 0; IW.QtyBuyThis05 = 0; IW.QtyBuyThis06 = 0; IW.QtyBuyThis07 = 0; IW.QtyBuyThis08 = 0; IW.QtyBuyThis09 = 0; IW.QtyBuyThis10 = 0; IW.QtyBuyThis11 = 0; IW.QtyBuyThis12 = 0; IW.QtyBuyThis13 = 0;

                    IW.QtySellLast01 = 0; IW.QtySellLast02 = 0; IW.QtySellLast03 = 0; IW.QtySellLast04 = 0; IW.QtySellLast05 = 0; IW.QtySellLast06 = 0; IW.QtySellLast07 = 0; IW.QtySellLast08 = 0; IW.QtySellLast09 = 0; IW.QtySellLast10 = 0; IW.QtySellLast11 = 0; IW.QtySellLast12 = 0;

                    IW.QtySellThis01 = 0; IW.QtySellThis02 = 0; IW.QtySellThis03 = 0; IW.QtySellThis04 = 0; IW.QtySellThis05 = 0; IW.QtySellThis06 = 0; IW.QtySellThis07 = 0; IW.QtySellThis08 = 0; IW.QtySellThis09 = 0; IW.QtySellThis10 = 0; IW.QtySellThis11 = 0; IW.QtySellThis12 = 0; IW.QtySellThis13 = 0;

                    // Every field is saved by this one call, at the end. If any step throws,
                    // nothing is written and the exception is passed on to the caller.
                    DB.SubmitChanges();
                }
            }
            catch (Exception ex0)
            {
                // A bare throw passes on the same exception with its original stack trace, so
                // callers see where the failure started.
                throw;

            }
        }
		
		
		
		
		#region "Warehouse QtyBuy ThisYear and LastYear section"
		/// <summary>
		/// Period chooses the column to read. -1 to -12 read QtyBuyLast01 to QtyBuyLast12, and 1 to
		/// 12 read QtyBuyThis01 to QtyBuyThis12. For example, -3 reads last year's third period and
		/// 3 reads this year's. Period 0, 13 or anything outside these ranges matches no case and
		/// returns 0.
		/// </summary>
		public static double GetCurrentQtyBuyPeriodValue(string ItemCode, string WareHouse, int Period){
			
			// Starts at 0, so a Period with no case returns 0 without any column being read.
			double QtyBuyPeriodValue = 0;
			
			// Single needs exactly one row for the item and warehouse. With no row or with
			// duplicates it throws, the exception is caught, and 0 is returned. A stored zero and
			// a failed read therefore look the same to the caller.
			try {
				// The context is disposed when the switch finishes or when Single throws, before
				// the catch below runs.
				using(MelvinixDataContext DB = new MelvinixDataContext()) {
					// Each case runs its own query that projects a single column, so only that
					// value is fetched rather than the whole row. With Period 0 or any value out
					// of range, the context is opened but no query runs.
					switch(Period) {
						#region "Last year current period"
						// Example: Period -1 with exactly one row whose QtyBuyLast01 is 40 returns
						// 40; the same call with Period 1 returns that row's QtyBuyThis01 instead.
						case -1:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast01).Single();
							break;
						case -2:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast02).Single();
							break;
						case -3:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast03).Single();
							break;
						case -4:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast04).Single();
							break;
						case -5:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast05).Single();
							break;
						case -6:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast06).Single();
							break;
						case -7:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast07).Single();
							break;
						case -8:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast08).Single();
							break;
						case -9:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast09).Single();
							break;
						case -10:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast10).Single();
							break;
						case -11:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast11).Single();
							break;
						case -12:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyLast12).Single();
							break;
						#endregion
						#region "This year current period"
						// The this-year cases use the same query shape, with the positive Period
						// as the slot number; only the selected column differs.
						case 1:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis01).Single();
							break;
						case 2:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis02).Single();
							break;
						case 3:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis03).Single();
							break;
						case 4:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis04).Single();
							break;
						case 5:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis05).Single();
							break;
						case 6:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis06).Single();
							break;
						case 7:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis07).Single();
							break;
						case 8:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis08).Single();
							break;
						case 9:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis09).Single();
							break;
						case 10:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis10).Single();
							break;
						case 11:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis11).Single();
							break;
						case 12:
							QtyBuyPeriodValue = DB.InventoryWarehouses
							                      .Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse)
							                      .Select(invWH => invWH.QtyBuyThis12).Single();
							break;
						#endregion
					}
				}
			}
			catch(Exception ex) {
				
			}
			// Because the catch above swallows errors, a caller that must tell a missing row from
			// a stored zero has to check for the row some other way.
			return QtyBuyPeriodValue;
		}
		
		/// <summary>
		/// Writes Amount into one buy-quantity column. The period mapping is the same as in the
		/// reader: negative means last year and positive means this year. Any other Period changes
		/// nothing and saves nothing.
		/// </summary>
		public static void UpdateQtyBuyPeriodValue(string ItemCode, string WareHouse, int Period, double Amount){
			// Unlike the reader, this method rethrows, so a missing row or a failed save reaches
			// the caller.
			try {
				// UpdateIW is tracked by this DB instance, so the assignments in the cases are
				// picked up by SubmitChanges on the same context.
				using(MelvinixDataContext DB = new MelvinixDataContext()) {
					// Unlike the reader, this takes the first matching row, so duplicate rows do
					// not stop the write. Only that first row is changed.
					InventoryWarehouse UpdateIW = DB.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == WareHouse).FirstOrDefault();
					// The lookup above runs even for a Period with no case, so an unmatched Period
					// still costs one query. If no row matched, UpdateIW is null and any listed
					// case throws on its assignment, which the catch rethrows. An unmatched Period
					// returns quietly even then.
					switch(Period) {

						#region "Last year current period"
						// Each case saves right after its single assignment. A new case needs its
						// own SubmitChanges call, or the change is lost when the context is
						// disposed.
						case -1:
							// Example: Period -1 with Amount 25 sets QtyBuyLast01 to 25. A later
							// GetCurrentQtyBuyPeriodValue for the same item, warehouse and Period
							// -1 returns 25, but only if this is the only matching row, because
							// the reader uses Single.
							UpdateIW.QtyBuyLast01 = Amount;
							DB.SubmitChanges();
							break;
						case -2:
							UpdateIW.QtyBuyLast02 = Amount;
							DB.SubmitChanges();
							break;
						case -3:
							UpdateIW.QtyBuyLast03 = Amount;
							DB.SubmitChanges();
							break;
						case -4:
							UpdateIW.QtyBuyLast04 = Amount;
							DB.SubmitChanges();
							break;
						case -5:
							UpdateIW.QtyBuyLast05 = Amount;
							DB.SubmitChanges();
							break;
						case -6:
							UpdateIW.QtyBuyLast06 = Amount;
							DB.SubmitChanges();
							break;
						case -7:
							UpdateIW.QtyBuyLast07 = Amount;
							DB.SubmitChanges();
							break;
						case -8:
							UpdateIW.QtyBuyLast08 = Amount;
							DB.SubmitChanges();
							break;
						case -9:
							UpdateIW.QtyBuyLast09 = Amount;
							DB.SubmitChanges();
							break;
						case -10:
							UpdateIW.QtyBuyLast10 = Amount;
							DB.SubmitChanges();
							break;
						case -11:
							UpdateIW.QtyBuyLast11 = Amount;
							DB.SubmitChanges();
							break;
						case -12:
							UpdateIW.QtyBuyLast12 = Amount;
							DB.SubmitChanges();
							break;
						#endregion
						#region "This year current period"
						// Positive periods write QtyBuyThis01 to QtyBuyThis12, the same mapping
						// the reader uses, so a value written with Period n is read back with the
						// same n.
						case 1:
							UpdateIW.QtyBuyThis01 = Amount;
							DB.SubmitChanges();
							break;
						case 2:
							UpdateIW.QtyBuyThis02 = Amount;
							DB.SubmitChanges();
							break;
						case 3:
							UpdateIW.QtyBuyThis03 = Amount;
							DB.SubmitChanges();
							break;
						case 4:
							UpdateIW.QtyBuyThis04 = Amount;
							DB.SubmitChanges();
							break;
						case 5:
							UpdateIW.QtyBuyThis05 = Amount;
							DB.SubmitChanges();
							break;
						case 6:
							UpdateIW.QtyBuyThis06 = Amount;
							DB.SubmitChanges();
							break;
						case 7:
							UpdateIW.QtyBuyThis07 = Amount;
							DB.SubmitChanges();
							break;
						case 8:
							UpdateIW.QtyBuyThis08 = Amount;
							DB.SubmitChanges();
							break;
						case 9:
							UpdateIW.QtyBuyThis09 = Amount;
							DB.SubmitChanges();
							break;
						case 10:
							UpdateIW.QtyBuyThis10 = Amount;
							DB.SubmitChanges();
							break;
						case 11:
							UpdateIW.QtyBuyThis11 = Amount;
							DB.SubmitChanges();
							break;
						// 12 is the highest this-year slot written. QtyBuyThis13, which the reset
						// clears, cannot be set through this method.
						case 12:
							UpdateIW.QtyBuyThis12 = Amount;
							DB.SubmitChanges();
							break;
						#endregion
					}
				}
			}
			catch(Exception ex) {
				// Each case saves on its own, so if SubmitChanges fails, the assigned column is
				// not stored. The pending change is dropped when the context is disposed, and the
				// exception continues to the caller.
				throw;
				
			}
		}
		#endregion
	}
}
