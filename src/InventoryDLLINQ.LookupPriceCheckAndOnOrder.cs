/*
 * Reads and writes inventory data through a MelvinixDataContext that each method creates and
 * disposes within its own call. The lookup methods load matching Inventory rows into memory, then
 * narrow them with filters built from the group, type and brand arguments. The price checks
 * project one item into a result object. The on-order updates total outstanding order quantities
 * and write the total back with parameterised SQL. The weighted-cost path walks goods-received
 * lines newest first, averages the cost of the stock on hand and saves it on the item. Only
 * GetItemWeightedCost can run on a connection the caller already holds; every other method stands
 * alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        /// <summary>
        /// Rows must match the Discontinued argument exactly, have a part number, description and
        /// barcode, and have WebActive false. They are materialised with ToList before any filter
        /// is applied, so the group, type and brand filters run in memory, not in SQL.
        /// </summary>
        public static List<InvlookupList> FilterInvLookup(string Group, string Type, string Brand, bool Discontinued)
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                List<InvlookupList> itemslist = new List<InvlookupList>();

                // grab all items
                itemslist = _db.Inventories
                    .Where(Inv => Inv.Discontinued == Discontinued && Inv.PartNumber != string.Empty && Inv.Description != string.Empty && Inv.Barcode != string.Empty && Inv.WebActive == false)
                    .Select(Inv => new InvlookupList
                    {
                        ItemCode = Inv.PartNumber,
                        Barcode = Inv.Barcode,
                        Description = Inv.Description,
                        InventoryGroup = Inv.InventoryGroup,
                        InventoryType = Inv.InventoryType,
                        InventoryCategory = Inv.InventoryCategory
                    })
                    .ToList();

                // build filter list
                List<Filter> filterlist = new List<Filter>();

                // "*" or an empty string means no filter on that field. A null argument is
                // neither, so it still adds a filter whose Value is null.
                if (!(Group == "*" || Group == ""))
                {
                    Filter filter = new Filter()
                    {
                        PropertyName = "InventoryGroup",
                        Value = Group
                    };
                    filterlist.Add(filter);
                }

                if (!(Type == "*" || Type == ""))
                {
                    Filter filter = new Filter()
                    {
                        PropertyName = "InventoryType",
                        Value = Type
                    };
                    filterlist.Add(filter);
                }

                if (!(Brand == "*" || Brand == ""))
                {
                    Filter filter = new Filter()
                    {
                        PropertyName = "InventoryCategory",
                        Value = Brand
                    };
                    filterlist.Add(filter);
                }

                //build expression for filter
                if (filterlist.Count > 0)
                {
                    // The collected filters are handed to InventoryLookupExpressionBuilder, and
                    // its result is applied with Where to the list already in memory.
                    var filter = InventoryLookupExpressionBuilder.Build(filterlist);

                    return itemslist.Where(filter).ToList();
                }

                // With all three arguments blank or "*", every row from the base query is returned
                // unfiltered.
                return itemslist;
            }
        }

        /// <summary>
        /// Same steps as FilterInvLookup, except the base query also requires Clearance to be true.
        /// </summary>
        public static List<InvlookupList> FilterInvLookupClearance(string Group, string Type, string Brand, bool Discontinued)
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                List<InvlookupList> itemslist = new List<InvlookupList>();

                // grab all items
                itemslist = _db.Inventories
                    .Where(Inv => Inv.Discontinued == Discontinued && Inv.Clearance == true && Inv.PartNumber != string.Empty && Inv.Description != string.Empty && Inv.Barcode != string.Empty && Inv.WebActive == false)
                    .Select(Inv => new InvlookupList
                    {
                        ItemCode = Inv.PartNumber,
                        Barcode = Inv.Barcode,
                        Description = Inv.Description,
                        InventoryGroup = Inv.InventoryGroup,
                        InventoryType = Inv.InventoryType,
                        InventoryCategory = Inv.InventoryCategory
                    })
                    .ToList();

                // build filter list
                List<Filter> filterlist = new List<Filter>();

                if (!(Group == "*" || Group == ""))
                {
                    Filter filter = new Filter()
                    {
                        PropertyName = "InventoryGroup",
                        Value = Group
                    };
                    filterlist.Add(filter);
                }

                if (!(Type == "*" || Type == ""))
                {
                    Filter filter = new Filter()
                    {
                        PropertyName = "InventoryType",
                        Value = Type
                    };
                    filterlist.Add(filter);
                }

                if (!(Brand == "*" || Brand == ""))
                {
                    Filter filter = new Filter()
                    {
                        PropertyName = "InventoryCategory",
                        Value = Brand
                    };
                    filterlist.Add(filter);
                }

                //build expression for filter
                if (filterlist.Count > 0)
                {
                    // The filter list is turned into a predicate here and applied in memory, just
                    // as in FilterInvLookup.
                    var filter = InventoryLookupExpressionBuilder.Build(filterlist);

                    return itemslist.Where(filter).ToList();
                }

                return itemslist;
            }
        }

        /// <summary>
        /// Skips deleted rows and blank part numbers. The ordering comes before ToList, so the
        /// database sorts the codes.
        /// </summary>
        public static List<InvItemCodeList> GetInvItemCodeList()
        {
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                List<InvItemCodeList> itemslist = new List<InvItemCodeList>();

                // grab all items
                itemslist = _db.Inventories
                    .Where(Inv => Inv.Deleted == false && Inv.PartNumber != string.Empty)
                    .Select(Inv => new InvItemCodeList
                    {
                        ItemCode = Inv.PartNumber
                    })
                    .OrderBy(x => x.ItemCode)
                    .ToList();

                return itemslist;
            }
        }

        /// <summary>
        /// FirstOrDefault replaces the new instance, so an unknown item code returns null.
        /// ConsOnHandQty is taken from ConsOHQty and reported separately from OnHandQty.
        /// </summary>
        public static ItemPriceCheck GetItemPrice(string ItemCode)
        {
            ItemPriceCheck itmpc = new ItemPriceCheck();
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                itmpc = _db.Inventories
                    .Where(Inv => Inv.PartNumber == ItemCode)
                    .Select(Inv => new ItemPriceCheck
                    {
                        ItemCode = ItemCode,
                        Barcode = Inv.Barcode,
                        Description = Inv.Description,
                        SellingPrice = Convert.ToDouble(Inv.UnitPrice),
                        OnHandQty = Convert.ToDouble(Inv.OnHandQty),
                        ConsOnHandQty = Convert.ToDouble(Inv.ConsOHQty)
                    })
                    .FirstOrDefault();
            }

            return itmpc;
        }

        /// <summary>
        /// As with GetItemPrice, an unmatched code returns null. Discount is the percentage that
        /// SpecialPrice takes off UnitPrice; for example, 200 and 150 give (200 - 150) / 200 * 100
        /// = 25.
        /// </summary>
        public static ItemPriceCheckClearance GetItemPriceClearance(string ItemCode)
        {
            //INITIALISE TAX PERCENTAGE VARIABLE
            FinancialDLLinq.GetVatPercentage();

            ItemPriceCheckClearance itmpc = new ItemPriceCheckClearance();
            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                itmpc = _db.Inventories
                    .Where(Inv => Inv.PartNumber == ItemCode)
                    .Select(Inv => new ItemPriceCheckClearance
                    {
                        ItemCode = ItemCode,
                        Barcode = Inv.Barcode,
                        Description = Inv.Description,
                        SellingPrice = Convert.ToDouble(Inv.UnitPrice),
                        OnHandQty = Convert.ToDouble(Inv.OnHandQty),
                        ClearancePrice = Convert.ToDouble(Inv.SpecialPrice),
                        Discount = Convert.ToDouble(Inv.UnitPrice) == 0 ? 0 : ((Convert.ToDouble(Inv.UnitPrice) - Convert.ToDouble(Inv.SpecialPrice)) / Convert.ToDouble(Inv.UnitPrice)) * 100                    
                    })
                    .FirstOrDefault();
            }

            return itmpc;
        }

        /// <summary>
        /// Copies each field of the AssemblyItems argument one to one into a new InventoryAssembly
        /// row and submits it at once. Any exception is rethrown to the caller.
        /// </summary>
        public static void InsertInventoryAssembly(AssemblyItems Inv)
        {
            try
            {
                using (MelvinixDataContext _db = new MelvinixDataContext())
                {
                    InventoryAssembly InvA = new InventoryAssembly();
                    InvA.AssPartNumber = Inv._AssPartNumber;
                    InvA.PartNumber = Inv._PartNumber;
                    InvA.Description = Inv._Description;
                    InvA.Qty = Inv._Qty;
                    InvA.Cost = Inv._Cost;
                    InvA.Total = Inv._Total;
                    InvA.WareHouse = Inv._WareHouse;
               

                    _db.InventoryAssemblies.InsertOnSubmit(InvA);
                    _db.SubmitChanges();
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns every component row stored under the given assembly part number. It returns an
        /// empty list when there are none; errors are rethrown.
        /// </summary>
        public static List<InventoryAssembly> GetInventoryAssemblyItems(string AssPartNumber)
        {
            List<InventoryAssembly> lstAssemblyItms = new List<InventoryAssembly>();

            try
            {
                using (MelvinixDataContext _db = new MelvinixDataContext())
                {
                    lstAssemblyItms = _db.InventoryAssemblies.Where(AssemblyLines => AssemblyLines.AssPartNumber == AssPartNumber).ToList();
                }
            }
            catch (Exception Ex)
            {
                throw;
            }

            return lstAssemblyItms;
        }

        /// <summary>
        /// Sums Quantity minus GRVQty over lines of orders that are neither cancelled nor closed
        /// and still have quantity outstanding. For example, lines of 10 with 4 received and 5 with
        /// none received give 6 + 5 = 11. A null difference counts as 0.
        /// </summary>
        public static double UpdateOnOrderQty(string ItemCode)
        {
            double OnOrderQty = 0.00;

            try
            {
                using (MelvinixDataContext _db = new MelvinixDataContext())
                {
                    // join order lines with order headers
                    var onorderDetails = from OL in _db.OrderLines
                                         join OH in _db.OrderHeaders on OL.OrderNumber equals OH.OrderNumber
                                         where OH.Cancelled == false
                                         && OH.Closed == false
                                         && OL.PartNumber == ItemCode
                                         && OL.Quantity > OL.GRVQty
                                         select new { OL, OH };

                    // output on order qty group by item code
                    var itemOnOrder = onorderDetails.GroupBy(OL => OL.OL.PartNumber).Select(OG => (
                                           Convert.ToDouble(
                                            (from x in OG
                                            select (x.OL.Quantity - x.OL.GRVQty) ?? 0.00).Sum()
                                           ))).SingleOrDefault();

                    // Every row shares one part number, so there is at most one group. With no
                    // open lines, SingleOrDefault yields 0, and that 0 is written, clearing any
                    // earlier on-order figure. The {0} and {1} placeholders are sent to the
                    // database as parameters. Exceptions are rethrown to the caller.
                    OnOrderQty = itemOnOrder;

                    // update on order qty
                    _db.ExecuteCommand("UPDATE Inventory SET OnOrderQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", OnOrderQty, ItemCode);

                }
            }
            catch (Exception Ex)
            {
                throw;
            }

            return OnOrderQty;
        }
        /// <summary>
        /// Like UpdateOnOrderQty, but it matches order lines by AliasItemcode. The total is still
        /// written to the Inventory row whose PartNumber equals the same code.
        /// </summary>
        public static double UpdateAliasOnOrderQty(string ItemCode)
        {
            double OnOrderQty = 0.00;

            try
            {
                using (MelvinixDataContext _db = new MelvinixDataContext())
                {
                    // join order lines with order headers
                    var onorderDetails = from OL in _db.OrderLines
                                         join OH in _db.OrderHeaders on OL.OrderNumber equals OH.OrderNumber
                                         where OH.Cancelled == false
                                         && OH.Closed == false
                                         && OL.AliasItemcode == ItemCode
                                         && OL.Quantity > OL.GRVQty
                                         select new { OL, OH };

                    // output on order qty group by item code
                    var itemOnOrder = onorderDetails.GroupBy(OL => OL.OL.AliasItemcode).Select(OG => (
                                           Convert.ToDouble(
                                            (from x in OG
                                            select (x.OL.Quantity - x.OL.GRVQty) ?? 0.00).Sum()
                                           ))).SingleOrDefault();

                    OnOrderQty = itemOnOrder;

                    // update on order qty
                    _db.ExecuteCommand("UPDATE Inventory SET OnOrderQty = {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", OnOrderQty, ItemCode);

                }
            }
            catch (Exception Ex)
            {
                throw;
            }

            return OnOrderQty;

        }

        /// <summary>
        /// Returns the Supplier value of the first inventory row with this part number, or null
        /// when none matches.
        /// </summary>
        public static string GetItemSupplier(string ItemCode)
        {
            string Supplier = "0";

            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                Supplier = _db.Inventories.Where(ItemSupp => ItemSupp.PartNumber == ItemCode)
                    .Select(ItemSupp => ItemSupp.Supplier).FirstOrDefault();
            }

            return Supplier;
        }

        /// <summary>
        /// Returns the name of the first supplier with this number, or null when none matches.
        /// </summary>
        public static string GetSupplierName(string SupplierNumber)
        {
            string SupplierName = "NA";

            using (MelvinixDataContext _db = new MelvinixDataContext())
            {
                SupplierName = _db.Suppliers.Where(Supp => Supp.SupplierNumber == SupplierNumber)
                    .Select(Supp => Supp.SupplierName).FirstOrDefault();
            }

            return SupplierName;
        }


        /// <summary>
        /// Writes both reorder values in one parameterised update. Unlike the on-order updates, it
        /// leaves LastActionDate unchanged, and errors are rethrown.
        /// </summary>
        public static void UpdateROLROQ(string ItemCode, double ReOrderPoint, double ReOrderQty)
        {
            try
            {
                using (MelvinixDataContext _db = new MelvinixDataContext())
                {
                    _db.ExecuteCommand(
                        "UPDATE Inventory SET ReOrderPoint = {0}, " +
                        "ReOrderQty = {1} " +
                        "WHERE PartNumber = {2}", ReOrderPoint, ReOrderQty, ItemCode);
                }
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        public static double GetItemWeightedCost(string ItemCode)
        {
            // The cast makes the null argument typed, so the call resolves to the SqlConnection
            // overload and a fresh context is opened there.
            return GetItemWeightedCost(ItemCode, (SqlConnection)null);
        }

        public static double GetItemWeightedCost(string ItemCode, SqlConnection externalConn)
        {
            // if an external conn (ex: in the middle of a save) gets passed in
            // then use that connection instead of creating new one
            if (externalConn != null)
            {
                // On the caller's connection, any exception reaches the caller, and SubmitChanges
                // inside WeightedCost runs on that same connection.
                using (MelvinixDataContext _db = new MelvinixDataContext(externalConn))
                {
                    return WeightedCost(_db, ItemCode);
                }
            }
            else
            {
                // With its own connection, any failure, including a failed save, is reported only
                // as a cost of 0.0.
                try
                {
                    using (MelvinixDataContext _db = new MelvinixDataContext())
                    {
                        return WeightedCost(_db, ItemCode);
                    }
                }
                catch { return 0.0; }
            }
        }

        /// <summary>
        /// Also saves the new StandardCost on the item as a side effect, so every call to
        /// GetItemWeightedCost writes to the database. An unknown item returns 0.0 and saves
        /// nothing.
        /// </summary>
        private static double WeightedCost(MelvinixDataContext db, string ItemCode)
        {
            var item = db.Inventories.FirstOrDefault(x => x.PartNumber == ItemCode);
            if (item == null) return 0.0;

            // calculate on-hand qty
            double onHand = (item?.OnHandQty ?? 0) + (item?.ConsOHQty ?? 0);

            // fetch GRV lines, latest delivery first
            var GRVLines = db.GRVLines.Where(x => x.PartNumber == ItemCode)
                .Join(db.GRVHeaders, gl => gl.GRVNumber, gh => gh.GRVNumber, (gl, gh) => new { gl, gh })
                .OrderByDescending(x => x.gh.DeliveryDate)
                .Select(x => x.gl)
                .ToList();
            // totalCost collects quantity times price for the stock assigned so far. remainingOH
            // counts how many on-hand units have been matched to receipts.
            double totalCost = 0;
            double remainingOH = 0;

            foreach (var grv in GRVLines)
            {
                double grvQty = grv.Qty ?? 0;
                double grvPrice = Math.Round(grv.Price ?? 0, 2);
                // Each receipt covers at most the on-hand units still unmatched. Worked example:
                // on hand 10 + 2 = 12, receipts newest first of 8 at 5.00 and 6 at 6.00. The first
                // takes 8 (cost 40), and the second takes only 4 of its 6 (cost 24).
                double runningQty = onHand - remainingOH;
                double qtyToDeduct = Math.Min(grvQty, runningQty);

                remainingOH += qtyToDeduct;
                totalCost += qtyToDeduct * grvPrice;
                // Stops once all on-hand units are matched, so older receipts never affect the
                // cost. With zero on hand, the first pass takes 0 and stops here.
                if (remainingOH >= onHand) break;
            }

            // Averages over the units actually matched. In the example, 64 / 12 = 5.333, which
            // rounds to 5.33. If the receipts hold fewer units than are on hand, only the received
            // units are averaged.
            item.StandardCost = remainingOH > 0 ? Math.Round(totalCost / remainingOH, 2) : (double)0;

            // When nothing was matched, or the average rounds to zero, the stored cost falls back
            // to LastReceivedCost.
            if (item.StandardCost == 0)
               item.StandardCost = item.LastReceivedCost;

            db.SubmitChanges();

            // Returns the same rounded average that was stored, or LastReceivedCost when no units
            // were matched. When the average itself rounds to zero, the value returned is 0, even
            // though LastReceivedCost was stored.
            return remainingOH > 0 ? Math.Round(totalCost / remainingOH, 2) : (double)item.LastReceivedCost;
        }
    }
}
