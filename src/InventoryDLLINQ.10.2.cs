using System;
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        public static List<InvlookupList> FilterInvLookup(string Group, string Type, string Brand, bool Discontinued)
        {
            using (var db = new MelvinixDataContext())
            {
                var results = new List<InvlookupList>();
                // The base conditions run in the database. Group, type and brand filtering below
                // runs in memory on the materialised list.
                results = db.Inventories
                    .Where(
                    Inv => Inv.Discontinued == Discontinued
                    && Inv.PartNumber != string.Empty
                    && Inv.Description != string.Empty
                    && Inv.Barcode != string.Empty
                    && Inv.WebActive == false
                    )
                    .Select(Inv => new InvlookupList()
                    {
                        ItemCode = Inv.PartNumber,
                        Barcode = Inv.Barcode,
                        Description = Inv.Description,
                        InventoryGroup = Inv.InventoryGroup,
                        InventoryType = Inv.InventoryType,
                        InventoryCategory = Inv.InventoryCategory,
                    }).ToList();
                List<Filter> filters = new List<Filter>();

                // filter by Group
                if (Group == "*" || Group == "")
                {
                }
                else
                {
                    var filter = new Filter()
                    {
                        PropertyName = "InventoryGroup",
                        Value = Group
                    };
                    filters.Add(filter);
                }

                // filter by Type
                if (Type == "*" || Type == "")
                {
                }
                else
                {
                    var filter = new Filter()
                    {
                        PropertyName = "InventoryType",
                        Value = Type
                    };
                    filters.Add(filter);
                }

                // filter by Brand
                if (Brand == "*" || Brand == "")
                {
                }
                else
                {
                    var filter = new Filter()
                    {
                        PropertyName = "InventoryCategory",
                        Value = Brand
                    };
                    filters.Add(filter);
                }

                // filter data
                if (filters.Count > 0)
                {
                    // All collected filters are combined into a single predicate by the builder
                    // and applied to the in-memory list.
                    var expression = InventoryLookupExpressionBuilder.Build(filters);
                    var filteredList = results.Where(expression).ToList();
                    return filteredList;
                }
                else
                {
                    // With no filters set, the full base result is returned unchanged.
                    return results;
                }
            }
        }

        public static List<InvlookupList> FilterInvLookupClearance(string Group, string Type, string Brand, bool Discontinued)
        {
            using (var db = new MelvinixDataContext())
            {
                var results = new List<InvlookupList>();
                // This is the same query as the non-clearance lookup, with the added condition
                // that only clearance items are included.
                results = db.Inventories
                    .Where(
                    Inv => Inv.Discontinued == Discontinued 
                    && Inv.Clearance == true
                    && Inv.PartNumber != string.Empty
                    && Inv.Description != string.Empty
                    && Inv.Barcode != string.Empty
                    && Inv.WebActive == false
                    )
                    .Select(Inv => new InvlookupList()
                    {
                        ItemCode = Inv.PartNumber,
                        Barcode = Inv.Barcode,
                        Description = Inv.Description,
                        InventoryGroup = Inv.InventoryGroup,
                        InventoryType = Inv.InventoryType,
                        InventoryCategory = Inv.InventoryCategory,
                    }).ToList();
                List<Filter> filters = new List<Filter>();

                // filter by Group
                if (Group == "*" || Group == "")
                {
                }
                else
                {
                    var filter = new Filter()
                    {
                        PropertyName = "InventoryGroup",
                        Value = Group
                    };
                    filters.Add(filter);
                }

                // filter by Type
                if (Type == "*" || Type == "")
                {
                }
                else
                {
                    var filter = new Filter()
                    {
                        PropertyName = "InventoryType",
                        Value = Type
                    };
                    filters.Add(filter);
                }

                // filter by Brand
                if (Brand == "*" || Brand == "")
                {
                }
                else
                {
                    var filter = new Filter()
                    {
                        PropertyName = "InventoryCategory",
                        Value = Brand
                    };
                    filters.Add(filter);
                }

                // filter data
                if (filters.Count > 0)
                {
                    // The group, type and brand filters are applied in memory after the clearance
                    // query has run.
                    var expression = InventoryLookupExpressionBuilder.Build(filters);
                    var filteredList = results.Where(expression).ToList();
                    return filteredList;
                }
                else
                {
                    return results;
                }
            }
        }

        public static List<InvItemCodeList> GetInvItemCodeList()
        {
            using (var db = new MelvinixDataContext())
            {
                var list = new List<InvItemCodeList>();
                // Deleted items and blank part numbers are excluded, and the codes are sorted by
                // part number.
                list = db.Inventories.Where(Inv => Inv.Deleted == false && Inv.PartNumber != string.Empty)
                        .Select(Inv => new InvItemCodeList()
                        {
                            ItemCode = Inv.PartNumber,
                        }).OrderBy(x => x.ItemCode).ToList();
                return list;
            }
        }

        public static ItemPriceCheck GetItemPrice(string ItemCode)
        {
            var obj = new ItemPriceCheck();

            using (var db = new MelvinixDataContext())
            {
                obj = db.Inventories.Where(Inv => Inv.PartNumber == ItemCode)
                        .Select(Inv => new ItemPriceCheck()
                        {
                            ItemCode = ItemCode,
                            Barcode = Inv.Barcode,
                            Description = Inv.Description,
                            SellingPrice = Convert.ToDouble(Inv.UnitPrice),
                            OnHandQty = Convert.ToDouble(Inv.OnHandQty),
                            ConsOnHandQty = Convert.ToDouble(Inv.ConsOHQty),
                        }).FirstOrDefault();
            }
            return obj;
        }

        public static ItemPriceCheckClearance GetItemPriceClearance(string ItemCode)
        {
            // The VAT percentage is read here but does not enter any field of the result below.
            decimal VatPercentage = FinancialDLLinq.GetVatPercentage();
            var obj = new ItemPriceCheckClearance();
            using (var db = new MelvinixDataContext())
            {
                // FirstOrDefault returns null when no item has this part number, so the object
                // created above is discarded and callers must handle null.
                obj = db.Inventories.Where(Inv => Inv.PartNumber == ItemCode)
                        .Select(Inv => new ItemPriceCheckClearance()
                        {
                            ItemCode = ItemCode,
                            Barcode = Inv.Barcode,
                            Description = Inv.Description,
                            SellingPrice = Convert.ToDouble(Inv.UnitPrice),
                            OnHandQty = Convert.ToDouble(Inv.OnHandQty),
                            ClearancePrice = Convert.ToDouble(Inv.SpecialPrice),
                            Discount = ((Convert.ToDouble(Inv.UnitPrice) - Convert.ToDouble(Inv.SpecialPrice)) / Convert.ToDouble(Inv.UnitPrice) * 100),
                        }).FirstOrDefault();
            }
            return obj;
        }


        /// <summary>
        /// Insert Inventory Assembly
        /// </summary>
        /// <param name="Inv"></param>
        public static void InsertInventoryAssembly(AssemblyItems Inv)
        {
            // Any exception is caught and discarded, so the method returns normally whether or not
            // the row was inserted.
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    InventoryAssembly obj = new InventoryAssembly();

                    obj.AssPartNumber = Inv._AssPartNumber;
                    obj.PartNumber = Inv._PartNumber;
                    obj.Description = Inv._Description;
                    obj.Qty = Inv._Qty;
                    obj.Cost = Inv._Cost;
                    obj.Total = Inv._Total;
                    obj.WareHouse = Inv._WareHouse;

                    db.InventoryAssemblies.InsertOnSubmit(obj);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {

            }
        }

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
                    // The values in braces are sent as command parameters, not spliced into the
                    // SQL text. This removes every line that matches both keys.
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
                var obj = db.InventoryAssemblies.Where(CEI => CEI.PartNumber == ItemCode && CEI.AssPartNumber == AssPartNumber).FirstOrDefault();

                // The result is true when at least one matching assembly line exists.
                return obj == null ? false : true;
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
                    // Single throws when there is no matching line or more than one. The catch
                    // below turns either case into a return value of 0.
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
                    // Qty and Total are written as given and are not recalculated here. Every line
                    // matching the assembly and part pair is updated.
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
                    // The assembly cost is the sum of Cost times Qty over all component lines. For
                    // example, 2 at 3.50 plus 1 at 4.00 gives 11.00.
                    cost = db.InventoryAssemblies.Where(x => x.AssPartNumber == AssPartNumber).Sum(x => (x.Cost * x.Qty)).Value;
                    // The same rolled-up value is written to both StandardCost and
                    // LastReceivedCost of the assembled item.
                    db.ExecuteCommand("UPDATE Inventory SET StandardCost = {0}, LastReceivedCost = {1} WHERE PartNumber = {2}", cost, cost, AssPartNumber);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Inventory Assembly Items
        /// </summary>
        /// <param name="AssPartNumber"></param>
        /// <returns></returns>
        public static List<InventoryAssembly> GetInventoryAssemblyItems(string AssPartNumber)
        {
            List<InventoryAssembly> Items = new List<InventoryAssembly>();
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // On failure the exception is discarded and an empty list is returned, which
                    // looks the same as an assembly with no lines.
                    Items = db.InventoryAssemblies.Where(AssemblyLines => AssemblyLines.AssPartNumber == AssPartNumber).ToList();
                }
            }
            catch (Exception)
            {

            }
            return Items;
        }


        #region UpdateOnOrderQty

        /// <summary>
        /// Update On Order Qty
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static double UpdateOnOrderQty(string ItemCode)
        {
            double Qty = 0;

            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // Only lines on orders that are neither cancelled nor closed, and that still
                    // have quantity outstanding, are counted. Grouping by the single part number
                    // gives at most one group, so SingleOrDefault yields the outstanding total, or
                    // 0 when nothing is open.
                    Qty = (from OL in db.OrderLines
                           join OH in db.OrderHeaders on OL.OrderNumber equals OH.OrderNumber
                           where
                           OH.Cancelled == false && OH.Closed == false 
                           && OL.PartNumber == ItemCode 
                           && OL.Quantity > OL.GRVQty
                           group OL by new
                           {
                               OL.PartNumber
                           } into OG
                           select Convert.ToDouble(OG.Sum(x => x.Quantity - x.GRVQty))).SingleOrDefault();

                    // OnOrderQty is overwritten, not incremented, so running this again gives the
                    // same result. With no open lines it resets the value to 0.
                    db.ExecuteCommand("UPDATE Inventory SET OnOrderQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", Qty, ItemCode);

                }
            }
            catch (Exception)
            {
                throw;
            }
            return Qty;
        }

        /// <summary>
        /// Update Alias On Order Qty
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static double UpdateAliasOnOrderQty(string ItemCode)
        {
            double Qty = 0;

            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // This matches order lines by their alias item code, but the total is still
                    // written to the Inventory row whose PartNumber equals that code.
                    Qty = (from OL in db.OrderLines
                           join OH in db.OrderHeaders on OL.OrderNumber equals OH.OrderNumber
                           where
                           OH.Cancelled == false && OH.Closed == false
                           && OL.AliasItemcode == ItemCode
                           && OL.Quantity > OL.GRVQty
                           group OL by new
                           {
                               OL.AliasItemcode
                           } into OG
                           select Convert.ToDouble(OG.Sum(x => x.Quantity - x.GRVQty))).SingleOrDefault();

                    db.ExecuteCommand("UPDATE Inventory SET OnOrderQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", Qty, ItemCode);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return Qty;
        }

        #endregion


        /// <summary>
        /// Get Item Supplier
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public static string GetItemSupplier(string ItemCode)
        {
            // This default is overwritten by FirstOrDefault, so an unknown part number returns
            // null, not "0".
            string Supplier = "0";

            using (var db = new MelvinixDataContext())
            {
                Supplier = db.Inventories.Where(ItemSupp => ItemSupp.PartNumber == ItemCode)
                                                                .Select(ItemSupp => ItemSupp.Supplier).FirstOrDefault();
            }
            return Supplier;
        }

        /// <summary>
        /// Get Supplier Name
        /// </summary>
        /// <param name="SupplierNumber"></param>
        /// <returns></returns>
        public static string GetSupplierName(string SupplierNumber)
        {
            // This default is overwritten, so an unknown supplier number returns null, not "NA".
            string SupplierName = "NA";

            using (var db = new MelvinixDataContext())
            {
                SupplierName = db.Suppliers.Where(Supp => Supp.SupplierNumber == SupplierNumber)
                                                                .Select(Supp => Supp.SupplierName).FirstOrDefault();
            }
            return SupplierName;
        }

        /// <summary>
        /// Get Supplier Lead Time
        /// </summary>
        /// <param name="SupplierNumber"></param>
        /// <returns></returns>
        public static double GetSupplierLeadTime(string SupplierNumber)
        {
            // This default is always replaced or lost. Single throws when the supplier number
            // matches zero rows or more than one.
            double LeadTime = 14;

            using (var db = new MelvinixDataContext())
            {
                LeadTime = db.Suppliers.Where(Supp => Supp.SupplierNumber == SupplierNumber)
                                       .Select(Supp => (double)Supp.LeadTime).Single();
            }
            return LeadTime;
        }


        /// <summary>
        /// Update ROL & ROQ
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="ReOrderPoint"></param>
        /// <param name="ReOrderQty"></param>
        public static void UpdateROLROQ(string ItemCode, double ReOrderPoint, double ReOrderQty)
        {
            try
            {
                using (var db = new MelvinixDataContext())
                {
                    // Both levels are overwritten on every Inventory row with this part number,
                    // and no range check is made.
                    db.ExecuteCommand("UPDATE Inventory SET ReOrderPoint = {0}, ReOrderQty = {1} WHERE PartNumber = {2}", ReOrderPoint, ReOrderQty, ItemCode);
                }
            }
            catch (Exception)
            {
                throw;
            }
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
                    // Part numbers are compared in upper case, so GRV lines match regardless of
                    // case. When no line matches, the method returns 0.
                    if (db.GRVLines.Any(x => x.PartNumber.ToUpper() == ItemCode.ToUpper()))
                    {
                        totalCost = db.GRVLines.Where(x => x.PartNumber.ToUpper() == ItemCode.ToUpper()).Select(x => x.Price).Sum().Value;
                        // This counts GRV lines, not units received.
                        count = db.GRVLines.Where(x => x.PartNumber.ToUpper() == ItemCode.ToUpper()).Select(x => x.GLineID).Count();

                        // A zero total is reported as 0 cost rather than being divided.
                        if (totalCost == 0 || count == 0)
                        {
                            Cost = 0;
                        }
                        else
                        {
                            // This is a plain mean of the Price on each GRV line and is not
                            // weighted by quantity. For example, lines priced 10, 12 and 15 give
                            // 37 / 3 = 12.33 after rounding to two decimals.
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
