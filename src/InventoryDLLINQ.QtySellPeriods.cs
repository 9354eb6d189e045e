/*
 * Reads and overwrites one sold-quantity column of an InventoryWarehouses row chosen by PartNumber
 * and WareHouse. A Period of -1 to -12 selects QtySellLast01 to QtySellLast12, and 1 to 12 selects
 * QtySellThis01 to QtySellThis12. GetCurrentQtySellPeriodValue runs one query that projects only
 * the chosen column. UpdateQtySellPeriodValue loads the whole row, sets that column to Amount and
 * saves it with SubmitChanges. Each call opens its own MelvinixDataContext, so the two methods
 * share no state and need no call order. Any other Period, including 0, reads as 0 and writes
 * nothing, and query exceptions propagate to the caller.
 */
using System;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Only a Period from -12 to -1 or from 1 to 12 reaches the database. For example, Period
        /// -3 returns QtySellLast03 and Period 3 returns QtySellThis03 of the one row that matches
        /// both ItemCode and WareHouse.
        /// </summary>
        public static double GetCurrentQtySellPeriodValue(string ItemCode, string WareHouse, int Period)
        {
            // A zero result means a real zero; no matching row or a failure reaches the caller.
            double return_value = 0;
            try
            {
                // The using block disposes the context when it ends, including when Single throws,
                // so the connection used by the query is released on both paths.
                using (MelvinixDataContext sd = new MelvinixDataContext())
                {

                    switch (Period)// จำนวน Qty ที่ทำการ Sell
                    {
                        // Every case builds the same filter and differs only in the column passed
                        // to Select. LINQ to SQL therefore sends a query that returns that single
                        // value rather than the whole row, and each call runs at most one such
                        // query.
                        case -1:
                            // Single throws when no row matches and also when several rows share
                            // this item and warehouse. The catch passes both cases on to the
                            // caller, so neither reads as 0.
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast01).Single();
                            break;
                        case -2:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast02).Single();
                            break;
                        case -3:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast03).Single();
                            break;
                        case -4:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast04).Single();
                            break;
                        case -5:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast05).Single();
                            break;
                        case -6:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast06).Single();
                            break;
                        case -7:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast07).Single();
                            break;
                        case -8:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast08).Single();
                            break;
                        case -9:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast09).Single();
                            break;
                        case -10:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast10).Single();
                            break;
                        case -11:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast11).Single();
                            break;
                        case -12:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellLast12).Single();
                            break;



                        // Positive Periods read the QtySellThis column with the same number; for
                        // example, 12 reads QtySellThis12. The Single rule described under case -1
                        // applies here too, so a missing or duplicated row throws instead of
                        // returning a value.
                        case 1:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis01).Single();
                            break;
                        case 2:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis02).Single();
                            break;
                        case 3:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis03).Single();
                            break;
                        case 4:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis04).Single();
                            break;
                        case 5:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis05).Single();
                            break;
                        case 6:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis06).Single();
                            break;
                        case 7:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis07).Single();
                            break;
                        case 8:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis08).Single();
                            break;
                        case 9:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis09).Single();
                            break;
                        case 10:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis10).Single();
                            break;
                        case 11:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis11).Single();
                            break;
                        case 12:
                            return_value = sd.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => invWH.QtySellThis12).Single();
                            break;
                        // A Period such as 0, 13 or -13 lands here without any query being sent.
                        // return_value keeps its initial 0, so the method returns the same result
                        // it would give for a stored zero.
                        default:
                            break;

                    }
                }
            }
            catch (Exception)
            {
                // throw; rethrows the caught exception with its original stack trace. The caller
                // therefore receives the InvalidOperationException from Single, or the data
                // provider's error, unwrapped and unchanged.
                throw;
            }

            // Reached only after a case has assigned the column value or the default case has left
            // it at 0, because every failure has already left the method through the rethrow.
            return return_value;
        }

        /// <summary>
        /// Overwrites one month's sold quantity with Amount, using the same Period scheme as
        /// GetCurrentQtySellPeriodValue. It never inserts a row, and any failure is passed on to
        /// the caller.
        /// </summary>
        public static void UpdateQtySellPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
        {
            try
            {
                // A fresh context per call tracks only this row, so SubmitChanges cannot send
                // edits made elsewhere. Disposal at the end of the using block releases the
                // connection even when an exception is thrown.
                using (MelvinixDataContext updSd = new MelvinixDataContext())
                {
                    // FirstOrDefault yields null when no row matches. The first assignment below
                    // then throws, the exception reaches the caller, and nothing is written. When several rows
                    // match, only the first returned is changed. The lookup runs even for a Period
                    // that will hit default.
                    InventoryWarehouse delInvWHQty = updSd.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == WareHouse).FirstOrDefault();

                    // Negative Periods write the QtySellLast column with the same number and
                    // positive Periods write the QtySellThis column. For example, Period -7 sets
                    // QtySellLast07 and Period 7 sets QtySellThis07, while the other columns of
                    // the row keep their loaded values.
                    switch (Period)// จำนวน Qty ที่ทำการ Sell
                    {
                        // Each case assigns one column and then calls SubmitChanges, which sends
                        // an UPDATE for this tracked row before the break. If the row changed in
                        // the database after it was read, SubmitChanges can throw a
                        // ChangeConflictException, depending on the column mappings, and the new
                        // value is then not saved.
                        case -1:
                            delInvWHQty.QtySellLast01 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -2:
                            delInvWHQty.QtySellLast02 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -3:
                            delInvWHQty.QtySellLast03 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -4:
                            delInvWHQty.QtySellLast04 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -5:
                            delInvWHQty.QtySellLast05 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -6:
                            delInvWHQty.QtySellLast06 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -7:
                            delInvWHQty.QtySellLast07 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -8:
                            delInvWHQty.QtySellLast08 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -9:
                            delInvWHQty.QtySellLast09 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -10:
                            delInvWHQty.QtySellLast10 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -11:
                            delInvWHQty.QtySellLast11 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case -12:
                            delInvWHQty.QtySellLast12 = Amount;
                            updSd.SubmitChanges();
                            break;


                        // Positive cases mirror the negative ones for the QtySellThis columns. For
                        // example, Period 1 with Amount 25 stores 25 in QtySellThis01 and leaves
                        // QtySellLast01 as it was.
                        case 1:
                            delInvWHQty.QtySellThis01 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 2:
                            delInvWHQty.QtySellThis02 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 3:
                            delInvWHQty.QtySellThis03 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 4:
                            delInvWHQty.QtySellThis04 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 5:
                            delInvWHQty.QtySellThis05 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 6:
                            delInvWHQty.QtySellThis06 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 7:
                            delInvWHQty.QtySellThis07 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 8:
                            delInvWHQty.QtySellThis08 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 9:
                            delInvWHQty.QtySellThis09 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 10:
                            delInvWHQty.QtySellThis10 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 11:
                            delInvWHQty.QtySellThis11 = Amount;
                            updSd.SubmitChanges();
                            break;
                        case 12:
                            delInvWHQty.QtySellThis12 = Amount;
                            updSd.SubmitChanges();
                            break;
                        // No column is assigned and SubmitChanges is not called, so an unsupported
                        // Period writes nothing. If no row matched either, the call still returns
                        // without error, because the null row is never dereferenced.
                        default:
                            break;
                    }


                }
            }
            catch (Exception)
            {
                // By the time the exception reaches this point it has left the using block, so the
                // context is already disposed. Any assignment made without a completed
                // SubmitChanges is discarded with it, and the caller receives the original error.
                throw;
            }
        }
    }
}
