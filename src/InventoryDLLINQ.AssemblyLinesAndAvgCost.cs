/*
 * Static helpers that read and write inventory assembly lines, supplier lead times and purchase
 * costs through MelvinixDataContext. Each method opens its own context and disposes it before
 * returning, so no state is shared between calls. An assembly line is identified by the pair of
 * AssPartNumber (the assembly) and PartNumber (the component). UpdateAssemblyItemCost rolls the
 * component lines up into the assembly's Inventory costs, so it needs to run after line quantities
 * or costs change for those figures to reflect the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {







        /// <summary>
        /// Delete Inventory Assembly Item
        /// </summary>
        /// <param name="AssPartNumber"></param>
        /// <param name="PartNumber"></param>
        public static void DeleteInventoryAssemblyItem(string AssPartNumber, string PartNumber)
        {
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // The {0} and {1} placeholders are sent as command parameters, and every row
                    // matching the pair is deleted; if none match, nothing happens and no error is
                    // raised.
                    db.ExecuteCommand("DELETE FROM InventoryAssemblies WHERE AssPartNumber = {0} AND PartNumber = {1}", AssPartNumber, PartNumber);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Is Item In Assembly Lines
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="AssPartNumber"></param>
        /// <returns></returns>
        public static bool IsItemInAssemblyLines(string ItemCode, string AssPartNumber)
        {
            using (var db = new MelvinixDataContext())
            {
                // FirstOrDefault returns null rather than throwing when no line matches, and it
                // tolerates duplicate lines.
                var AssemblyLine = db.InventoryAssemblies.Where(CEI => CEI.PartNumber == ItemCode && CEI.AssPartNumber == AssPartNumber).FirstOrDefault();

                return AssemblyLine == null ? false : true;
            }
        }

        /// <summary>
        /// Get Inventory Assembly Item Qty
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="AssPartNumber"></param>
        /// <returns></returns>
        public static double GetInventoryAssemblyItemQty(string ItemCode, string AssPartNumber)
        {
            double qty = 0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // Single throws when no line or more than one line matches, and the empty
                    // catch turns either case into a returned 0.
                    qty = db.InventoryAssemblies.Where(AssemblyLines => AssemblyLines.PartNumber == ItemCode && AssemblyLines.AssPartNumber == AssPartNumber).Select(AssemblyLines => (double)AssemblyLines.Qty).Single();
                }
            }
            catch (Exception)
            {

            }
            return qty;
        }

        /// <summary>
        /// Update Inventory Assembly Item Qty
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="AssPartNumber"></param>
        /// <param name="Qty"></param>
        /// <param name="Total"></param>
        public static void UpdateInventoryAssemblyItemQty(string ItemCode, string AssPartNumber, double Qty, double Total)
        {
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // Total is stored exactly as the caller passes it and is not recomputed from
                    // Qty here; if no line matches, no row is changed.
                    db.ExecuteCommand("UPDATE InventoryAssemblies SET Qty = {0}, Total = {1} WHERE AssPartNumber = {2} AND PartNumber = {3}", Qty, Total, AssPartNumber, ItemCode);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update Assembly Item Cost
        /// </summary>
        /// <param name="AssPartNumber"></param>
        public static void UpdateAssemblyItemCost(string AssPartNumber)
        {
            double cost = 0;
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // SQL SUM of Cost*Qty across the assembly's lines, for example lines of 2.50×4
                    // and 1.00×3 give 13.00; with no lines the sum is null, so .Value throws, and
                    // the exception is rethrown.
                    cost = db.InventoryAssemblies.Where(x => x.AssPartNumber == AssPartNumber).Sum(x => (x.Cost * x.Qty)).Value;
                    // The same rolled-up cost is written to both StandardCost and
                    // LastReceivedCost.
                    db.ExecuteCommand("UPDATE Inventory SET StandardCost = {0}, LastReceivedCost = {1} WHERE PartNumber = {2}", cost, cost, AssPartNumber);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }



        #region UpdateOnOrderQty



        #endregion




        /// <summary>
        /// Get Supplier Lead Time
        /// </summary>
        /// <param name="SupplierNumber"></param>
        /// <returns></returns>
        public static double GetSupplierLeadTime(string SupplierNumber)
        {
            double LeadTime = 14;

            using (var db = new MelvinixDataContext())
            {
                // Single throws when the supplier number matches no row or several rows, and
                // nothing here catches it, so the caller receives the exception.
                LeadTime = db.Suppliers.Where(Supp => Supp.SupplierNumber == SupplierNumber)
                                       .Select(Supp => (double)Supp.LeadTime).Single();
            }
            return LeadTime;
        }




        /// <summary>
        /// Get Average Item Cost from Purchases
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static double GetItemAvgCost(string ItemCode)
        {
            double Cost = 0;
            double totalCost = 0;
            double count = 0;

            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // The Any check keeps Sum from running on an empty set, where .Value would
                    // throw; with no matching lines Cost stays 0. Both sides are upper-cased so
                    // the part number match ignores case.
                    if (db.GRVLines.Any(x => x.PartNumber.ToUpper() == ItemCode.ToUpper()))
                    {
                        // The result is a plain mean of Price per GRV line, not weighted by
                        // quantity, so prices 10 and 20 on two lines give 15.
                        totalCost = db.GRVLines.Where(x => x.PartNumber.ToUpper() == ItemCode.ToUpper()).Select(x => x.Price).Sum().Value;
                        count = db.GRVLines.Where(x => x.PartNumber.ToUpper() == ItemCode.ToUpper()).Select(x => x.GLineID).Count();

                        if (totalCost == 0 || count == 0)
                        {
                            Cost = 0;
                        }
                        else
                        {
                            // Rounded to two decimals, so a total of 10 over 3 lines gives 3.33.
                            Cost = Math.Round(totalCost / count,2);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return Cost;
        }
    }
}
