using System;
using System.Linq;
using System.Data.Odbc;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// This method is used to get the Received value in the Period specified for the current item.
        /// If no value is located the method returns 0 as default.
        /// If Period is less than 0 we are reading last year's period, if greater than 0 we are reading
        /// this year's period.
        /// </summary>
        /// <param name="ItemCode">The Item Code of the stockcode to get the Period value on.</param>
        /// <param name="WareHouse">Warehouse Code.</param>
        /// <param name="Period">The Period to read the value from</param>
        /// <returns>Received value for the specifed item/wh/period.</returns>
        public static double GetCurrentReceivedPeriodValue(string ItemCode, string WareHouse, int Period)
        {
            // Stays 0 when Period matches no case (0, below -12 or above 12), and also when no
            // single row is read, so callers cannot tell a missing row from a stored zero.
            double result = 0;

            // Single throws when no row matches the item and warehouse, or when more than one
            // does. The catch swallows only this, so the method returns 0 in both cases, while a
            // database error reaches the caller.
            try
            {
                // Each call opens its own data context, so this read sees only what is already
                // committed and shares no tracked objects with the update methods.
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Negative periods map to last year's columns and positive periods to this
                    // year's. For example, -3 reads ReceivedLast03 and 3 reads ReceivedThis03.
                    // Period 0 has no case.
                    switch (Period)
                    {
                        // Last Year
                        case -1:
                            // The cast to double is done inside the query. A null column value
                            // fails here and falls through to the catch, which leaves the result
                            // at 0.
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast01).Single();
                            break;
                        case -2:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast02).Single();
                            break;
                        case -3:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast03).Single();
                            break;
                        case -4:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast04).Single();
                            break;
                        case -5:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast05).Single();
                            break;
                        case -6:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast06).Single();
                            break;
                        case -7:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast07).Single();
                            break;
                        case -8:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast08).Single();
                            break;
                        case -9:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast09).Single();
                            break;
                        case -10:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast10).Single();
                            break;
                        case -11:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast11).Single();
                            break;
                        case -12:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedLast12).Single();
                            break;
                        // This Period
                        case 1:
                            // This year's periods use the same item and warehouse filter as last
                            // year's, and only the column changes.
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis01).Single();
                            break;
                        case 2:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis02).Single();
                            break;
                        case 3:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis03).Single();
                            break;
                        case 4:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis04).Single();
                            break;
                        case 5:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis05).Single();
                            break;
                        case 6:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis06).Single();
                            break;
                        case 7:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis07).Single();
                            break;
                        case 8:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis08).Single();
                            break;
                        case 9:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis09).Single();
                            break;
                        case 10:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis10).Single();
                            break;
                        case 11:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis11).Single();
                            break;
                        case 12:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select (double)invWH.ReceivedThis12).Single();
                            break;

                    }
                }
            }
            catch (InvalidOperationException)
            {
            }

            // Callers get the stored value, or 0 when the row is missing, duplicated or
            // NULL, or when the period is out of range.
            return result;
        }

        /// <summary>
        /// This method is used to set the Received value in the Period specified for the current item.
        /// If Period is less than 0 we are writing last year's period, if greater than 0 we are writing
        /// this year's period.
        /// </summary>
        /// <param name="ItemCode">The Item Code of the stockcode to set the Period value on.</param>
        /// <param name="WareHouse">Warehouse Code.</param>
        /// <param name="Period">The Period to set the value on</param>
        /// <param name="Amount">The value to store.</param>
        public static void UpdateReceivedPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
        {
            // Every failure is passed on here, including a missing row, a database error or a
            // failed SubmitChanges, so the caller is told that nothing was written.
            try
            {
                // The data context tracks the row fetched below, so SubmitChanges on this same
                // context is what writes the new amount.
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // FirstOrDefault gives null when no row exists for the item and warehouse. The
                    // setter below then throws, and the table is left unchanged. No row
                    // is ever created here.
                    InventoryWarehouse inv = db.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == WareHouse).FirstOrDefault();

                    // The sign of Period picks the year and its absolute value picks the column,
                    // for example -12 writes ReceivedLast12. Any other value, including 0, writes
                    // nothing and makes no database call.
                    switch (Period)
                    {
                        //Last Year
                        case -1:
                            // The amount replaces the stored value rather than adding to it, so
                            // callers must pass the full period total.
                            inv.ReceivedLast01 = Amount;
                            // Changes are submitted inside each case, so an unmatched period never
                            // triggers a save.
                            db.SubmitChanges();
                            break;
                            
                        case -2:
                            inv.ReceivedLast02 = Amount;
                            db.SubmitChanges();
                            break;

                        case -3:
                            inv.ReceivedLast03 = Amount;
                            db.SubmitChanges();
                            break;

                        case -4:
                            inv.ReceivedLast04 = Amount;
                            db.SubmitChanges();
                            break;

                        case -5:
                            inv.ReceivedLast05 = Amount;
                            db.SubmitChanges();
                            break;

                        case -6:
                            inv.ReceivedLast06 = Amount;
                            db.SubmitChanges();
                            break;

                        case -7:
                            inv.ReceivedLast07 = Amount;
                            db.SubmitChanges();
                            break;

                        case -8:
                            inv.ReceivedLast08 = Amount;
                            db.SubmitChanges();
                            break;

                        case -9:
                            inv.ReceivedLast09 = Amount;
                            db.SubmitChanges();
                            break;

                        case -10:
                            inv.ReceivedLast10 = Amount;
                            db.SubmitChanges();
                            break;

                        case -11:
                            inv.ReceivedLast11 = Amount;
                            db.SubmitChanges();
                            break;

                        case -12:
                            inv.ReceivedLast12 = Amount;
                            db.SubmitChanges();
                            break;

                        // This Year
                        case 1:
                            // This year's columns are written the same way as last year's,
                            // replacing the whole period value.
                            inv.ReceivedThis01 = Amount;
                            db.SubmitChanges();
                            break;

                        case 2:
                            inv.ReceivedThis02 = Amount;
                            db.SubmitChanges();
                            break;

                        case 3:
                            inv.ReceivedThis03 = Amount;
                            db.SubmitChanges();
                            break;

                        case 4:
                            inv.ReceivedThis04 = Amount;
                            db.SubmitChanges();
                            break;

                        case 5:
                            inv.ReceivedThis05 = Amount;
                            db.SubmitChanges();
                            break;

                        case 6:
                            inv.ReceivedThis06 = Amount;
                            db.SubmitChanges();
                            break;

                        case 7:
                            inv.ReceivedThis07 = Amount;
                            db.SubmitChanges();
                            break;

                        case 8:
                            inv.ReceivedThis08 = Amount;
                            db.SubmitChanges();
                            break;

                        case 9:
                            inv.ReceivedThis09 = Amount;
                            db.SubmitChanges();
                            break;

                        case 10:
                            inv.ReceivedThis10 = Amount;
                            db.SubmitChanges();
                            break;

                        case 11:
                            inv.ReceivedThis11 = Amount;
                            db.SubmitChanges();
                            break;

                        case 12:
                            inv.ReceivedThis12 = Amount;
                            db.SubmitChanges();
                            break;


                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method is used to get the Cost in the Period specified for the current item.
        /// If no Cost is located the method returns 0 as default as this is used in the calc of the average cost.
        /// Only this year's periods (1 to 12) are read.
        /// </summary>
        /// <param name="ItemCode">The Item Code of the stockcode to get the Period cost on.</param>
        /// <param name="WareHouse">Warehouse Code.</param>
        /// <param name="Period">The Period to calc the cost off</param>
        /// <returns>Cost for the specifed item/wh/period.</returns>
        public static double GetCurrentCostPeriodValue(string ItemCode, string WareHouse, int Period)
        {
            // Stays 0 for any period outside 1 to 12, and for every negative period, because no
            // last-year cost columns are read.
            double result = 0;

            // As with received values, a missing or duplicate row makes Single throw, and 0 is
            // returned in its place.
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Only this year's cost columns exist in this switch, so Period -1 returns 0
                    // here even though GetCurrentReceivedPeriodValue accepts it.
                    switch (Period)
                    {

                        case 1:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis01).Single();
                            break;
                        case 2:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis02).Single();
                            break;
                        case 3:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis03).Single();
                            break;
                        case 4:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis04).Single();
                            break;
                        case 5:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis05).Single();
                            break;
                        case 6:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis06).Single();
                            break;
                        case 7:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis07).Single();
                            break;
                        case 8:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis08).Single();
                            break;
                        case 9:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis09).Single();
                            break;
                        case 10:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis10).Single();
                            break;
                        case 11:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis11).Single();
                            break;
                        case 12:
                            result = (from invWH in db.InventoryWarehouses where invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse select invWH.CostThis12).Single();
                            break;
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }

            // A 0 here can mean a real zero cost or a missing row, and both feed the same way
            // into any calculation that uses this value; a database error reaches the caller.
            return result;
        }

        /// <summary>
        /// This method is used to set the Cost in the Period specified for the current item.
        /// Only this year's periods (1 to 12) are written.
        /// </summary>
        /// <param name="ItemCode">The Item Code of the stockcode to set the Period cost on.</param>
        /// <param name="WareHouse">Warehouse Code.</param>
        /// <param name="Period">The Period to set the cost on</param>
        /// <param name="Amount">The cost to store.</param>
        public static void UpdateCostPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
        {
            // Failures are passed on, so a missing item or warehouse row or a database error
            // leaves the cost unchanged and the caller is told.
            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // A null result when no row exists makes the assignment below throw, so the
                    // save is skipped and the error reaches the caller.
                    InventoryWarehouse inv = db.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == WareHouse).FirstOrDefault();

                    // Only periods 1 to 12 are written. Negative or zero periods fall through
                    // silently without touching the database.
                    switch (Period)
                    {
                        // This Year
                        case 1:
                            // The cost replaces the stored value for the period rather than adding
                            // to it.
                            inv.CostThis01 = Amount;
                            db.SubmitChanges();
                            break;

                        case 2:
                            inv.CostThis02 = Amount;
                            db.SubmitChanges();
                            break;

                        case 3:
                            inv.CostThis03 = Amount;
                            db.SubmitChanges();
                            break;

                        case 4:
                            inv.CostThis04 = Amount;
                            db.SubmitChanges();
                            break;

                        case 5:
                            inv.CostThis05 = Amount;
                            db.SubmitChanges();
                            break;

                        case 6:
                            inv.CostThis06 = Amount;
                            db.SubmitChanges();
                            break;

                        case 7:
                            inv.CostThis07 = Amount;
                            db.SubmitChanges();
                            break;

                        case 8:
                            inv.CostThis08 = Amount;
                            db.SubmitChanges();
                            break;

                        case 9:
                            inv.CostThis09 = Amount;
                            db.SubmitChanges();
                            break;

                        case 10:
                            inv.CostThis10 = Amount;
                            db.SubmitChanges();
                            break;

                        case 11:
                            inv.CostThis11 = Amount;
                            db.SubmitChanges();
                            break;

                        case 12:
                            inv.CostThis12 = Amount;
                            db.SubmitChanges();
                            break;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

    }
}
