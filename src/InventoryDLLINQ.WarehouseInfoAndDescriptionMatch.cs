/*
 * Reads inventory data through a MelvinixDataContext and turns the rows into small result objects.
 * It can return one warehouse's on-hand and on-order quantities for a part, or lists of items
 * matched by description words, by group, type and category, or by both. Each method opens and
 * disposes its own context, so calls share no state and can run in any order. Every method
 * swallows exceptions and returns whatever it had built by then.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {

        // Get Warehouse Information
        public static InventoryWarehouseInfo GetWareHouseInfo(string ItemCode, string Warehouse)
        {
            // Starts as an empty object, so a failed query returns it rather than null. A query
            // that finds no matching row replaces it with null from FirstOrDefault.
            var item = new InventoryWarehouseInfo();
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // Part number and warehouse must both match. If several rows match, only the
                    // first one the database returns is kept.
                    item = (from WHInfo in DB.InventoryWarehouses
                            where WHInfo.PartNumber == ItemCode && WHInfo.WareHouse == Warehouse
                            select new InventoryWarehouseInfo
                            {
                                ItemCode = WHInfo.PartNumber,
                                Warehouse = WHInfo.WareHouse,
                                OHQty = Convert.ToDouble(WHInfo.OnHandQty),
                                OOrderQty = Convert.ToDouble(WHInfo.OnOrderQty)
                            }).FirstOrDefault();
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return item;
        }

        // Get Items that Match the List of Words contained in the array Description
        public static List<ItemsDescriptionMatch> GetDescriptionMatchItems(string[] Description)
        {
            var Items = new List<ItemsDescriptionMatch>();
            IEnumerable<Inventory> query;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // Each word is matched as a case-sensitive substring in memory, so "Bolt" will
                    // not find "bolt". A null word or a null Description on any row throws, and
                    // the catch then returns an empty list.
                    // ToList() loads the whole Inventories table before filtering. That is needed
                    // because the Any over a local array with Contains runs as LINQ to Objects,
                    // not SQL, but it reads every row on each call.
                    query = from c in DB.Inventories.ToList()
                            where Description.Any(w => c.Description.Contains(w))
                            select c;
                    Items.Clear();

                    // Each matching row yields one result even if several words hit it, because
                    // Any stops at the first match. For example, {"Bolt","Nut"} against "Bolt Nut
                    // M6" gives one entry. An empty word array makes Any false for every row, so
                    // the list stays empty.
                    foreach (var Inv in query)
                        Items.Add(new ItemsDescriptionMatch
                        {
                            ItemCode = Inv.PartNumber,
                            Description = Inv.Description,
                            Barcode = Inv.Barcode,
                            InventoryGroup = Inv.InventoryGroup,
                            InventoryType = Inv.InventoryType,
                            InventoryCategory = Inv.InventoryCategory
                        });
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return Items;
        }


        /// <summary>
        /// Uses the same in-memory description filter as the method above, then keeps only rows
        /// whose group, type and category equal the arguments. Brand is compared against
        /// InventoryCategory. These are C# string comparisons, so case matters, and a null argument
        /// matches only rows holding null.
        /// </summary>
        public static List<ItemsDescriptionMatch> GetDescriptionMatchItemsALL(string[] Description, string Group, string Type, string Brand)
        {
            var Items = new List<ItemsDescriptionMatch>();
            IEnumerable<Inventory> query;
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // The description test runs before the other conditions. A row with a null
                    // Description therefore throws even when its group would not match, and the
                    // catch returns the list empty.
                    query = from c in DB.Inventories.ToList()
                            where Description.Any(w => c.Description.Contains(w)) && c.InventoryGroup == Group && c.InventoryType == Type && c.InventoryCategory == Brand
                            select c;
                    Items.Clear();

                    foreach (var Inv in query)
                        Items.Add(new ItemsDescriptionMatch
                        {
                            ItemCode = Inv.PartNumber,
                            Description = Inv.Description,
                            Barcode = Inv.Barcode,
                            InventoryGroup = Inv.InventoryGroup,
                            InventoryType = Inv.InventoryType,
                            InventoryCategory = Inv.InventoryCategory
                        });
                };
            }
            catch (Exception)
            {
                // ignored
            }

            return Items;
        }

        // Get Items that Match the given Group, Type and Brand
        public static List<ItemsDescriptionMatch> GetDescriptionMatchItemsGTB(string Group, string Type, string Brand)
        {
            var Items = new List<ItemsDescriptionMatch>();
            try
            {
                using (var DB = new MelvinixDataContext())
                {
                    // No local array is involved here, so LINQ to SQL can send the whole filter
                    // and projection to the database and read only matching rows. Text comparison
                    // then follows the database collation rather than C# rules.
                    Items = (from ItemsList in DB.Inventories
                             where ItemsList.InventoryGroup == Group && ItemsList.InventoryType == Type && ItemsList.InventoryCategory == Brand
                             select new ItemsDescriptionMatch
                             {
                                 ItemCode = ItemsList.PartNumber,
                                 Description = ItemsList.Description,
                                 Barcode = ItemsList.Barcode,
                                 InventoryGroup = ItemsList.InventoryGroup,
                                 InventoryType = ItemsList.InventoryType,
                                 InventoryCategory = ItemsList.InventoryCategory
                             }).ToList();

                }
            }
            catch (Exception)
            {
                // ignored
            }

            // Still the empty list from above if the query threw, because the assignment never
            // completed.
            return Items;
        }






    }
}
