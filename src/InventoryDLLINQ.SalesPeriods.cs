/*
 * Reads and overwrites monthly sales figures kept on one inventory-warehouse row, found by item
 * code and warehouse. A signed Period picks the column: 1 to 12 picks SalesThis01 to SalesThis12,
 * and -1 to -12 picks SalesLast01 to SalesLast12. GetCurrentSalesPeriodValue and
 * UpdateSalesPeriodValue use the same mapping, so a value written for a Period is read back with
 * that same Period. Each call opens and disposes its own data context, so no state is shared
 * between calls and no call order is needed. The reader turns every failure into 0, and the writer
 * passes failures on to its caller.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {

        /// <summary>
        /// Returns one month's sales figure as a double for the row whose PartNumber equals
        /// ItemCode and whose WareHouse equals WareHouse. For example, Period 7 reads SalesThis07
        /// and Period -3 reads SalesLast03. Any Period outside 1 to 12 and -1 to -12, including 0,
        /// matches no case and gives 0.
        /// </summary>
        public static double GetCurrentSalesPeriodValue(String ItemCode, String WareHouse, Int32 Period)
        {
            // Stays 0 unless a case in the switch completes its query, so this is also the value
            // returned for every failure path.
            double retvalue = 0;
            try
            {
                // A new context is made for each call and disposed on exit. The figure read is
                // therefore whatever is stored at the moment of the call.
                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {
                    // Each case builds its own query, and the Select projects a single column.
                    // Only that one value is fetched, not the whole row.
                    switch (Period)
                    {
                        case -1:
                            // Single throws when no row matches the item and warehouse, and also
                            // when more than one row matches. The empty catch below absorbs that
                            // exception, so either case shows up as 0 to the caller, the same as a
                            // real zero.
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast01).Single();
                            break;
                        case -2:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast02).Single();
                            break;
                        case -3:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast03).Single();
                            break;
                        case -4:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast04).Single();
                            break;
                        case -5:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast05).Single();
                            break;
                        case -6:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast06).Single();
                            break;
                        case -7:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast07).Single();
                            break;
                        case -8:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast08).Single();
                            break;
                        case -9:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast09).Single();
                            break;
                        case -10:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast10).Single();
                            break;
                        case -11:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast11).Single();
                            break;
                        case -12:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesLast12).Single();
                            break;
                        // Positive periods use the same filter as the negative ones and differ
                        // only in the column, so SalesThisNN takes the place of SalesLastNN.
                        case 1:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis01).Single();
                            break;
                        case 2:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis02).Single();
                            break;
                        case 3:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis03).Single();
                            break;
                        case 4:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis04).Single();
                            break;
                        case 5:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis05).Single();
                            break;
                        case 6:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis06).Single();
                            break;
                        case 7:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis07).Single();
                            break;
                        case 8:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis08).Single();
                            break;
                        case 9:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis09).Single();
                            break;
                        case 10:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis10).Single();
                            break;
                        case 11:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis11).Single();
                            break;
                        case 12:
                            retvalue = FDC.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.SalesThis12).Single();
                            break;

                    }
                }
            }
            catch (Exception)
            {

            }
            // A caller cannot tell a stored 0 apart from a missing row, duplicate rows, an
            // unmapped Period or a database error, because each of these returns 0 here.
            return retvalue;
        }

        /// <summary>
        /// Overwrites one month's sales figure for an item in one warehouse. It uses the same
        /// Period mapping as GetCurrentSalesPeriodValue: 1 to 12 is this year's month and -1 to -12
        /// is last year's. The figure is replaced, not added to. Errors are passed on to the
        /// caller, so a failed store is not silent.
        /// </summary>
        public static void UpdateSalesPeriodValue(String ItemCode, String WareHouse, Int32 Period, double Amount)
        {
            try
            {
                // The row is loaded and changed through this same context. SubmitChanges only
                // writes changes that this context is tracking, so the query and the update must
                // stay inside this using block.
                using (MelvinixDataContext FDC = new MelvinixDataContext())
                {

                    // FirstOrDefault returns null when no row matches. The first assignment in the
                    // switch then throws, the exception reaches the caller, and nothing is written. When
                    // several rows match, only the first one returned is updated. The reader
                    // above, which uses Single, would read 0 for that same pair.
                    InventoryWarehouse i = (from x in FDC.InventoryWarehouses
                                            where x.PartNumber == ItemCode && x.WareHouse == WareHouse
                                            select x).FirstOrDefault();

                    // When Period is 0 or outside both ranges, no case runs and nothing is
                    // assigned or submitted. The call then returns quietly, even when no row
                    // matched and i is null.
                    switch (Period)
                    {
                        // Amount replaces the stored value, so writing 5 over 12 leaves 5 and not
                        // 17. Each case calls SubmitChanges straight after its single assignment,
                        // so every call stores at most one column.
                        case -1:
                            i.SalesLast01 = Amount;
                            // If the database rejects the update, the exception leaves through the
                            // catch below and reaches the caller. The disposed context keeps none
                            // of the pending change.
                            FDC.SubmitChanges();
                            break;
                        case -2:
                            i.SalesLast02 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -3:
                            i.SalesLast03 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -4:
                            i.SalesLast04 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -5:
                            i.SalesLast05 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -6:
                            i.SalesLast06 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -7:
                            i.SalesLast07 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -8:
                            i.SalesLast08 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -9:
                            i.SalesLast09 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -10:
                            i.SalesLast10 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -11:
                            i.SalesLast11 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case -12:
                            i.SalesLast12 = Amount;
                            FDC.SubmitChanges();
                            break;
                        // Positive periods write to the SalesThisNN columns. For example, Period 4
                        // with Amount 250 stores 250 in SalesThis04 and leaves SalesLast04 as it
                        // was.
                        case 1:
                            i.SalesThis01 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 2:
                            i.SalesThis02 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 3:
                            i.SalesThis03 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 4:
                            i.SalesThis04 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 5:
                            i.SalesThis05 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 6:
                            i.SalesThis06 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 7:
                            i.SalesThis07 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 8:
                            i.SalesThis08 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 9:
                            i.SalesThis09 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 10:
                            i.SalesThis10 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 11:
                            i.SalesThis11 = Amount;
                            FDC.SubmitChanges();
                            break;
                        case 12:
                            i.SalesThis12 = Amount;
                            FDC.SubmitChanges();
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its stack trace kept, so this
                // handler acts as if there were no try. Unlike the reader, this method does not
                // swallow errors.
                throw;
            }
        }
    }
}
