/*
 * Reads and updates inventory rows through LINQ to SQL. Each method opens its own
 * MelvinixDataContext and disposes it before returning, so no connection or tracked entity is
 * shared between calls. Lookup lists come from the Codes table, filtered by CodeType and Active.
 * Counts and item lists come from Inventories, filtered on one of three category columns. The
 * maintenance inquiries build a composable predicate from a filter choice and status flags,
 * project rows into InvCodeMaintList, and can then compute mark-up in memory using the tax types
 * held in AppSession.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq.Expressions;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        #region ITEMS
        /// <summary>
        /// Looks up the item by exact PartNumber, sets the expiry flag, stamps LastActionDate and
        /// saves through the same context that tracked it. The item must exist, because the result
        /// of FirstOrDefault is used directly.
        /// </summary>
        public static void UpdateItemExpired(string ItemCode, bool Expired)
        {
            Inventory vItem = new Inventory();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                vItem = db.Inventories
                    .Where(T => T.PartNumber == ItemCode)
                    .FirstOrDefault();
                // Discontinued is always cleared. Calling this with Expired false therefore
                // returns the item to the active list in GetCodeMaintItems, whose non-discontinued
                // filter needs both Discontinued and WebActive to be false.
                vItem.Discontinued = false;
                vItem.WebActive = Expired;   // this field marks the item as expired
                // DateTime.Now is the local clock time of the machine running this code, not UTC.
                vItem.LastActionDate = System.DateTime.Now;
                // Only the tracked changes to this one row are written, and SubmitChanges sends
                // them in a single transaction.
                db.SubmitChanges();
            }
        }



        /// <summary>
        /// Returns the distinct active codes of type InventoryGroup, each wrapped in a GTBList with
        /// only Groups set, sorted ascending.
        /// </summary>
        public static List<GTBList> GetGroupListAll()
        {
            var vList = new List<GTBList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Distinct runs in SQL over the projected value, so duplicate codes collapse to
                // one entry before the ordering is applied.
                vList = db.Codes
                    .Where(T => T.CodeType == "InventoryGroup" && T.Active == true)
                    .Select(T => new GTBList
                    {
                        Groups = T.Code1

                    }).Distinct()
                .OrderBy(x => x.Groups).ToList<GTBList>();

            }
            return vList;
        }

        /// <summary>
        /// Same query as GetGroupListAll but for CodeType InventoryType, filling only Types.
        /// </summary>
        public static List<GTBList> GetTypeList()
        {
            var vList = new List<GTBList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                vList = db.Codes
                    .Where(T => T.CodeType == "InventoryType" && T.Active == true)
                    .Select(T => new GTBList
                    {
                        Types = T.Code1

                    }).Distinct()
                .OrderBy(x => x.Types).ToList<GTBList>();

            }
            return vList;
        }

        /// <summary>
        /// Brands are stored as codes of type InventoryCategory, so Brands is filled from that code
        /// type and the other GTBList members stay unset.
        /// </summary>
        public static List<GTBList> GetBrandList()
        {
            var vList = new List<GTBList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                vList = db.Codes
                    .Where(T => T.CodeType == "InventoryCategory" && T.Active == true)
                    .Select(T => new GTBList
                    {
                        Brands = T.Code1

                    }).Distinct()
                .OrderBy(x => x.Brands).ToList<GTBList>();

            }
            return vList;
        }

        /// <summary>
        /// Lists the distinct groups used by items of one brand. They are read from Inventories
        /// rather than Codes, so a group appears only if at least one item with that
        /// InventoryCategory uses it, whether or not the group code is active.
        /// </summary>
        public static List<GroupList> GetGroupsByBrand(string Brand)
        {
            var vList = new List<GroupList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Null, empty and the literal value "n" are excluded, so none of them ever shows
                // up as a group.
                vList = db.Inventories.Where(T => T.InventoryGroup != null && T.InventoryGroup != "" && T.InventoryGroup != "n" && T.InventoryCategory == Brand).Select(T => new GroupList
                {
                    InventoryGroup = T.InventoryGroup

                }).Distinct().ToList();
            }

            // Sorting is done in memory with SortGroupList after the query has run, not in SQL.
            vList.Sort(new SortGroupList());
            return vList;

        }
        public static List<CodeTypeList> GetCodeTypes()
        {
            var vList = new List<CodeTypeList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Takes every distinct CodeType in Codes, inactive rows included, in whatever
                // order the database returns them.
                var vCT = db.Codes.Select(x => x.CodeType).Distinct().ToList();
                foreach (var vCode in vCT)
                {
                    var vCodeType = new CodeTypeList();
                    vCodeType.CodeType = vCode;
                    vList.Add(vCodeType);
                }
            }
            return vList;
        }

        /// <summary>
        /// Counts items whose InventoryGroup equals codename; a name no item uses gives 0.
        /// </summary>
        public static int GetItemCountOfInventoryGroup(string codename)
        {
            int vItems = 0;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // ToList loads every matching row before Count is read, so the whole result set is
                // fetched from the server just to be counted.
                vItems = db.Inventories
                    .Where(T => T.InventoryGroup == codename).ToList().Count;
            }

            return vItems;
        }

        public static int GetItemCountOfInventoryType(string codename)
        {
            int vItems = 0;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Same counting approach, keyed on InventoryType.
                vItems = db.Inventories
                    .Where(T => T.InventoryType == codename).ToList().Count;
            }

            return vItems;
        }

        public static int GetItemCountOfInventoryBrand(string codename)
        {
            int vItems = 0;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Same counting approach, keyed on InventoryCategory, which holds the brand.
                vItems = db.Inventories
                    .Where(T => T.InventoryCategory == codename).ToList().Count;
            }

            return vItems;
        }

        /// <summary>
        /// Returns one entry per item of the given type, with PartNumber as ItemCode and no
        /// explicit ordering.
        /// </summary>
        public static List<ItemCountList> GetItemsByInventoryType(string InventoryType)
        {
            var vList = new List<ItemCountList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                vList = db.Inventories
                    .Where(T => T.InventoryType == InventoryType)
                    .Select(T => new ItemCountList
                    {
                        InventoryType = T.InventoryType,
                        ItemCode = T.PartNumber
                    }).ToList<ItemCountList>();
            }

            return vList;
        }
        public static List<ItemCountList> GetItemsByInventoryGroup(string InventoryGroup)
        {
            var vList = new List<ItemCountList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The group value is stored in the InventoryType member, so ItemCountList carries
                // whichever category was filtered on, regardless of the member's name.
                vList = db.Inventories
                    .Where(T => T.InventoryGroup == InventoryGroup)
                    .Select(T => new ItemCountList
                    {
                        InventoryType = T.InventoryGroup,
                        ItemCode = T.PartNumber
                    }).ToList<ItemCountList>();
            }

            return vList;
        }
        public static List<ItemCountList> GetItemsByInventoryCategory(string InventoryBrand)
        {
            var vList = new List<ItemCountList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // As above, the brand value from InventoryCategory goes into InventoryType.
                vList = db.Inventories
                    .Where(T => T.InventoryCategory == InventoryBrand)
                    .Select(T => new ItemCountList
                    {
                        InventoryType = T.InventoryCategory,
                        ItemCode = T.PartNumber
                    }).ToList<ItemCountList>();
            }

            return vList;
        }

        public static List<rptStockAdjust> GetStockAdjListInvType(String InvType, bool Discontinued)
        {
            var vList = new List<rptStockAdjust>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Discontinued is matched exactly, so active and discontinued items of a type are
                // listed by separate calls. Rows are ordered by ItemCode, Cost comes from
                // LastReceivedCost, Qty from OnHandQty and ConsQty from ConsOHQty.
                vList = db.Inventories
                    .Where(T => T.InventoryType == InvType && T.Discontinued == Discontinued)
                    .Select(T => new rptStockAdjust
                    {
                        Barcode = T.Barcode,
                        ConsQty = T.ConsOHQty,
                        Desc = T.Description,
                        ItemCode = T.PartNumber,
                        Price = (double)T.UnitPrice,
                        Qty = (double)T.OnHandQty,
                        Type = T.InventoryType,
                        Cost = (double)T.LastReceivedCost
                    }).OrderBy(x => x.ItemCode).ToList<rptStockAdjust>();
            }
            return vList;
        }
        //*********************************//
        #endregion

        #region INQUIRIES

        public static List<InvCodeMaintList> GetCodeMaintItems(string ByFilter, String FilterValue, bool Discontinued, bool ShowPricing, bool Expired)
        {
            var vTaxList = new List<TaxType>();
            // The tax types are read from AppSession once per call and handed to every per-item
            // tax lookup in the pricing loop.
            vTaxList = AppSession.TaxTypes;
            var vList = new List<InvCodeMaintList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Starts from an always-true predicate so each optional clause below can be added
                // with And. If no clause is added, every item passes.
                var predicate = PredicateBuilder.True<Inventory>();

                // ByFilter picks the column that FilterValue is matched against, ignoring case
                // through ToUpper on both sides. Any other ByFilter value adds no column filter,
                // so only the status clauses narrow the result.
                if (ByFilter == "InventoryGroup")
                {
                    predicate = predicate.And(I => I.InventoryGroup.ToUpper() == FilterValue.ToUpper());
                }
                if (ByFilter == "InventoryType")
                {
                    predicate = predicate.And(I => I.InventoryType.ToUpper() == FilterValue.ToUpper());
                }
                if (ByFilter == "InventoryCategory")
                {
                    predicate = predicate.And(I => I.InventoryCategory.ToUpper() == FilterValue.ToUpper());
                }
                //---- Expired ----
                if (Expired == true)
                {
                    // Expired takes priority: when it is set, Discontinued is ignored and only
                    // items with WebActive true are returned.
                    predicate = predicate.And(I => I.WebActive == true);
                }
                //---- Discontinued ----
                if (Discontinued == true && Expired == false)
                {
                    // With Expired false, exactly one of this clause and the next one applies.
                    // Both require WebActive false, so an expired item never appears in the
                    // discontinued or active list.
                    predicate = predicate.And(I => I.Discontinued == true && I.WebActive == false );
                }
                //---- non discontinued ----
                if (Discontinued == false && Expired == false)
                {
                    predicate = predicate.And(I => I.Discontinued == false && I.WebActive == false);
                }

                // The projection runs in SQL and leaves CurrentMarkUp at 0 for the pricing loop.
                // Units of 0 are reported as 1, and UnitCost then falls back to the whole
                // LastReceivedCost: a cost of 24 with Units 12 gives UnitCost 2, while Units 0
                // gives 24. TotalOH and TotalCons value stock at StandardCost, whereas SDCost and
                // UnitCost use LastReceivedCost. A null LastSellingDate becomes a fixed date and a
                // null InventoryGroupAlt2 becomes an empty Calibre.
                vList = db.Inventories
                    .Where(predicate)
                    .Select(T => new InvCodeMaintList
                    {
                        ItemCode = T.PartNumber,
                        Barcode = T.Barcode,
                        Description = T.Description,
                        InventoryGroup = T.InventoryGroup,
                        InventoryType = T.InventoryType,
                        InventoryCategory = T.InventoryCategory,
                        OnHandQty = (double)T.OnHandQty,
                        ConsOnHandQty = (double)T.ConsOHQty,
                        SDCost = (double)T.LastReceivedCost,
                        UnitPrice = (double)T.UnitPrice,
                        TotalOH = (double)T.OnHandQty * (double)T.StandardCost,
                        TotalCons = (double)T.ConsOHQty * (double)T.StandardCost,
                        Units = (double)T.Units == 0 ? 1 : (double)T.Units,
                        UnitCost = (double)T.Units == 0 ? (double)T.LastReceivedCost : (double)T.LastReceivedCost / (double)T.Units,
                        CurrentMarkUp = 0,
                        SuggestedRetail = (double)T.UnitPrice,
                        Calibre = T.InventoryGroupAlt2 == null ? "" : T.InventoryGroupAlt2,
                        LSDate = T.LastSellingDate == null ? new DateTime(2000, 01, 01): (DateTime)T.LastSellingDate,
                        MasterAction = T.MasterAction
                    }).OrderBy(x => x.ItemCode).ToList<InvCodeMaintList>();
                    
                // Mark-up is computed in memory on the materialized rows. When the item's tax
                // percentage is positive, the tax is first taken out of UnitPrice.
                if (ShowPricing == true)
                {
                    foreach (var items in vList)
                    {
                        decimal? vTax = GetItemTAXPercentage(items.ItemCode, vTaxList);

                        double vTaxAmount = (double)vTax;
                        // Example: UnitPrice 115 with 15 percent tax gives 115 / 1.15 = 100 net,
                        // and with SDCost 80 the mark-up is (100 - 80) / 80 * 100 = 25.00. With no
                        // tax the gross price is used directly, so UnitPrice 100 and SDCost 80
                        // also give 25.00.
                        items.CurrentMarkUp = vTaxAmount > 0 ? Math.Round(((items.UnitPrice / ((vTaxAmount / 100) + 1) - items.SDCost) / items.SDCost) * 100, 2) :
                                                              Math.Round(((items.UnitPrice - items.SDCost) / items.SDCost) * 100, 2);
                        // UnitCost is rounded to two places only when pricing is shown; otherwise
                        // it keeps the unrounded quotient from the projection.
                        items.UnitCost = Math.Round(items.UnitCost, 2);
                    }
                }
            }
            return vList;
        }


        /// <summary>
        /// Same inquiry as GetCodeMaintItems, but quantities and stock totals are taken per
        /// warehouse from InventoryWarehouses instead of from the item row.
        /// </summary>
        public static List<InvCodeMaintList> GetCodeMaintItemsByDivision(string ByFilter, String FilterValue, bool Discontinued, bool ShowPricing, string SelectedDivision, bool Expired)
        {
            var vTaxList = new List<TaxType>();
            vTaxList = AppSession.TaxTypes;
            var vList = new List<InvCodeMaintList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var ItemPredicate = PredicateBuilder.True<Inventory>();
                // A second predicate filters warehouse rows independently of the item predicate,
                // and both are applied before the join.
                var IWPredicate = PredicateBuilder.True<InventoryWarehouse>();

                //---- Filter by Group, Type, or Brand ----
                if (ByFilter == "InventoryGroup")
                {
                    ItemPredicate = ItemPredicate.And(I => I.InventoryGroup.ToUpper() == FilterValue.ToUpper());
                }
                if (ByFilter == "InventoryType")
                {
                    ItemPredicate = ItemPredicate.And(I => I.InventoryType.ToUpper() == FilterValue.ToUpper());
                }
                if (ByFilter == "InventoryCategory")
                {
                    ItemPredicate = ItemPredicate.And(I => I.InventoryCategory.ToUpper() == FilterValue.ToUpper());
                }
                //---- Filter by Division ----
                if (SelectedDivision != "*")
                {
                    // An asterisk selects all warehouses. Any other value is compared after
                    // trimming and upper-casing both sides, so padded or lower-case warehouse
                    // names still match.
                    IWPredicate = IWPredicate.And(I => I.WareHouse.ToUpper().Trim() == SelectedDivision.ToUpper().Trim());
                }
                //---- Expired ----
                if (Expired == true)
                {
                    // The status clauses follow the same rules as in GetCodeMaintItems and apply
                    // to the item side of the join only.
                    ItemPredicate = ItemPredicate.And(I => I.WebActive == true); ;
                }
                //---- Discontinued ----
                if (Discontinued == true && Expired == false)
                {
                    ItemPredicate = ItemPredicate.And(I => I.Discontinued == true && I.WebActive == false); ;
                }
                //---- non discontinued ----
                if (Discontinued == false && Expired == false)  
                {
                    ItemPredicate = ItemPredicate.And(I => I.Discontinued == false && I.WebActive == false); ;
                }


                // The inner join yields one row per item and warehouse pair on PartNumber as
                // stored. With all warehouses selected, an item held in three warehouses appears
                // three times, each row with that warehouse's quantities valued at the item's
                // StandardCost. Items with no warehouse row are left out.
                vList = db.Inventories
                    .Where(ItemPredicate)
                    .Join(db.InventoryWarehouses
                            .Where(IWPredicate),
                                T => T.PartNumber, IW => IW.PartNumber,
                                    (T, IW) => new InvCodeMaintList
                                    {
                                        ItemCode = T.PartNumber,
                                        Barcode = T.Barcode,
                                        Description = T.Description,
                                        InventoryGroup = T.InventoryGroup,
                                        InventoryType = T.InventoryType,
                                        InventoryCategory = T.InventoryCategory,
                                        OnHandQty = (double)IW.OnHandQty,
                                        ConsOnHandQty = (double)IW.ConsOHQty,
                                        SDCost = (double)T.LastReceivedCost,
                                        UnitPrice = (double)T.UnitPrice,
                                        TotalOH = (double)IW.OnHandQty * (double)T.StandardCost,
                                        TotalCons = (double)IW.ConsOHQty * (double)T.StandardCost,
                                        Units = (double)T.Units == 0 ? 1 : (double)T.Units,
                                        UnitCost = (double)T.Units == 0 ? (double)T.LastReceivedCost : (double)T.LastReceivedCost / (double)T.Units,
                                        CurrentMarkUp = 0,
                                        SuggestedRetail = (double)T.UnitPrice,
                                        Calibre = T.InventoryGroupAlt2 == null ? "" : T.InventoryGroupAlt2,
                                        LSDate = T.LastSellingDate == null ? new DateTime(2000, 01, 01) : (DateTime)T.LastSellingDate,
                                        MasterAction = T.MasterAction
                                    }).OrderBy(x => x.ItemCode).ToList<InvCodeMaintList>();

                // Tax and mark-up depend only on the item, so every warehouse row of the same item
                // gets the same mark-up.
                if (ShowPricing == true)
                {
                    foreach (var items in vList)
                    {
                        decimal? vTax = GetItemTAXPercentage(items.ItemCode, vTaxList);

                        double vTaxAmount = (double)vTax;
                        items.CurrentMarkUp = vTaxAmount > 0 ? Math.Round(((items.UnitPrice / ((vTaxAmount / 100) + 1) - items.SDCost) / items.SDCost) * 100, 2) :
                                                              Math.Round(((items.UnitPrice - items.SDCost) / items.SDCost) * 100, 2);
                        items.UnitCost = Math.Round(items.UnitCost, 2);
                    }
                }
            }
            return vList;
        }
        #endregion

        //***********************************//
        #region CODEMAINT

        //------------ GetGroupWarehouseListByInvWarehouse ------------------
        public static List<GroupWarehouse> GetGroupWarehouseListByInvWarehouse(string Group)
        {
            try
            {
                var vList = new List<GroupWarehouse>();

                using (MelvinixDataContext db = new MelvinixDataContext())
                {

                    // Joins the group's items to their warehouse rows on trimmed, upper-cased part
                    // numbers, so keys that differ only in case or padding still pair up. Only the
                    // warehouse name is kept, Distinct reduces the result to one entry per
                    // warehouse, and BranchCode is always empty.
                    vList = db.Inventories.Where(x => x.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim())
                        .Join(db.InventoryWarehouses,
                                I => I.PartNumber.Trim().ToUpper(), W => W.PartNumber.Trim().ToUpper(),
                                     (I, W) => new GroupWarehouse
                                     {
                                        Warehouse = W.WareHouse,
                                        BranchCode = ""
                                     }).OrderBy(x => x.Warehouse).Distinct().ToList();
                    return vList;
                }
            }
            catch (Exception)
            {
                // throw without an operand rethrows the same exception with its original stack
                // trace, so callers see the error exactly as the query raised it.
                throw;
            }
        }

        /// <summary>
        /// Same as GetGroupWarehouseListByInvWarehouse, matching the trimmed, case-insensitive
        /// InventoryType instead of InventoryGroup.
        /// </summary>
        public static List<GroupWarehouse> GetTypeWarehouseListByInvWarehouse(string Type)
        {
            try
            {
                var vList = new List<GroupWarehouse>();

                using (MelvinixDataContext db = new MelvinixDataContext())
                {

                        vList = db.Inventories.Where(x => x.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim())
                            .Join(db.InventoryWarehouses,
                                    I => I.PartNumber.Trim().ToUpper(), W => W.PartNumber.Trim().ToUpper(),
                                         (I, W) => new GroupWarehouse
                                         {
                                             Warehouse = W.WareHouse,
                                             BranchCode = ""
                                         }).OrderBy(x => x.Warehouse).Distinct().ToList();
                        return vList;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same again for brands, matched against InventoryCategory.
        /// </summary>
        public static List<GroupWarehouse> GetBrandWarehouseListByInvWarehouse(string Brand)
        {
            try
            {
                var vList = new List<GroupWarehouse>();

                using (MelvinixDataContext db = new MelvinixDataContext())
                {

                    vList = db.Inventories.Where(x => x.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim())
                        .Join(db.InventoryWarehouses,
                                I => I.PartNumber.Trim().ToUpper(), W => W.PartNumber.Trim().ToUpper(),
                                     (I, W) => new GroupWarehouse
                                     {
                                         Warehouse = W.WareHouse,
                                         BranchCode = ""
                                     }).OrderBy(x => x.Warehouse).Distinct().ToList();
                    return vList;
                }
            }
            catch (Exception)
            {
                // As in the other two lookups, this rethrow passes the original exception on
                // unchanged.
                throw;
            }
        }

        #endregion
    }
}
